using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Common
{
  /// <summary>Defaults shipped in UCSResource.ini beside the program
  /// </summary>
  public static class INIResource
  {
    /// <summary>The shipped resource INI
    /// </summary>
    private static readonly INIFile m_INIFile = new INIFile("UCSResource.ini");

    /// <summary>Default host of the API
    /// </summary>
    public static string APIFQDN
    {
      get { return m_INIFile.GetString("API", "FQDN", string.Empty); }
    }

    /// <summary>Default port of the API
    /// </summary>
    public static string APIPort
    {
      get { return m_INIFile.GetString("API", "Port", string.Empty); }
    }
  }
}
