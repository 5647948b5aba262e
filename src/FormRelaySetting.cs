/*
 * Edits and saves the relay's API connection settings: host name, port, primary owner code, user
 * code and password. The Shown handler fills the text boxes from the INIRelayENV store, falling
 * back to INIResource defaults when no host name is saved. Check and OK both run doCheckData
 * first, which trims, validates and normalizes the fields in place. doCheckAccess then reads those
 * normalized values to call the Profile API. OK writes them back to the store and saves it. The
 * store is created lazily through a load delegate, which the caller can supply through the
 * constructor.
 */
using System;
using System.Windows.Forms;
using System.Net;

using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.Log;
using lorrevia.com.Bridge.Rest;

using lorrevia.com.UCS.Common;
using lorrevia.com.UCS.Rest;
using lorrevia.com.UCS.Json;
using lorrevia.com.UCS.Relay.Resource;

namespace lorrevia.com.UCS.Relay.Common
{
  public partial class FormRelaySetting : FormBase
  {
    /// <summary>フォームの初期化を行うロードメソッド
    /// </summary>
    /// <param name="inFormRelaySetting">リレー設定フォームのインスタンス</param>
    public delegate void LoadRelaySetting(FormRelaySetting inFormRelaySetting);

    #region メッセージ番号

    /// <summary>
    /// Message numbers passed with UCSRelayResource to the message and log helpers, which look up
    /// the matching text. Some calls also pass an extra string, such as a field label or error
    /// details.
    /// </summary>
    private const int MARK_REQUIRED_FIELD = 1001;
    private const int MARK_VALUE_FORMAT_INCORRECT = 1002;
    private const int MARK_ACCESS_ERROR = 2001;
    private const int MARK_ACCESS_OK = 3001;
    private const int MARK_ACCESS_CHECK = 4001;
    private const int MARK_SETTINGS_UPDATE = 4002;
    private const int MARK_PROXY_SETTING_OK = 5001;

    #endregion

    #region メンバー変数の定義と取得・設定定義

    /// <summary>INIリレー環境変数へのアクセスハンドル
    /// </summary>
    private INIRelayENV m_INIRelayENV = null;

    /// <summary>UCSリレーリソースファイルへのアクセスハンドル 
    /// </summary>
    private UCSRelayResource m_UCSRelayResource = null;

    /// <summary>ロードメソッド
    /// </summary>
    private LoadRelaySetting m_LoadRelaySetting = null;

    /// <summary>INIリレー環境変数へのアクセスハンドルの取得と設定
    /// </summary>
    public INIRelayENV INIRelayENV
    {
      // Lazy load: on first read the stored delegate is called with this form and is expected to
      // assign the store through the setter. If the delegate leaves it unset, null is returned.
      get
      {
        if (m_INIRelayENV == null)
        {
          m_LoadRelaySetting(this);
        }
        return m_INIRelayENV;
      }
      set
      {
        m_INIRelayENV = value;
      }
    }

    /// <summary>UCSリレーリソースファイルへのアクセスハンドルの取得と設定
    /// </summary>
    public UCSRelayResource UCSRelayResource
    {
      get
      {
        if (m_UCSRelayResource == null)
        {
          // Created on first use with the resource name "UCSRelaySetting" and reused for every
          // message shown by this form.
          m_UCSRelayResource = new UCSRelayResource("UCSRelaySetting");
        }
        return m_UCSRelayResource;
      }
    }

    #endregion

    #region コンストラクタ

    /// <summary>デフォルトのロードメソッド
    /// </summary>
    private void doLoadRelaySetting(FormRelaySetting inFormRelaySetting)
    {
      // Default load step used when no delegate is passed in: it assigns a newly constructed store
      // through the property setter.
      this.INIRelayENV = new INIRelayENV();
    }

    /// <summary>コンストラクタ
    /// </summary>
    /// <param name="inSystemCD">システムCD</param>
    /// <param name="inResouceBase">リソースクラスインスタンス</param>
    public FormRelaySetting(string inSystemCD, ResourceBase inResouceBase) : base(inSystemCD, inResouceBase)
    {
      InitializeComponent();

      // The delegate is only stored here; nothing is loaded until INIRelayENV is first read, which
      // is in the Shown handler.
      this.m_LoadRelaySetting = doLoadRelaySetting;
    }

    /// <summary>コンストラクタ
    /// </summary>
    /// <param name="inSystemCD">システムCD</param>
    /// <param name="inResouceBase">リソースクラスインスタンス</param>
    /// <param name="inLoadRelaySetting">ロードメソッド</param>
    public FormRelaySetting(string inSystemCD, ResourceBase inResouceBase, LoadRelaySetting inLoadRelaySetting) : base(inSystemCD, inResouceBase)
    {
      InitializeComponent();

      this.m_LoadRelaySetting = inLoadRelaySetting;
    }

