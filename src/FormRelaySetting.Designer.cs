namespace lorrevia.com.UCS.Relay.Common
{
  partial class FormRelaySetting
  {
    /// <summary> 
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージド リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナーで生成されたコード

    /// <summary> 
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRelaySetting));
            this.labelFQDN = new System.Windows.Forms.Label();
            this.textBoxFQDN = new System.Windows.Forms.TextBox();
            this.groupBoxAuthentication = new System.Windows.Forms.GroupBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxUserCD = new System.Windows.Forms.TextBox();
            this.labelUserCD = new System.Windows.Forms.Label();
            this.textBoxPrimaryOwnerCD = new System.Windows.Forms.TextBox();
            this.labelPrimaryOwnerCD = new System.Windows.Forms.Label();
            this.buttonProxy = new System.Windows.Forms.Button();
            this.buttonCheck = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBoxAuthentication.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelFQDN
            // 
            this.labelFQDN.AutoSize = true;
            this.labelFQDN.Location = new System.Drawing.Point(13, 13);
            this.labelFQDN.Name = "labelFQDN";
            this.labelFQDN.Size = new System.Drawing.Size(36, 12);
            this.labelFQDN.TabIndex = 0;
            this.labelFQDN.Text = "FQDN";
            // 
            // textBoxFQDN
            // 
            this.textBoxFQDN.Location = new System.Drawing.Point(15, 29);
            this.textBoxFQDN.Name = "textBoxFQDN";
            this.textBoxFQDN.Size = new System.Drawing.Size(331, 19);
            this.textBoxFQDN.TabIndex = 1;
            // 
            // groupBoxAuthentication
            // 
            this.groupBoxAuthentication.Controls.Add(this.textBoxPassword);
            this.groupBoxAuthentication.Controls.Add(this.labelPassword);
            this.groupBoxAuthentication.Controls.Add(this.textBoxUserCD);
            this.groupBoxAuthentication.Controls.Add(this.labelUserCD);
            this.groupBoxAuthentication.Controls.Add(this.textBoxPrimaryOwnerCD);
            this.groupBoxAuthentication.Controls.Add(this.labelPrimaryOwnerCD);
            this.groupBoxAuthentication.Location = new System.Drawing.Point(15, 117);
            this.groupBoxAuthentication.Name = "groupBoxAuthentication";
            this.groupBoxAuthentication.Size = new System.Drawing.Size(331, 183);
            this.groupBoxAuthentication.TabIndex = 4;
            this.groupBoxAuthentication.TabStop = false;
            this.groupBoxAuthentication.Text = "Access Authentication";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(23, 146);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '●';
            this.textBoxPassword.Size = new System.Drawing.Size(291, 19);
            this.textBoxPassword.TabIndex = 5;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(25, 131);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(54, 12);
            this.labelPassword.TabIndex = 4;
            this.labelPassword.Text = "Password";
            // 
            // textBoxUserCD
            // 
            this.textBoxUserCD.Location = new System.Drawing.Point(23, 96);
            this.textBoxUserCD.Name = "textBoxUserCD";
            this.textBoxUserCD.Size = new System.Drawing.Size(291, 19);
            this.textBoxUserCD.TabIndex = 3;
            // 
            // labelUserCD
            // 
            this.labelUserCD.AutoSize = true;
            this.labelUserCD.Location = new System.Drawing.Point(21, 81);
            this.labelUserCD.Name = "labelUserCD";
            this.labelUserCD.Size = new System.Drawing.Size(49, 12);
            this.labelUserCD.TabIndex = 2;
            this.labelUserCD.Text = "User CD";
            // 
            // textBoxPrimaryOwnerCD
            // 
            this.textBoxPrimaryOwnerCD.Location = new System.Drawing.Point(23, 43);
            this.textBoxPrimaryOwnerCD.Name = "textBoxPrimaryOwnerCD";
            this.textBoxPrimaryOwnerCD.Size = new System.Drawing.Size(291, 19);
            this.textBoxPrimaryOwnerCD.TabIndex = 1;
            // 
            // labelPrimaryOwnerCD
            // 
            this.labelPrimaryOwnerCD.AutoSize = true;
            this.labelPrimaryOwnerCD.Location = new System.Drawing.Point(21, 27);
            this.labelPrimaryOwnerCD.Name = "labelPrimaryOwnerCD";
            this.labelPrimaryOwnerCD.Size = new System.Drawing.Size(100, 12);
            this.labelPrimaryOwnerCD.TabIndex = 0;
            this.labelPrimaryOwnerCD.Text = "Primary Owner CD";
            // 
            // buttonProxy
            // 
            this.buttonProxy.Location = new System.Drawing.Point(15, 316);
            this.buttonProxy.Name = "buttonProxy";
            this.buttonProxy.Size = new System.Drawing.Size(75, 23);
            this.buttonProxy.TabIndex = 5;
            this.buttonProxy.Text = "Proxy";
            this.buttonProxy.UseVisualStyleBackColor = true;
            this.buttonProxy.Click += new System.EventHandler(this.buttonProxy_Click);
            // 
            // buttonCheck
            // 
            this.buttonCheck.Location = new System.Drawing.Point(109, 316);
            this.buttonCheck.Name = "buttonCheck";
            this.buttonCheck.Size = new System.Drawing.Size(75, 23);
            this.buttonCheck.TabIndex = 6;
            this.buttonCheck.Text = "Check";
            this.buttonCheck.UseVisualStyleBackColor = true;
            this.buttonCheck.Click += new System.EventHandler(this.buttonCheck_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(190, 316);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(271, 316);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(15, 80);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(100, 19);
            this.textBoxPort.TabIndex = 3;
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(15, 64);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(26, 12);
            this.labelPort.TabIndex = 2;
            this.labelPort.Text = "Port";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FormRelaySetting
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(358, 356);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCheck);
            this.Controls.Add(this.buttonProxy);
            this.Controls.Add(this.groupBoxAuthentication);
            this.Controls.Add(this.textBoxPort);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.textBoxFQDN);
            this.Controls.Add(this.labelFQDN);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRelaySetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "API Configuration";
            this.Shown += new System.EventHandler(this.FormRelaySetting_Shown);
            this.groupBoxAuthentication.ResumeLayout(false);
            this.groupBoxAuthentication.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

        #endregion

    private System.Windows.Forms.Label labelFQDN;
    private System.Windows.Forms.TextBox textBoxFQDN;
    private System.Windows.Forms.GroupBox groupBoxAuthentication;
    private System.Windows.Forms.TextBox textBoxPassword;
    private System.Windows.Forms.Label labelPassword;
    private System.Windows.Forms.TextBox textBoxUserCD;
    private System.Windows.Forms.Label labelUserCD;
    private System.Windows.Forms.TextBox textBoxPrimaryOwnerCD;
    private System.Windows.Forms.Label labelPrimaryOwnerCD;
    private System.Windows.Forms.Button buttonProxy;
    private System.Windows.Forms.Button buttonCheck;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.TextBox textBoxPort;
    private System.Windows.Forms.Label labelPort;
    public System.Windows.Forms.OpenFileDialog openFileDialog1;
  }
}
