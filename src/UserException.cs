using System;

namespace lorrevia.com.Bridge.Common
{
  /// <summary>Texts of an exception for the user and for the log
  /// </summary>
  public static class UserException
  {
    /// <summary>A short message for the user
    /// </summary>
    /// <param name="inException">exception</param>
    public static string GetExceptionSimpleMessage(Exception inException)
    {
      return inException.Message;
    }

    /// <summary>The full text for the log: type, message, stack trace and inner exceptions
    /// </summary>
    /// <param name="inException">exception</param>
    public static string GetExceptionMessage(Exception inException)
    {
      return inException.ToString();
    }
  }
}
