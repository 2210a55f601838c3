namespace WMDS.core.form.manage.device_status
{
    partial class TaskStatusReportPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panMain = new DevComponents.DotNetBar.PanelEx();
            this.panOption = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labReportFormat = new DevComponents.DotNetBar.LabelX();
            this.cobReportFormat = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labStatus = new DevComponents.DotNetBar.LabelX();
            this.cobTaskStatus = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labTaskName = new DevComponents.DotNetBar.LabelX();
            this.cobTaskName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnOpenReport = new DevComponents.DotNetBar.ButtonX();
            this.panMain.SuspendLayout();
            this.panOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // panMain
            // 
            this.panMain.CanvasColor = System.Drawing.SystemColors.Control;
            this.panMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panMain.Controls.Add(this.btnOpenReport);
            this.panMain.Controls.Add(this.panOption);
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Location = new System.Drawing.Point(0, 0);
            this.panMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(237, 500);
            this.panMain.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panMain.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panMain.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panMain.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panMain.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panMain.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panMain.Style.GradientAngle = 90;
            this.panMain.TabIndex = 40;
            // 
            // panOption
            // 
            this.panOption.CanvasColor = System.Drawing.SystemColors.Control;
            this.panOption.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panOption.Controls.Add(this.labReportFormat);
            this.panOption.Controls.Add(this.cobReportFormat);
            this.panOption.Controls.Add(this.labStatus);
            this.panOption.Controls.Add(this.cobTaskStatus);
            this.panOption.Controls.Add(this.labTaskName);
            this.panOption.Controls.Add(this.cobTaskName);
            this.panOption.Location = new System.Drawing.Point(7, 13);
            this.panOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panOption.Name = "panOption";
            this.panOption.Size = new System.Drawing.Size(221, 232);
            this.panOption.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panOption.Style.BackColorGradientAngle = 90;
            this.panOption.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panOption.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panOption.Style.BorderBottomWidth = 1;
            this.panOption.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panOption.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panOption.Style.BorderLeftWidth = 1;
            this.panOption.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panOption.Style.BorderRightWidth = 1;
            this.panOption.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panOption.Style.BorderTopWidth = 1;
            this.panOption.Style.CornerDiameter = 4;
            this.panOption.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panOption.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panOption.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panOption.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panOption.TabIndex = 14;
            this.panOption.Text = "Report";
            // 
            // labReportFormat
            // 
            this.labReportFormat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labReportFormat.Location = new System.Drawing.Point(10, 130);
            this.labReportFormat.Name = "labReportFormat";
            this.labReportFormat.Size = new System.Drawing.Size(193, 23);
            this.labReportFormat.TabIndex = 6;
            this.labReportFormat.Text = "Report Format";
            // 
            // cobReportFormat
            // 
            this.cobReportFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cobReportFormat.DisplayMember = "Text";
            this.cobReportFormat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cobReportFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobReportFormat.FormattingEnabled = true;
            this.cobReportFormat.ItemHeight = 17;
            this.cobReportFormat.Location = new System.Drawing.Point(10, 156);
            this.cobReportFormat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cobReportFormat.Name = "cobReportFormat";
            this.cobReportFormat.Size = new System.Drawing.Size(195, 23);
            this.cobReportFormat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cobReportFormat.TabIndex = 3;
            // 
            // labStatus
            // 
            this.labStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labStatus.Location = new System.Drawing.Point(10, 65);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(193, 23);
            this.labStatus.TabIndex = 4;
            this.labStatus.Text = "The status of device deployment";
            // 
            // cobTaskStatus
            // 
            this.cobTaskStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cobTaskStatus.DisplayMember = "Text";
            this.cobTaskStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cobTaskStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTaskStatus.FormattingEnabled = true;
            this.cobTaskStatus.ItemHeight = 17;
            this.cobTaskStatus.Location = new System.Drawing.Point(10, 91);
            this.cobTaskStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cobTaskStatus.Name = "cobTaskStatus";
            this.cobTaskStatus.Size = new System.Drawing.Size(195, 23);
            this.cobTaskStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cobTaskStatus.TabIndex = 2;
            // 
            // labTaskName
            // 
            this.labTaskName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labTaskName.Location = new System.Drawing.Point(8, 8);
            this.labTaskName.Name = "labTaskName";
            this.labTaskName.Size = new System.Drawing.Size(195, 23);
            this.labTaskName.TabIndex = 2;
            this.labTaskName.Text = "Task Name";
            // 
            // cobTaskName
            // 
            this.cobTaskName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cobTaskName.DisplayMember = "Text";
            this.cobTaskName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cobTaskName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTaskName.FormattingEnabled = true;
            this.cobTaskName.ItemHeight = 17;
            this.cobTaskName.Location = new System.Drawing.Point(8, 34);
            this.cobTaskName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cobTaskName.Name = "cobTaskName";
            this.cobTaskName.Size = new System.Drawing.Size(195, 23);
            this.cobTaskName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cobTaskName.TabIndex = 1;
            // 
            // btnOpenReport
            // 
            this.btnOpenReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOpenReport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOpenReport.Image = global::MidaNor.Properties.Resources.Button_OpenReport32;
            this.btnOpenReport.Location = new System.Drawing.Point(7, 252);
            this.btnOpenReport.Name = "btnOpenReport";
            this.btnOpenReport.Size = new System.Drawing.Size(221, 56);
            this.btnOpenReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOpenReport.TabIndex = 4;
            this.btnOpenReport.Text = "Open Report";
            this.btnOpenReport.Click += new System.EventHandler(this.btnOpenReport_Click);
            // 
            // TaskStatusReportPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panMain);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TaskStatusReportPanel";
            this.Size = new System.Drawing.Size(237, 500);
            this.Load += new System.EventHandler(this.TaskStatusReportPanel_Load);
            this.panMain.ResumeLayout(false);
            this.panOption.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panMain;
        private DevComponents.DotNetBar.Controls.GroupPanel panOption;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cobTaskName;
        private DevComponents.DotNetBar.LabelX labTaskName;
        private DevComponents.DotNetBar.LabelX labStatus;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cobTaskStatus;
        private DevComponents.DotNetBar.ButtonX btnOpenReport;
        private DevComponents.DotNetBar.LabelX labReportFormat;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cobReportFormat;
    }
}
