namespace WMDS.core.form.task.detail
{
    partial class TaskProjectPanel
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.panTask = new System.Windows.Forms.Panel();
            this.labTaskName = new DevComponents.DotNetBar.LabelX();
            this.panTaskType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkTaskTypeADC = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTaskTypeMessage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTaskTypeMDS = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtTaskName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.panMDS = new WMDS.core.form.task.detail.project.TaskProjectMDSPanel();
            this.tabMDS = new DevComponents.DotNetBar.SuperTabItem();
            this.panMessage = new WMDS.core.form.task.detail.TaskMessagePanel();
            this.tabMessage = new DevComponents.DotNetBar.SuperTabItem();
            this.panADC = new WMDS.core.form.task.detail.project.TaskProjectADCPanel();
            this.tabADC = new DevComponents.DotNetBar.SuperTabItem();
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.highlighter2 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.panTask.SuspendLayout();
            this.panTaskType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTask
            // 
            this.panTask.BackColor = System.Drawing.Color.White;
            this.panTask.Controls.Add(this.labTaskName);
            this.panTask.Controls.Add(this.panTaskType);
            this.panTask.Controls.Add(this.txtTaskName);
            this.panTask.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTask.Location = new System.Drawing.Point(0, 0);
            this.panTask.Name = "panTask";
            this.panTask.Size = new System.Drawing.Size(955, 130);
            this.panTask.TabIndex = 8;
            // 
            // labTaskName
            // 
            this.labTaskName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labTaskName.Location = new System.Drawing.Point(6, 5);
            this.labTaskName.Name = "labTaskName";
            this.labTaskName.Size = new System.Drawing.Size(300, 23);
            this.labTaskName.TabIndex = 8;
            this.labTaskName.Text = "Task Name";
            // 
            // panTaskType
            // 
            this.panTaskType.CanvasColor = System.Drawing.SystemColors.Control;
            this.panTaskType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panTaskType.Controls.Add(this.chkTaskTypeADC);
            this.panTaskType.Controls.Add(this.chkTaskTypeMessage);
            this.panTaskType.Controls.Add(this.chkTaskTypeMDS);
            this.panTaskType.Enabled = false;
            this.panTaskType.Location = new System.Drawing.Point(7, 62);
            this.panTaskType.Name = "panTaskType";
            this.panTaskType.Size = new System.Drawing.Size(382, 63);
            this.panTaskType.Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.panTaskType.Style.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 255);
            this.panTaskType.Style.BackColorGradientAngle = 90;
            this.panTaskType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panTaskType.Style.BorderBottomWidth = 1;
            this.panTaskType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panTaskType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panTaskType.Style.BorderLeftWidth = 1;
            this.panTaskType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panTaskType.Style.BorderRightWidth = 1;
            this.panTaskType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panTaskType.Style.BorderTopWidth = 1;
            this.panTaskType.Style.CornerDiameter = 4;
            this.panTaskType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.panTaskType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panTaskType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.panTaskType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panTaskType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panTaskType.TabIndex = 1;
            this.panTaskType.Text = "Task Type";
            // 
            // chkTaskTypeADC
            // 
            this.chkTaskTypeADC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTaskTypeADC.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkTaskTypeADC.Enabled = false;
            this.chkTaskTypeADC.Location = new System.Drawing.Point(116, 6);
            this.chkTaskTypeADC.Name = "chkTaskTypeADC";
            this.chkTaskTypeADC.Size = new System.Drawing.Size(105, 21);
            this.chkTaskTypeADC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTaskTypeADC.TabIndex = 1;
            this.chkTaskTypeADC.TabStop = false;
            this.chkTaskTypeADC.Text = "ADC-Project";
            this.chkTaskTypeADC.Click += new System.EventHandler(this.chkTaskTypeADC_Click);
            // 
            // chkTaskTypeMessage
            // 
            this.chkTaskTypeMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTaskTypeMessage.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkTaskTypeMessage.Enabled = false;
            this.chkTaskTypeMessage.Location = new System.Drawing.Point(10, 5);
            this.chkTaskTypeMessage.Name = "chkTaskTypeMessage";
            this.chkTaskTypeMessage.Size = new System.Drawing.Size(105, 21);
            this.chkTaskTypeMessage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTaskTypeMessage.TabIndex = 2;
            this.chkTaskTypeMessage.TabStop = false;
            this.chkTaskTypeMessage.Text = "Message";
            this.chkTaskTypeMessage.Click += new System.EventHandler(this.chkTaskTypeMessage_Click);
            // 
            // chkTaskTypeMDS
            // 
            this.chkTaskTypeMDS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkTaskTypeMDS.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkTaskTypeMDS.Enabled = false;
            this.chkTaskTypeMDS.Location = new System.Drawing.Point(248, 6);
            this.chkTaskTypeMDS.Name = "chkTaskTypeMDS";
            this.chkTaskTypeMDS.Size = new System.Drawing.Size(105, 21);
            this.chkTaskTypeMDS.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTaskTypeMDS.TabIndex = 0;
            this.chkTaskTypeMDS.TabStop = false;
            this.chkTaskTypeMDS.Text = "MDS-Project";
            this.chkTaskTypeMDS.Click += new System.EventHandler(this.chkTaskTypeMDS_Click);
            // 
            // txtTaskName
            // 
            this.txtTaskName.Border.Class = "TextBoxBorder";
            this.txtTaskName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.highlighter1.SetHighlightOnFocus(this.txtTaskName, true);
            this.txtTaskName.Location = new System.Drawing.Point(7, 30);
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Size = new System.Drawing.Size(382, 23);
            this.txtTaskName.TabIndex = 0;
            this.txtTaskName.WatermarkEnabled = false;
            // 
            // superTabControl1
            // 
            this.superTabControl1.BackColor = System.Drawing.SystemColors.Control;
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.ControlBox.Visible = false;
            this.superTabControl1.Controls.Add(this.panMDS);
            this.superTabControl1.Controls.Add(this.panMessage);
            this.superTabControl1.Controls.Add(this.panADC);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Location = new System.Drawing.Point(0, 130);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(955, 365);
            this.superTabControl1.TabFont = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.superTabControl1.TabIndex = 8;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabMDS,
            this.tabADC,
            this.tabMessage});
            this.superTabControl1.TabsVisible = false;
            this.superTabControl1.Text = "superTabControl1";
            // 
            // panMDS
            // 
            this.panMDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMDS.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.panMDS.Location = new System.Drawing.Point(0, 30);
            this.panMDS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panMDS.Name = "panMDS";
            this.panMDS.Size = new System.Drawing.Size(955, 335);
            this.panMDS.TabIndex = 1;
            this.panMDS.TabItem = this.tabMDS;
            // 
            // tabMDS
            // 
            this.tabMDS.AttachedControl = this.panMDS;
            this.tabMDS.GlobalItem = false;
            this.tabMDS.Name = "tabMDS";
            this.tabMDS.Text = "MDS";
            // 
            // panMessage
            // 
            this.panMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMessage.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.panMessage.Location = new System.Drawing.Point(0, 0);
            this.panMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panMessage.Name = "panMessage";
            this.panMessage.Size = new System.Drawing.Size(955, 365);
            this.panMessage.TabIndex = 0;
            this.panMessage.TabItem = this.tabMessage;
            // 
            // tabMessage
            // 
            this.tabMessage.AttachedControl = this.panMessage;
            this.tabMessage.GlobalItem = false;
            this.tabMessage.Name = "tabMessage";
            this.tabMessage.Text = "Message";
            // 
            // panADC
            // 
            this.panADC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panADC.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.panADC.Location = new System.Drawing.Point(0, 0);
            this.panADC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panADC.Name = "panADC";
            this.panADC.Size = new System.Drawing.Size(955, 365);
            this.panADC.TabIndex = 10;
            this.panADC.TabItem = this.tabADC;
            // 
            // tabADC
            // 
            this.tabADC.AttachedControl = this.panADC;
            this.tabADC.GlobalItem = false;
            this.tabADC.Name = "tabADC";
            this.tabADC.Text = "ADC";
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            this.highlighter1.LicenseKey = "00000000-0000-0000-0000-000000000000";
            // 
            // highlighter2
            // 
            this.highlighter2.ContainerControl = this;
            this.highlighter2.LicenseKey = "00000000-0000-0000-0000-000000000000";
            // 
            // TaskProjectPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.superTabControl1);
            this.Controls.Add(this.panTask);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TaskProjectPanel";
            this.Size = new System.Drawing.Size(955, 495);
            this.Load += new System.EventHandler(this.TaskPanel_Load);
            this.panTask.ResumeLayout(false);
            this.panTaskType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panTask;
        private DevComponents.DotNetBar.LabelX labTaskName;
        private DevComponents.DotNetBar.Controls.GroupPanel panTaskType;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTaskTypeMessage;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTaskTypeMDS;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTaskName;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private WMDS.core.form.task.detail.project.TaskProjectMDSPanel panMDS;
        private DevComponents.DotNetBar.SuperTabItem tabMDS;
        private WMDS.core.form.task.detail.TaskMessagePanel panMessage;
        private DevComponents.DotNetBar.SuperTabItem tabMessage;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private WMDS.core.form.task.detail.project.TaskProjectADCPanel panADC;
        private DevComponents.DotNetBar.SuperTabItem tabADC;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTaskTypeADC;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter2;
    }
}