    /// <summary>コンストラクタ
    /// </summary>
    public FormRelaySetting()
    {
      InitializeComponent();

      this.m_LoadRelaySetting = doLoadRelaySetting;
    }

    /// <summary>コンストラクタ
    /// </summary>
    /// <param name="inLoadRelaySetting">ロードメソッド</param>
    public FormRelaySetting(LoadRelaySetting inLoadRelaySetting)
    {
      InitializeComponent();

      this.m_LoadRelaySetting = inLoadRelaySetting;
    }

    #endregion

    #region ダイアログ

    /// <summary>ダイアログ設定
    /// </summary>
    public void SetDialog()
    {
      // Prepares the form to be shown as a modal child: no taskbar entry, no control box or icon,
      // and centred on the parent. Call it before ShowDialog.
      this.ShowInTaskbar = false;
      this.ControlBox = false;
      this.ShowIcon = false;
      this.StartPosition = FormStartPosition.CenterParent;
    }
    #endregion

    #region Form

    /// <summary>FormShownイベント
    /// </summary>
    /// <param name="sender">イベント発行者</param>
    /// <param name="e">発生したイベント</param>
    private void FormRelaySetting_Shown(object sender, EventArgs e)
    {
      SetCursorWait();

      try
      {
        // A port is read from the store only when a host name is saved. With no saved host name,
        // both the host and the port come from the resource defaults.
        if (string.IsNullOrEmpty(INIRelayENV.FQDN))
        {
          this.textBoxFQDN.Text = INIResource.APIFQDN;
          this.textBoxPort.Text = INIResource.APIPort;
        }
        else
        {
          this.textBoxFQDN.Text = INIRelayENV.FQDN;
          this.textBoxPort.Text = INIRelayENV.Port.ToString();
        }

        this.textBoxPrimaryOwnerCD.Text = INIRelayENV.PrimaryOwnerCD;

        this.textBoxUserCD.Text = INIRelayENV.UserCD;

        // The stored password is never put on screen. Leaving this box blank means the saved
        // password is kept, which doCheckData, doCheckAccess and the OK handler all honour.
        this.textBoxPassword.Text = string.Empty;
      }
      catch (Exception ex)
      {
        ExceptionMessage(ex);
      }
      finally
      {
        SetCursorNormal();
      }
    }

    #endregion

    #region 各Button

    /// <summary>「Proxy」ボタンクリックイベント
    /// </summary>
    /// <param name="sender">イベント発行者</param>
    /// <param name="e">発生したイベント</param>
    private void buttonProxy_Click(object sender, EventArgs e)
    {
      SetCursorWait();

      try
      {
        FormWebProxyInfo lFormWebProxyInfo = new FormWebProxyInfo();
        DialogResult lDialogResult = lFormWebProxyInfo.ShowDialog(this);
        // Disposed before the result is acted on; only the DialogResult value is needed
        // afterwards.
        lFormWebProxyInfo.Dispose();
        if (lDialogResult == DialogResult.OK)
        {
          // Lets later HTTP clients pick up the proxy settings just saved by the dialog, including
          // the one built by doCheckAccess.
          HttpClientBase.RefreshProxy();
          InformationMessage(UCSRelayResource, MARK_PROXY_SETTING_OK);

        }
      }
      catch (Exception ex)
      {
        ExceptionMessage(ex);
      }
      finally
      {
        SetCursorNormal();
      }
    }

    /// <summary>「Check」ボタンクリックイベント
    /// </summary>
    /// <param name="sender">イベント発行者</param>
    /// <param name="e">発生したイベント</param>
    private void buttonCheck_Click(object sender, EventArgs e)
    {
      SetCursorWait();

      try
      {
        if(!doCheckData())
        {
          return;
        }

        // The boolean result is not needed here, because doCheckAccess has already shown its own
        // success or error message.
        doCheckAccess();

      }
      catch (Exception ex)
      {
        ExceptionMessage(ex);
      }
      finally
      {
        SetCursorNormal();
      }
    }

