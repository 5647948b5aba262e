/*
 * Checks the three code checkers and the server port range with xUnit. Each case gives the input,
 * the expected result and the expected normalized text, so the FormKC step is asserted even when
 * the check fails. Full-width cases show it turning input into half-width before the length and
 * character rules.
 */
using System.Linq;

using Xunit;

using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.UCS.Relay.Tests
{
  /// <summary>The rules of the code checkers and the server port
  /// </summary>
  public class CheckRulesTests
  {
    /// <summary>
    /// Eleven characters, one over the limit of 10, give TooLong, and the underscore that WebUserCD
    /// allows is invalid here.
    /// </summary>
    [Theory]
    [InlineData("ＯＷＮＥＲ０１", Code_OwnerCD.CheckResultCode.OK, "OWNER01")]
    [InlineData("", Code_OwnerCD.CheckResultCode.Empty, "")]
    [InlineData("A1234567890", Code_OwnerCD.CheckResultCode.TooLong, "A1234567890")]
    [InlineData("OWNER_01", Code_OwnerCD.CheckResultCode.InvalidCharacter, "OWNER_01")]
    public void OwnerCD(string inCode, Code_OwnerCD.CheckResultCode inResult, string inNewCode)
    {
      string lstrNewCode;
      Assert.Equal(inResult, Code_OwnerCD.Check_All(inCode, out lstrNewCode));
      Assert.Equal(inNewCode, lstrNewCode);
    }

    /// <summary>
    /// The 21-character case is one over the limit of 20, and "@" is outside the letters, digits,
    /// "-", "_" and "." allowed.
    /// </summary>
    [Theory]
    [InlineData("ｕｓｅｒ．ｎａｍｅ＿０１－ｘ", Code_WebUserCD.CheckResultCode.OK, "user.name_01-x")]
    [InlineData("", Code_WebUserCD.CheckResultCode.Empty, "")]
    [InlineData("u1234567890123456789x", Code_WebUserCD.CheckResultCode.TooLong, "u1234567890123456789x")]
    [InlineData("user@01", Code_WebUserCD.CheckResultCode.InvalidCharacter, "user@01")]
    public void WebUserCD(string inCode, Code_WebUserCD.CheckResultCode inResult, string inNewCode)
    {
      string lstrNewCode;
      Assert.Equal(inResult, Code_WebUserCD.Check(inCode, out lstrNewCode));
      Assert.Equal(inNewCode, lstrNewCode);
    }

    /// <summary>
    /// Three characters are one under the minimum of 4, and a space falls outside the range from
    /// "!" to "~".
    /// </summary>
    [Theory]
    [InlineData("ｐ＠ｓｓ～１", Code_WebUserPassword.CheckResultCode.OK, "p@ss~1")]
    [InlineData("abc", Code_WebUserPassword.CheckResultCode.TooShort, "abc")]
    [InlineData("p1234567890123456789x", Code_WebUserPassword.CheckResultCode.TooLong, "p1234567890123456789x")]
    [InlineData("pass 1234", Code_WebUserPassword.CheckResultCode.InvalidCharacter, "pass 1234")]
    public void WebUserPassword(string inPassword, Code_WebUserPassword.CheckResultCode inResult, string inNewPassword)
    {
      string lstrNewPassword;
      Assert.Equal(inResult, Code_WebUserPassword.Check(inPassword, out lstrNewPassword));
      Assert.Equal(inNewPassword, lstrNewPassword);
    }

    [Fact]
    public void ServerPort_Is1To65535()
    {
      // 0 and 65536 are the values just outside each end of 1 to 65535.
      Assert.Equal(new[] { false, true, true, false }, new[] { 0, 1, 65535, 65536 }.Select(CheckMethod.IsServerPort));
    }
  }
}
