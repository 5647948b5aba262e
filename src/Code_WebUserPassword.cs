using System.Text;
using System.Text.RegularExpressions;

namespace lorrevia.com.UCS.Common
{
  /// <summary>Web user password: 4 to 20 printable ASCII characters, no spaces
  /// </summary>
  public static class Code_WebUserPassword
  {
    /// <summary>Check results
    /// </summary>
    public enum CheckResultCode { OK, TooShort, TooLong, InvalidCharacter }

    /// <summary>Checks a password after turning full-width characters into half-width
    /// </summary>
    /// <param name="inPassword">password as typed</param>
    /// <param name="outNewPassword">the half-width form</param>
    public static CheckResultCode Check(string inPassword, out string outNewPassword)
    {
      outNewPassword = inPassword.Normalize(NormalizationForm.FormKC);
      if (outNewPassword.Length < 4)
      {
        return CheckResultCode.TooShort;
      }
      if (outNewPassword.Length > 20)
      {
        return CheckResultCode.TooLong;
      }
      return Regex.IsMatch(outNewPassword, @"\A[!-~]+\z") ? CheckResultCode.OK : CheckResultCode.InvalidCharacter;
    }
  }
}
