namespace WMDS.core.form.option
{
    partial class OptionNetworkPanel
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gpanBroadcastServer = new System.Windows.Forms.GroupBox();
            this.chkBroadcastEnabled = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtBroadcastLocation4 = new DevComponents.Editors.IntegerInput();
            this.txtBroadcastLocation3 = new DevComponents.Editors.IntegerInput();
            this.txtBroadcastLocation2 = new DevComponents.Editors.IntegerInput();
            this.txtBroadcastLocation1 = new DevComponents.Editors.IntegerInput();
            this.txtBroadcastServerPort = new DevComponents.Editors.IntegerInput();
            this.labBroadcastServerPort = new DevComponents.DotNetBar.LabelX();
            this.labBroadcastInterval = new DevComponents.DotNetBar.LabelX();
            this.cmbBroadcastInterval = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.gpanDeploymentServer = new System.Windows.Forms.GroupBox();
            this.labDeploymentServerPort = new DevComponents.DotNetBar.LabelX();
            this.txtDeploymentServerPort = new DevComponents.Editors.IntegerInput();
            this.labDeploymentServerIP = new DevComponents.DotNetBar.LabelX();
            this.cmbDeploymentServerIP = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.chkShowDialogAtStartup = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.gpanBroadcastServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBroadcastLocation4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBroadcastLocation3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBroadcastLocation2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBroadcastLocation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBroadcastServerPort)).BeginInit();
            this.gpanDeploymentServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeploymentServerPort)).BeginInit();
            this.SuspendLayout();
            // 
            // gpanBroadcastServer
            // 
            this.gpanBroadcastServer.Controls.Add(this.chkBroadcastEnabled);
            this.gpanBroadcastServer.Controls.Add(this.txtBroadcastLocation4);
            this.gpanBroadcastServer.Controls.Add(this.txtBroadcastLocation3);
            this.gpanBroadcastServer.Controls.Add(this.txtBroadcastLocation2);
            this.gpanBroadcastServer.Controls.Add(this.txtBroadcastLocation1);
            this.gpanBroadcastServer.Controls.Add(this.txtBroadcastServerPort);
            this.gpanBroadcastServer.Controls.Add(this.labBroadcastServerPort);
            this.gpanBroadcastServer.Controls.Add(this.labBroadcastInterval);
            this.gpanBroadcastServer.Controls.Add(this.cmbBroadcastInterval);
            this.gpanBroadcastServer.Location = new System.Drawing.Point(6, 109);
            this.gpanBroadcastServer.Name = "gpanBroadcastServer";
            this.gpanBroadcastServer.Size = new System.Drawing.Size(336, 138);
            this.gpanBroadcastServer.TabIndex = 26;
            this.gpanBroadcastServer.TabStop = false;
            this.gpanBroadcastServer.Text = "Broadcast Server";
            // 
            // chkBroadcastEnabled
            // 
            // 
            // 
            // 
            this.chkBroadcastEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBroadcastEnabled.Checked = true;
            this.chkBroadcastEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBroadcastEnabled.CheckValue = "Y";
            this.highlighter1.SetHighlightOnFocus(this.chkBroadcastEnabled, true);
            this.chkBroadcastEnabled.Location = new System.Drawing.Point(10, 21);
            this.chkBroadcastEnabled.Name = "chkBroadcastEnabled";
            this.chkBroadcastEnabled.Size = new System.Drawing.Size(229, 23);
            this.chkBroadcastEnabled.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkBroadcastEnabled.TabIndex = 0;
            this.chkBroadcastEnabled.Text = "Broadcast Location";
            // 
            // txtBroadcastLocation4
            // 
            // 
            // 
            // 
            this.txtBroadcastLocation4.AllowEmptyState = false;
            this.txtBroadcastLocation4.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtBroadcastLocation4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtBroadcastLocation4.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtBroadcastLocation4.Enabled = false;
            this.highlighter1.SetHighlightOnFocus(this.txtBroadcastLocation4, true);
            this.txtBroadcastLocation4.Location = new System.Drawing.Point(185, 48);
            this.txtBroadcastLocation4.MaxValue = 255;
            this.txtBroadcastLocation4.MinValue = 0;
            this.txtBroadcastLocation4.Name = "txtBroadcastLocation4";
            this.txtBroadcastLocation4.Size = new System.Drawing.Size(54, 23);
            this.txtBroadcastLocation4.TabIndex = 4;
            this.txtBroadcastLocation4.Value = 255;
            // 
            // txtBroadcastLocation3
            // 
            // 
            // 
            // 
            this.txtBroadcastLocation3.AllowEmptyState = false;
            this.txtBroadcastLocation3.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtBroadcastLocation3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtBroadcastLocation3.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtBroadcastLocation3.Enabled = false;
            this.highlighter1.SetHighlightOnFocus(this.txtBroadcastLocation3, true);
            this.txtBroadcastLocation3.Location = new System.Drawing.Point(127, 48);
            this.txtBroadcastLocation3.MaxValue = 255;
            this.txtBroadcastLocation3.MinValue = 0;
            this.txtBroadcastLocation3.Name = "txtBroadcastLocation3";
            this.txtBroadcastLocation3.Size = new System.Drawing.Size(54, 23);
            this.txtBroadcastLocation3.TabIndex = 3;
            this.txtBroadcastLocation3.Value = 255;
            // 
            // txtBroadcastLocation2
            // 
            // 
            // 
            // 
            this.txtBroadcastLocation2.AllowEmptyState = false;
            this.txtBroadcastLocation2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtBroadcastLocation2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtBroadcastLocation2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtBroadcastLocation2.Enabled = false;
            this.highlighter1.SetHighlightOnFocus(this.txtBroadcastLocation2, true);
            this.txtBroadcastLocation2.Location = new System.Drawing.Point(69, 48);
            this.txtBroadcastLocation2.MaxValue = 255;
            this.txtBroadcastLocation2.MinValue = 0;
            this.txtBroadcastLocation2.Name = "txtBroadcastLocation2";
            this.txtBroadcastLocation2.Size = new System.Drawing.Size(54, 23);
            this.txtBroadcastLocation2.TabIndex = 2;
            this.txtBroadcastLocation2.Value = 255;
            // 
            // txtBroadcastLocation1
            // 
            // 
            // 
            // 
            this.txtBroadcastLocation1.AllowEmptyState = false;
            this.txtBroadcastLocation1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtBroadcastLocation1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtBroadcastLocation1.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtBroadcastLocation1.Enabled = false;
            this.highlighter1.SetHighlightOnFocus(this.txtBroadcastLocation1, true);
            this.txtBroadcastLocation1.Location = new System.Drawing.Point(11, 48);
            this.txtBroadcastLocation1.MaxValue = 255;
            this.txtBroadcastLocation1.MinValue = 0;
            this.txtBroadcastLocation1.Name = "txtBroadcastLocation1";
            this.txtBroadcastLocation1.Size = new System.Drawing.Size(54, 23);
            this.txtBroadcastLocation1.TabIndex = 1;
            this.txtBroadcastLocation1.Value = 255;
            // 
            // txtBroadcastServerPort
            // 
            // 
            // 
            // 
            this.txtBroadcastServerPort.AllowEmptyState = false;
            this.txtBroadcastServerPort.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtBroadcastServerPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtBroadcastServerPort.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtBroadcastServerPort.Enabled = false;
            this.highlighter1.SetHighlightOnFocus(this.txtBroadcastServerPort, true);
            this.txtBroadcastServerPort.IsInputReadOnly = true;
            this.txtBroadcastServerPort.Location = new System.Drawing.Point(212, 102);
            this.txtBroadcastServerPort.LockUpdateChecked = false;
            this.txtBroadcastServerPort.MaxValue = 65535;
            this.txtBroadcastServerPort.MinValue = 10;
            this.txtBroadcastServerPort.Name = "txtBroadcastServerPort";
            this.txtBroadcastServerPort.ShowUpDown = true;
            this.txtBroadcastServerPort.Size = new System.Drawing.Size(71, 23);
            this.txtBroadcastServerPort.TabIndex = 6;
            this.txtBroadcastServerPort.Value = 65535;
            // 
            // labBroadcastServerPort
            // 
            // 
            // 
            // 
            this.labBroadcastServerPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labBroadcastServerPort.Location = new System.Drawing.Point(212, 77);
            this.labBroadcastServerPort.Name = "labBroadcastServerPort";
            this.labBroadcastServerPort.Size = new System.Drawing.Size(57, 23);
            this.labBroadcastServerPort.TabIndex = 9;
            this.labBroadcastServerPort.Text = "Port";
            // 
            // labBroadcastInterval
            // 
            // 
            // 
            // 
            this.labBroadcastInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labBroadcastInterval.Location = new System.Drawing.Point(11, 77);
            this.labBroadcastInterval.Name = "labBroadcastInterval";
            this.labBroadcastInterval.Size = new System.Drawing.Size(166, 23);
            this.labBroadcastInterval.TabIndex = 8;
            this.labBroadcastInterval.Text = "Broadcast Interval";
            // 
            // cmbBroadcastInterval
            // 
            this.cmbBroadcastInterval.DisplayMember = "Text";
            this.cmbBroadcastInterval.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBroadcastInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBroadcastInterval.FormattingEnabled = true;
            this.highlighter1.SetHighlightOnFocus(this.cmbBroadcastInterval, true);
            this.cmbBroadcastInterval.ItemHeight = 17;
            this.cmbBroadcastInterval.Location = new System.Drawing.Point(11, 102);
            this.cmbBroadcastInterval.Name = "cmbBroadcastInterval";
            this.cmbBroadcastInterval.Size = new System.Drawing.Size(157, 23);
            this.cmbBroadcastInterval.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbBroadcastInterval.TabIndex = 5;
            // 
            // gpanDeploymentServer
            // 
            this.gpanDeploymentServer.Controls.Add(this.labDeploymentServerPort);
            this.gpanDeploymentServer.Controls.Add(this.txtDeploymentServerPort);
            this.gpanDeploymentServer.Controls.Add(this.labDeploymentServerIP);
            this.gpanDeploymentServer.Controls.Add(this.cmbDeploymentServerIP);
            this.gpanDeploymentServer.Location = new System.Drawing.Point(6, 5);
            this.gpanDeploymentServer.Name = "gpanDeploymentServer";
            this.gpanDeploymentServer.Size = new System.Drawing.Size(336, 87);
            this.gpanDeploymentServer.TabIndex = 25;
            this.gpanDeploymentServer.TabStop = false;
            this.gpanDeploymentServer.Text = "Deployment Server";
            // 
            // labDeploymentServerPort
            // 
            // 
            // 
            // 
            this.labDeploymentServerPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labDeploymentServerPort.Location = new System.Drawing.Point(212, 23);
            this.labDeploymentServerPort.Name = "labDeploymentServerPort";
            this.labDeploymentServerPort.Size = new System.Drawing.Size(57, 23);
            this.labDeploymentServerPort.TabIndex = 7;
            this.labDeploymentServerPort.Text = "Port";
            // 
            // txtDeploymentServerPort
            // 
            // 
            // 
            // 
            this.txtDeploymentServerPort.AllowEmptyState = false;
            this.txtDeploymentServerPort.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtDeploymentServerPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.txtDeploymentServerPort.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.highlighter1.SetHighlightOnFocus(this.txtDeploymentServerPort, true);
            this.txtDeploymentServerPort.Location = new System.Drawing.Point(212, 46);
            this.txtDeploymentServerPort.MaxValue = 65535;
            this.txtDeploymentServerPort.MinValue = 10;
            this.txtDeploymentServerPort.Name = "txtDeploymentServerPort";
            this.txtDeploymentServerPort.ShowUpDown = true;
            this.txtDeploymentServerPort.Size = new System.Drawing.Size(71, 23);
            this.txtDeploymentServerPort.TabIndex = 1;
            this.txtDeploymentServerPort.Value = 65535;
            this.txtDeploymentServerPort.ValueChanged += new System.EventHandler(this.txtDeploymentServerPort_ValueChanged);
            // 
            // labDeploymentServerIP
            // 
            // 
            // 
            // 
            this.labDeploymentServerIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labDeploymentServerIP.Location = new System.Drawing.Point(11, 23);
            this.labDeploymentServerIP.Name = "labDeploymentServerIP";
            this.labDeploymentServerIP.Size = new System.Drawing.Size(175, 23);
            this.labDeploymentServerIP.TabIndex = 6;
            this.labDeploymentServerIP.Text = "IP";
            // 
            // cmbDeploymentServerIP
            // 
            this.cmbDeploymentServerIP.DisplayMember = "Text";
            this.cmbDeploymentServerIP.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDeploymentServerIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeploymentServerIP.FormattingEnabled = true;
            this.highlighter1.SetHighlightOnFocus(this.cmbDeploymentServerIP, true);
            this.cmbDeploymentServerIP.ItemHeight = 17;
            this.cmbDeploymentServerIP.Location = new System.Drawing.Point(11, 46);
            this.cmbDeploymentServerIP.Name = "cmbDeploymentServerIP";
            this.cmbDeploymentServerIP.Size = new System.Drawing.Size(157, 23);
            this.cmbDeploymentServerIP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbDeploymentServerIP.TabIndex = 0;
            this.cmbDeploymentServerIP.SelectedIndexChanged += new System.EventHandler(this.cmbDeploymentServerIP_SelectedIndexChanged);
            // 
            // timerLoad
            // 
            this.timerLoad.Interval = 30;
            this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            this.highlighter1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // chkShowDialogAtStartup
            // 
            // 
            // 
            // 
            this.chkShowDialogAtStartup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkShowDialogAtStartup.Checked = true;
            this.chkShowDialogAtStartup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowDialogAtStartup.CheckValue = "Y";
            this.highlighter1.SetHighlightOnFocus(this.chkShowDialogAtStartup, true);
            this.chkShowDialogAtStartup.Location = new System.Drawing.Point(7, 253);
            this.chkShowDialogAtStartup.Name = "chkShowDialogAtStartup";
            this.chkShowDialogAtStartup.Size = new System.Drawing.Size(335, 23);
            this.chkShowDialogAtStartup.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkShowDialogAtStartup.TabIndex = 0;
            this.chkShowDialogAtStartup.Text = "Show dialog at Startup";
            // 
            // OptionNetworkPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.chkShowDialogAtStartup);
            this.Controls.Add(this.gpanBroadcastServer);
            this.Controls.Add(this.gpanDeploymentServer);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "OptionNetworkPanel";
            this.Size = new System.Drawing.Size(460, 343);
            this.Load += new System.EventHandler(this.PreferencesNetworkPanel_Load);
            this.gpanBroadcastServer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBroadcastLocation4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBroadcastLocation3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBroadcastLocation2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBroadcastLocation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBroadcastServerPort)).EndInit();
            this.gpanDeploymentServer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDeploymentServerPort)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpanBroadcastServer;
        private DevComponents.DotNetBar.LabelX labBroadcastInterval;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbBroadcastInterval;
        private System.Windows.Forms.GroupBox gpanDeploymentServer;
        private DevComponents.Editors.IntegerInput txtDeploymentServerPort;
        private DevComponents.DotNetBar.LabelX labDeploymentServerIP;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDeploymentServerIP;
        private DevComponents.DotNetBar.LabelX labBroadcastServerPort;
        private DevComponents.DotNetBar.LabelX labDeploymentServerPort;
        private System.Windows.Forms.Timer timerLoad;
        private DevComponents.Editors.IntegerInput txtBroadcastServerPort;
        private DevComponents.Editors.IntegerInput txtBroadcastLocation4;
        private DevComponents.Editors.IntegerInput txtBroadcastLocation3;
        private DevComponents.Editors.IntegerInput txtBroadcastLocation2;
        private DevComponents.Editors.IntegerInput txtBroadcastLocation1;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkShowDialogAtStartup;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBroadcastEnabled;
    }
}
