using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

using Xunit;

using lorrevia.com.Bridge.Rest;
using lorrevia.com.UCS.Relay.Common;
using lorrevia.com.UCS.Relay.Resource;
using static lorrevia.com.UCS.Relay.Tests.DialogDriver;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace lorrevia.com.UCS.Relay.Tests
{
  /// <summary>The jobs of the dialog, each through the real form against the API stand-in
  /// </summary>
  public class FormRelaySettingTests : IClassFixture<ApiStandIn>
  {
    private static readonly string PORT = ApiStandIn.PORT.ToString();
    private static readonly string NL = Environment.NewLine;
    private static readonly string ACCESS_OK = "Access to the API succeeded." + NL + "UserCD:user01" + NL + "UserName:Relay Tester";
    private static readonly string PROXY_OK = "The proxy settings have been applied.";
    /// <summary>
    /// The settings, proxy and log files live beside the test binaries, so tests read and delete
    /// them here.
    /// </summary>
    private static readonly string BASE = AppDomain.CurrentDomain.BaseDirectory;

    /// <summary>
    /// xUnit creates a new instance for each test, so this runs before every one. RefreshProxy
    /// comes after the deletion so the client drops any proxy a previous test applied.
    /// </summary>
    public FormRelaySettingTests()
    {
      foreach (string lstrFile in new[] { "UCSRelay.ini", "WebProxy.ini", "BRGLog.log" })
      {
        File.Delete(Path.Combine(BASE, lstrFile));
      }
      HttpClientBase.RefreshProxy();
      Messages.Clear();
    }

    private static void SaveSettings(string inFQDN, string inPassword)
    {
      new INIRelayENV { FQDN = inFQDN, Port = ApiStandIn.PORT, PrimaryOwnerCD = "OWNER01", UserCD = "user01", Password = inPassword }.Save();
    }

    private static string[] Shown(Form inForm)
    {
      // Reads the five boxes in BOXES order: FQDN, port, primary owner CD, user CD, password.
      return BOXES.Select(n => Find(inForm, n).Text).ToArray();
    }

    [Fact]
    public void Open_ShowsTheSavedSettingsElseTheResourceDefaults()
    {
      // With no INI file the boxes fall back to the resource defaults localhost and 8080.
      string[] lShown = null;
      Run(new FormRelaySetting(), null, f => lShown = Shown(f));
      Assert.Equal(new[] { "localhost", "8080", "", "", "" }, lShown);

      SaveSettings("api.example", "pass1234");
      Run(new FormRelaySetting(), null, f => lShown = Shown(f));
      // The fifth box stays empty even though pass1234 was saved.
      Assert.Equal(new[] { "api.example", PORT, "OWNER01", "user01", "" }, lShown);
      Assert.Empty(Messages);
    }

    [Fact]
    public void CheckAndOK_RefuseEmptyOrMalformedFieldsAndFocusThem()
    {
      List<string> lFocused = new List<string>();
      // Each step types the given values, clicks the button, then records which box holds focus
      // after the refusal.
      Func<string, string[], Action<Form>> lClick = (b, v) => f =>
      {
        Type(f, b, v);
        lFocused.Add(BOXES.First(n => Find(f, n).Focused));
      };
      // Each step breaks one field in box order. A single space counts as empty, and 65536 is one
      // past the highest port. buttonOK refuses the same way as buttonCheck. The full-width step
      // shows the form converts full-width input to ASCII before checking it.
      Run(new FormRelaySetting(), null,
          lClick("buttonCheck", new[] { " ", "8080" }),
          lClick("buttonOK", new[] { "localhost", "" }),
          lClick("buttonCheck", new[] { "localhost", "80a" }),
          lClick("buttonCheck", new[] { "localhost", "65536" }),
          lClick("buttonCheck", new[] { "localhost", PORT, "" }),
          lClick("buttonCheck", new[] { "localhost", PORT, "OWNER-01" }),
          lClick("buttonCheck", new[] { "localhost", PORT, "OWNER01", "" }),
          lClick("buttonCheck", new[] { "localhost", PORT, "OWNER01", "user 01" }),
          lClick("buttonOK", new[] { "localhost", PORT, "OWNER01", "user01", "" }),
          lClick("buttonCheck", new[] { "localhost", PORT, "OWNER01", "user01", "abc" }),
          f => Type(f, "buttonCheck", "localhost", PORT, "ＯＷＮＥＲ０１", "ｕｓｅｒ０１", "ｐａｓｓ１２３４"),
          f => Assert.Equal(new[] { "localhost", PORT, "OWNER01", "user01", "pass1234" }, Shown(f)));

      // Ten refusals and one success, in step order; only the full-width step gets as far as the
      // API.
      Assert.Equal(new[] { "FQDN is required.", "Port is required.", "Port is not in the right format.", "Port is not in the right format.",
                           "Primary Owner CD is required.", "Primary Owner CD is not in the right format.",
                           "User CD is required.", "User CD is not in the right format.",
                           "Password is required.", "Password is not in the right format.", ACCESS_OK }, Messages);
      // Indexes into BOXES: FQDN once, port three times, the other three boxes twice each.
      Assert.Equal(new[] { 0, 1, 1, 1, 2, 2, 3, 3, 4, 4 }.Select(i => BOXES[i]), lFocused);
    }

    [Fact]
    public void Check_ShowsTheProfileOrWhyTheAccessFailed()
    {
      SaveSettings("localhost", "pass1234");
      // Binding to port 0 lets the OS pick a free port; stopping the listener leaves a port with
      // nothing behind it, for the no-answer case.
      TcpListener lListener = new TcpListener(IPAddress.Loopback, 0);
      lListener.Start();
      string lstrClosedPort = ((IPEndPoint)lListener.LocalEndpoint).Port.ToString();
      lListener.Stop();

      // An empty password box falls back to the saved pass1234, so the first check succeeds. The
      // rest fail one way each: wrong password, unknown owner, closed port, and a host with a
      // space.
      Run(new FormRelaySetting(), null,
          f => Type(f, "buttonCheck", "localhost", PORT, "OWNER01", "user01", ""),
          f => Type(f, "buttonCheck", "localhost", PORT, "OWNER01", "user01", "wrong99"),
          f => Type(f, "buttonCheck", "localhost", PORT, "OWNER99", "user01", "pass1234"),
          f => Type(f, "buttonCheck", "localhost", lstrClosedPort, "OWNER01", "user01", "pass1234"),
          f => Type(f, "buttonCheck", "local host", PORT, "OWNER01", "user01", "pass1234"));

      Assert.Equal(ACCESS_OK, Messages[0]);
      Assert.Contains("HttpStatus:Unauthorized" + NL + "BadRequestErrorCD:" + NL, Messages[1]);
      Assert.Contains("HttpStatus:BadRequest" + NL + "BadRequestErrorCD:E1001" + NL + "BadRequestErrorDescription:Unknown owner CD", Messages[2]);
      Assert.StartsWith("Access to the API failed." + NL + "No answer from http://localhost:" + lstrClosedPort + "/", Messages[3]);
      Assert.StartsWith("Access to the API failed." + NL + "Invalid URI", Messages[4]);
      // The malformed URI is also logged as warning 2001 together with the exception type.
      string lstrLog = File.ReadAllText(Path.Combine(BASE, "BRGLog.log"));
      Assert.Contains(" WARNING 2001 Access to the API failed." + NL + "System.UriFormatException", lstrLog);
    }

    [Fact]
    public void OK_SavesAfterTheQuestionAndStaysOpenWhenTheTestFails()
    {
      // The dialog's prompts take these answers in order. With the wrong password the dialog stays
      // open after the first OK, and a second OK click with no typed values ends it with OK.
      Assert.Equal(DialogResult.OK, Run(new FormRelaySetting(), new[] { DialogResult.Yes, DialogResult.OK, DialogResult.No },
          f => Type(f, "buttonOK", "localhost", PORT, "OWNER01", "user01", "wrong99"),
          f => Type(f, "buttonOK")));
      // The settings were saved after the Yes answer even though the check then failed, so wrong99
      // stays on disk.
      Assert.Equal("wrong99", new INIRelayENV().Password);

      string[] lShown = null;
      Assert.Equal(DialogResult.OK, Run(new FormRelaySetting(), new[] { DialogResult.Yes },
          f => lShown = Shown(f),
          f => Type(f, "buttonOK", "localhost", PORT, "OWNER01", "user01", "pass1234")));
      // Reopening shows the saved settings, again with an empty password box.
      Assert.Equal(new[] { "localhost", PORT, "OWNER01", "user01", "" }, lShown);
      Assert.Equal("pass1234", new INIRelayENV().Password);
      // Messages keeps growing across both runs. The last two come from the second run: the
      // successful check, then the update notice.
      Assert.Equal(7, Messages.Count);
      Assert.Equal(new[] { ACCESS_OK, "The settings have been updated." }, Messages.Skip(5));
    }

    [Fact]
    public void Cancel_ClosesWithoutSaving()
    {
      // Cancel with every field filled must not write the INI file.
      Assert.Equal(DialogResult.Cancel, Run(new FormRelaySetting("SYS", new UCSRelayResource("UCSRelaySetting")), null,
          f => Type(f, "buttonCancel", "localhost", PORT, "OWNER01", "user01", "pass1234")));
      Assert.False(File.Exists(Path.Combine(BASE, "UCSRelay.ini")));
    }

    [Fact]
    public void Proxy_SavesAndAppliesTheProxyAndCancelChangesNothing()
    {
      SaveSettings("localhost", "pass1234");
      // Clicking buttonProxy opens the proxy dialog, which the following step works on by control
      // name.
      Action<Form> lProxy = f => Type(f, "buttonProxy");
      Func<bool, Action<Form>> lSetProxy = b => f =>
      {
        ((CheckBox)Find(f, "checkBoxUseProxy")).Checked = b;
        Find(f, "textBoxHost").Text = "localhost";
        Find(f, "textBoxPort").Text = PORT;
        Type(f, "buttonOK");
      };
      // api.invalid can only be reached through the proxy, because .invalid is a reserved domain
      // that never resolves.
      Action<Form> lCheck = f => Type(f, "buttonCheck", "api.invalid", "80", "OWNER01", "user01", "");
      string[] lShown = null;
      Run(new FormRelaySetting(), null,
          lProxy, lSetProxy(true), lCheck,
          lProxy, f =>
          {
            // Records what the reopened proxy dialog loads, then unchecks the box and cancels,
            // which must leave the proxy in place.
            lShown = new[] { ((CheckBox)Find(f, "checkBoxUseProxy")).Checked.ToString(), Find(f, "textBoxHost").Text, Find(f, "textBoxPort").Text };
            ((CheckBox)Find(f, "checkBoxUseProxy")).Checked = false;
            Type(f, "buttonCancel");
          },
          lCheck, lProxy, lSetProxy(false), lCheck);

      Assert.Equal(new[] { "True", "localhost", PORT }, lShown);
      // The check after the cancel still succeeds, so Cancel kept the proxy. Once the proxy is
      // turned off, the direct request finds no server.
      Assert.Equal(new[] { PROXY_OK, ACCESS_OK, ACCESS_OK, PROXY_OK }, Messages.Take(4));
      Assert.StartsWith("Access to the API failed." + NL + "No answer from http://api.invalid/", Messages[4]);
    }

    [Fact]
    public void CallerLoader_SuppliesTheSettingsThatTheDialogShowsAndSaves()
    {
      // The loader hands the dialog this object instead of reading the INI file; UserCD is left
      // unset, so its box shows empty.
      INIRelayENV lINIRelayENV = new INIRelayENV { FQDN = "caller.example", Port = 9000, PrimaryOwnerCD = "CALLER" };
      string[] lShown = null;
      bool[] lDialog = null;
      Assert.Equal(DialogResult.OK, Run(new FormRelaySetting("SYS", new UCSRelayResource("UCSRelaySetting"), f => f.INIRelayENV = lINIRelayENV), new[] { DialogResult.No },
          f =>
          {
            lShown = Shown(f);
            // Captures the dialog's shape: no control box, no taskbar button, centred on its
            // parent.
            lDialog = new[] { f.ControlBox, f.ShowInTaskbar, f.StartPosition == FormStartPosition.CenterParent };
          },
          f => Type(f, "buttonOK", "localhost", PORT, "OWNER01", "user01", "pass1234")));
      Assert.Equal(new[] { "caller.example", "9000", "CALLER", "", "" }, lShown);
      Assert.Equal(new[] { false, false, true }, lDialog);
      // OK wrote the typed values into the object the caller supplied.
      Assert.Equal("OWNER01", lINIRelayENV.PrimaryOwnerCD);
    }

    [Fact]
    public void Faults_EndInTheExceptionMessage()
    {
      // The loader throws, so opening and the OK click each report the exception message, and the
      // dialog ends with Abort.
      Assert.Equal(DialogResult.Abort, Run(new FormRelaySetting(f => { throw new InvalidOperationException("no settings"); }), null,
          f => Type(f, "buttonOK", "localhost", PORT, "OWNER01", "user01", "")));
      Assert.Equal(new[] { "no settings", "no settings" }, Messages);
    }

    [Fact]
    public void INIRelayENV_SavesAndReloadsItsSettings()
    {
      Func<INIRelayENV, object[]> lValues = e => new object[] { e.FQDN, e.Port, e.PrimaryOwnerCD, e.UserCD, e.Password, e.HttpTimeoutMilliseconds };
      // Unsaved defaults: empty strings, port 0 and a 10000 ms timeout.
      Assert.Equal(new object[] { "", 0, "", "", "", 10000 }, lValues(new INIRelayENV()));
      // The password holds = and ;, characters with meaning in INI files, to check they survive a
      // save and reload.
      INIRelayENV lINIRelayENV = new INIRelayENV { FQDN = "api.example", Port = 443, PrimaryOwnerCD = "OWNER01", UserCD = "user01", Password = "p=ss;1", HttpTimeoutMilliseconds = 500 };
      lINIRelayENV.Save();
      Assert.Equal(lValues(lINIRelayENV), lValues(new INIRelayENV()));
    }
  }
}
