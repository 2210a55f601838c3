namespace WMDS.core.form.task.detail
{
    partial class TaskMessagePanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.txtInputMessage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panTitle = new System.Windows.Forms.Panel();
            this.labInputMessage = new DevComponents.DotNetBar.LabelX();
            this.panCommand = new System.Windows.Forms.Panel();
            this.btnClearMessage = new DevComponents.DotNetBar.ButtonX();
            this.panTitle.SuspendLayout();
            this.panCommand.SuspendLayout();
            this.SuspendLayout();
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            this.highlighter1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // txtInputMessage
            // 
            this.txtInputMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInputMessage.Border.Class = "TextBoxBorder";
            this.txtInputMessage.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtInputMessage.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.highlighter1.SetHighlightOnFocus(this.txtInputMessage, true);
            this.txtInputMessage.Location = new System.Drawing.Point(9, 39);
            this.txtInputMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtInputMessage.MaxLength = 2000;
            this.txtInputMessage.Multiline = true;
            this.txtInputMessage.Name = "txtInputMessage";
            this.txtInputMessage.Size = new System.Drawing.Size(763, 353);
            this.txtInputMessage.TabIndex = 0;
            this.txtInputMessage.Text = "";
            // 
            // panTitle
            // 
            this.panTitle.BackColor = System.Drawing.Color.White;
            this.panTitle.Controls.Add(this.txtInputMessage);
            this.panTitle.Controls.Add(this.labInputMessage);
            this.panTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTitle.Location = new System.Drawing.Point(0, 0);
            this.panTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panTitle.Name = "panTitle";
            this.panTitle.Size = new System.Drawing.Size(784, 452);
            this.panTitle.TabIndex = 11;
            // 
            // labInputMessage
            // 
            this.labInputMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labInputMessage.Font = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labInputMessage.Location = new System.Drawing.Point(8, 7);
            this.labInputMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labInputMessage.Name = "labInputMessage";
            this.labInputMessage.Size = new System.Drawing.Size(766, 29);
            this.labInputMessage.TabIndex = 8;
            this.labInputMessage.Text = "Input Message";
            // 
            // panCommand
            // 
            this.panCommand.BackColor = System.Drawing.Color.White;
            this.panCommand.Controls.Add(this.btnClearMessage);
            this.panCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panCommand.Location = new System.Drawing.Point(0, 402);
            this.panCommand.Margin = new System.Windows.Forms.Padding(0);
            this.panCommand.Name = "panCommand";
            this.panCommand.Size = new System.Drawing.Size(784, 50);
            this.panCommand.TabIndex = 12;
            // 
            // btnClearMessage
            // 
            this.btnClearMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClearMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClearMessage.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnClearMessage.Location = new System.Drawing.Point(18, 11);
            this.btnClearMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClearMessage.Name = "btnClearMessage";
            this.btnClearMessage.Size = new System.Drawing.Size(128, 29);
            this.btnClearMessage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClearMessage.TabIndex = 0;
            this.btnClearMessage.Text = "Clear Message";
            this.btnClearMessage.Click += new System.EventHandler(this.btnClearMessage_Click);
            // 
            // TaskMessagePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panCommand);
            this.Controls.Add(this.panTitle);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TaskMessagePanel";
            this.Size = new System.Drawing.Size(784, 452);
            this.Load += new System.EventHandler(this.TaskMessagePanel_Load);
            this.panTitle.ResumeLayout(false);
            this.panCommand.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private System.Windows.Forms.Panel panCommand;
        private DevComponents.DotNetBar.ButtonX btnClearMessage;
        private System.Windows.Forms.Panel panTitle;
        private DevComponents.DotNetBar.Controls.TextBoxX txtInputMessage;
        private DevComponents.DotNetBar.LabelX labInputMessage;
    }
}
