namespace WMDS.core.form.other
{
    partial class LogForm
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
            this.barLog = new DevComponents.DotNetBar.Bar();
            this.btnOpenLogFolder = new DevComponents.DotNetBar.ButtonItem();
            this.txtLog = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.barLog)).BeginInit();
            this.SuspendLayout();
            // 
            // barLog
            // 
            this.barLog.AntiAlias = true;
            this.barLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.barLog.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnOpenLogFolder});
            this.barLog.Location = new System.Drawing.Point(0, 0);
            this.barLog.Name = "barLog";
            this.barLog.Size = new System.Drawing.Size(760, 35);
            this.barLog.Stretch = true;
            this.barLog.TabIndex = 1;
            this.barLog.TabStop = false;
            // 
            // btnOpenLogFolder
            // 
            this.btnOpenLogFolder.Image = global::MidaNor.Properties.Resources.Button_Open24;
            this.btnOpenLogFolder.Name = "btnOpenLogFolder";
            this.btnOpenLogFolder.Text = "Open log folder";
            this.btnOpenLogFolder.Click += new System.EventHandler(this.btnOpenLogFolder_Click);
            // 
            // txtLog
            // 
            this.txtLog.BackColor = System.Drawing.Color.White;
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(0, 35);
            this.txtLog.MaxLength = 0;
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(760, 445);
            this.txtLog.TabIndex = 0;
            this.txtLog.WordWrap = false;
            // 
            // LogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.barLog);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Name = "LogForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogForm_FormClosing);
            this.Load += new System.EventHandler(this.LogForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barLog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.Bar barLog;
        private DevComponents.DotNetBar.ButtonItem btnOpenLogFolder;
        private System.Windows.Forms.TextBox txtLog;
    }
}
