using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace lorrevia.com.Bridge.Common
{
  /// <summary>A managed reader and writer of an INI file in the program's folder
  /// ("[section]" and "key=value" lines; keys and sections ignore case)
  /// </summary>
  public class INIFile
  {
    /// <summary>Full path of the file
    /// </summary>
    private readonly string m_FilePath;

    /// <summary>Values by section and key
    /// </summary>
    private readonly Dictionary<string, Dictionary<string, string>> m_Sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

    /// <summary>Constructor: reads the file when it exists
    /// </summary>
    /// <param name="inFileName">file name in the program's folder</param>
    public INIFile(string inFileName)
    {
      m_FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, inFileName);
      if (!File.Exists(m_FilePath))
      {
        return;
      }

      string lstrSection = string.Empty;
      foreach (string lstrRawLine in File.ReadAllLines(m_FilePath))
      {
        string lstrLine = lstrRawLine.Trim();
        int lintIndex = lstrLine.IndexOf('=');
        if (lstrLine.StartsWith("[") && lstrLine.EndsWith("]"))
        {
          lstrSection = lstrLine.Substring(1, lstrLine.Length - 2).Trim();
        }
        else if (lintIndex > 0 && !lstrLine.StartsWith(";"))
        {
          SetString(lstrSection, lstrLine.Substring(0, lintIndex).Trim(), lstrLine.Substring(lintIndex + 1).Trim());
        }
      }
    }

    /// <summary>Reads a string
    /// </summary>
    /// <param name="inSection">section</param>
    /// <param name="inKey">key</param>
    /// <param name="inDefault">value when the key is missing</param>
    public string GetString(string inSection, string inKey, string inDefault)
    {
      Dictionary<string, string> lSection;
      string lstrValue;
      if (m_Sections.TryGetValue(inSection, out lSection) && lSection.TryGetValue(inKey, out lstrValue))
      {
        return lstrValue;
      }
      return inDefault;
    }

    /// <summary>Reads a number
    /// </summary>
    /// <param name="inSection">section</param>
    /// <param name="inKey">key</param>
    /// <param name="inDefault">value when the key is missing or not a number</param>
    public int GetInt(string inSection, string inKey, int inDefault)
    {
      int lintValue;
      return int.TryParse(GetString(inSection, inKey, string.Empty), out lintValue) ? lintValue : inDefault;
    }

    /// <summary>Sets a value; Save writes it
    /// </summary>
    /// <param name="inSection">section</param>
    /// <param name="inKey">key</param>
    /// <param name="inValue">value</param>
    public void SetString(string inSection, string inKey, string inValue)
    {
      Dictionary<string, string> lSection;
      if (!m_Sections.TryGetValue(inSection, out lSection))
      {
        lSection = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        m_Sections[inSection] = lSection;
      }
      lSection[inKey] = inValue;
    }

    /// <summary>Writes all sections to the file
    /// </summary>
    public void Save()
    {
      StringBuilder lBuilder = new StringBuilder();
      foreach (KeyValuePair<string, Dictionary<string, string>> lSection in m_Sections)
      {
        lBuilder.AppendLine("[" + lSection.Key + "]");
        foreach (KeyValuePair<string, string> lValue in lSection.Value)
        {
          lBuilder.AppendLine(lValue.Key + "=" + lValue.Value);
        }
      }
      File.WriteAllText(m_FilePath, lBuilder.ToString());
    }
  }
}
