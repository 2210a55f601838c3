namespace WMDS.core.form.option_registration
{
    partial class OptionRegistrationDialog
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
            this.labRegistrationFile = new DevComponents.DotNetBar.LabelX();
            this.txtRegistrationFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.lvProperties = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.btnCopyServerID = new DevComponents.DotNetBar.ButtonX();
            this.labMessage = new DevComponents.DotNetBar.LabelX();
            this.labRegister = new DevComponents.DotNetBar.LabelX();
            this.linkRegister = new System.Windows.Forms.LinkLabel();
            this.labLogin = new DevComponents.DotNetBar.LabelX();
            this.linkLogin = new System.Windows.Forms.LinkLabel();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labRegistrationFile
            // 
            this.labRegistrationFile.Location = new System.Drawing.Point(12, 10);
            this.labRegistrationFile.Name = "labRegistrationFile";
            this.labRegistrationFile.Size = new System.Drawing.Size(456, 23);
            this.labRegistrationFile.Text = "Registration File(Drag-and-drop Registration File)";
            // 
            // txtRegistrationFile
            // 
            this.txtRegistrationFile.Location = new System.Drawing.Point(12, 36);
            this.txtRegistrationFile.Name = "txtRegistrationFile";
            this.txtRegistrationFile.ReadOnly = true;
            this.txtRegistrationFile.Size = new System.Drawing.Size(360, 23);
            this.txtRegistrationFile.TabIndex = 3;
            this.txtRegistrationFile.TabStop = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(378, 35);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(90, 25);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lvProperties
            // 
            this.lvProperties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colValue});
            this.lvProperties.FullRowSelect = true;
            this.lvProperties.GridLines = true;
            this.lvProperties.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvProperties.Location = new System.Drawing.Point(12, 70);
            this.lvProperties.MultiSelect = false;
            this.lvProperties.Name = "lvProperties";
            this.lvProperties.Size = new System.Drawing.Size(456, 170);
            this.lvProperties.TabIndex = 4;
            this.lvProperties.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Registration";
            this.colName.Width = 200;
            // 
            // colValue
            // 
            this.colValue.Text = "";
            this.colValue.Width = 250;
            // 
            // btnCopyServerID
            // 
            this.btnCopyServerID.Image = global::MidaNor.Properties.Resources.Button_Copy_16;
            this.btnCopyServerID.Location = new System.Drawing.Point(12, 246);
            this.btnCopyServerID.Name = "btnCopyServerID";
            this.btnCopyServerID.Size = new System.Drawing.Size(26, 25);
            this.btnCopyServerID.TabIndex = 5;
            this.btnCopyServerID.Click += new System.EventHandler(this.btnCopyServerID_Click);
            // 
            // labMessage
            // 
            this.labMessage.ForeColor = System.Drawing.Color.Red;
            this.labMessage.Location = new System.Drawing.Point(44, 247);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(424, 23);
            // 
            // labRegister
            // 
            this.labRegister.Location = new System.Drawing.Point(12, 278);
            this.labRegister.Name = "labRegister";
            this.labRegister.Size = new System.Drawing.Size(456, 20);
            this.labRegister.Text = "Register to get more devices connected. Registration is free";
            // 
            // linkRegister
            // 
            this.linkRegister.Location = new System.Drawing.Point(12, 298);
            this.linkRegister.Name = "linkRegister";
            this.linkRegister.Size = new System.Drawing.Size(456, 20);
            this.linkRegister.TabIndex = 6;
            this.linkRegister.TabStop = true;
            this.linkRegister.Text = "Please click here to register";
            this.linkRegister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRegister_LinkClicked);
            // 
            // labLogin
            // 
            this.labLogin.Location = new System.Drawing.Point(12, 324);
            this.labLogin.Name = "labLogin";
            this.labLogin.Size = new System.Drawing.Size(456, 20);
            this.labLogin.Text = "Login to get your account";
            // 
            // linkLogin
            // 
            this.linkLogin.Location = new System.Drawing.Point(12, 344);
            this.linkLogin.Name = "linkLogin";
            this.linkLogin.Size = new System.Drawing.Size(456, 20);
            this.linkLogin.TabIndex = 7;
            this.linkLogin.TabStop = true;
            this.linkLogin.Text = "Please click here to login";
            this.linkLogin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLogin_LinkClicked);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(378, 374);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 26);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // OptionRegistrationDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 412);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.linkLogin);
            this.Controls.Add(this.labLogin);
            this.Controls.Add(this.linkRegister);
            this.Controls.Add(this.labRegister);
            this.Controls.Add(this.labMessage);
            this.Controls.Add(this.btnCopyServerID);
            this.Controls.Add(this.lvProperties);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtRegistrationFile);
            this.Controls.Add(this.labRegistrationFile);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionRegistrationDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Registration";
            this.Load += new System.EventHandler(this.OptionRegistrationDialog_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OptionRegistrationDialog_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.OptionRegistrationDialog_DragEnter);
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.LabelX labRegistrationFile;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRegistrationFile;
        private DevComponents.DotNetBar.ButtonX btnBrowse;
        private System.Windows.Forms.ListView lvProperties;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colValue;
        private DevComponents.DotNetBar.ButtonX btnCopyServerID;
        private DevComponents.DotNetBar.LabelX labMessage;
        private DevComponents.DotNetBar.LabelX labRegister;
        private System.Windows.Forms.LinkLabel linkRegister;
        private DevComponents.DotNetBar.LabelX labLogin;
        private System.Windows.Forms.LinkLabel linkLogin;
        private DevComponents.DotNetBar.ButtonX btnOK;
    }
}
