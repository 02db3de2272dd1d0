// Stand-in for Spine's inspector attributes (namespace Spine.Unity): they only mark a string field as an
// animation, skin or event name.
using System;

namespace Spine.Unity
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SpineAnimation : Attribute
	{
		public SpineAnimation(string startsWith = "", string dataField = "", bool includeNone = true, bool fallbackToTextField = false)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SpineEvent : Attribute
	{
		public SpineEvent(string startsWith = "", string dataField = "", bool includeNone = true, bool fallbackToTextField = false)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SpineSkin : Attribute
	{
		public SpineSkin(string startsWith = "", string dataField = "", bool includeNone = true, bool fallbackToTextField = false, bool defaultAsEmptyString = false)
		{
		}
	}
}
