using System;
using System.IO;

using lorrevia.com.Bridge.Common;

namespace lorrevia.com.Bridge.Log
{
  /// <summary>Writes the log file BRGLog.log beside the program
  /// </summary>
  public static class BRGLogWriter
  {
    /// <summary>Appends a dated warning line: the message of the number, filled with the text
    /// </summary>
    /// <param name="inResourceBase">resource</param>
    /// <param name="inNumber">message number</param>
    /// <param name="inText">text for {0}</param>
    public static void WriteLogWarningMessage(ResourceBase inResourceBase, int inNumber, string inText)
    {
      File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BRGLog.log"),
                         DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " WARNING " + inNumber + " " +
                         string.Format(inResourceBase.GetMessage(inNumber), inText) + Environment.NewLine);
    }
  }
}
