using Newtonsoft.Json;

namespace lorrevia.com.UCS.Json
{
  /// <summary>The user profile that the API returns
  /// </summary>
  public class JsonProfile
  {
    public string UserCD { get; set; }
    public string UserName { get; set; }

    /// <summary>Reads a profile from its JSON
    /// </summary>
    /// <param name="inJson">JSON text</param>
    public static JsonProfile GetObject(string inJson)
    {
      return JsonConvert.DeserializeObject<JsonProfile>(inJson);
    }
  }
}
