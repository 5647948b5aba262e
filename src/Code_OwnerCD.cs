using System.Text;
using System.Text.RegularExpressions;

namespace lorrevia.com.UCS.Common
{
  /// <summary>Owner CD: 1 to 10 letters or digits
  /// </summary>
  public static class Code_OwnerCD
  {
    /// <summary>Check results
    /// </summary>
    public enum CheckResultCode { OK, Empty, TooLong, InvalidCharacter }

    /// <summary>Checks an owner CD after turning full-width characters into half-width
    /// </summary>
    /// <param name="inCode">owner CD as typed</param>
    /// <param name="outNewCode">the half-width form</param>
    public static CheckResultCode Check_All(string inCode, out string outNewCode)
    {
      outNewCode = inCode.Normalize(NormalizationForm.FormKC);
      if (outNewCode.Length == 0)
      {
        return CheckResultCode.Empty;
      }
      if (outNewCode.Length > 10)
      {
        return CheckResultCode.TooLong;
      }
      return Regex.IsMatch(outNewCode, @"\A[A-Za-z0-9]+\z") ? CheckResultCode.OK : CheckResultCode.InvalidCharacter;
    }
  }
}
