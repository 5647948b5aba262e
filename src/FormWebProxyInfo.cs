using System;
using System.Windows.Forms;

using lorrevia.com.Bridge.Common;

namespace lorrevia.com.Bridge.Rest
{
  /// <summary>Web proxy settings, saved in WebProxy.ini beside the program
  /// </summary>
  public partial class FormWebProxyInfo : FormBase
  {
    /// <summary>Settings file and its section, also read by HttpClientBase
    /// </summary>
    internal const string INI_FILE_NAME = "WebProxy.ini";
    internal const string SECTION = "Proxy";

    /// <summary>The settings file
    /// </summary>
    private readonly INIFile m_INIFile = new INIFile(INI_FILE_NAME);

    /// <summary>Constructor: shows the saved settings
    /// </summary>
    public FormWebProxyInfo()
    {
      InitializeComponent();

      this.checkBoxUseProxy.Checked = m_INIFile.GetString(SECTION, "Use", "0") == "1";
      this.textBoxHost.Text = m_INIFile.GetString(SECTION, "Host", string.Empty);
      this.textBoxPort.Text = m_INIFile.GetString(SECTION, "Port", string.Empty);
    }

    /// <summary>「OK」ボタンクリックイベント: saves the settings
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      try
      {
        m_INIFile.SetString(SECTION, "Use", this.checkBoxUseProxy.Checked ? "1" : "0");
        m_INIFile.SetString(SECTION, "Host", this.textBoxHost.Text.Trim());
        m_INIFile.SetString(SECTION, "Port", this.textBoxPort.Text.Trim());
        m_INIFile.Save();

        this.DialogResult = DialogResult.OK;
        Close();
      }
      catch (Exception ex)
      {
        ExceptionMessage(ex);
      }
    }

    /// <summary>「キャンセル」ボタンクリックイベント
    /// </summary>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      Close();
    }
  }
}
