/*
 * Edits one Task through four tab panels: task, device, schedule and option. SetTask keeps the
 * task and loads its fields into the panels. GetUpdatedTask writes the panels' values back into
 * that same object and returns it. IsOK checks the task and device panels and switches to the
 * first tab that fails. SetTask must come before GetUpdatedTask, IsSameTaskName and
 * GetOriginal_Task, because all three read the stored task without a null check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WMDS.core.data;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.form.help;
using WMDS.core.form.task.detail;
using WMDS.core.form.task.type;
using WMDS.core.setting;
using WMDS.core.setting.help;

namespace WMDS.core.form.task
{
    public partial class TaskEditPanel : UserControl
    {
        #region members

        private TaskEditType m_TaskEditType;
        /// <summary>
        /// The one task this panel edits in place. GetOriginal_Task and GetUpdatedTask return this
        /// same reference, so callers must read any original values before GetUpdatedTask
        /// overwrites them.
        /// </summary>
        private Task m_UpdatedTask;
        #endregion

        #region Custom Events

        #region Send Message Event
        public event EventHandler DeployClick;

        public event EventHandler SendMessageClick;

        #endregion
        #endregion

        #region UI Events

        public TaskEditPanel()
        {
            InitializeComponent();
        }

        private void TaskEditPanel_Load(object sender, EventArgs e)
        {
            if (ProgramCore._IsDesignMode)
            {
                return;
            }

            WMDSLanguage wmdsLanguage = WMDSLanguageHelper.GetWMDSLanguage();
            wmdsLanguage.SettingUpdated += language_SettingUpdated;
            language_SettingUpdated(wmdsLanguage, null);
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage wmdsLanguage = (WMDSLanguage)sender;
            FormStringHelper.SetUIText(tabTask, wmdsLanguage.Features_Task);
            FormStringHelper.SetUIText(tabDevice, wmdsLanguage.Task_Device);
            FormStringHelper.SetUIText(tabOption, wmdsLanguage.Task_Option);
            FormStringHelper.SetUIText(tabSchedule, wmdsLanguage.Task_Schedule);
        }

        #region MDS
        /// <summary>
        /// Re-raises the click as DeployClick with this panel as sender and null arguments. Nothing
        /// happens when no handler is attached.
        /// </summary>
        private void panMDS_DeployClick(object sender, EventArgs e)
        {
            if (DeployClick != null)
            {
                DeployClick(this, null);
            }
        }



        #endregion

        #region Message
        /// <summary>
        /// Forwards the click as SendMessageClick in the same way as DeployClick: this panel is the
        /// sender, the arguments are null, and it does nothing without subscribers.
        /// </summary>
        private void panMessage_SendMessageClick(object sender, EventArgs e)
        {
            if (SendMessageClick != null)
            {
                SendMessageClick(this, null);
            }

        }

        #endregion

        #endregion

        #region public methods

        #region task edit

        /// <summary>
        /// Get the taskEditType
        /// </summary>
        /// <returns></returns>
        public TaskEditType GetTaskEditType()
        {
            return m_TaskEditType;
        }

        /// <summary>
        /// set the taskEditType that you want to use
        /// </summary>
        /// <param name="taskEditType"></param>
        public void SetTaskEditType(TaskEditType taskEditType)
        {
            m_TaskEditType = taskEditType;

            m_TaskEditType = taskEditType;
            // Every sub-panel gets the same edit type, so all tabs follow one mode.
            panTask.SetTaskEditType(taskEditType);
            panDevice.SetTaskEditType(taskEditType);
            panSchedule.SetTaskEditType(taskEditType);
            panOption.SetTaskEditType(taskEditType);
        }

        /// <summary>
        /// get the task type
        /// </summary>
        /// <returns></returns>
        public TaskType GetTaskType()
        {
            return panTask.GetTaskType();

        }

        /// <summary>
        /// Set the task type that you want to use
        /// </summary>
        /// <param name="taskType"></param>
        public void SetTaskType(TaskType taskType)
        {
            panTask.SetTaskType(taskType);
        }

        /// <summary>
        /// set the task that you want to use in this panel
        /// </summary>
        /// <param name="task"></param>
        public void SetTask(Task task)
        {
            // The task is stored before the null check. After SetTask(null), the stored task is
            // null and a later GetUpdatedTask, IsSameTaskName or GetOriginal_Task throws a
            // NullReferenceException.
            m_UpdatedTask = task;

            // With no task, every panel is reset: no name, Unknown type, no project or message, no
            // devices, and no schedule or option.
            if (task == null)
            {
                panTask.SetTaskName(null);
                panTask.SetTaskType(TaskType.Unknown);
                panTask.SetSelectedMDSName(null);
                panTask.SetSelectedADCName(null);
                panTask.SetInputMessage("");


                panDevice.SetSelectedTaskDeviceList(null);

                panSchedule.SetTaskSchedule(null);

                panOption.SetTaskOption(null);

                return;
            }

            panTask.SetTaskName(m_UpdatedTask.TaskName);
            panTask.SetTaskType(m_UpdatedTask.GetTaskType());

            // Only the field that matches the type is loaded. ADC and MDS both read ProjectName
            // but fill different selectors, and Message fills the message box.
            switch (m_UpdatedTask.GetTaskType())
            {
                case TaskType.ADC:
                    panTask.SetSelectedADCName(m_UpdatedTask.ProjectName);
                    break;
                case TaskType.MDS:
                    panTask.SetSelectedMDSName(m_UpdatedTask.ProjectName);
                    break;
                case TaskType.Message:
                    panTask.SetInputMessage(m_UpdatedTask.Message);
                    break;
                default:
                    break;
            }


            panDevice.SetSelectedTaskDeviceList(m_UpdatedTask.GetTaskDeviceList());

            panSchedule.SetTaskSchedule(m_UpdatedTask.TaskSchedule);





            panOption.SetTaskOption(m_UpdatedTask.TaskOption);
        }

        /// <summary>
        /// get the updated Task
        /// </summary>
        /// <returns></returns>
        public Task GetUpdatedTask()
        {
            m_UpdatedTask.SetTaskType(GetTaskType());
            m_UpdatedTask.TaskName = panTask.GetTaskName();
            m_UpdatedTask.SetTaskType(panTask.GetTaskType());
            m_UpdatedTask.TaskEnabled = true;

            // Only the field for the current type is written back. For example, if the type
            // changes from MDS to Message, Message is set and ProjectName keeps its old value.
            switch (m_UpdatedTask.GetTaskType())
            {
                case TaskType.ADC:
                    m_UpdatedTask.ProjectName = panTask.GetSelectedADCName();
                    break;
                case TaskType.MDS:
                    m_UpdatedTask.ProjectName = panTask.GetSelectedMDSName();
                    break;
                case TaskType.Message:
                    m_UpdatedTask.Message = panTask.GetInputMessage();
                    break;
                default:
                    break;
            }

            m_UpdatedTask.TaskSchedule = panSchedule.GetTaskSchedule();
            // A schedule other than NoSchedule turns the schedule status On and copies its run time into
            // TaskScheduleDate. For NoSchedule, the status goes Off and TaskScheduleDate is left
            // unchanged.
            if (panSchedule.GetTaskScheduleType() != TaskScheduleType.NoSchedule)
            {
                m_UpdatedTask.SetTaskScheduleStatusType(TaskScheduleStatusType.On);
                m_UpdatedTask.TaskScheduleDate = m_UpdatedTask.TaskSchedule.GetRunTime();
            }
            else
            {
                m_UpdatedTask.SetTaskScheduleStatusType(TaskScheduleStatusType.Off);
            }

            // The option is stored before the device list is rebuilt, because the device panel
            // receives the task and this option when it builds the list.
            m_UpdatedTask.TaskOption = panOption.GetTaskOption();
            // The device list is replaced, not merged. If the device panel returns null, the task
            // is left with no devices, and the dialog reports that through TaskDeviceCount.
            m_UpdatedTask.ClearTaskDeviceList();

            IList<TaskDevice> itemList = panDevice.GetSelectedTaskDeviceList(m_UpdatedTask, m_UpdatedTask.TaskOption);
            if (itemList != null)
            {
                foreach (TaskDevice taskDevice in itemList)
                {
                    m_UpdatedTask.AppendTaskDevice(taskDevice);
                }
            }

            return m_UpdatedTask;
        }

        /// <summary>
        /// Validation stops at the first failing panel and selects its tab, checking the task tab
        /// before the device tab. Schedule and option values are not checked here.
        /// </summary>
        public bool IsOK(Task task)
        {
            if (task == null)
            {
                return false;
            }

            if (!panTask.IsOK(task))
            {
                superTabControl1.SelectedTab = tabTask;
                return false;
            }

            if (!panDevice.IsOK(task))
            {
                superTabControl1.SelectedTab = tabDevice;
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Only the task and device panels are cleared; they are the two that IsOK validates.
        /// </summary>
        public void ClearHighlightColor()
        {
            panTask.ClearHighlightColor();
            panDevice.ClearHighlightColor();
        }

        /// <summary>
        /// Compares the stored name with the name box using string value equality. After
        /// GetUpdatedTask copies the box into the same task, this returns true until the box
        /// changes again.
        /// </summary>
        public bool IsSameTaskName()
		{
			if(m_UpdatedTask.TaskName == panTask.GetTaskName())
			{
                return true;
			}
            return false;
		}

		/// <summary>
		/// Returns the edited object itself, not a copy, so it shows any changes already written by
		/// GetUpdatedTask.
		/// </summary>
		public Task GetOriginal_Task()
		{

            return m_UpdatedTask;

		}

        #endregion
    }
}
