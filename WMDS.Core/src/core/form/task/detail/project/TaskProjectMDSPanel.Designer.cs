namespace WMDS.core.form.task.detail.project
{
    partial class TaskProjectMDSPanel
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
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.cmbMDSProject = new System.Windows.Forms.ComboBox();
            this.panMDSProperty = new MDSPropertyPanel();
            this.panGroupInfo = new System.Windows.Forms.Panel();
            this.labMDSProject = new DevComponents.DotNetBar.LabelX();
            this.panGroupInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            this.highlighter1.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
            // 
            // cmbMDSProject
            // 
            this.cmbMDSProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMDSProject.FormattingEnabled = true;
            this.highlighter1.SetHighlightOnFocus(this.cmbMDSProject, true);
            this.cmbMDSProject.Location = new System.Drawing.Point(10, 28);
            this.cmbMDSProject.Name = "cmbMDSProject";
            this.cmbMDSProject.Size = new System.Drawing.Size(404, 23);
            this.cmbMDSProject.TabIndex = 0;
            this.cmbMDSProject.SelectedIndexChanged += new System.EventHandler(this.cmbMDSProject_SelectedIndexChanged);
            // 
            // panMDSProperty
            // 
            this.panMDSProperty.AutoScroll = true;
            this.panMDSProperty.AutoSize = true;
            this.panMDSProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMDSProperty.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.highlighter1.SetHighlightOnFocus(this.panMDSProperty, true);
            this.panMDSProperty.Location = new System.Drawing.Point(0, 61);
            this.panMDSProperty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panMDSProperty.Name = "panMDSProperty";
            this.panMDSProperty.Size = new System.Drawing.Size(784, 391);
            this.panMDSProperty.TabIndex = 0;
            // 
            // panGroupInfo
            // 
            this.panGroupInfo.BackColor = System.Drawing.Color.White;
            this.panGroupInfo.Controls.Add(this.cmbMDSProject);
            this.panGroupInfo.Controls.Add(this.labMDSProject);
            this.panGroupInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panGroupInfo.Location = new System.Drawing.Point(0, 0);
            this.panGroupInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panGroupInfo.Name = "panGroupInfo";
            this.panGroupInfo.Size = new System.Drawing.Size(784, 61);
            this.panGroupInfo.TabIndex = 33;
            // 
            // labMDSProject
            // 
            this.labMDSProject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labMDSProject.Location = new System.Drawing.Point(10, 3);
            this.labMDSProject.Name = "labMDSProject";
            this.labMDSProject.Size = new System.Drawing.Size(300, 23);
            this.labMDSProject.TabIndex = 4;
            this.labMDSProject.Text = "MDS-Project";
            // 
            // TaskProjectMDSPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panMDSProperty);
            this.Controls.Add(this.panGroupInfo);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TaskProjectMDSPanel";
            this.Size = new System.Drawing.Size(784, 452);
            this.Load += new System.EventHandler(this.TaskMDSPanel_Load);
            this.panGroupInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private System.Windows.Forms.Panel panGroupInfo;
        private System.Windows.Forms.ComboBox cmbMDSProject;
        private DevComponents.DotNetBar.LabelX labMDSProject;
        private MDSPropertyPanel panMDSProperty;
    }
}
