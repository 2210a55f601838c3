using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WMDS.core.data;
using WMDS.core.data.dao;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.form.help;
using WMDS.core.form.manage.device_status;
using WMDS.core.form.task.dialog.help;
using WMDS.core.form.task.type;
using WMDS.core.setting;
using DorriLor.commons.help.file.setting;
using WMDS.core.setting.help;
using DorriLor.commons.help;
using MidaNor.core.data.dao;
using System.Linq;

namespace WMDS.core.form.task
{
    public partial class TaskEditDialog : Form
    {
        private TaskEditType m_TaskEditType;

        
        #region UI Events

        public TaskEditDialog()
        {
            InitializeComponent();
        }

        private void TaskEditDialog_Load(object sender, EventArgs e)
        {
            // Skipped in design mode, where the language setting is not loaded.
            if (ProgramCore._IsDesignMode)
            {
                return;
            }

            WMDSLanguage wmdsLanguage = WMDSLanguageHelper.GetWMDSLanguage();
            // The handler casts sender to WMDSLanguage, so the first call passes the setting
            // itself. Later setting changes re-apply the texts.
            wmdsLanguage.SettingUpdated += language_SettingUpdated;
            language_SettingUpdated(wmdsLanguage, null);
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage wmdsLanguage = (WMDSLanguage) sender;
            FormStringHelper.SetUIText(this, wmdsLanguage.Features_Task);
            FormStringHelper.SetUIText(btnOK, wmdsLanguage.Button_OK);
            FormStringHelper.SetUIText(btnCancel, wmdsLanguage.Button_Cancel);
            
        }
        #endregion


