using System;
using System.Collections.Generic;
using System.IO;

namespace lorrevia.com.Bridge.Common
{
  /// <summary>Message texts by number, read from the plain resource file "(name).txt" beside the
  /// program. Each line is "number=text"; "\n" in a text stands for a line break.
  /// </summary>
  public abstract class ResourceBase
  {
    /// <summary>Message texts by number
    /// </summary>
    private readonly Dictionary<int, string> m_Messages = new Dictionary<int, string>();

    /// <summary>Constructor
    /// </summary>
    /// <param name="inName">resource name</param>
    protected ResourceBase(string inName)
    {
      foreach (string lstrLine in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, inName + ".txt")))
      {
        int lintIndex = lstrLine.IndexOf('=');
        int lintNumber;
        if (lintIndex > 0 && int.TryParse(lstrLine.Substring(0, lintIndex), out lintNumber))
        {
          m_Messages[lintNumber] = lstrLine.Substring(lintIndex + 1).Replace("\\n", Environment.NewLine);
        }
      }
    }

    /// <summary>The message text of a number
    /// </summary>
    /// <param name="inNumber">message number</param>
    public string GetMessage(int inNumber)
    {
      return m_Messages[inNumber];
    }
  }
}
