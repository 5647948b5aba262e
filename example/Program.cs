/*
 * Shows the relay settings dialog and prints the result it closed with.
 */
using System;
using System.Windows.Forms;

using lorrevia.com.UCS.Relay.Common;

namespace lorrevia.com.UCS.Relay.Example
{
  /// <summary>A caller of the API configuration dialog
  /// </summary>
  static class Program
  {
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      // A form shown with ShowDialog is not disposed on closing, so using releases it.
      using (FormRelaySetting lFormRelaySetting = new FormRelaySetting())
      {
        lFormRelaySetting.SetDialog();
        Console.WriteLine(lFormRelaySetting.ShowDialog());
      }
    }
  }
}
