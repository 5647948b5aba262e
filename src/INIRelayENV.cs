/*
 * Reads the relay's connection settings from the Relay section of UCSRelay.ini into properties on
 * construction, and Save puts them back through the same INIFile and rewrites the file. A missing
 * key gives an empty string, port 0 or a 10000 ms timeout.
 */
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Relay.Common
{
  /// <summary>The relay settings, in UCSRelay.ini beside the program
  /// </summary>
  public class INIRelayENV
  {
    private const string SECTION = "Relay";

    /// <summary>HTTP timeout when none is set
    /// </summary>
    private const int DEFAULT_HTTP_TIMEOUT_MILLISECONDS = 10000;

    /// <summary>The settings file
    /// </summary>
    private readonly INIFile m_INIFile = new INIFile("UCSRelay.ini");

    public string FQDN { get; set; }
    public int Port { get; set; }
    public string PrimaryOwnerCD { get; set; }
    public string UserCD { get; set; }
    public string Password { get; set; }
    public int HttpTimeoutMilliseconds { get; set; }

    /// <summary>Constructor: reads the settings file
    /// </summary>
    public INIRelayENV()
    {
      FQDN = m_INIFile.GetString(SECTION, "FQDN", string.Empty);
      // GetInt also returns 0 for a value that is not a number, such as "80a".
      Port = m_INIFile.GetInt(SECTION, "Port", 0);
      PrimaryOwnerCD = m_INIFile.GetString(SECTION, "PrimaryOwnerCD", string.Empty);
      UserCD = m_INIFile.GetString(SECTION, "UserCD", string.Empty);
      Password = m_INIFile.GetString(SECTION, "Password", string.Empty);
      HttpTimeoutMilliseconds = m_INIFile.GetInt(SECTION, "HttpTimeoutMilliseconds", DEFAULT_HTTP_TIMEOUT_MILLISECONDS);
    }

    /// <summary>Writes the settings back
    /// </summary>
    public void Save()
    {
      // Setting values on the instance the constructor filled keeps any other keys and sections
      // read from the file when Save rewrites it.
      m_INIFile.SetString(SECTION, "FQDN", FQDN);
      m_INIFile.SetString(SECTION, "Port", Port.ToString());
      m_INIFile.SetString(SECTION, "PrimaryOwnerCD", PrimaryOwnerCD);
      m_INIFile.SetString(SECTION, "UserCD", UserCD);
      m_INIFile.SetString(SECTION, "Password", Password);
      m_INIFile.SetString(SECTION, "HttpTimeoutMilliseconds", HttpTimeoutMilliseconds.ToString());
      m_INIFile.Save();
    }
  }
}
