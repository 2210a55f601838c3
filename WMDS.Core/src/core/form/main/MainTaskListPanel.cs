/*
 * Shows the task list in a table under a title bar with edit and delete buttons, plus a warning
 * strip at the bottom. On load it applies the current language strings, fills the table from
 * TaskDAO and subscribes to TaskDAO data changes. Those changes are moved onto the UI thread,
 * where an added task is appended and selected and any other change updates the matching row in
 * place. Deleting asks a security helper first, refuses the whole selection if any task is
 * deploying, then removes each task from the status manager and the DAO, drops the rows and saves
 * the settings. Selection changes switch both buttons on or off and are passed on to the host
 * through TaskSelectionChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

using WMDS.core.form.main.table;
using WMDS.core.setting;
using WMDS.core.data;
using WMDS.core.data.dao;
using WMDS.core.data.dao.type;
using WMDS.core.data.obj.task;
using WMDS.core.setting.help;

using DorriLor.commons.help;
using DorriLor.commons.help.file.setting;
using WMDS.core.form.help;

namespace WMDS.core.form.main
{
    public partial class MainTaskListPanel : UserControl
    {
        // =================================================================================================================
        // Event
        // =================================================================================================================
        public event EventHandler TaskSelectionChanged;
        /// <summary>
        /// Raised by the edit button and by a cell double-click while edit is enabled; the editing
        /// itself is left to whoever subscribes.
        /// </summary>
        public event EventHandler UpdateTaskClick;

        /// <summary>
        /// Has the same signature as TaskChanged and UpdateUI, so Invoke can pass the event type
        /// and object through to UpdateUI on the UI thread.
        /// </summary>
        private delegate void UpdateUICallBack(DataChangedEventType type, object obj);
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(MainTaskListPanel));

        public MainTaskListPanel()
        {
            this.InitializeComponent();
        }

        void MainTaskListPanel_Load(object sender, EventArgs e)
        {
            // In design mode the handler returns before it touches language settings or the DAO.
            if (ProgramCore._IsDesignMode)
            {
                return;
            }
            try
            {
                WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
                language.SettingUpdated += new EventHandler(language_SettingUpdated);
                // Called once by hand with the language as sender so the current texts are applied
                // now; the event only covers later updates, and the handler casts its sender.
                language_SettingUpdated(language, null);

                // Hidden at start; TaskButtonEnabled(false) is what shows it.
                this.warningBox1.Visible = false;
         
                // task
                this.panTaskListTable_Init();
                // Subscribed only after the table is filled. If any earlier step throws, the catch
                // below logs it and this subscription is skipped.
                TaskDAO.GetInstance().DataChanged += TaskChanged;
            }
            catch (Exception ex)
            {
                log.Warn("There is ex on MainTaskListPanel_Load()", ex);
            }
        }

        void language_SettingUpdated(object sender, EventArgs e)
        {
            // The sender must be a WMDSLanguage, or this cast throws.
            WMDSLanguage language = (WMDSLanguage)sender;

            FormStringHelper.SetUIText(this.labTitle, language.Features_Task);
            FormStringHelper.SetUIText(this.btnEditTask, language.Features_EditTask);
            FormStringHelper.SetUIText(this.btnDeleteTask, language.Features_DeleteTask);

            // Built as markup with a bold prefix, which the WarningBox renders.
            this.warningBox1.Text = "<b>" + language.Commons_Warning + ":</b> " + language.Features_SynchronizeProjects;
        }

        // --------------------------------------------
        // UI
        // --------------------------------------------

        private void btnEditTask_Click(object sender, EventArgs e)
        {
            if (UpdateTaskClick != null)
            {
                UpdateTaskClick(this, e);
            }
        }

        private void btnDeleteTask_Click(object sender, EventArgs e)
        {
            // If the security helper says no, the click does nothing and shows no message.
            if (!option_security.OptionSecurityAskHelper.btnDeleteTaskEnabled())
            {
                return;
            }

            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();

            String caption = StringHelper.ToString(language.Features_RemoveSelectedDevice);
            String message = "";
            List<Task> list = this.panTaskListTable.GetSelectedTaskList();

            // A null or empty selection only shows a prompt and deletes nothing.
            if (list == null || list.Count == 0)
            {
                message = language.TaskMessage_PleaseSelectATask;
                MessageBox.Show(this, message, caption);
                return;
            }

            // This first pass checks the whole selection, so one deploying task blocks the
            // deletion of all of them.
            Boolean isOn = false;
            foreach (var item in list)
            {
                if (item.UI_Deploying)
                {
                    isOn = true;
                }
            }

            if (isOn)
            {
                message = language.DeploymentMessage_CannotChangeDeployingTask;

                MessageBox.Show(this, message, caption);
                return;
            }

            // For each task the status manager entry is removed before the DAO delete, and the
            // table rows are dropped only after this loop.
            foreach (var item in list)
            {
                if (!item.UI_Deploying)
                {
                    this.RemoveDeployTask(item, item.TaskName);
                    TaskDAO.GetInstance().DeleteTask(item);
                }
            }
            this.panTaskListTable.DeleteTaskList(list);

            // Persists the WMDSData settings once, after all the deletions.
            AbstractXMLSetting<WMDSData>.GetInstance().SaveEx(false);
        }

        // Event: Panel
        private void panTaskListTable_TaskCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only while edit is enabled, meaning the current task was not synchronizing at
            // the last selection change; it passes null sender and args.
            if (this.btnEditTask.Enabled)
            {
                this.btnEditTask_Click(null, null);
            }
        }
        private void panTaskListTable_TaskSelectionChanged(object sender, EventArgs e)
        {
            // With no current task, both buttons keep their previous state, but the event is still
            // passed on with the table as sender.
            Task task = this.panTaskListTable.GetCurrentTask();
            if (task != null)
            {
                Boolean enabled = !task.UI_Synchronizing;

                  this.btnDeleteTask.Enabled = enabled;
                  this.btnEditTask.Enabled = enabled;
            }

            if (TaskSelectionChanged != null)
            {
                TaskSelectionChanged(sender, e);
            }
        }

        // ------------------------------------------------
        // Method: Public
        // ------------------------------------------------
        public List<Task> GetSelectedTaskList()
        {
            return this.panTaskListTable.GetSelectedTaskList();
        }
        public Task GetCurrentTask()
        {
            return this.panTaskListTable.GetCurrentTask();
        }
        /// <summary>
        /// Changes only the warning strip's visibility, which is shown when enabled is false; the
        /// buttons stay as they are.
        /// </summary>
        public void TaskButtonEnabled(Boolean enabled)
        {
            this.warningBox1.Visible = !enabled;
        }
        // =================================================================================================================
        // Method: Data
        // =================================================================================================================

        private Task GetUpdatingTask(string taskUID)
        {
            // Linear search by UID through the table's own task objects; it returns the first
            // match, or null for an empty UID, a null list or no match.
            if (StringHelper.IsNullOrEmpty(taskUID))
            {
                return null;
            }


            List<Task> panTaskList = this.panTaskListTable.GetTaskList();
            if (panTaskList == null)
            {
                return null;
            }

            foreach (Task task in panTaskList)
            {
                if (task != null && task.EqualsTaskUID(taskUID))
                {
                    return task;
                }
            }

            return null;
        }

        // =================================================================================================================
        // Method: Panel
        // =================================================================================================================

        private void panTaskListTable_Init()
        {
            // Rebuilds the table from the DAO. A null list leaves it empty and skips the reselect
            // and Update calls.
            this.panTaskListTable.Clear();

            List<Task> list = TaskDAO.GetInstance().GetTaskList();
            if (list == null)
            {
                return;
            }

            foreach (Task item in list)
            {
                this.panTaskListTable.AddTask(item);
            }

            // Applies the current selected index again once the rows are added, if there is one.
            int selectedIndex = this.panTaskListTable.GetSelectedIndex();
            if (selectedIndex >= 0)
            {
                this.panTaskListTable.SetSelectedIndex(selectedIndex);
            }

            this.panTaskListTable.Update();
        }

        private void panTaskListTable_Update(Task task)
        {
            if (task == null)
            {
                return;
            }
            // Copies the incoming data into the table's existing task object; a task not found in
            // the table is not added.
            Task find = GetUpdatingTask(task.TaskUID);
            if (find != null)
            {
                find.UpdateTask(task);
            }

            int selectedIndex = this.panTaskListTable.GetSelectedIndex();
            if (selectedIndex >= 0)
            {
                this.panTaskListTable.SetSelectedIndex(selectedIndex);
            }

            this.panTaskListTable.Update();
        }

        private void TaskChanged(DataChangedEventType type, Object obj)
        {
            // DataChanged can arrive off the UI thread. Invoke blocks until UpdateUI has run
            // there, and any exception from that call is logged rather than returned to the DAO.
            if (this.InvokeRequired)
            {
                UpdateUICallBack callBack =
                        new UpdateUICallBack(UpdateUI);

                try
                {
                    this.Invoke(callBack, type, obj);
                }
                catch (Exception ex)
                {
                    log.Error("TaskChanged() error", ex);
                }
            }
            else
            {
                UpdateUI(type, obj);
            }
        }

        private void UpdateUI(DataChangedEventType type, Object obj)
        {
            // Null when obj is null or is not a Task.
            Task task = ToTask(obj);
            
            // Only Added appends a row; every other event type goes to the in-place update, which
            // ignores null or unknown tasks.
            if (type == DataChangedEventType.Added)
            {
                try
                {

                    panTaskListTable.AddTask(task);

                    // Whatever TaskCount() returns after the add goes straight to
                    // SetSelectedIndex; the check only skips negative values.
                    int selectedIndex = panTaskListTable.TaskCount();

                    if (selectedIndex >= 0)
                    {
                        panTaskListTable.SetSelectedIndex(selectedIndex);
                    }

                    panTaskListTable.Update();


                }
                catch (Exception ex)
                {
                    log.Error("UpdateUI error", ex);
                }
            }
            else
            {
                
                this.panTaskListTable_Update(task);

            }
        }

        private Task ToTask(Object obj)
        {
            Task task = null;
            if (obj != null)
            {
                try
                {
                    // A failed cast is swallowed, so the caller receives null.
                    task = (Task)obj;

                }
                catch (Exception)
                {

                }
            }

            return task;
        }

         /// <summary>
         /// The status manager singleton's Delete_TaskDevice is called with the task and the name
         /// passed in; btnDeleteTask_Click passes the task's current TaskName.
         /// </summary>
         private void RemoveDeployTask(Task task, String Original_TaskName)
      {

           List<TaskDevice> TaskDevice_List = task.TaskDeviceList;

           WMDS.core.form.manage.device_status.TaskStatusManagerDialog.GetInstance().Delete_TaskDevice(task, Original_TaskName);

       

      }

    }
}