    /// <summary>入力データチェック処理
    /// </summary>
    /// <returns>入力されたデータが正常であれば true を、
    ///          入力されたデータに不備があれば false を返します。</returns>
    private bool doCheckData()
    {
      //データの前後にあるスぺ－スを削除する。
      textBoxFQDN.Text = textBoxFQDN.Text.Trim();

      //入力されているかチェック
      if (textBoxFQDN.Text.Length == 0)
      {
        // Fields are checked in screen order and the first failure stops the check. The message
        // names the field by its label text, and focus moves to that box.
        ErrorMessage(UCSRelayResource, MARK_REQUIRED_FIELD, labelFQDN.Text);
        textBoxFQDN.Focus();
        return false;
      }

      //データの前後にあるスぺ－スを削除する。
      textBoxPort.Text = textBoxPort.Text.Trim();

      //入力されているかチェック
      if (textBoxPort.Text.Length == 0)
      {
        ErrorMessage(UCSRelayResource, MARK_REQUIRED_FIELD, labelPort.Text);
        textBoxPort.Focus();
        return false;
      }

      //ポート番号がサーバー使用可能かどうかチェック
      int lintPort;
      // Example: " 8080 " is trimmed to "8080" and parses to 8080, then must pass IsServerPort.
      // "abc" fails the parse and gets the same format message as an out-of-range number.
      if (!int.TryParse(textBoxPort.Text, out lintPort))
      {
        ErrorMessage(UCSRelayResource, MARK_VALUE_FORMAT_INCORRECT, labelPort.Text);
        textBoxPort.Focus();
        return false;
      }

      if (!CheckMethod.IsServerPort(lintPort))
      {
        ErrorMessage(UCSRelayResource, MARK_VALUE_FORMAT_INCORRECT, labelPort.Text);
        textBoxPort.Focus();
        return false;
      }

      //データの前後にあるスぺ－スを削除する。
      textBoxPrimaryOwnerCD.Text = textBoxPrimaryOwnerCD.Text.Trim();

      //入力されているかチェック
      if (textBoxPrimaryOwnerCD.Text.Length == 0)
      {
        ErrorMessage(UCSRelayResource, MARK_REQUIRED_FIELD, labelPrimaryOwnerCD.Text);
        textBoxPrimaryOwnerCD.Focus();
        return false;
      }

      //フォーマットが正しいかチェック
      string lstrNewText;
      if (Code_OwnerCD.Check_All(textBoxPrimaryOwnerCD.Text, out lstrNewText) != Code_OwnerCD.CheckResultCode.OK)
      {
        ErrorMessage(UCSRelayResource, MARK_VALUE_FORMAT_INCORRECT, labelPrimaryOwnerCD.Text);
        textBoxPrimaryOwnerCD.Focus();
        return false;
      }

      // The normalized value returned by the check replaces the typed text, so the API test and
      // the save both use the normalized form.
      textBoxPrimaryOwnerCD.Text = lstrNewText;

      //データの前後にあるスぺ－スを削除する。
      textBoxUserCD.Text = textBoxUserCD.Text.Trim();

      //入力されているかチェック
      if (textBoxUserCD.Text.Length == 0)
      {
        ErrorMessage(UCSRelayResource, MARK_REQUIRED_FIELD, labelUserCD.Text);
        textBoxUserCD.Focus();
        return false;
      }

      //フォーマットが正しいかチェック
      string lstrNewTextUserCD;
      if (Code_WebUserCD.Check(textBoxUserCD.Text, out lstrNewTextUserCD) != Code_WebUserCD.CheckResultCode.OK)
      {
        ErrorMessage(UCSRelayResource, MARK_VALUE_FORMAT_INCORRECT, labelUserCD.Text);
        textBoxUserCD.Focus();
        return false;
      }

      textBoxUserCD.Text = lstrNewTextUserCD;

      //データの前後にあるスぺ－スを削除する。
      textBoxPassword.Text = textBoxPassword.Text.Trim();

      //入力されているかチェック
      if (textBoxPassword.Text.Length == 0)
      {
        //前回ので大丈夫
        if (INIRelayENV.Password.Length == 0)
        {
          // A blank password passes only when a password is already stored.
          ErrorMessage(UCSRelayResource, MARK_REQUIRED_FIELD, labelPassword.Text);
          textBoxPassword.Focus();
          return false;
        }
      }
      else
      {
        //フォーマットが正しいかチェック
        string lstrNewTextPassword;
        if (Code_WebUserPassword.Check(textBoxPassword.Text, out lstrNewTextPassword) != Code_WebUserPassword.CheckResultCode.OK)
        {
          ErrorMessage(UCSRelayResource, MARK_VALUE_FORMAT_INCORRECT, labelPassword.Text);
          textBoxPassword.Focus();
          return false;
        }

        // A new password is validated and normalized before use. The trimmed text is what gets
        // tested and saved.
        textBoxPassword.Text = lstrNewTextPassword;
      }


      //データ入力チェックOK
      return true;
    }

