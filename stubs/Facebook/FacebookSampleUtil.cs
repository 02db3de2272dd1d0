// Stand-in for the Facebook SDK sample's helper (FacebookSampleUtil): builds a profile picture's graph address.
using System.Collections.Generic;

public static class Util
{
	public static string GetPictureURL(string facebookID, int? width = null, int? height = null, string type = null)
	{
		List<string> query = new List<string>();
		if (width != null)
			query.Add("width=" + width.Value);
		if (height != null)
			query.Add("height=" + height.Value);
		if (type != null)
			query.Add("type=" + type);
		string url = "/" + facebookID + "/picture";
		return query.Count == 0 ? url : url + "?" + string.Join("&", query);
	}
}
