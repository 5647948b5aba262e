using System.Net;

using lorrevia.com.Bridge.Common;

namespace lorrevia.com.Bridge.Rest
{
  /// <summary>Base of the REST clients: the web proxy that requests use
  /// </summary>
  public abstract class HttpClientBase
  {
    /// <summary>The proxy from the settings FormWebProxyInfo saves; null goes straight
    /// </summary>
    private static IWebProxy m_WebProxy = ReadProxy();

    /// <summary>The proxy that requests use
    /// </summary>
    protected static IWebProxy WebProxy
    {
      get { return m_WebProxy; }
    }

    /// <summary>Reads the proxy settings again
    /// </summary>
    public static void RefreshProxy()
    {
      m_WebProxy = ReadProxy();
    }

    /// <summary>Reads the proxy settings
    /// </summary>
    private static IWebProxy ReadProxy()
    {
      INIFile lINIFile = new INIFile(FormWebProxyInfo.INI_FILE_NAME);
      if (lINIFile.GetString(FormWebProxyInfo.SECTION, "Use", "0") != "1")
      {
        return null;
      }
      return new WebProxy(lINIFile.GetString(FormWebProxyInfo.SECTION, "Host", string.Empty), lINIFile.GetInt(FormWebProxyInfo.SECTION, "Port", 0));
    }
  }
}
