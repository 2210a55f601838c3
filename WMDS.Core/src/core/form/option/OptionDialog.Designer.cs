namespace WMDS.core.form.option
{
    partial class OptionDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.barOption = new DevComponents.DotNetBar.Bar();
            this.btnOK = new DevComponents.DotNetBar.ButtonItem();
            this.btnCancel = new DevComponents.DotNetBar.ButtonItem();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.panGeneral = new WMDS.core.form.option.OptionGeneralPanel();
            this.panNetwork = new WMDS.core.form.option.OptionNetworkPanel();
            this.tabGeneral = new DevComponents.DotNetBar.SuperTabItem();
            this.tabNetwork = new DevComponents.DotNetBar.SuperTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.barOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // barOption
            // 
            this.barOption.AntiAlias = true;
            this.barOption.Dock = System.Windows.Forms.DockStyle.Top;
            this.barOption.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOK,
            this.btnCancel});
            this.barOption.Location = new System.Drawing.Point(0, 0);
            this.barOption.Name = "barOption";
            this.barOption.Size = new System.Drawing.Size(519, 35);
            this.barOption.Stretch = true;
            this.barOption.TabIndex = 1;
            this.barOption.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Image = global::MidaNor.Properties.Resources.Button_OK24;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = global::MidaNor.Properties.Resources.Button_Cancel24;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // superTabControl1
            // 
            this.superTabControl1.Controls.Add(this.panGeneral);
            this.superTabControl1.Controls.Add(this.panNetwork);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Location = new System.Drawing.Point(0, 35);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(519, 455);
            this.superTabControl1.TabIndex = 0;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabGeneral,
            this.tabNetwork});
            // 
            // panGeneral
            // 
            this.panGeneral.Name = "panGeneral";
            this.panGeneral.TabItem = this.tabGeneral;
            // 
            // panNetwork
            // 
            this.panNetwork.Name = "panNetwork";
            this.panNetwork.TabItem = this.tabNetwork;
            // 
            // tabGeneral
            // 
            this.tabGeneral.AttachedControl = this.panGeneral;
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Text = "General";
            // 
            // tabNetwork
            // 
            this.tabNetwork.AttachedControl = this.panNetwork;
            this.tabNetwork.Name = "tabNetwork";
            this.tabNetwork.Text = "Network";
            // 
            // OptionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(519, 490);
            this.Controls.Add(this.superTabControl1);
            this.Controls.Add(this.barOption);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.OptionDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.Bar barOption;
        private DevComponents.DotNetBar.ButtonItem btnOK;
        private DevComponents.DotNetBar.ButtonItem btnCancel;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabItem tabGeneral;
        private DevComponents.DotNetBar.SuperTabItem tabNetwork;
        private OptionGeneralPanel panGeneral;
        private OptionNetworkPanel panNetwork;
    }
}
