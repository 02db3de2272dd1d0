// Stand-in for the SimpleJSON parser: JSON.Parse and JSONNode's string indexer and string conversion, handed on to System.Text.Json.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string aJSON)
		{
			return new JSONNode(JsonNode.Parse(aJSON));
		}
	}

	public class JSONNode
	{
		// The System.Text.Json node; null for a missing key or a JSON null.
		readonly JsonNode node;

		internal JSONNode(JsonNode node)
		{
			this.node = node;
		}

		// A missing key gives an empty node (string null) that can be indexed further.
		public virtual JSONNode this[string aKey]
		{
			get
			{
				JsonObject obj = node as JsonObject;
				JsonNode child;
				return new JSONNode(obj != null && obj.TryGetPropertyValue(aKey, out child) ? child : null);
			}
		}

		// A string gives its text, a number or true/false its JSON text, an object or array its JSON.
		public static implicit operator string(JSONNode d)
		{
			if (d == null || d.node == null)
				return null;
			JsonValue value = d.node as JsonValue;
			if (value != null && value.GetValueKind() == JsonValueKind.String)
				return value.GetValue<string>();
			return d.node.ToJsonString();
		}

		public override string ToString()
		{
			return (string)this;
		}
	}
}