        private void btnOK_Click(object sender, EventArgs e)
        {
            panTaskEdit.IsSameTaskName();
            WMDS.core.data.obj.task.Task Origianl_task = panTaskEdit.GetOriginal_Task();

            // Capture the name now, because GetUpdatedTask overwrites TaskName on the same object.
            // The deployed-task lookups below match on this old name.
            var Original_TaskName = Origianl_task.TaskName;

            bool IsDiffusion = false;

            // This runs before GetUpdatedTask, which clears and rebuilds the device list, so the
            // old devices are still there to find their version records. Only the first matching
            // record per device is noted; the noted records are deleted once the task is stored.
            var oldTaskDeviceVerList = new List<MidaNor.core.data.obj.task.TaskDeviceVer>();
            if(Origianl_task != null)
            {
                foreach (TaskDevice taskdevice in Origianl_task.GetTaskDeviceList())
                {
                    // check if the taskdevice is in the verlist to remove
                    foreach(var TaskDeviceVer in TaskDeviceVerDAO.GetInstance().GetTaskDeviceVerList())
                    {
                        if (TaskDeviceVer.TaskDeviceUID.Equals(taskdevice.TaskDeviceUID) && TaskDeviceVer.DeviceUID.Equals(taskdevice.DeviceUID))
                        {
                            oldTaskDeviceVerList.Add(TaskDeviceVer);
                            break;
                        }
                    }
                }

			}
			
			// From here on, Origianl_task and updatedTask are the same instance, now holding the
			// edited values.
			WMDS.core.data.obj.task.Task updatedTask = panTaskEdit.GetUpdatedTask();

			if (!panTaskEdit.IsOK(updatedTask))
			{
				TaskDAO.GetInstance().UpdateTask(updatedTask);

				IsDiffusion = IsDeployToTaskStatusManagerDialog(Origianl_task, Original_TaskName);

				// remove the deployed task when no devices are left
				if (IsDiffusion && updatedTask.GetTaskDeviceList().Count <= 0)
				{
					RemoveInTaskStatusManagerDialoList(Origianl_task, Original_TaskName);
				}


				panTaskEdit.GetUpdatedTask();


				// The message box appears only for an empty device list. For other validation
				// failures, IsOK has already switched to the tab that failed.
				if (updatedTask != null && updatedTask.TaskDeviceCount <= 0)
				{
					WMDSLanguage wmdsLanguage1 = AbstractXMLSetting<WMDSLanguage>.GetInstance();
					string text1 = StringHelper.ToString(wmdsLanguage1.TaskDeviceEditDialog_TaskDeviceListEmptyError);
					string text2 = StringHelper.ToString(wmdsLanguage1.TaskDeviceEditDialog_TaskScheduleDateMessage);
					MessageBox.Show(this, text1, text2);
				}
				return;
			}
			

			if (updatedTask != null)
			{
				// A scheduled task whose run time is already past is rejected. NoSchedule tasks skip
				// the check, because GetUpdatedTask sets TaskScheduleDate only for other
				// schedules.
				if (!updatedTask.TaskSchedule.GetTaskScheduleType().Equals(TaskScheduleType.NoSchedule) &&
					updatedTask.TaskScheduleDate < DateTime.Now)
				{
					WMDSLanguage wmdsLanguage1 = AbstractXMLSetting<WMDSLanguage>.GetInstance();
					string text1 = StringHelper.ToString(wmdsLanguage1.TaskDeviceEditDialog_TaskScheduleDateError);
					string text2 = StringHelper.ToString(wmdsLanguage1.TaskDeviceEditDialog_TaskScheduleDateMessage);
					MessageBox.Show(this, text1, text2);
					return;
				}

				// In both Add and Update, the device checks run in order and the first that fails
				// returns, leaving the dialog open with nothing stored.
				if (m_TaskEditType == TaskEditType.Add) // this is a new add task to the taskdevice list
				{
					// validate the selected devices
					if (updatedTask.GetTaskType() == TaskType.MDS ||
						updatedTask.GetTaskType() == TaskType.ADC)
					{
						if (!TransDeviceWrongHelper.CheckSelectedDeviceHasBeenAssignedWithTheOtherProject(updatedTask, true))
						{
							return;
						}

						if (!TransDeviceWrongHelper.CheckTransDeviceForNotSameDeviceModel(updatedTask, false))
						{
							return;
						}

						if (!TransDeviceWrongHelper.CheckTransDeviceForGeneralProjectWhitoutRS30(updatedTask, true))
						{
							return;
						}
						// refresh the panel with the updated task
						panTaskEdit.SetTask(updatedTask);
					}

					// Validate again after SetTask reloaded the panel from updatedTask.
					if (!panTaskEdit.IsOK(updatedTask))
					{
						return;
					}

                    // add the task
                    TaskDAO.GetInstance().AddTask(updatedTask);

				}
				else if (m_TaskEditType == TaskEditType.Update)
				{
					if (updatedTask.GetTaskType() == TaskType.MDS || updatedTask.GetTaskType() == TaskType.ADC)
					{
						if (!TransDeviceWrongHelper.CheckSelectedDeviceHasBeenAssignedWithTheOtherProject(updatedTask, false))
						{
							return;
						}

						if (!TransDeviceWrongHelper.CheckTransDeviceForNotSameDeviceModel(updatedTask, false))
						{
							return;
						}

						if (!TransDeviceWrongHelper.CheckTransDeviceForGeneralProjectWhitoutRS30(updatedTask, true))
						{
							return;
						}
						
						// Check deployment under the old name, before the update stores the new
						// one. The old deployment is removed before the update so ReDeploy can add
						// it back fresh.
						IsDiffusion = IsDeployToTaskStatusManagerDialog(Origianl_task, Original_TaskName);

						if (IsDiffusion)
						{
							// remove the previously deployed task
							RemoveOriginalDeployTask(Origianl_task, Original_TaskName);
						}

						// refresh the panel with the updated task
						panTaskEdit.SetTask(updatedTask);
					}

					if (!panTaskEdit.IsOK(updatedTask))
					{
						return;
					}

					// update the task
					TaskDAO.GetInstance().UpdateTask(updatedTask);

					// IsDiffusion is set only in the MDS/ADC branch above, so other task types are
					// never redeployed here. NoSchedule tasks are not redeployed either.
					if (IsDiffusion && (!updatedTask.TaskSchedule.GetTaskScheduleType().Equals(TaskScheduleType.NoSchedule)))
					{
						ReDeploy(updatedTask);
					}
				}

				oldTaskDeviceVerList.ForEach(TaskDeviceVerDAO.GetInstance().DeleteTaskDeviceVer);

				// save changes
				WMDSData.GetInstance().SaveEx(true);

			}

			// Also reached when updatedTask is null, which closes with OK without storing
			// anything.
			DialogResult = DialogResult.OK;
			Close();
		}

        

