namespace WMDS.core.form.task.detail
{
    partial class TaskDevicePanel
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
            this.components = new System.ComponentModel.Container();
            this.panGroupInfo = new System.Windows.Forms.Panel();
            this.cmbDeviceGroup = new System.Windows.Forms.ComboBox();
            this.labDeviceGroup = new DevComponents.DotNetBar.LabelX();
            this.timerInit = new System.Windows.Forms.Timer(this.components);
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.panEditDeviceList = new WMDS.core.form.table.Device2ListSmallPanel();
            this.panGroupInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panGroupInfo
            // 
            this.panGroupInfo.BackColor = System.Drawing.Color.White;
            this.panGroupInfo.Controls.Add(this.cmbDeviceGroup);
            this.panGroupInfo.Controls.Add(this.labDeviceGroup);
            this.panGroupInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panGroupInfo.Location = new System.Drawing.Point(0, 0);
            this.panGroupInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panGroupInfo.Name = "panGroupInfo";
            this.panGroupInfo.Size = new System.Drawing.Size(929, 61);
            this.panGroupInfo.TabIndex = 32;
            // 
            // cmbDeviceGroup
            // 
            this.cmbDeviceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceGroup.FormattingEnabled = true;
            this.highlighter1.SetHighlightOnFocus(this.cmbDeviceGroup, true);
            this.cmbDeviceGroup.Location = new System.Drawing.Point(13, 28);
            this.cmbDeviceGroup.Name = "cmbDeviceGroup";
            this.cmbDeviceGroup.Size = new System.Drawing.Size(297, 23);
            this.cmbDeviceGroup.TabIndex = 0;
            this.cmbDeviceGroup.SelectedIndexChanged += new System.EventHandler(this.cmbDeviceGroup_SelectedIndexChanged);
            // 
            // labDeviceGroup
            // 
            this.labDeviceGroup.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labDeviceGroup.Location = new System.Drawing.Point(10, 3);
            this.labDeviceGroup.Name = "labDeviceGroup";
            this.labDeviceGroup.Size = new System.Drawing.Size(300, 23);
            this.labDeviceGroup.TabIndex = 4;
            this.labDeviceGroup.Text = "Device Group";
            // 
            // timerInit
            // 
            this.timerInit.Tick += new System.EventHandler(this.timerInit_Tick);
            // 
            // highlighter1
            // 
            this.highlighter1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // panEditDeviceList
            // 
            this.panEditDeviceList.BackColor = System.Drawing.Color.White;
            this.panEditDeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panEditDeviceList.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.panEditDeviceList.Location = new System.Drawing.Point(0, 61);
            this.panEditDeviceList.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.panEditDeviceList.Name = "panEditDeviceList";
            this.panEditDeviceList.Size = new System.Drawing.Size(929, 385);
            this.panEditDeviceList.TabIndex = 0;
            // 
            // TaskDevicePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panEditDeviceList);
            this.Controls.Add(this.panGroupInfo);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TaskDevicePanel";
            this.Size = new System.Drawing.Size(929, 446);
            this.Load += new System.EventHandler(this.TaskDevicePanel_Load);
            this.panGroupInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panGroupInfo;
        private System.Windows.Forms.ComboBox cmbDeviceGroup;
        private DevComponents.DotNetBar.LabelX labDeviceGroup;
        private WMDS.core.form.table.Device2ListSmallPanel panEditDeviceList;
        private System.Windows.Forms.Timer timerInit;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
    }
}
