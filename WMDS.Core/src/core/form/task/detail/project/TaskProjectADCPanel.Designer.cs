namespace WMDS.core.form.task.detail.project
{
    partial class TaskProjectADCPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panADCProperty = new MDSPropertyPanel();
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.cmbADCProject = new System.Windows.Forms.ComboBox();
            this.labADCProject = new DevComponents.DotNetBar.LabelX();
            this.panGroupInfo = new System.Windows.Forms.Panel();
            this.panGroupInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panADCProperty
            // 
            this.panADCProperty.AutoScroll = true;
            this.panADCProperty.AutoSize = true;
            this.panADCProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panADCProperty.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.highlighter1.SetHighlightOnFocus(this.panADCProperty, true);
            this.panADCProperty.Location = new System.Drawing.Point(0, 61);
            this.panADCProperty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panADCProperty.Name = "panADCProperty";
            this.panADCProperty.Size = new System.Drawing.Size(733, 407);
            this.panADCProperty.TabIndex = 0;
            // 
            // highlighter1
            // 
            this.highlighter1.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
            // 
            // cmbADCProject
            // 
            this.cmbADCProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbADCProject.FormattingEnabled = true;
            this.highlighter1.SetHighlightOnFocus(this.cmbADCProject, true);
            this.cmbADCProject.Location = new System.Drawing.Point(10, 28);
            this.cmbADCProject.Name = "cmbADCProject";
            this.cmbADCProject.Size = new System.Drawing.Size(404, 23);
            this.cmbADCProject.TabIndex = 0;
            this.cmbADCProject.SelectedIndexChanged += new System.EventHandler(this.cmbADCProject_SelectedIndexChanged);
            // 
            // labADCProject
            // 
            this.labADCProject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labADCProject.Location = new System.Drawing.Point(10, 3);
            this.labADCProject.Name = "labADCProject";
            this.labADCProject.Size = new System.Drawing.Size(300, 23);
            this.labADCProject.TabIndex = 4;
            this.labADCProject.Text = "ADC-Project";
            // 
            // panGroupInfo
            // 
            this.panGroupInfo.BackColor = System.Drawing.Color.White;
            this.panGroupInfo.Controls.Add(this.cmbADCProject);
            this.panGroupInfo.Controls.Add(this.labADCProject);
            this.panGroupInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panGroupInfo.Location = new System.Drawing.Point(0, 0);
            this.panGroupInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panGroupInfo.Name = "panGroupInfo";
            this.panGroupInfo.Size = new System.Drawing.Size(733, 61);
            this.panGroupInfo.TabIndex = 35;
            // 
            // TaskProjectADCPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panADCProperty);
            this.Controls.Add(this.panGroupInfo);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TaskProjectADCPanel";
            this.Size = new System.Drawing.Size(733, 468);
            this.Load += new System.EventHandler(this.TaskProjectADCPanel_Load);
            this.panGroupInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MDSPropertyPanel panADCProperty;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private System.Windows.Forms.ComboBox cmbADCProject;
        private DevComponents.DotNetBar.LabelX labADCProject;
        private System.Windows.Forms.Panel panGroupInfo;
    }
}