        /// <summary>
        /// Delete the deployed task devices of the original task
        /// </summary>
        /// <param name="task"></param>
        /// <param name="Original_TaskName"></param>
        private void RemoveOriginalDeployTask(Task task, string Original_TaskName)
        {
            IList<TaskDevice> taskdevicelist = task.TaskDeviceList;
            TaskStatusManagerDialog taskManagerDlg = TaskStatusManagerDialog.GetInstance();
			taskManagerDlg.Delete_TaskDevice(task, Original_TaskName);
        }


		#region button events

		private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        
		
		#region public methods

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
            panTaskEdit.SetTaskEditType(taskEditType);

            // Only Add and Update can be confirmed. Any other type, such as None, leaves Cancel as
            // the only way out.
            if (taskEditType == TaskEditType.Add || taskEditType == TaskEditType.Update)
            {
                btnOK.Enabled = true;
                btnCancel.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
                btnCancel.Enabled = true;
            }
        }

        /// <summary>
        /// set the task that you want to use in this panel
        /// </summary>
        /// <param name="task"></param>
        public void SetTask(Task task)
        {
            // A null task switches the dialog to None, which disables OK. The panel keeps whatever
            // it showed before.
            if (task == null)
            {
                SetTaskEditType(TaskEditType.None);
                return;
            }

            panTaskEdit.SetTask(task);
        }

        /// <summary>
        /// get the updated Task
        /// </summary>
        /// <returns></returns>
        public Task GetUpdatedTask()
        {
            return panTaskEdit.GetUpdatedTask();
        }

        
        /// <summary>
        /// Check whether the task has been deployed
        /// </summary>
        /// <returns></returns>
        private bool IsDeployToTaskStatusManagerDialog(Task task, string Original_TaskName)
        {
            // Without an original task, nothing can have been deployed.
            if (task == null) return false;

            return TaskStatusManagerDialog.GetInstance().CheckTaskIsDeploy_DeviceList(task, Original_TaskName);

        }

        /// <summary>
        /// Remove the task from the task status manager list
        /// </summary>
        /// <returns></returns>
        private bool RemoveInTaskStatusManagerDialoList(Task task, string Original_TaskName)
        {
            if (task == null) return false;

            return TaskStatusManagerDialog.GetInstance().RemoveInList(task, Original_TaskName);

        }

        /// <summary>
        /// Redeploy
        /// -ReDeploy only  for schedule task and deployed task
        /// </summary>
        /// <returns></returns>
        private void ReDeploy(Task task)
        {
            this.Cursor = Cursors.WaitCursor;

            GC.Collect();

            task.UI_Selected = false;
            task.TaskError = false;
            // A schedule set to On gets the localized schedule message followed by the run time.
            // Otherwise the status is cleared.
            if (task.GetTaskScheduleStatusType() == TaskScheduleStatusType.On)
            {
                var message = StringHelper.ToString(WMDSLanguageHelper.GetWMDSLanguage().TaskMessage_TaskScheduleOnMessage);
                task.TaskStatusMessageID = (int)TaskStatusMessageIDType.TaskConditionMessage_TaskScheduleOn;
                task.TaskMessage = message + task.TaskScheduleDate;
            }
            else
            {
                task.TaskStatusMessageID = 0;
                task.TaskMessage = "";
            }
            
            // Listeners are notified before the status manager takes the task.
            TaskDAO.GetInstance().FireUpdatedDataEvent(null);

            TaskStatusManagerDialog taskManagerDlg = TaskStatusManagerDialog.GetInstance();
            // The activation time is reset so the redeployed task counts from now.
            task.TaskActivatedDate = DateTime.Now;

            taskManagerDlg.AddTask(task, task.TaskDeviceList, false);

            taskManagerDlg.ShowDialogEx(false, 2);

            GC.Collect();

            this.Cursor = Cursors.Default;
        }
        #endregion
    }
}
