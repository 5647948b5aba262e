using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using lorrevia.com.UCS.Relay.Common;

namespace lorrevia.com.UCS.Relay.Tests
{
  /// <summary>Shows the real dialog as the example does and plays a user: each step runs on the
  /// top dialog while no message box is open; each message box gets the next answer (OK when none
  /// is left) and its text goes to Messages.
  /// </summary>
  internal static class DialogDriver
  {
    private static readonly Type m_MessageBoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);

    public static readonly List<string> Messages = new List<string>();

    public static DialogResult Run(FormRelaySetting inForm, DialogResult[] inAnswers, params Action<Form>[] inSteps)
    {
      Queue<DialogResult> lAnswers = new Queue<DialogResult>(inAnswers ?? new DialogResult[0]);
      Queue<Action<Form>> lSteps = new Queue<Action<Form>>(inSteps);
      HashSet<Form> lAnswered = new HashSet<Form>();
      using (System.Windows.Forms.Timer lTimer = new System.Windows.Forms.Timer { Interval = 100 })
      {
        lTimer.Tick += delegate
        {
          Form lTop = Application.OpenForms.Cast<Form>().Last(f => f.Visible && !lAnswered.Contains(f));
          if (lTop.GetType() == m_MessageBoxForm)
          {
            lAnswered.Add(lTop);
            Messages.Add((string)m_MessageBoxForm.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lTop));
            lTop.DialogResult = lAnswers.Count > 0 ? lAnswers.Dequeue() : DialogResult.OK;
          }
          else if (lSteps.Count > 0)
          {
            // Run from the message queue, so that a step that opens a dialog doesn't stop the timer.
            lTop.BeginInvoke(lSteps.Dequeue(), lTop);
          }
          else
          {
            // Abort tells a dialog that the steps left open from one that a button closed.
            lTop.DialogResult = DialogResult.Abort;
          }
        };
        lTimer.Start();
        inForm.SetDialog();
        return inForm.ShowDialog();
      }
    }

    public static readonly string[] BOXES = { "textBoxFQDN", "textBoxPort", "textBoxPrimaryOwnerCD", "textBoxUserCD", "textBoxPassword" };

    public static Control Find(Form inForm, string inName)
    {
      return inForm.Controls.Find(inName, true)[0];
    }

    /// <summary>Types into the boxes of FQDN, port, owner CD, user CD and password, then clicks a button
    /// </summary>
    public static void Type(Form inForm, string inButton, params string[] inTexts)
    {
      for (int i = 0; i < inTexts.Length; i++)
      {
        Find(inForm, BOXES[i]).Text = inTexts[i];
      }
      ((Button)Find(inForm, inButton)).PerformClick();
    }
  }

  /// <summary>The API stand-in of stubs/, started for the tests
  /// </summary>
  public sealed class ApiStandIn : IDisposable
  {
    public const int PORT = 18080;
    private readonly Process m_Process;

    public ApiStandIn()
    {
      string lstrDir = AppDomain.CurrentDomain.BaseDirectory;
      while (!Directory.Exists(Path.Combine(lstrDir, "stubs")))
      {
        lstrDir = Path.GetDirectoryName(lstrDir.TrimEnd('/'));
      }
      m_Process = Process.Start(new ProcessStartInfo("python3", "stubs/api_stub.py " + PORT) { WorkingDirectory = lstrDir, UseShellExecute = false });
      for (int i = 0; i < 50; i++)
      {
        try
        {
          new TcpClient("127.0.0.1", PORT).Close();
          return;
        }
        catch (SocketException)
        {
          Thread.Sleep(100);
        }
      }
    }

    public void Dispose()
    {
      m_Process.Kill();
    }
  }
}
