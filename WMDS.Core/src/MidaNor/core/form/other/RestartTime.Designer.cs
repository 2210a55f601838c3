namespace MidaNor.core.form.other
{
    partial class RestartTime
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
            this.labInterval = new DevComponents.DotNetBar.LabelX();
            this.txtInterval = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labWaitTime = new DevComponents.DotNetBar.LabelX();
            this.txtWaitTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labError = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labInterval
            // 
            this.labInterval.Location = new System.Drawing.Point(12, 14);
            this.labInterval.Name = "labInterval";
            this.labInterval.Size = new System.Drawing.Size(190, 23);
            this.labInterval.Text = "Restart at interval (min)";
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(208, 14);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(90, 23);
            this.txtInterval.TabIndex = 0;
            // 
            // labWaitTime
            // 
            this.labWaitTime.Location = new System.Drawing.Point(12, 46);
            this.labWaitTime.Name = "labWaitTime";
            this.labWaitTime.Size = new System.Drawing.Size(190, 23);
            this.labWaitTime.Text = "Wait time (min)";
            // 
            // txtWaitTime
            // 
            this.txtWaitTime.Location = new System.Drawing.Point(208, 46);
            this.txtWaitTime.Name = "txtWaitTime";
            this.txtWaitTime.Size = new System.Drawing.Size(90, 23);
            this.txtWaitTime.TabIndex = 1;
            // 
            // labError
            // 
            this.labError.ForeColor = System.Drawing.Color.Red;
            this.labError.Location = new System.Drawing.Point(12, 78);
            this.labError.Name = "labError";
            this.labError.Size = new System.Drawing.Size(286, 23);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(128, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(216, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // RestartTime
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(312, 150);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labError);
            this.Controls.Add(this.txtWaitTime);
            this.Controls.Add(this.labWaitTime);
            this.Controls.Add(this.txtInterval);
            this.Controls.Add(this.labInterval);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestartTime";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Restart setting";
            this.Load += new System.EventHandler(this.RestartTime_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.LabelX labInterval;
        private DevComponents.DotNetBar.Controls.TextBoxX txtInterval;
        private DevComponents.DotNetBar.LabelX labWaitTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txtWaitTime;
        private DevComponents.DotNetBar.LabelX labError;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
