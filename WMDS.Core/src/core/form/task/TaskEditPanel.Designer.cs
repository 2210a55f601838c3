namespace WMDS.core.form.task
{
    partial class TaskEditPanel
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private WMDS.core.form.task.detail.TaskSchedulePanel panSchedule;
        private DevComponents.DotNetBar.SuperTabItem tabSchedule;
        private WMDS.core.form.task.detail.TaskDevicePanel panDevice;
        private DevComponents.DotNetBar.SuperTabItem tabDevice;
        private WMDS.core.form.task.detail.TaskOptionPanel panOption;
        private DevComponents.DotNetBar.SuperTabItem tabOption;
        private WMDS.core.form.task.detail.TaskProjectPanel panTask;
        private DevComponents.DotNetBar.SuperTabItem tabTask;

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
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.panTask = new WMDS.core.form.task.detail.TaskProjectPanel();
            this.tabTask = new DevComponents.DotNetBar.SuperTabItem();
            this.panDevice = new WMDS.core.form.task.detail.TaskDevicePanel();
            this.tabDevice = new DevComponents.DotNetBar.SuperTabItem();
            this.panSchedule = new WMDS.core.form.task.detail.TaskSchedulePanel();
            this.tabSchedule = new DevComponents.DotNetBar.SuperTabItem();
            this.panOption = new WMDS.core.form.task.detail.TaskOptionPanel();
            this.tabOption = new DevComponents.DotNetBar.SuperTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControl1
            // 
            // 
            // 
            // 
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.ControlBox.Visible = false;
            this.superTabControl1.Controls.Add(this.panSchedule);
            this.superTabControl1.Controls.Add(this.panOption);
            this.superTabControl1.Controls.Add(this.panTask);
            this.superTabControl1.Controls.Add(this.panDevice);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Location = new System.Drawing.Point(0, 0);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(784, 452);
            this.superTabControl1.TabFont = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.superTabControl1.TabIndex = 0;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabTask,
            this.tabDevice,
            this.tabOption,
            this.tabSchedule});
            this.superTabControl1.Text = "superTabControl1";
            // 
            // panTask
            // 
            this.panTask.BackColor = System.Drawing.Color.White;
            this.panTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTask.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.panTask.Location = new System.Drawing.Point(0, 30);
            this.panTask.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panTask.Name = "panTask";
            this.panTask.Size = new System.Drawing.Size(784, 422);
            this.panTask.TabIndex = 0;
            this.panTask.TabItem = this.tabTask;
            // 
            // tabTask
            // 
            this.tabTask.AttachedControl = this.panTask;
            this.tabTask.GlobalItem = false;
            this.tabTask.Name = "tabTask";
            this.tabTask.Text = "Task";
            // 
            // panDevice
            // 
            this.panDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDevice.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.panDevice.Location = new System.Drawing.Point(0, 0);
            this.panDevice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panDevice.Name = "panDevice";
            this.panDevice.Size = new System.Drawing.Size(784, 452);
            this.panDevice.TabIndex = 0;
            this.panDevice.TabItem = this.tabDevice;
            // 
            // tabDevice
            // 
            this.tabDevice.AttachedControl = this.panDevice;
            this.tabDevice.GlobalItem = false;
            this.tabDevice.Name = "tabDevice";
            this.tabDevice.Text = "Device";
            // 
            // panSchedule
            // 
            this.panSchedule.BackColor = System.Drawing.SystemColors.Control;
            this.panSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panSchedule.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.panSchedule.Location = new System.Drawing.Point(0, 30);
            this.panSchedule.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panSchedule.Name = "panSchedule";
            this.panSchedule.Size = new System.Drawing.Size(784, 422);
            this.panSchedule.TabIndex = 0;
            this.panSchedule.TabItem = this.tabSchedule;
            // 
            // tabSchedule
            // 
            this.tabSchedule.AttachedControl = this.panSchedule;
            this.tabSchedule.GlobalItem = false;
            this.tabSchedule.Name = "tabSchedule";
            this.tabSchedule.Text = "Schedule";
            // 
            // panOption
            // 
            this.panOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panOption.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.panOption.Location = new System.Drawing.Point(0, 30);
            this.panOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panOption.Name = "panOption";
            this.panOption.Size = new System.Drawing.Size(784, 422);
            this.panOption.TabIndex = 0;
            this.panOption.TabItem = this.tabOption;
            // 
            // tabOption
            // 
            this.tabOption.AttachedControl = this.panOption;
            this.tabOption.GlobalItem = false;
            this.tabOption.Name = "tabOption";
            this.tabOption.Text = "Option";
            // 
            // TaskEditPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.superTabControl1);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TaskEditPanel";
            this.Size = new System.Drawing.Size(784, 452);
            this.Load += new System.EventHandler(this.TaskEditPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
