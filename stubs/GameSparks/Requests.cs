// Stand-in for the GameSparks SDK requests (GameSparks.Api.Requests): each is answered at once by the in-memory GameSparksServer.
using System.Collections.Generic;
using GameSparks.Core;
using GameSparks.Api.Responses;

namespace GameSparks.Api.Requests
{
	public class FacebookConnectRequest : GSTypedRequest<FacebookConnectRequest, AuthenticationResponse>
	{
		string accessToken;

		public FacebookConnectRequest SetAccessToken(string accessToken)
		{
			this.accessToken = accessToken;
			return this;
		}

		protected override AuthenticationResponse Answer()
		{
			return new AuthenticationResponse(GameSparksServer.FacebookConnect(accessToken));
		}
	}

	public class LogEventRequest : GSTypedRequest<LogEventRequest, LogEventResponse>
	{
		string eventKey;
		readonly Dictionary<string, long> attributes = new Dictionary<string, long>();

		public LogEventRequest SetEventKey(string eventKey)
		{
			this.eventKey = eventKey;
			return this;
		}

		/// <summary>
		/// Only long values are taken here; the SDK also has SetEventAttribute overloads for
		/// strings and GSData.
		/// </summary>
		public LogEventRequest SetEventAttribute(string key, long value)
		{
			attributes[key] = value;
			return this;
		}

		protected override LogEventResponse Answer()
		{
			return new LogEventResponse(GameSparksServer.LogEvent(eventKey, attributes));
		}
	}

	public class LeaderboardDataRequest : GSTypedRequest<LeaderboardDataRequest, LeaderboardDataResponse>
	{
		string shortCode;
		long entryCount;

		public LeaderboardDataRequest SetLeaderboardShortCode(string leaderboardShortCode)
		{
			shortCode = leaderboardShortCode;
			return this;
		}

		public LeaderboardDataRequest SetEntryCount(long entryCount)
		{
			this.entryCount = entryCount;
			return this;
		}

		protected override LeaderboardDataResponse Answer()
		{
			return new LeaderboardDataResponse(GameSparksServer.LeaderboardData(shortCode, entryCount));
		}
	}

	public class GetLeaderboardEntriesRequest : GSTypedRequest<GetLeaderboardEntriesRequest, GetLeaderboardEntriesResponse>
	{
		List<string> leaderboards;

		public GetLeaderboardEntriesRequest SetLeaderboards(List<string> leaderboards)
		{
			this.leaderboards = leaderboards;
			return this;
		}

		protected override GetLeaderboardEntriesResponse Answer()
		{
			return new GetLeaderboardEntriesResponse(GameSparksServer.LeaderboardEntries(leaderboards));
		}
	}
}
