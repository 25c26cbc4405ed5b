// Replacement for the plug-in's ANMiniJSON parser, handing on to System.Text.Json.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace ANMiniJSON
{
	public static class Json
	{
		// Objects as Dictionary<string, object>, arrays as List<object>, then strings, numbers (long or double), bools and null.
		public static object Deserialize(string json)
		{
			using (JsonDocument document = JsonDocument.Parse(json))
			{
				return Convert(document.RootElement);
			}
		}

		private static object Convert(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object: return element.EnumerateObject().ToDictionary(p => p.Name, p => Convert(p.Value));
				case JsonValueKind.Array: return element.EnumerateArray().Select(Convert).ToList();
				case JsonValueKind.String: return element.GetString();
				case JsonValueKind.Number:
					long number;
					return element.TryGetInt64(out number) ? (object)number : element.GetDouble();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				default: return null;
			}
		}
	}
}
