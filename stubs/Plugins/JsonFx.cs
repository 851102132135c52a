// Stand-in for the JsonFx.Json library: reading and writing JSON is handed on to Newtonsoft.Json.
namespace JsonFx.Json
{
	public static class JsonWriter
	{
		public static string Serialize(object value)
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(value);
		}
	}

	public static class JsonReader
	{
		public static T Deserialize<T>(string json)
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
		}
	}
}
