namespace lorrevia.com.Bridge.Common
{
  /// <summary>Common value checks
  /// </summary>
  public static class CheckMethod
  {
    /// <summary>Tells whether a number is a port that a server can listen on
    /// </summary>
    /// <param name="inPort">port number</param>
    /// <returns>true for 1 to 65535</returns>
    public static bool IsServerPort(int inPort)
    {
      return 1 <= inPort && inPort <= 65535;
    }
  }
}
