// Stand-in for the game's GameSparks server: keeps in memory the players who connect through Facebook and the scores they post, and answers leaderboard requests from them.
using System.Collections.Generic;
using System.Linq;
using Facebook.Unity;

namespace GameSparks.Core
{
	public static class GameSparksServer
	{
		// The server's setup for this game: each event posts one attribute; the leaderboard keeps each
		// player's best of it as "MAX-" + attribute and ranks by the best score.
		public const string LeaderboardShortCode = "LEADERBOARD";
		const string RankField = "MAX-SCORE";
		static readonly Dictionary<string, string> eventAttributes = new Dictionary<string, string>
		{
			{ "SUBMIT_SCORE", "SCORE" },
			{ "SUBMIT_STAR", "STAR" },
			{ "SUBMIT_LEVEL", "LEVEL" },
		};

		public class Player
		{
			public string Id;
			public string UserName;
			public string FacebookId;
			// Best value per leaderboard field, e.g. "MAX-SCORE".
			public Dictionary<string, long> Best = new Dictionary<string, long>();
		}

		public static List<Player> Players = new List<Player>();
		public static Player SignedIn;

		// For tests: no players, nobody signed in.
		public static void Reset()
		{
			Players.Clear();
			SignedIn = null;
		}

		static GSData Error(string field, string reason)
		{
			return new GSData(new Dictionary<string, object> { { "error", new Dictionary<string, object> { { field, reason } } } });
		}

		static GSData Reply(string type, Dictionary<string, object> fields)
		{
			fields["@class"] = "." + type;
			return new GSData(fields);
		}

		// Signs in the holder of a Facebook token; a Facebook id seen before is the same player.
		internal static GSData FacebookConnect(string accessToken)
		{
			AccessToken token;
			if (accessToken == null || !FB.IssuedTokens.TryGetValue(accessToken, out token))
				return Error("accessToken", "NOTAUTHORIZED");
			Player player = Players.Find(p => p.FacebookId == token.UserId);
			if (player == null)
			{
				player = new Player { Id = "player" + (Players.Count + 1), FacebookId = token.UserId };
				Players.Add(player);
			}
			player.UserName = token.UserName;
			SignedIn = player;
			return Reply("AuthenticationResponse", new Dictionary<string, object> { { "userId", player.Id }, { "displayName", player.UserName } });
		}

		internal static GSData LogEvent(string eventKey, Dictionary<string, long> attributes)
		{
			if (SignedIn == null)
				return Error("authentication", "NOTAUTHORIZED");
			string attribute;
			if (eventKey == null || !eventAttributes.TryGetValue(eventKey, out attribute))
				return Error("eventKey", "INVALID");
			long value;
			if (!attributes.TryGetValue(attribute, out value))
				return Error(attribute, "REQUIRED");
			long best;
			string field = "MAX-" + attribute;
			if (!SignedIn.Best.TryGetValue(field, out best) || value > best)
				SignedIn.Best[field] = value;
			return Reply("LogEventResponse", new Dictionary<string, object>());
		}

		// Players with anything posted, best score first (ties keep the order they joined).
		static List<Player> Ranked()
		{
			return Players.Where(p => p.Best.Count > 0)
				.OrderByDescending(p => p.Best.ContainsKey(RankField) ? p.Best[RankField] : long.MinValue)
				.ToList();
		}

		static Dictionary<string, object> Entry(Player player, int rank)
		{
			Dictionary<string, object> entry = new Dictionary<string, object>
			{
				{ "rank", (long)rank },
				{ "userId", player.Id },
				{ "userName", player.UserName },
				{ "externalIds", new Dictionary<string, object> { { "FB", player.FacebookId } } },
			};
			foreach (KeyValuePair<string, long> best in player.Best)
				entry[best.Key] = best.Value;
			return entry;
		}

		internal static GSData LeaderboardData(string shortCode, long entryCount)
		{
			if (SignedIn == null)
				return Error("authentication", "NOTAUTHORIZED");
			if (shortCode != LeaderboardShortCode)
				return Error("leaderboardShortCode", "INVALID");
			List<Player> ranked = Ranked();
			List<object> data = new List<object>();
			for (int i = 0; i < ranked.Count && (entryCount <= 0 || i < entryCount); i++)
				data.Add(Entry(ranked[i], i + 1));
			return Reply("LeaderboardDataResponse", new Dictionary<string, object> { { "leaderboardShortCode", shortCode }, { "data", data } });
		}

		// The signed-in player's own entry on each asked leaderboard where they have one, under its short code.
		internal static GSData LeaderboardEntries(List<string> shortCodes)
		{
			if (SignedIn == null)
				return Error("authentication", "NOTAUTHORIZED");
			Dictionary<string, object> reply = new Dictionary<string, object>();
			int rank = Ranked().IndexOf(SignedIn) + 1;
			if (shortCodes != null && shortCodes.Contains(LeaderboardShortCode) && rank > 0)
				reply[LeaderboardShortCode] = Entry(SignedIn, rank);
			return Reply("GetLeaderboardEntriesResponse", reply);
		}
	}
}
