/*
 * Builds one device table per device group as tabs of tabDeviceGroup, filled from TransDeviceDAO,
 * and passes add-task and update-task clicks to its owner through AddTaskClick and
 * UpdateTaskClick. On load it sets the language texts, follows later language updates and builds
 * the group tabs. Every rebuild goes through tabDeviceGroup_Init, which reuses the tables in
 * m_DeviceListTablePanels by group UID and disposes the rest. Device updates from other threads
 * are moved onto the UI thread before any table changes. The sort or filter mode in IsSort is
 * shared by all tables and pushed to each one when it changes or a table is built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DorriLor.commons.help;
using DorriLor.commons.help.file.setting;
using WMDS.core.data;
using WMDS.core.data.dao;
using WMDS.core.data.obj;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.form.help;
using WMDS.core.form.main.table;
using WMDS.core.form.manage.device_group;
using WMDS.core.form.manage.device_info;
using WMDS.core.form.option_security;
using WMDS.core.form.task.type;
using WMDS.core.mds_adc;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system.trans.data;

namespace WMDS.core.form.main
{
    /// <summary>
    /// Body of the main window: the devices (one tab per device group), the projects and the
    /// message to deploy, the task list and the selected task's devices.
    /// </summary>
    public partial class MainContextPanel : UserControl
    {
        /// <summary>
        /// Raised by btnAddTask_Click with this control as sender; nothing here builds the task
        /// itself.
        /// </summary>
        public event EventHandler AddTaskClick;
        /// <summary>
        /// Raised when panTaskList reports its update-task click, again with this control as
        /// sender.
        /// </summary>
        public event EventHandler UpdateTaskClick;

        /// <summary>
        /// Matches UpdateTransDevice so that it can be passed to Invoke and run on the UI thread.
        /// </summary>
        private delegate bool UpdateTransDeviceCallBack(TransDevice transDevice);
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(MainContextPanel));

        // One device table per device group, by DeviceGroupUID
        private Dictionary<string, MainDeviceListTablePanel> m_DeviceListTablePanels = new Dictionary<string, MainDeviceListTablePanel>();

        public MainContextPanel()
        {
            InitializeComponent();
        }

        private void MainContextPanel_Load(object sender, EventArgs e)
        {
            // Stops here in the designer, so no language setting, DAO or saved group is read
            // there.
            if (ProgramCore._IsDesignMode)
            {
                return;
            }
            // A failure is logged and swallowed, so the control still shows, but the steps after
            // the failing one are skipped.
            try
            {
                WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
                language.SettingUpdated += new EventHandler(language_SettingUpdated);
                // Called once by hand with the language as sender, because the handler casts
                // sender back to WMDSLanguage; the texts are set now and again on each later
                // update.
                language_SettingUpdated(language, null);

                panProjectContentList.TabItem = tabItemProject;
                panMessage.TabItem = tabItemMessage;
                panMessage.SetTaskEditType(TaskEditType.Add);
                // No tables exist yet, so this only sets the two buttons; tabDeviceGroup_Init
                // passes IsSort to each table it builds.
                SetSortButtons();
                tabDeviceGroup_Init();
            }
            catch (Exception ex)
            {
                log.Warn("There is ex on MainContextPanel_Load()", ex);
            }
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            // Both the event and the direct call from Load pass a WMDSLanguage; any other sender
            // makes this cast throw.
            WMDSLanguage language = (WMDSLanguage)sender;

            FormStringHelper.SetUIText(labDeviceTitle, language.Features_DeviceGroup);
            FormStringHelper.SetUIText(btnRemoveSelectedDevice, language.Features_RemoveSelectedDevice);
            FormStringHelper.SetUIText(btnManage, language.DeviceGroup_Manage);
            FormStringHelper.SetUIText(btnManageDeviceGroup, language.DeviceGroup_ManageDeviceGroup);
            FormStringHelper.SetUIText(btnEditDeviceAlias, language.Features_EditDeviceAlias);
            FormStringHelper.SetUIText(btnColumnVisible, language.Features_ColumnVisibleSetting);
            FormStringHelper.SetUIText(btnColumnSort, language.Features_ColumnSort);
            FormStringHelper.SetUIText(btnColumnFilter, language.Features_ColumnFilter);
            FormStringHelper.SetUIText(btnClearColumnFilter, language.Features_ClearColumnFilter);
            FormStringHelper.SetUIText(btnAddTask, language.Features_AddTask);
            FormStringHelper.SetUIText(tabItemProject, language.Project_Project);
            FormStringHelper.SetUIText(tabItemMessage, language.Project_Message);

            // The system groups' tabs carry the language's names for all and none.
            DeviceGroupDAO.GetInstance().UpdateAllGroupName(language.Commons_All);
            DeviceGroupDAO.GetInstance().UpdateNoneGroupName(language.Commons_None);
            // Each tab takes the name of the DeviceGroup held in its table's Tag, as set by
            // tabDeviceGroup_Init.
            foreach (BaseItem item in tabDeviceGroup.Tabs)
            {
                SuperTabItem tab = (SuperTabItem)item;
                tab.Text = ((DeviceGroup)tab.AttachedControl.Tag).DeviceGroupName;
            }
        }

        // =================================================================================================================
        // Device groups
        // =================================================================================================================

        /// <summary>
        /// Makes one tab per device group (all, none, then the user's groups), each listing the
        /// group's devices, and selects the saved group. Tables of groups still there are kept.
        /// </summary>
        private void tabDeviceGroup_Init()
        {
            // The new tabs and tables are collected apart, so by the end the old map holds only
            // the tables that were not reused.
            List<SuperTabItem> tabs = new List<SuperTabItem>();
            Dictionary<string, MainDeviceListTablePanel> panels = new Dictionary<string, MainDeviceListTablePanel>();
            SuperTabItem selectedTab = null;
            // Read before the loop; the tab whose group has this UID is selected after the
            // rebuild.
            string selectedGroupUID = WMDSSetting.GetInstance().SelectedGroupUID;

            // The order of this list is the order of the tabs.
            foreach (DeviceGroup group in DeviceGroupDAO.GetInstance().GetDeviceGroupWithSystemGroupList(true))
            {
                MainDeviceListTablePanel panel;
                // A reused table is taken out of the old map and cleared, then refilled below with
                // the group's current devices.
                if (m_DeviceListTablePanels.TryGetValue(group.DeviceGroupUID, out panel))
                {
                    m_DeviceListTablePanels.Remove(group.DeviceGroupUID);
                    panel.Clear();
                }
                else
                {
                    // A new table gets SetTaskChangedEvent(true) and joins tabDeviceGroup's
                    // controls; both are undone for dropped tables before Dispose.
                    panel = new MainDeviceListTablePanel();
                    panel.SetTaskChangedEvent(true);
                    tabDeviceGroup.Controls.Add(panel);
                }
                // GetCurrentDeviceGroupUID, UpdateTransDevice and the language handler all read
                // the group from this Tag.
                panel.Tag = group;
                panel.IsSort = IsSort;
                List<TransDevice> deviceList = TransDeviceDAO.GetInstance().GetTransDeviceListForGroup(group);
                // A null list leaves the table empty.
                if (deviceList != null)
                {
                    foreach (TransDevice device in deviceList)
                    {
                        panel.AddTransDevice(device);
                    }
                }

                SuperTabItem tab = new SuperTabItem();
                tab.Text = group.DeviceGroupName;
                tab.AttachedControl = panel;
                panel.TabItem = tab;
                tabs.Add(tab);
                // Dictionary.Add throws if two groups share a UID, and the exception leaves the
                // rebuild unfinished.
                panels.Add(group.DeviceGroupUID, panel);
                // If the saved UID matches no group, for example when it is null or its group was
                // deleted, selectedTab stays null and the tab control keeps its own selection.
                if (group.DeviceGroupUID == selectedGroupUID)
                {
                    selectedTab = tab;
                }
            }

            // Tables of deleted groups go.
            foreach (MainDeviceListTablePanel panel in m_DeviceListTablePanels.Values)
            {
                panel.SetTaskChangedEvent(false);
                tabDeviceGroup.Controls.Remove(panel);
                panel.Dispose();
            }
            // From here the map holds exactly the groups that were just listed.
            m_DeviceListTablePanels = panels;

            // The tabs are replaced all at once, in the order they were built.
            tabDeviceGroup.Tabs.Clear();
            tabDeviceGroup.Tabs.AddRange(tabs.ToArray());
            if (selectedTab != null)
            {
                tabDeviceGroup.SelectedTab = selectedTab;
            }
        }

        private MainDeviceListTablePanel GetCurrentDeviceListTablePanel()
        {
            SuperTabItem tab = tabDeviceGroup.SelectedTab;
            if (tab == null)
            {
                // Null when no tab is selected; callers check for it.
                return null;
            }
            // Null when the selected tab carries anything other than a device table.
            return tab.AttachedControl as MainDeviceListTablePanel;
        }

        private string GetCurrentDeviceGroupUID()
        {
            MainDeviceListTablePanel panel = GetCurrentDeviceListTablePanel();
            if (panel == null)
            {
                return null;
            }
            // The table's Tag holds the DeviceGroup set in tabDeviceGroup_Init.
            return ((DeviceGroup)panel.Tag).DeviceGroupUID;
        }

        /// <summary>
        /// The group picked in a manager dialog becomes the selected tab, and is saved.
        /// </summary>
        private void SetSelectedDeviceGroupUID(string deviceGroupUID)
        {
            WMDSSetting setting = WMDSSetting.GetInstance();
            // The setting has to be written first, because tabDeviceGroup_Init reads
            // SelectedGroupUID to pick the tab.
            setting.SelectedGroupUID = deviceGroupUID;
            setting.Save(false);
            tabDeviceGroup_Init();
        }

        private void btnManageDeviceGroup_Click(object sender, EventArgs e)
        {
            // When the permission check fails the click does nothing.
            if (!OptionSecurityAskHelper.btnManageDeviceGroupEnabled())
            {
                return;
            }
            using (ManageDeviceGroupDialog dialog = new ManageDeviceGroupDialog())
            {
                // The dialog opens on the group shown now, or gets null when no tab is selected.
                dialog.SelectedDeviceGroupUID = GetCurrentDeviceGroupUID();
                // The dialog saves each change itself, so the tabs are rebuilt however it closes.
                dialog.ShowDialog(this);
                SetSelectedDeviceGroupUID(dialog.GetSelectedDeviceGroupUID());
            }
        }

        private void btnEditDeviceAlias_Click(object sender, EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnManageDeviceEnabled())
            {
                return;
            }
            using (DeviceInfoManagerDialog dialog = new DeviceInfoManagerDialog())
            {
                dialog.SelectedDeviceGroupUID = GetCurrentDeviceGroupUID();
                // Unlike the group manager, this dialog rebuilds the tabs only when it closes with
                // OK.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SetSelectedDeviceGroupUID(dialog.GetSelectedDeviceGroupUID());
                }
            }
        }

        // =================================================================================================================
        // Devices
        // =================================================================================================================

        /// <summary>
        /// Shows a connected or changed device in the tab of each group it belongs to. The device
        /// is looked up in TransDeviceDAO by its UID, so the tables show the stored device.
        /// </summary>
        public bool UpdateTransDevice(TransDevice transDevice)
        {
            if (transDevice == null)
            {
                // A null device changes no table and reports no update.
                return false;
            }
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run this method, then returns its bool.
                return (bool)this.Invoke(new UpdateTransDeviceCallBack(UpdateTransDevice), transDevice);
            }

            TransDevice device = TransDeviceDAO.GetInstance().GetTransDevice(transDevice.DeviceUID);
            // The stored device is preferred; the object passed in is used only when the DAO has
            // no device with this UID.
            if (device == null)
            {
                device = transDevice;
            }
            bool updated = false;
            // Every table is checked, since one device can appear under several groups, such as
            // the all group and a user group.
            foreach (MainDeviceListTablePanel panel in m_DeviceListTablePanels.Values)
            {
                List<TransDevice> groupDeviceList = TransDeviceDAO.GetInstance().GetTransDeviceListForGroup((DeviceGroup)panel.Tag);
                // Membership is asked of the DAO for each table's group by device UID, and tables
                // whose group lacks the device are skipped.
                if (groupDeviceList == null || !groupDeviceList.Exists(d => d.EqualsDeviceUID(device.DeviceUID)))
                {
                    continue;
                }
                // A missing row is added and an existing row is updated. The result is true if any
                // table reports a change; for a device already shown in two tabs, both get
                // UpdateDevice and either one returning true makes the result true.
                if (panel.GetTransDevice(device) == null)
                {
                    updated |= panel.AddTransDevice(device);
                }
                else
                {
                    updated |= panel.UpdateDevice(device);
                }
            }
            return updated;
        }

        public List<TransDevice> GetSelectedTransDeviceList()
        {
            MainDeviceListTablePanel panel = GetCurrentDeviceListTablePanel();
            if (panel == null)
            {
                // An empty list when no tab is selected, so callers can test Count.
                return new List<TransDevice>();
            }
            return panel.GetSelectedDeviceList();
        }

        /// <summary>
        /// Takes the selected devices out of every table, every task and TransDeviceDAO, then saves.
        /// </summary>
        private void btnRemoveSelectedDevice_Click(object sender, EventArgs e)
        {
            if (!OptionSecurityAskHelper.btnRemoveSelectedDeviceEnabled())
            {
                return;
            }
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            string caption = StringHelper.ToString(language.Features_RemoveSelectedDevice);

            List<TransDevice> deviceList = GetSelectedTransDeviceList();
            if (deviceList.Count == 0)
            {
                // With nothing selected the user is told to pick a device and nothing is removed.
                MessageBox.Show(this, StringHelper.ToString(language.DeviceTableMessage_PleaseSelectADevice), caption);
                return;
            }
            // Only a Yes answer goes on to remove.
            if (MessageBox.Show(this, StringHelper.ToString(language.DeviceTableMessage_RemoveDeviceConfirm), caption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Tasks lose the devices first, before the tables and TransDeviceDAO do.
            TaskDAO.GetInstance().DeleteTaskDeviceOnAllTask(deviceList);
            // The current table shows every selected device, so it deletes them from TransDeviceDAO.
            foreach (MainDeviceListTablePanel panel in m_DeviceListTablePanels.Values)
            {
                panel.DeleteDeviceList(deviceList);
            }
            // The whole data setting is saved once, after every table has run.
            AbstractXMLSetting<WMDSData>.GetInstance().SaveEx(false);
            // The task device table is reloaded, since the current task may have lost devices.
            panTaskDeviceListTable.SetTask(panTaskList.GetCurrentTask());
        }

        // --------------------------------------------
        // Columns of the device tables
        // --------------------------------------------

        // Header clicks sort (true) or open the column filter (false), in every device table.
        private bool IsSort = true;

        private void SetSortButtons()
        {
            // The two buttons act as one choice: one is checked, and each shows its enabled or
            // disabled image to match.
            btnColumnSort.Checked = IsSort;
            btnColumnSort.Image = IsSort ? MidaNor.Properties.Resources.Button_SortEnable24 : MidaNor.Properties.Resources.Button_SortDisable24;
            btnColumnFilter.Checked = !IsSort;
            btnColumnFilter.Image = IsSort ? MidaNor.Properties.Resources.Button_FilterDisable24 : MidaNor.Properties.Resources.Button_FilterEnable24;
            // Every existing table takes the new mode; tables built later get it in
            // tabDeviceGroup_Init.
            foreach (MainDeviceListTablePanel panel in m_DeviceListTablePanels.Values)
            {
                panel.IsSort = IsSort;
            }
        }

        private void btnColumnSort_Click(object sender, EventArgs e)
        {
            // Header clicks in every table now sort.
            IsSort = true;
            SetSortButtons();
        }

        private void btnColumnFilter_Click(object sender, EventArgs e)
        {
            // Header clicks in every table now open the column filter.
            IsSort = false;
            SetSortButtons();
        }

        /// <summary>
        /// The hidden columns are one setting, so every group's table takes them.
        /// </summary>
        private void btnColumnVisible_Click(object sender, EventArgs e)
        {
            MainDeviceListTablePanel panel = GetCurrentDeviceListTablePanel();
            if (panel != null)
            {
                // Only the current table shows the column setting; the loop then applies it to
                // every table, this one included.
                panel.ColumnVisiable();
                foreach (MainDeviceListTablePanel other in m_DeviceListTablePanels.Values)
                {
                    other.UpdateColumnVisible();
                }
            }
        }

        private void btnClearColumnFilter_Click(object sender, EventArgs e)
        {
            MainDeviceListTablePanel panel = GetCurrentDeviceListTablePanel();
            if (panel != null)
            {
                // Only the current table's filters are cleared; other groups' tables keep theirs.
                panel.ClearColumnFilter();
            }
        }

        // =================================================================================================================
        // Projects and message
        // =================================================================================================================

        private void btnAddTask_Click(object sender, EventArgs e)
        {
            // With no handler attached the click does nothing.
            if (AddTaskClick != null)
            {
                AddTaskClick(this, e);
            }
        }

        /// <summary>
        /// Message when the message tab is shown, else the type of the selected project (MDS when
        /// none is selected, so the caller asks for a project).
        /// </summary>
        public TaskType GetTaskType()
        {
            // The message tab wins even while a project is selected.
            if (tabProject.SelectedTab == tabItemMessage)
            {
                return TaskType.Message;
            }
            ProjectDescription project = GetSelectedProject();
            // Only an ADC project gives ADC; any other project type, or no project, gives MDS.
            if (project != null && project.TaskType == TaskType.ADC)
            {
                return TaskType.ADC;
            }
            return TaskType.MDS;
        }

        public ProjectDescription GetSelectedProject()
        {
            return panProjectContentList.SelectedProject;
        }

        public string GetMessage()
        {
            return panMessage.GetInputMessage();
        }

        public void ClearMessage()
        {
            // An empty string empties the message box, for example once its message has been used.
            panMessage.SettInputMessage("");
        }

        // =================================================================================================================
        // Tasks
        // =================================================================================================================

        public void TaskButtonEnabled(bool enabled)
        {
            // The add-task button and the task list's own buttons are turned on or off together.
            btnAddTask.Enabled = enabled;
            panTaskList.TaskButtonEnabled(enabled);
        }

        public List<Task> GetSelectedTaskList()
        {
            return panTaskList.GetSelectedTaskList();
        }

        public Task GetCurrentTask()
        {
            return panTaskList.GetCurrentTask();
        }

        private void panTaskList_UpdateTaskClick(object sender, EventArgs e)
        {
            if (UpdateTaskClick != null)
            {
                UpdateTaskClick(this, e);
            }
        }

        private void panTaskList_TaskSelectionChanged(object sender, EventArgs e)
        {
            // The same call refreshes the table after devices are removed, so it always shows the
            // current task's devices.
            panTaskDeviceListTable.SetTask(panTaskList.GetCurrentTask());
        }
    }
}
