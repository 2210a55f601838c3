namespace WMDS.core.form.main
{
    partial class MainContextPanel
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
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerDevice = new System.Windows.Forms.SplitContainer();
            this.splitContainerTask = new System.Windows.Forms.SplitContainer();
            this.barDevice = new DevComponents.DotNetBar.Bar();
            this.btnDeviceTitle = new DevComponents.DotNetBar.ButtonItem();
            this.labDeviceTitle = new DevComponents.DotNetBar.LabelItem();
            this.btnRemoveSelectedDevice = new DevComponents.DotNetBar.ButtonItem();
            this.btnManage = new DevComponents.DotNetBar.ButtonItem();
            this.btnManageDeviceGroup = new DevComponents.DotNetBar.ButtonItem();
            this.btnEditDeviceAlias = new DevComponents.DotNetBar.ButtonItem();
            this.btnColumnVisible = new DevComponents.DotNetBar.ButtonItem();
            this.btnColumnSort = new DevComponents.DotNetBar.ButtonItem();
            this.btnColumnFilter = new DevComponents.DotNetBar.ButtonItem();
            this.btnClearColumnFilter = new DevComponents.DotNetBar.ButtonItem();
            this.tabDeviceGroup = new DevComponents.DotNetBar.SuperTabControl();
            this.barProject = new DevComponents.DotNetBar.Bar();
            this.btnAddTask = new DevComponents.DotNetBar.ButtonItem();
            this.tabProject = new DevComponents.DotNetBar.SuperTabControl();
            this.tabItemProject = new DevComponents.DotNetBar.SuperTabItem();
            this.tabItemMessage = new DevComponents.DotNetBar.SuperTabItem();
            this.panProjectContentList = new WMDS.core.form.main.list.MainProjectContentListPanel();
            this.panMessage = new WMDS.core.form.task.detail.TaskMessagePanel();
            this.panTaskList = new WMDS.core.form.main.MainTaskListPanel();
            this.panTaskDeviceListTable = new WMDS.core.form.main.table.MainTaskDeviceListTablePanel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDevice)).BeginInit();
            this.splitContainerDevice.Panel1.SuspendLayout();
            this.splitContainerDevice.Panel2.SuspendLayout();
            this.splitContainerDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTask)).BeginInit();
            this.splitContainerTask.Panel1.SuspendLayout();
            this.splitContainerTask.Panel2.SuspendLayout();
            this.splitContainerTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDeviceGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabProject)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerMain: devices and projects above, tasks below
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(4, 4);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerDevice);
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerTask);
            this.splitContainerMain.Size = new System.Drawing.Size(1396, 474);
            this.splitContainerMain.SplitterDistance = 260;
            this.splitContainerMain.TabIndex = 0;
            // 
            // splitContainerDevice
            // 
            this.splitContainerDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerDevice.Location = new System.Drawing.Point(0, 0);
            this.splitContainerDevice.Name = "splitContainerDevice";
            this.splitContainerDevice.Panel1.Controls.Add(this.tabDeviceGroup);
            this.splitContainerDevice.Panel1.Controls.Add(this.barDevice);
            this.splitContainerDevice.Panel2.Controls.Add(this.tabProject);
            this.splitContainerDevice.Panel2.Controls.Add(this.barProject);
            this.splitContainerDevice.Size = new System.Drawing.Size(1396, 260);
            this.splitContainerDevice.SplitterDistance = 1046;
            this.splitContainerDevice.TabIndex = 0;
            // 
            // splitContainerTask
            // 
            this.splitContainerTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTask.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTask.Name = "splitContainerTask";
            this.splitContainerTask.Panel1.Controls.Add(this.panTaskList);
            this.splitContainerTask.Panel2.Controls.Add(this.panTaskDeviceListTable);
            this.splitContainerTask.Size = new System.Drawing.Size(1396, 210);
            this.splitContainerTask.SplitterDistance = 700;
            this.splitContainerTask.TabIndex = 0;
            // 
            // barDevice
            // 
            this.barDevice.AntiAlias = true;
            this.barDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDevice.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.barDevice.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnDeviceTitle,
            this.labDeviceTitle,
            this.btnRemoveSelectedDevice,
            this.btnManage,
            this.btnColumnVisible,
            this.btnColumnSort,
            this.btnColumnFilter,
            this.btnClearColumnFilter});
            this.barDevice.Location = new System.Drawing.Point(0, 0);
            this.barDevice.Name = "barDevice";
            this.barDevice.Size = new System.Drawing.Size(1046, 33);
            this.barDevice.Stretch = true;
            this.barDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barDevice.TabIndex = 1;
            this.barDevice.TabStop = false;
            this.barDevice.Text = "barDevice";
            // 
            // btnDeviceTitle
            // 
            this.btnDeviceTitle.DisabledImage = global::MidaNor.Properties.Resources.Toolbar_Device32;
            this.btnDeviceTitle.Enabled = false;
            this.btnDeviceTitle.Image = global::MidaNor.Properties.Resources.Toolbar_Device32;
            this.btnDeviceTitle.Name = "btnDeviceTitle";
            // 
            // labDeviceTitle
            // 
            this.labDeviceTitle.Name = "labDeviceTitle";
            this.labDeviceTitle.Text = "Device Group";
            // 
            // btnRemoveSelectedDevice
            // 
            this.btnRemoveSelectedDevice.BeginGroup = true;
            this.btnRemoveSelectedDevice.Image = global::MidaNor.Properties.Resources.Button_Delete24;
            this.btnRemoveSelectedDevice.Name = "btnRemoveSelectedDevice";
            this.btnRemoveSelectedDevice.Text = "Remove selected device(s)";
            this.btnRemoveSelectedDevice.Click += new System.EventHandler(this.btnRemoveSelectedDevice_Click);
            // 
            // btnManage
            // 
            this.btnManage.AutoExpandOnClick = true;
            this.btnManage.Image = global::MidaNor.Properties.Resources.Toolbar_Setup24;
            this.btnManage.Name = "btnManage";
            this.btnManage.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnManageDeviceGroup,
            this.btnEditDeviceAlias});
            this.btnManage.Text = "Manage";
            // 
            // btnManageDeviceGroup
            // 
            this.btnManageDeviceGroup.Name = "btnManageDeviceGroup";
            this.btnManageDeviceGroup.Text = "Manage Device Group";
            this.btnManageDeviceGroup.Click += new System.EventHandler(this.btnManageDeviceGroup_Click);
            // 
            // btnEditDeviceAlias
            // 
            this.btnEditDeviceAlias.Name = "btnEditDeviceAlias";
            this.btnEditDeviceAlias.Text = "Edit Device(s) Alias";
            this.btnEditDeviceAlias.Click += new System.EventHandler(this.btnEditDeviceAlias_Click);
            // 
            // btnColumnVisible
            // 
            this.btnColumnVisible.BeginGroup = true;
            this.btnColumnVisible.Image = global::MidaNor.Properties.Resources.Button_DeviceVisible24;
            this.btnColumnVisible.Name = "btnColumnVisible";
            this.btnColumnVisible.Text = "Column Visible Setting";
            this.btnColumnVisible.Click += new System.EventHandler(this.btnColumnVisible_Click);
            // 
            // btnColumnSort
            // 
            this.btnColumnSort.Image = global::MidaNor.Properties.Resources.Button_SortEnable24;
            this.btnColumnSort.Name = "btnColumnSort";
            this.btnColumnSort.Text = "Column Sort";
            this.btnColumnSort.Click += new System.EventHandler(this.btnColumnSort_Click);
            // 
            // btnColumnFilter
            // 
            this.btnColumnFilter.Image = global::MidaNor.Properties.Resources.Button_FilterDisable24;
            this.btnColumnFilter.Name = "btnColumnFilter";
            this.btnColumnFilter.Text = "Column Filter";
            this.btnColumnFilter.Click += new System.EventHandler(this.btnColumnFilter_Click);
            // 
            // btnClearColumnFilter
            // 
            this.btnClearColumnFilter.Image = global::MidaNor.Properties.Resources.Button_DeviceFilter24;
            this.btnClearColumnFilter.Name = "btnClearColumnFilter";
            this.btnClearColumnFilter.Text = "Clear Column Filter";
            this.btnClearColumnFilter.Click += new System.EventHandler(this.btnClearColumnFilter_Click);
            // 
            // tabDeviceGroup: one tab per device group, made at load
            // 
            this.tabDeviceGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDeviceGroup.Location = new System.Drawing.Point(0, 33);
            this.tabDeviceGroup.Name = "tabDeviceGroup";
            this.tabDeviceGroup.Size = new System.Drawing.Size(1046, 227);
            this.tabDeviceGroup.TabIndex = 0;
            // 
            // barProject
            // 
            this.barProject.AntiAlias = true;
            this.barProject.Dock = System.Windows.Forms.DockStyle.Top;
            this.barProject.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.barProject.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAddTask});
            this.barProject.Location = new System.Drawing.Point(0, 0);
            this.barProject.Name = "barProject";
            this.barProject.Size = new System.Drawing.Size(346, 33);
            this.barProject.Stretch = true;
            this.barProject.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.barProject.TabIndex = 1;
            this.barProject.TabStop = false;
            this.barProject.Text = "barProject";
            // 
            // btnAddTask
            // 
            this.btnAddTask.Image = global::MidaNor.Properties.Resources.Task_AddTask24;
            this.btnAddTask.Name = "btnAddTask";
            this.btnAddTask.Text = "Add Task";
            this.btnAddTask.Click += new System.EventHandler(this.btnAddTask_Click);
            // 
            // tabProject
            // 
            this.tabProject.Controls.Add(this.panProjectContentList);
            this.tabProject.Controls.Add(this.panMessage);
            this.tabProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabProject.Location = new System.Drawing.Point(0, 33);
            this.tabProject.Name = "tabProject";
            this.tabProject.Size = new System.Drawing.Size(346, 227);
            this.tabProject.TabIndex = 0;
            this.tabProject.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabItemProject,
            this.tabItemMessage});
            // 
            // tabItemProject
            // 
            this.tabItemProject.AttachedControl = this.panProjectContentList;
            this.tabItemProject.Name = "tabItemProject";
            this.tabItemProject.Text = "Project";
            // 
            // tabItemMessage
            // 
            this.tabItemMessage.AttachedControl = this.panMessage;
            this.tabItemMessage.Name = "tabItemMessage";
            this.tabItemMessage.Text = "Message";
            // 
            // panProjectContentList
            // 
            this.panProjectContentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panProjectContentList.Name = "panProjectContentList";
            this.panProjectContentList.TabIndex = 0;
            // 
            // panMessage
            // 
            this.panMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMessage.Name = "panMessage";
            this.panMessage.TabIndex = 1;
            // 
            // panTaskList
            // 
            this.panTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTaskList.Name = "panTaskList";
            this.panTaskList.TabIndex = 0;
            this.panTaskList.TaskSelectionChanged += new System.EventHandler(this.panTaskList_TaskSelectionChanged);
            this.panTaskList.UpdateTaskClick += new System.EventHandler(this.panTaskList_UpdateTaskClick);
            // 
            // panTaskDeviceListTable
            // 
            this.panTaskDeviceListTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panTaskDeviceListTable.Name = "panTaskDeviceListTable";
            this.panTaskDeviceListTable.TabIndex = 0;
            // 
            // MainContextPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerMain);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F);
            this.Name = "MainContextPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(1404, 482);
            this.Load += new System.EventHandler(this.MainContextPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDeviceGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabProject)).EndInit();
            this.splitContainerTask.Panel1.ResumeLayout(false);
            this.splitContainerTask.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTask)).EndInit();
            this.splitContainerTask.ResumeLayout(false);
            this.splitContainerDevice.Panel1.ResumeLayout(false);
            this.splitContainerDevice.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDevice)).EndInit();
            this.splitContainerDevice.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerDevice;
        private System.Windows.Forms.SplitContainer splitContainerTask;
        private DevComponents.DotNetBar.Bar barDevice;
        private DevComponents.DotNetBar.ButtonItem btnDeviceTitle;
        private DevComponents.DotNetBar.LabelItem labDeviceTitle;
        private DevComponents.DotNetBar.ButtonItem btnRemoveSelectedDevice;
        private DevComponents.DotNetBar.ButtonItem btnManage;
        private DevComponents.DotNetBar.ButtonItem btnManageDeviceGroup;
        private DevComponents.DotNetBar.ButtonItem btnEditDeviceAlias;
        private DevComponents.DotNetBar.ButtonItem btnColumnVisible;
        private DevComponents.DotNetBar.ButtonItem btnColumnSort;
        private DevComponents.DotNetBar.ButtonItem btnColumnFilter;
        private DevComponents.DotNetBar.ButtonItem btnClearColumnFilter;
        private DevComponents.DotNetBar.SuperTabControl tabDeviceGroup;
        private DevComponents.DotNetBar.Bar barProject;
        private DevComponents.DotNetBar.ButtonItem btnAddTask;
        private DevComponents.DotNetBar.SuperTabControl tabProject;
        private DevComponents.DotNetBar.SuperTabItem tabItemProject;
        private DevComponents.DotNetBar.SuperTabItem tabItemMessage;
        private WMDS.core.form.main.list.MainProjectContentListPanel panProjectContentList;
        private WMDS.core.form.task.detail.TaskMessagePanel panMessage;
        private WMDS.core.form.main.MainTaskListPanel panTaskList;
        private WMDS.core.form.main.table.MainTaskDeviceListTablePanel panTaskDeviceListTable;
    }
}
