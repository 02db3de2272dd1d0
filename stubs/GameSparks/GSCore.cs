// Stand-in for the GameSparks SDK core (GameSparks.Core): request/response plumbing and plain data, answered at once by the in-memory GameSparksServer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;

namespace GameSparks.Core
{
	// A reply's data: a JSON object held as a dictionary (string, long, nested dictionaries, lists).
	public class GSData
	{
		protected readonly Dictionary<string, object> data;

		public GSData(Dictionary<string, object> data)
		{
			this.data = data ?? new Dictionary<string, object>();
		}

		internal Dictionary<string, object> Raw
		{
			get { return data; }
		}

		public bool ContainsKey(string name)
		{
			return data.ContainsKey(name);
		}

		public string GetString(string name)
		{
			object value;
			return data.TryGetValue(name, out value) ? value as string : null;
		}

		public long? GetNumber(string name)
		{
			object value;
			if (data.TryGetValue(name, out value) && value is long)
				return (long)value;
			return null;
		}

		public GSData GetGSData(string name)
		{
			object value;
			Dictionary<string, object> child = data.TryGetValue(name, out value) ? value as Dictionary<string, object> : null;
			return child == null ? null : new GSData(child);
		}

		public string JSON
		{
			get { return JsonSerializer.Serialize(data); }
		}
	}

	public class GSEnumerable<T> : IEnumerable<T>
	{
		readonly List<T> items;

		public GSEnumerable(List<T> items)
		{
			this.items = items;
		}

		public IEnumerator<T> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}

	public abstract class GSTypedRequest<RequestType, ResponseType> where ResponseType : GSTypedResponse
	{
		// The server's answer to this request.
		protected abstract ResponseType Answer();

		// The server stand-in answers at once, so the callback runs before Send returns.
		public void Send(Action<ResponseType> callback)
		{
			ResponseType response = Answer();
			if (callback != null)
				callback(response);
		}
	}

	public class GSTypedResponse
	{
		protected readonly GSData response;

		protected GSTypedResponse(GSData response)
		{
			this.response = response;
		}

		public bool HasErrors
		{
			get { return response.ContainsKey("error"); }
		}

		public string JSONString
		{
			get { return response.JSON; }
		}
	}
}
