/*
 * Lets a user pick a task's devices by device group: the group drop-down fills the embedded list
 * panel (panEditDeviceList) with that group's devices that are not already selected. Load applies
 * the language text, subscribes to language updates and starts a timer. The timer's first tick
 * loads the groups and selects the first one, which loads that group's devices. SetTaskEditType
 * enables or locks both the drop-down and the list. Reading a selection, setting one (which
 * refilters the current group) and validation are all delegated to the list panel.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;

using WMDS.core;
using WMDS.core.data.dao;
using WMDS.core.data.obj;
using WMDS.core.data.obj.task;
using WMDS.core.form.help;
using WMDS.core.form.table;
using WMDS.core.form.task.type;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system.trans.data;

namespace WMDS.core.form.task.detail
{
    /// <summary>
    /// Display TaskDevice Panel.
    /// </summary>
    public partial class TaskDevicePanel: System.Windows.Forms.UserControl
    {
        /// <summary>
        /// TaskEditType
        /// </summary>
        private TaskEditType m_TaskEditType;

        /// <summary>
        /// SuperTabItem
        /// </summary>
        public SuperTabItem TabItem { get; set; }

        /// <summary>
        /// True,which will run the function of cmbDeviceGroup_SelectedIndexChanged.
        /// </summary>
        private bool m_cmbDeviceGroup_SelectedIndexChanged = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public TaskDevicePanel()
        {
            InitializeComponent();
        }

        private void TaskDevicePanel_Load(object sender, EventArgs e)
        {
            // In design mode the panel skips the language hookup and group loading, so the
            // designer never reaches the language helper or the DAO.
            if (ProgramCore._IsDesignMode == true)
            {
                return;
            }

            var language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += new EventHandler(language_SettingUpdated);
            // Applies the current language once right away; the language object is passed as
            // sender because the handler casts sender to WMDSLanguage.
            language_SettingUpdated(language, null);

            // Group loading waits for the timer's first tick instead of running inside Load; no
            // Interval is set in the designer, so the WinForms default of 100 ms applies.
            timerInit.Enabled = true;
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage language = (WMDSLanguage)sender;

            FormStringHelper.SetUIText(this.labDeviceGroup, language.Features_DeviceGroup);

            panEditDeviceList.SetDeviceSelectedListText(language.TaskDevice_TaskDeviceSelectedList);
        }

        private void timerInit_Tick(object sender, EventArgs e)
        {
            // Disabled first so that each Load fires the group loading only once.
            timerInit.Enabled = false;

            Group_Init();
        }

        /// <summary>
        /// Rebuilds the group drop-down from DeviceGroupDAO's list and selects the first entry,
        /// which loads that group's devices through cmbDeviceGroup_SelectedIndexChanged.
        /// </summary>
        private void Group_Init()
        {
            // Suppresses the change handler while items are cleared and added, so that Clear,
            // which can move the selection to -1, does not reload the device list without a group.
            m_cmbDeviceGroup_SelectedIndexChanged = false;

            cmbDeviceGroup.Items.Clear();

            List<DeviceGroup> groupList = DeviceGroupDAO.GetInstance().GetDeviceGroupWithSystemGroupList(true);
            if ((groupList != null) && (groupList.Count > 0))
            {
                foreach (DeviceGroup group in groupList)
                {
                    cmbDeviceGroup.Items.Add(group);
                }
            }

            // Re-armed before the selection below so that setting index 0 runs the handler once;
            // with a null or empty group list nothing is selected and the device list is left as
            // it was.
            m_cmbDeviceGroup_SelectedIndexChanged = true;

            if (cmbDeviceGroup.Items.Count > 0)
            {
                cmbDeviceGroup.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// The connected side is reset with null, then each TransDevice of the selected group is
        /// added unless ExistOnSelectedDeviceList reports it. Example: group holds A, B and C and B
        /// is already selected, so only A and C are added. It is also called directly with null
        /// arguments, which it ignores.
        /// </summary>
        private void cmbDeviceGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cmbDeviceGroup_SelectedIndexChanged == false)
            {
                return;
            }


            DeviceGroup group = null;
            if (cmbDeviceGroup.Items.Count > 0)
            {
                group = (DeviceGroup)cmbDeviceGroup.SelectedItem;
            }

            // With no items or no selection, only the reset of the connected list happens.
            if (group == null)
            {
                panEditDeviceList.SetConnectedDeviceList(null);               
                return;
            }

            panEditDeviceList.SetConnectedDeviceList(null);


            List<TransDevice> transDeviceList = TransDeviceDAO.GetInstance().GetTransDeviceListForGroup(group);
            if ((transDeviceList != null) && (transDeviceList.Count > 0))
            {
                foreach (TransDevice transDevice in transDeviceList)
                {
                    if (panEditDeviceList.ExistOnSelectedDeviceList(transDevice) == false)
                    {
                        panEditDeviceList.AddConnectedDevice(transDevice);
                    }
                }
            }
        }

        public TaskEditType GetTaskEditType()
        {
            return m_TaskEditType;
        }

        /// <summary>
        /// Add and Update allow editing. None and any other value lock both the group choice and
        /// the device list.
        /// </summary>
        public void SetTaskEditType(TaskEditType taskEditType)
        {
            m_TaskEditType = taskEditType;

            switch (taskEditType)
            {
                case TaskEditType.Add:
                case TaskEditType.Update:

                    cmbDeviceGroup.Enabled = true;

                    panEditDeviceList.SetEditingEnabled(true);

                    break;
                case TaskEditType.None:
                default:

                    cmbDeviceGroup.Enabled = false;
                    panEditDeviceList.SetEditingEnabled(false);
                    break;
            }
        }

        public List<TransDevice> GetSelectedTransDeviceList()
        {
            return panEditDeviceList.GetSelectedDeviceList();
        }

        /// <summary>
        /// Builds one new TaskDevice per selected TransDevice, in the same order; returns null when
        /// the list panel returns null and an empty list when nothing is selected.
        /// </summary>
        public List<TaskDevice> GetSelectedTaskDeviceList(Task oldTask, TaskOption taskOption)
        {
            List<TransDevice> transDeviceList = GetSelectedTransDeviceList();

            if (transDeviceList == null)
            {
                return null;
            }

            List<TaskDevice> taskDeviceList = new List<TaskDevice>();

            if ((transDeviceList != null) && (transDeviceList.Count > 0))
            {
                foreach (TransDevice transDevice in transDeviceList)
                {
                    TaskDevice taskDevice = TaskDevice.NewTaskDevice(transDevice);
                    taskDeviceList.Add(taskDevice);
                }
            }

            return taskDeviceList;
        }


        /// <summary>
        /// Returns the list panel's result but does not refilter the group's devices, unlike
        /// SetSelectedTaskDeviceList.
        /// </summary>
        public int SetSelectedTransDeviceList(List<TransDevice> transDeviceList)
        {
            return panEditDeviceList.SetSelectedTransDeviceList(transDeviceList);
        }

        /// <summary>
        /// Null and empty input both pass null to the list panel. In either case the current group
        /// is then reloaded so that devices now selected drop off the connected side. The list
        /// panel's return value is passed back unchanged.
        /// </summary>
        public int SetSelectedTaskDeviceList(List<TaskDevice> taskDeviceList)
        {
            if ((taskDeviceList == null) ||(taskDeviceList.Count == 0))
            {
                int value= panEditDeviceList.SetSelectedTaskDeviceList(null);
                cmbDeviceGroup_SelectedIndexChanged(null, null);
                return value;
            }

            int valueResult = panEditDeviceList.SetSelectedTaskDeviceList(taskDeviceList);
            cmbDeviceGroup_SelectedIndexChanged(null, null);
            return valueResult;
        }

        /// <summary>
        /// Validity depends only on the device list panel's own check for the task.
        /// </summary>
        public bool IsOK(Task task)
        {
            if (panEditDeviceList.IsOK(task) == false)
            {
                return false;
            }

            return true;
        }

        public void ClearHighlightColor()
        {
            this.panEditDeviceList.ClearHighlightColor();
        }
    }
}
