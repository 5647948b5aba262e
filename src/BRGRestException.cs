using System;

namespace lorrevia.com.Bridge.Rest
{
  /// <summary>A request that got no answer (refused, unknown host, timeout)
  /// </summary>
  public class BRGRestException : Exception
  {
    /// <summary>Constructor
    /// </summary>
    /// <param name="inMessage">message</param>
    /// <param name="inInnerException">cause</param>
    public BRGRestException(string inMessage, Exception inInnerException) : base(inMessage, inInnerException)
    {
    }
  }
}
