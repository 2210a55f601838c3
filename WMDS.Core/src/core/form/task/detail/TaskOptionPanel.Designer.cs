namespace WMDS.core.form.task.detail
{
    partial class TaskOptionPanel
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
            this.panContext = new System.Windows.Forms.Panel();
            this.panTransmissionType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labMaximumNumberOfDevicesWithinOneDeploymentTask = new DevComponents.DotNetBar.LabelX();
            this.txtTaskDeviceMaxCount = new DevComponents.Editors.IntegerInput();
            this.chkSimultaneousTransmission = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSerialTransmission = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.panContext.SuspendLayout();
            this.panTransmissionType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskDeviceMaxCount)).BeginInit();
            this.SuspendLayout();
            // 
            // panContext
            // 
            this.panContext.BackColor = System.Drawing.Color.White;
            this.panContext.Controls.Add(this.panTransmissionType);
            this.panContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panContext.Location = new System.Drawing.Point(0, 0);
            this.panContext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panContext.Name = "panContext";
            this.panContext.Size = new System.Drawing.Size(784, 452);
            this.panContext.TabIndex = 0;
            // 
            // panTransmissionType
            // 
            this.panTransmissionType.CanvasColor = System.Drawing.SystemColors.Control;
            this.panTransmissionType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panTransmissionType.Controls.Add(this.labMaximumNumberOfDevicesWithinOneDeploymentTask);
            this.panTransmissionType.Controls.Add(this.txtTaskDeviceMaxCount);
            this.panTransmissionType.Controls.Add(this.chkSimultaneousTransmission);
            this.panTransmissionType.Controls.Add(this.chkSerialTransmission);
            this.highlighter1.SetHighlightOnFocus(this.panTransmissionType, true);
            this.panTransmissionType.Location = new System.Drawing.Point(10, 12);
            this.panTransmissionType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panTransmissionType.Name = "panTransmissionType";
            this.panTransmissionType.Size = new System.Drawing.Size(640, 168);
            this.panTransmissionType.Style.BackColor = System.Drawing.Color.White;
            this.panTransmissionType.Style.BackColor2 = System.Drawing.Color.White;
            this.panTransmissionType.Style.BackColorGradientAngle = 90;
            this.panTransmissionType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panTransmissionType.Style.BorderBottomWidth = 1;
            this.panTransmissionType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panTransmissionType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panTransmissionType.Style.BorderLeftWidth = 1;
            this.panTransmissionType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panTransmissionType.Style.BorderRightWidth = 1;
            this.panTransmissionType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panTransmissionType.Style.BorderTopWidth = 1;
            this.panTransmissionType.Style.CornerDiameter = 4;
            this.panTransmissionType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panTransmissionType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panTransmissionType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.panTransmissionType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panTransmissionType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panTransmissionType.TabIndex = 0;
            this.panTransmissionType.Text = "Transmission Type";
            // 
            // labMaximumNumberOfDevicesWithinOneDeploymentTask
            // 
            this.labMaximumNumberOfDevicesWithinOneDeploymentTask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labMaximumNumberOfDevicesWithinOneDeploymentTask.Location = new System.Drawing.Point(53, 74);
            this.labMaximumNumberOfDevicesWithinOneDeploymentTask.Name = "labMaximumNumberOfDevicesWithinOneDeploymentTask";
            this.labMaximumNumberOfDevicesWithinOneDeploymentTask.Size = new System.Drawing.Size(564, 23);
            this.labMaximumNumberOfDevicesWithinOneDeploymentTask.TabIndex = 4;
            this.labMaximumNumberOfDevicesWithinOneDeploymentTask.Text = "Maximum number of devices within one deployment task";
            this.labMaximumNumberOfDevicesWithinOneDeploymentTask.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // txtTaskDeviceMaxCount
            // 
            this.txtTaskDeviceMaxCount.AllowEmptyState = false;
            this.txtTaskDeviceMaxCount.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtTaskDeviceMaxCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTaskDeviceMaxCount.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtTaskDeviceMaxCount.Enabled = false;
            this.highlighter1.SetHighlightOnFocus(this.txtTaskDeviceMaxCount, true);
            this.txtTaskDeviceMaxCount.Location = new System.Drawing.Point(53, 97);
            this.txtTaskDeviceMaxCount.MaxValue = 50;
            this.txtTaskDeviceMaxCount.MinValue = 2;
            this.txtTaskDeviceMaxCount.Name = "txtTaskDeviceMaxCount";
            this.txtTaskDeviceMaxCount.ShowUpDown = true;
            this.txtTaskDeviceMaxCount.Size = new System.Drawing.Size(108, 23);
            this.txtTaskDeviceMaxCount.TabIndex = 3;
            this.txtTaskDeviceMaxCount.Value = 25;
            // 
            // chkSimultaneousTransmission
            // 
            this.chkSimultaneousTransmission.BackColor = System.Drawing.Color.White;
            this.chkSimultaneousTransmission.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSimultaneousTransmission.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.highlighter1.SetHighlightOnFocus(this.chkSimultaneousTransmission, true);
            this.chkSimultaneousTransmission.Location = new System.Drawing.Point(20, 46);
            this.chkSimultaneousTransmission.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSimultaneousTransmission.Name = "chkSimultaneousTransmission";
            this.chkSimultaneousTransmission.Size = new System.Drawing.Size(341, 29);
            this.chkSimultaneousTransmission.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSimultaneousTransmission.TabIndex = 1;
            this.chkSimultaneousTransmission.TabStop = false;
            this.chkSimultaneousTransmission.Text = "Simultaneous transmission";
            this.chkSimultaneousTransmission.CheckedChanged += new System.EventHandler(this.chkSimultaneousTransmission_CheckedChanged);
            // 
            // chkSerialTransmission
            // 
            this.chkSerialTransmission.BackColor = System.Drawing.Color.White;
            this.chkSerialTransmission.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSerialTransmission.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkSerialTransmission.Checked = true;
            this.chkSerialTransmission.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSerialTransmission.CheckValue = "Y";
            this.highlighter1.SetHighlightOnFocus(this.chkSerialTransmission, true);
            this.chkSerialTransmission.Location = new System.Drawing.Point(20, 12);
            this.chkSerialTransmission.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSerialTransmission.Name = "chkSerialTransmission";
            this.chkSerialTransmission.Size = new System.Drawing.Size(341, 29);
            this.chkSerialTransmission.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSerialTransmission.TabIndex = 0;
            this.chkSerialTransmission.Text = "Serial transmission";
            this.chkSerialTransmission.CheckedChanged += new System.EventHandler(this.chkSerialTransmission_CheckedChanged);
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            this.highlighter1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // TaskOptionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panContext);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TaskOptionPanel";
            this.Size = new System.Drawing.Size(784, 452);
            this.Load += new System.EventHandler(this.TaskOptionPanel_Load);
            this.panContext.ResumeLayout(false);
            this.panTransmissionType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskDeviceMaxCount)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panContext;
        private DevComponents.DotNetBar.Controls.GroupPanel panTransmissionType;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSimultaneousTransmission;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSerialTransmission;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private DevComponents.DotNetBar.LabelX labMaximumNumberOfDevicesWithinOneDeploymentTask;
        private DevComponents.Editors.IntegerInput txtTaskDeviceMaxCount;
    }
}
