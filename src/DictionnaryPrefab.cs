/*
 * Holds two read-only string keys, "path" and "bot", under Item.
 */
using UnityEngine;

public class DictionnaryPrefab
{
	public class Item
	{
		public static readonly string movetop = "path";
		public static readonly string movebot = "bot";

	}
}
