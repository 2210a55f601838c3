namespace WMDS.core.form.other
{
    partial class AboutForm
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
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.labAppName = new DevComponents.DotNetBar.LabelX();
            this.labVersion = new DevComponents.DotNetBar.LabelX();
            this.linkCompanyURL = new System.Windows.Forms.LinkLabel();
            this.labCopyright = new DevComponents.DotNetBar.LabelX();
            this.labScrcpyLicence = new DevComponents.DotNetBar.LabelX();
            this.labWarning = new DevComponents.DotNetBar.LabelX();
            this.labUpdate = new DevComponents.DotNetBar.LabelX();
            this.btnUpdate = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.bwCheckForUpdate = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.BackgroundImage = global::MidaNor.Properties.Resources.About_Logo_background;
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picLogo.Location = new System.Drawing.Point(0, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(480, 110);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabStop = false;
            // 
            // labAppName
            // 
            this.labAppName.Font = new System.Drawing.Font("Segoe UI Symbol", 11F, System.Drawing.FontStyle.Bold);
            this.labAppName.Location = new System.Drawing.Point(16, 120);
            this.labAppName.Name = "labAppName";
            this.labAppName.Size = new System.Drawing.Size(448, 24);
            this.labAppName.Text = "Wireless Mobile Deployment System";
            // 
            // labVersion
            // 
            this.labVersion.Location = new System.Drawing.Point(16, 148);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(448, 20);
            this.labVersion.Text = "Version";
            // 
            // linkCompanyURL
            // 
            this.linkCompanyURL.Location = new System.Drawing.Point(16, 172);
            this.linkCompanyURL.Name = "linkCompanyURL";
            this.linkCompanyURL.Size = new System.Drawing.Size(448, 20);
            this.linkCompanyURL.TabIndex = 2;
            this.linkCompanyURL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCompanyURL_LinkClicked);
            // 
            // labCopyright
            // 
            this.labCopyright.Location = new System.Drawing.Point(16, 196);
            this.labCopyright.Name = "labCopyright";
            this.labCopyright.Size = new System.Drawing.Size(448, 20);
            // 
            // labScrcpyLicence
            // 
            this.labScrcpyLicence.Location = new System.Drawing.Point(16, 224);
            this.labScrcpyLicence.Name = "labScrcpyLicence";
            this.labScrcpyLicence.Size = new System.Drawing.Size(448, 36);
            // 
            // labWarning
            // 
            this.labWarning.Font = new System.Drawing.Font("Segoe UI Symbol", 8F);
            this.labWarning.ForeColor = System.Drawing.Color.DimGray;
            this.labWarning.Location = new System.Drawing.Point(16, 266);
            this.labWarning.Name = "labWarning";
            this.labWarning.Size = new System.Drawing.Size(448, 56);
            // 
            // labUpdate
            // 
            this.labUpdate.Location = new System.Drawing.Point(16, 334);
            this.labUpdate.Name = "labUpdate";
            this.labUpdate.Size = new System.Drawing.Size(330, 26);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(16, 334);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(240, 26);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(374, 334);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 26);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // bwCheckForUpdate
            // 
            this.bwCheckForUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCheckForUpdate_DoWork);
            this.bwCheckForUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCheckForUpdate_RunWorkerCompleted);
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 374);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.labUpdate);
            this.Controls.Add(this.labWarning);
            this.Controls.Add(this.labScrcpyLicence);
            this.Controls.Add(this.labCopyright);
            this.Controls.Add(this.linkCompanyURL);
            this.Controls.Add(this.labVersion);
            this.Controls.Add(this.labAppName);
            this.Controls.Add(this.picLogo);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox picLogo;
        private DevComponents.DotNetBar.LabelX labAppName;
        private DevComponents.DotNetBar.LabelX labVersion;
        private System.Windows.Forms.LinkLabel linkCompanyURL;
        private DevComponents.DotNetBar.LabelX labCopyright;
        private DevComponents.DotNetBar.LabelX labScrcpyLicence;
        private DevComponents.DotNetBar.LabelX labWarning;
        private DevComponents.DotNetBar.LabelX labUpdate;
        private DevComponents.DotNetBar.ButtonX btnUpdate;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private System.ComponentModel.BackgroundWorker bwCheckForUpdate;
    }
}
