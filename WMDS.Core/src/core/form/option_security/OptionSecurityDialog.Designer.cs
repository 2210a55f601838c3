namespace WMDS.core.form.option_security
{
    partial class OptionSecurityDialog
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
            this.barSecurity = new DevComponents.DotNetBar.Bar();
            this.btnOK = new DevComponents.DotNetBar.ButtonItem();
            this.btnCancel = new DevComponents.DotNetBar.ButtonItem();
            this.panSecurity = new WMDS.core.form.option_security.OptionSecurityPanel();
            ((System.ComponentModel.ISupportInitialize)(this.barSecurity)).BeginInit();
            this.SuspendLayout();
            // 
            // barSecurity
            // 
            this.barSecurity.AntiAlias = true;
            this.barSecurity.Dock = System.Windows.Forms.DockStyle.Top;
            this.barSecurity.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOK,
            this.btnCancel});
            this.barSecurity.Location = new System.Drawing.Point(0, 0);
            this.barSecurity.Name = "barSecurity";
            this.barSecurity.Size = new System.Drawing.Size(360, 35);
            this.barSecurity.Stretch = true;
            this.barSecurity.TabIndex = 1;
            this.barSecurity.TabStop = false;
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
            // panSecurity
            // 
            this.panSecurity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panSecurity.Location = new System.Drawing.Point(0, 35);
            this.panSecurity.Name = "panSecurity";
            this.panSecurity.Size = new System.Drawing.Size(360, 420);
            this.panSecurity.TabIndex = 0;
            this.panSecurity.TabItem = null;
            // 
            // OptionSecurityDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 455);
            this.Controls.Add(this.panSecurity);
            this.Controls.Add(this.barSecurity);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionSecurityDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Security";
            this.Load += new System.EventHandler(this.OptionSecurityDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barSecurity)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.Bar barSecurity;
        private DevComponents.DotNetBar.ButtonItem btnOK;
        private DevComponents.DotNetBar.ButtonItem btnCancel;
        private OptionSecurityPanel panSecurity;
    }
}
