using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Relay.Resource
{
  /// <summary>The relay's messages, read from "(name).txt" beside the program
  /// </summary>
  public class UCSRelayResource : ResourceBase
  {
    /// <summary>Constructor
    /// </summary>
    /// <param name="inName">resource name</param>
    public UCSRelayResource(string inName) : base(inName)
    {
    }
  }
}