    /// <summary>APIとの接続確認処理
    /// </summary>
    /// <returns>接続確認OKであれば true を、NGであれば false を返します。</returns>
    private bool doCheckAccess()
    {
      try
      {
        string lstrPassword;
        if (textBoxPassword.Text.Length == 0)
        {
          // A blank box means the stored password is used for the test.
          lstrPassword = INIRelayENV.Password;
        }
        else
        {
          lstrPassword = textBoxPassword.Text;
        }

        // Relies on doCheckData having run first, so the port text is numeric. The timeout comes
        // from the store, not from the form. The client is disposed when the block ends.
        using (UCSRestClient lUCSRestClient = new UCSRestClient(textBoxFQDN.Text, int.Parse(textBoxPort.Text), INIRelayENV.HttpTimeoutMilliseconds, textBoxPrimaryOwnerCD.Text, textBoxUserCD.Text, lstrPassword))
        {
          // A GET of the profile endpoint confirms the address, the port and all three credentials
          // in one request.
          UCSResultInfo lUCSResultInfo = lUCSRestClient.Get("/api/2014-11-23/Profile");
          if (lUCSResultInfo.HttpStatus != HttpStatusCode.OK)
          {
            // The status, bad-request code and description are joined on separate lines into the
            // error text.
            ErrorMessage(UCSRelayResource, MARK_ACCESS_ERROR, "HttpStatus:" + lUCSResultInfo.HttpStatus +
                                                                       Environment.NewLine +
                                                                       "BadRequestErrorCD:" + lUCSResultInfo.BadRequest_ErrorCD +
                                                                       Environment.NewLine +
                                                                       "BadRequestErrorDescription:" + lUCSResultInfo.BadRequest_Description);

            return false;
          }

          JsonProfile lJsonProfile = JsonProfile.GetObject(lUCSResultInfo.Content);
          // On success, the user code and user name returned by the server are shown so the
          // account can be confirmed.
          InformationMessage(UCSRelayResource, MARK_ACCESS_OK, "UserCD:" + lJsonProfile.UserCD + Environment.NewLine + "UserName:" + lJsonProfile.UserName);
          return true;
        }

      }
      catch (BRGRestException ex)
      {
        // REST errors show their message as is. Other exceptions show a short message and log the
        // full details as a warning.
        ErrorMessage(UCSRelayResource, MARK_ACCESS_ERROR, ex.Message);
        return false;
      }
      catch (Exception ex)
      {
        ErrorMessage(UCSRelayResource, MARK_ACCESS_ERROR, UserException.GetExceptionSimpleMessage(ex));
        BRGLogWriter.WriteLogWarningMessage(UCSRelayResource, MARK_ACCESS_ERROR, UserException.GetExceptionMessage(ex));
        return false;
      }
    }

    /// <summary>「OK」ボタンクリックイベント
    /// </summary>
    /// <param name="sender">イベント発行者</param>
    /// <param name="e">発生したイベント</param>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      SetCursorWait();

      try
      {
        if (!doCheckData())
        {
          return;
        }

        //実際にアクセスしてテスト
        if (ResultMessage(UCSRelayResource, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MARK_ACCESS_CHECK) == DialogResult.Yes)
        {
          if (!doCheckAccess())
          {
            return;
          }
        }

        INIRelayENV.FQDN = textBoxFQDN.Text;
        INIRelayENV.Port = int.Parse(textBoxPort.Text);
        INIRelayENV.PrimaryOwnerCD = textBoxPrimaryOwnerCD.Text;
        INIRelayENV.UserCD = textBoxUserCD.Text;
        // The stored password is overwritten only when a new one was typed; otherwise the previous
        // one is kept.
        if (textBoxPassword.Text.Length != 0)
        {
          INIRelayENV.Password = textBoxPassword.Text;
        }

        // Values are persisted only at this point. The earlier assignments just update the object
        // held in memory.
        INIRelayENV.Save();

        InformationMessage(UCSRelayResource, MARK_SETTINGS_UPDATE);

        // Lets the caller of ShowDialog tell a save apart from a cancel.
        this.DialogResult = DialogResult.OK;

        Close();
      }
      catch (Exception ex)
      {
        ExceptionMessage(ex);
      }
      finally
      {
        SetCursorNormal();
      }
    }

    /// <summary>「キャンセル」ボタンクリックイベント
    /// </summary>
    /// <param name="sender">イベント発行者</param>
    /// <param name="e">発生したイベント</param>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      SetCursorWait();

      try
      {
        // Nothing is written to the store on cancel.
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        
        //フォーム終了
        Close();
      }
      catch (Exception ex)
      {
        ExceptionMessage(ex);
      }
      finally
      {
        SetCursorNormal();
      }
    }

    #endregion

  }
}
