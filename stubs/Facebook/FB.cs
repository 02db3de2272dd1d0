// Stand-in for the Facebook sign-in SDK (Facebook.Unity): no network; sign-in succeeds at once with a local test identity.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public enum HttpMethod { GET }

	public static class FB
	{
		// The local test identity that LogInWithReadPermissions signs in; tests may change it to play another person.
		public static string TestUserId = "100000000000001";
		public static string TestUserName = "Test Player";

		// What was asked, for tests to read back.
		public static List<Uri> SharedLinks = new List<Uri>();

		// Every token handed out, so the game's server stand-in can tell who holds one.
		internal static Dictionary<string, AccessToken> IssuedTokens = new Dictionary<string, AccessToken>();

		public static bool IsInitialized { get; private set; }

		// For tests: back to a fresh, uninitialised SDK with nobody signed in and nothing recorded.
		public static void Reset()
		{
			IsInitialized = false;
			AccessToken.CurrentAccessToken = null;
			SharedLinks.Clear();
		}

		public static bool IsLoggedIn
		{
			get { return AccessToken.CurrentAccessToken != null; }
		}

		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
		{
			IsInitialized = true;
			if (onInitComplete != null)
				onInitComplete();
		}

		public static void ActivateApp()
		{
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
		{
			string error = null;
			if (!IsInitialized)
				error = "FB.Init has not been called";
			else
			{
				AccessToken token = new AccessToken(Guid.NewGuid().ToString("N"), TestUserId, TestUserName);
				IssuedTokens[token.TokenString] = token;
				AccessToken.CurrentAccessToken = token;
			}
			if (callback != null)
				callback(new Result(error));
		}

		public static void LogOut()
		{
			AccessToken.CurrentAccessToken = null;
		}

		public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
		{
			SharedLinks.Add(contentURL);
			if (callback != null)
				callback(new Result(null));
		}

		// A picture query answers a blank picture of the asked size.
		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
		{
			Result result = new Result(null);
			if (query != null && query.Contains("/picture"))
				result.Texture = new Texture2D(QueryNumber(query, "width", 50), QueryNumber(query, "height", 50));
			if (callback != null)
				callback(result);
		}

		static int QueryNumber(string query, string name, int fallback)
		{
			int start = query.IndexOf('?');
			if (start < 0)
				return fallback;
			foreach (string pair in query.Substring(start + 1).Split('&'))
			{
				string[] kv = pair.Split('=');
				int value;
				if (kv.Length == 2 && kv[0] == name && int.TryParse(kv[1], out value))
					return value;
			}
			return fallback;
		}
	}

	public class AccessToken
	{
		public static AccessToken CurrentAccessToken { get; internal set; }
		public string TokenString { get; private set; }
		public string UserId { get; private set; }
		// Not in the real token: the display name the game's server stand-in shows on the leaderboard.
		internal string UserName;

		internal AccessToken(string tokenString, string userId, string userName)
		{
			TokenString = tokenString;
			UserId = userId;
			UserName = userName;
		}
	}

	public interface IResult
	{
		string Error { get; }
	}

	public interface ILoginResult : IResult { }
	public interface IShareResult : IResult { }

	public interface IGraphResult : IResult
	{
		Texture2D Texture { get; }
	}

	class Result : ILoginResult, IShareResult, IGraphResult
	{
		public string Error { get; private set; }
		public Texture2D Texture { get; set; }

		public Result(string error)
		{
			Error = error;
		}
	}
}
