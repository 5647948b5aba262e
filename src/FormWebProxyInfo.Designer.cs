namespace lorrevia.com.Bridge.Rest
{
  partial class FormWebProxyInfo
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

    #region Windows フォーム デザイナーで生成されたコード

    private void InitializeComponent()
    {
      this.checkBoxUseProxy = new System.Windows.Forms.CheckBox();
      this.labelHost = new System.Windows.Forms.Label();
      this.textBoxHost = new System.Windows.Forms.TextBox();
      this.labelPort = new System.Windows.Forms.Label();
      this.textBoxPort = new System.Windows.Forms.TextBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // checkBoxUseProxy
      // 
      this.checkBoxUseProxy.AutoSize = true;
      this.checkBoxUseProxy.Location = new System.Drawing.Point(15, 13);
      this.checkBoxUseProxy.Name = "checkBoxUseProxy";
      this.checkBoxUseProxy.TabIndex = 0;
      this.checkBoxUseProxy.Text = "Use a proxy";
      this.checkBoxUseProxy.UseVisualStyleBackColor = true;
      // 
      // labelHost
      // 
      this.labelHost.AutoSize = true;
      this.labelHost.Location = new System.Drawing.Point(13, 42);
      this.labelHost.Name = "labelHost";
      this.labelHost.TabIndex = 1;
      this.labelHost.Text = "Host";
      // 
      // textBoxHost
      // 
      this.textBoxHost.Location = new System.Drawing.Point(15, 58);
      this.textBoxHost.Name = "textBoxHost";
      this.textBoxHost.Size = new System.Drawing.Size(331, 19);
      this.textBoxHost.TabIndex = 2;
      // 
      // labelPort
      // 
      this.labelPort.AutoSize = true;
      this.labelPort.Location = new System.Drawing.Point(13, 88);
      this.labelPort.Name = "labelPort";
      this.labelPort.TabIndex = 3;
      this.labelPort.Text = "Port";
      // 
      // textBoxPort
      // 
      this.textBoxPort.Location = new System.Drawing.Point(15, 104);
      this.textBoxPort.Name = "textBoxPort";
      this.textBoxPort.Size = new System.Drawing.Size(100, 19);
      this.textBoxPort.TabIndex = 4;
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(190, 140);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(75, 23);
      this.buttonOK.TabIndex = 5;
      this.buttonOK.Text = "OK";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Location = new System.Drawing.Point(271, 140);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 6;
      this.buttonCancel.Text = "Cancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // FormWebProxyInfo
      // 
      this.AcceptButton = this.buttonOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(358, 177);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.textBoxPort);
      this.Controls.Add(this.labelPort);
      this.Controls.Add(this.textBoxHost);
      this.Controls.Add(this.labelHost);
      this.Controls.Add(this.checkBoxUseProxy);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormWebProxyInfo";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Web Proxy";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.CheckBox checkBoxUseProxy;
    private System.Windows.Forms.Label labelHost;
    private System.Windows.Forms.TextBox textBoxHost;
    private System.Windows.Forms.Label labelPort;
    private System.Windows.Forms.TextBox textBoxPort;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
  }
}
