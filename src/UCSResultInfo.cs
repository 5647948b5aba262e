using System.Net;

using Newtonsoft.Json.Linq;

namespace lorrevia.com.UCS.Rest
{
  /// <summary>The answer of a request
  /// </summary>
  public class UCSResultInfo
  {
    public HttpStatusCode HttpStatus { get; private set; }
    public string Content { get; private set; }
    public string BadRequest_ErrorCD { get; private set; }
    public string BadRequest_Description { get; private set; }

    /// <summary>Constructor: a 400 answer's JSON body gives ErrorCD and Description
    /// </summary>
    /// <param name="inHttpStatus">HTTP status</param>
    /// <param name="inContent">body</param>
    internal UCSResultInfo(HttpStatusCode inHttpStatus, string inContent)
    {
      HttpStatus = inHttpStatus;
      Content = inContent;
      BadRequest_ErrorCD = string.Empty;
      BadRequest_Description = string.Empty;
      if (inHttpStatus == HttpStatusCode.BadRequest)
      {
        JObject lJObject = JObject.Parse(inContent);
        BadRequest_ErrorCD = (string)lJObject["ErrorCD"];
        BadRequest_Description = (string)lJObject["Description"];
      }
    }
  }
}
