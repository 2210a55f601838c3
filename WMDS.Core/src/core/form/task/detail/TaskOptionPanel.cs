/*
 * Shows and edits a task's transmission options: serial or simultaneous sending, plus a per-task
 * device limit that only applies to simultaneous sending. SetTaskOption loads a TaskOption into
 * the controls, and GetTaskOption builds a new one from them. Both paths pass the device count
 * through GetLegalityTaskDeviceMaxCount, which clamps it to the input's own limits.
 * SetTaskEditType enables or disables the whole option group. On load, the captions are filled
 * from the current language settings and refreshed whenever those settings change.
 */
using System;
using System.Windows.Forms;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using WMDS.core.form.help;
using WMDS.core.form.task.type;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;

namespace WMDS.core.form.task.detail
{
    public partial class TaskOptionPanel : UserControl
    {
        /// <summary>
        /// Holds the last value given to SetTaskEditType and is returned unchanged by
        /// GetTaskEditType.
        /// </summary>
        private TaskEditType m_TaskEditType;

        public TaskOptionPanel()
        {
            InitializeComponent();
        }

        public SuperTabItem TabItem { get; set; }

        private void TaskOptionPanel_Load(object sender, EventArgs e)
        {
            // When the design-mode flag is set, the handler returns before it reads or subscribes
            // to language settings.
            if (ProgramCore._IsDesignMode)
            {
                return;
            }

            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += language_SettingUpdated;
            // Called once directly so the captions are set now, not only after the next update.
            // The language object is passed as sender because the handler casts sender to
            // WMDSLanguage.
            language_SettingUpdated(language, null);
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage language = (WMDSLanguage)sender;
            FormStringHelper.SetUIText(panTransmissionType, language.TaskOptionMessage_TransmissionType);
            FormStringHelper.SetUIText(chkSerialTransmission, language.TaskOptionMessage_SerialTransmission);
            FormStringHelper.SetUIText(chkSimultaneousTransmission, language.TaskOptionMessage_SimultaneousTransmission);
            FormStringHelper.SetUIText(labMaximumNumberOfDevicesWithinOneDeploymentTask, language.TaskDeviceMaxCount_TheNumberOfDevicesDeploysAtATimeWithinOneDeploymentTask);
        }

        /// <summary>
        /// Both handlers run when the pair toggles, and either way the count input stays enabled
        /// only while simultaneous sending is selected.
        /// </summary>
        private void chkSerialTransmission_CheckedChanged(object sender, EventArgs e)
        {
            txtTaskDeviceMaxCount.Enabled = !chkSerialTransmission.Checked;
        }

        private void chkSimultaneousTransmission_CheckedChanged(object sender, EventArgs e)
        {
            txtTaskDeviceMaxCount.Enabled = chkSimultaneousTransmission.Checked;
        }

        public TaskEditType GetTaskEditType()
        {
            return m_TaskEditType;
        }

        public void SetTaskEditType(TaskEditType taskEditType)
        {
            m_TaskEditType = taskEditType;
            // Only Add and Update unlock the group; any other edit type locks both the mode
            // choice and the count.
            switch (taskEditType)
            {
                case TaskEditType.Add:
                case TaskEditType.Update:
                    {
                        panTransmissionType.Enabled = true;
                        break;
                    }
                default:
                    {
                        panTransmissionType.Enabled = false;
                        break;
                    }
            }

        }

        public TaskOption GetTaskOption()
        {
            // A fresh TaskOption is built on every call. Reading the count also writes the clamped
            // value back to the input.
            TaskOption taskOption = new TaskOption();
            taskOption.SetTransmissionTye(GetTransmissionTye());
            taskOption.TaskDeployOnceMaxDeviceCount = GetTaskDeviceMaxCount();
            return taskOption;
        }

        public void SetTaskOption(TaskOption taskOption)
        {
            // With a null option, serial sending is selected and the count input keeps whatever
            // value it already shows.
            if (taskOption == null)
            {
                SetTransmissionTye(TransmissionTye.Serial);
            }
            else
            {
                SetTransmissionTye(taskOption.GetTransmissionTye());
                SetTaskDeviceMaxCount(taskOption.TaskDeployOnceMaxDeviceCount);
            }
        }

        private TransmissionTye GetTransmissionTye()
        {
            return chkSimultaneousTransmission.Checked ? TransmissionTye.Synchronize : TransmissionTye.Serial;
        }

        private void SetTransmissionTye(TransmissionTye type)
        {
            // Any value other than Serial selects simultaneous sending.
            if (TransmissionTye.Serial == type)
            {
                chkSerialTransmission.Checked = true;
                chkSimultaneousTransmission.Checked = false;
            }
            else
            {
                chkSerialTransmission.Checked = false;
                chkSimultaneousTransmission.Checked = true;
            }
        }

        private int GetTaskDeviceMaxCount()
        {
            // Writing the clamped value back keeps the displayed count equal to the returned one.
            int value = GetLegalityTaskDeviceMaxCount(txtTaskDeviceMaxCount.Value);
            txtTaskDeviceMaxCount.Value = value;
            return value;
        }

        private void SetTaskDeviceMaxCount(int nTaskDeviceMaxCount)
        {
            txtTaskDeviceMaxCount.Value = GetLegalityTaskDeviceMaxCount(nTaskDeviceMaxCount);
        }

        /// <summary>
        /// The bounds come from the input's MinValue and MaxValue (2 and 50 as set at
        /// initialization). So 0 becomes 2, 60 becomes 50, and 30 stays 30.
        /// </summary>
        private int GetLegalityTaskDeviceMaxCount(int nTaskDeviceMaxCount)
        {
            int nMin = txtTaskDeviceMaxCount.MinValue;
            int nMax = txtTaskDeviceMaxCount.MaxValue;
            return nTaskDeviceMaxCount < nMin ? nMin : nTaskDeviceMaxCount > nMax ? nMax : nTaskDeviceMaxCount;
        }
    }
}
