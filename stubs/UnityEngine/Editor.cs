// Stand-in for Unity's editor (UnityEditor): the menu item attribute, which the player finds by reflection to run a menu command.
using System;

namespace UnityEditor
{
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public class MenuItem : Attribute
	{
		public string menuItem { get; private set; }

		public MenuItem(string itemName) { menuItem = itemName; }
	}
}
