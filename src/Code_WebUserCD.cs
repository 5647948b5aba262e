using System.Text;
using System.Text.RegularExpressions;

namespace lorrevia.com.UCS.Common
{
  /// <summary>Web user CD: 1 to 20 letters, digits, "-", "_" or "."
  /// </summary>
  public static class Code_WebUserCD
  {
    /// <summary>Check results
    /// </summary>
    public enum CheckResultCode { OK, Empty, TooLong, InvalidCharacter }

    /// <summary>Checks a user CD after turning full-width characters into half-width
    /// </summary>
    /// <param name="inCode">user CD as typed</param>
    /// <param name="outNewCode">the half-width form</param>
    public static CheckResultCode Check(string inCode, out string outNewCode)
    {
      outNewCode = inCode.Normalize(NormalizationForm.FormKC);
      if (outNewCode.Length == 0)
      {
        return CheckResultCode.Empty;
      }
      if (outNewCode.Length > 20)
      {
        return CheckResultCode.TooLong;
      }
      return Regex.IsMatch(outNewCode, @"\A[A-Za-z0-9_.\-]+\z") ? CheckResultCode.OK : CheckResultCode.InvalidCharacter;
    }
  }
}
