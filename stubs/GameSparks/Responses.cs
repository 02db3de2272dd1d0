// Stand-in for the GameSparks SDK responses (GameSparks.Api.Responses): typed views of the server stand-in's reply data.
using System.Collections.Generic;
using GameSparks.Core;

namespace GameSparks.Api.Responses
{
	/// <summary>
	/// Unlike the SDK's AuthenticationResponse, this gives no typed fields such as UserId or
	/// DisplayName, only the base response data.
	/// </summary>
	public class AuthenticationResponse : GSTypedResponse
	{
		internal AuthenticationResponse(GSData response) : base(response) { }
	}

	public class LogEventResponse : GSTypedResponse
	{
		internal LogEventResponse(GSData response) : base(response) { }
	}

	public class GetLeaderboardEntriesResponse : GSTypedResponse
	{
		internal GetLeaderboardEntriesResponse(GSData response) : base(response) { }
	}

	public class LeaderboardDataResponse : GSTypedResponse
	{
		internal LeaderboardDataResponse(GSData response) : base(response) { }

		public GSEnumerable<_LeaderboardData> Data
		{
			get
			{
				List<_LeaderboardData> rows = new List<_LeaderboardData>();
				object data;
				if (response.Raw.TryGetValue("data", out data) && data is List<object>)
					foreach (object row in (List<object>)data)
						rows.Add(new _LeaderboardData((Dictionary<string, object>)row));
				return new GSEnumerable<_LeaderboardData>(rows);
			}
		}

		// One row of the leaderboard.
		public class _LeaderboardData : GSData
		{
			internal _LeaderboardData(Dictionary<string, object> data) : base(data) { }

			public long? Rank
			{
				get { return GetNumber("rank"); }
			}

			public GSData ExternalIds
			{
				get { return GetGSData("externalIds"); }
			}

			public string GetStringValue(string name)
			{
				return GetString(name);
			}

			public long? GetNumberValue(string name)
			{
				return GetNumber(name);
			}
		}
	}
}
