// Stand-in for Unity's engine (UnityEngine): the inspector attributes the scripts carry (they change nothing here).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.All)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}
}
