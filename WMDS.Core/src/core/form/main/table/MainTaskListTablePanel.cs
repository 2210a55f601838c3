/*
 * Shows Task objects in a grid bound to a BindingSource, with a header checkbox that selects every
 * row, row colours for deploying and synchronizing tasks, and grid events passed on to the host.
 * On load it applies localized column headers, builds the header checkbox and subscribes to
 * TaskDAO change events. Updates are moved onto the UI thread and merged into the row object that
 * has the same TaskUID. The header checkbox and each task's UI_Selected flag are kept in step
 * through one shared boolean guard, so the two checkbox handlers do not set each other off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WMDS.core.data.dao;
using WMDS.core.data.dao.type;
using WMDS.core.data.obj;
using WMDS.core.data.obj.task;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;

namespace WMDS.core.form.main.table
{
    public partial class MainTaskListTablePanel : UserControl
    {
        // LOG
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(MainTaskListTablePanel));

        // 主介面右鍵選單
        public override ContextMenu ContextMenu {
            // Forwards to the grid, which fills the whole control, so a menu assigned by the host
            // shows up over the rows.
            get{
                return this.dataGridViewX1.ContextMenu;
            }
            set {
                this.dataGridViewX1.ContextMenu = value;
            }
        }

        // Event
        public event DataGridViewCellEventHandler TaskCellDoubleClick;

        /// <summary>
        /// Select-all checkbox drawn over the first column header; it is only added to the grid in
        /// InitializeDataGridView.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX m_chkSelectedHeader = new DevComponents.DotNetBar.Controls.CheckBoxX();
        /// <summary>
        /// Guard flag: true lets the header handler push its value to every row; it is set to false
        /// while code changes the header state itself.
        /// </summary>
        private bool m_chkSelectedHeader_CheckValueChanged = true;
		
        // Event
        public event EventHandler TaskSelectionChanged;

        public MainTaskListTablePanel()
        {
            InitializeComponent();
        }

        #region UI事件相關 --------------------------------------------------------------------

        private void MainTaskListTablePanel_Load(object sender, EventArgs e)
        {
            // Returns early in the designer so the language and DAO setup below does not run
            // there.
            if (ProgramCore._IsDesignMode)
                return;
            try
            {
                // 正規化選單文字
                WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
                language.SettingUpdated += new System.EventHandler(language_SettingUpdated);
                // Called once directly so the current language is applied at once, not only after
                // the next settings change.
                language_SettingUpdated(language, null);

                // Runs before the DAO subscription, so the header checkbox and row painting are
                // hooked up before any change event arrives.
                InitializeDataGridView();
                this.dataGridViewX1.BackgroundColor = System.Drawing.Color.White;

                // 註冊 datagridview 監聽事件
                TaskDAO.GetInstance().DataChanged += new DataChangedEventHandler(this.TaskChanged);
            }
            catch (Exception e1)
            {
                // Errors are logged as warnings and not rethrown, so the host's load continues.
                log.Warn("There is ex on MainTaskListTablePanel_Load()", e1);
            }
        }
   
        private void language_SettingUpdated(object sender, EventArgs e)
        {
            // The sender must be a WMDSLanguage; the direct call in the Load handler passes the
            // language object itself.
            WMDSLanguage language = (WMDSLanguage)sender;

            // 正規化選單文字
            FormStringHelper.SetUIText(colTaskName, language.TaskTable_TaskName);
            FormStringHelper.SetUIText(colTaskContent, language.TaskTable_TaskContent);
            FormStringHelper.SetUIText(colTaskStatusType, language.TaskTable_TaskStatus);
            FormStringHelper.SetUIText(colTaskDeviceCount, language.TaskTable_TaskDeviceCnt);
            FormStringHelper.SetUIText(colTaskEnabled, language.Commons_Enabled);
            FormStringHelper.SetUIText(colTaskSchedule, language.TaskTable_TaskSchedule);
            FormStringHelper.SetUIText(colTaskMessage, language.TaskTableMessage_TheStatusOfLastTaskDeployment);
        }

        private void dataGridViewX1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Shift plus wheel scrolls sideways: a negative delta goes right and a positive delta
            // goes left. Without Shift the grid scrolls as usual.
            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == System.Windows.Forms.Keys.Shift)
            {
                if (e.Delta < 0)
                    DataGridViewMouseHelper.do_dataGridViewX1_MouseWheel_Right(dataGridViewX1);
                else
                    DataGridViewMouseHelper.do_dataGridViewX1_MouseWheel_Left(dataGridViewX1);
            }
        }
        #endregion

        #region Task 相關 --------------------------------------------------------------------
        /// <summary>
        /// Matches TaskChanged's signature so the call can be handed to Invoke.
        /// </summary>
        private delegate void UpdateUICallBack(DataChangedEventType type, Object obj);
        private void TaskChanged(DataChangedEventType type, Object obj)
        {
            // 判斷是否主執行緒
            if (this.InvokeRequired)
            {
                // DAO events can arrive off the UI thread; Invoke blocks until UpdateUI has run on
                // the control's thread.
                UpdateUICallBack d = new UpdateUICallBack(UpdateUI);
                try
                {
                    this.Invoke(d, new object[] { type, obj });
                }
                catch (Exception e)
                {
                    // Exceptions from Invoke, including those thrown inside UpdateUI, are logged
                    // and not rethrown to the DAO.
                    log.Error("TaskChanged() error", e);
                }
            }
            else
            {
                UpdateUI(type, obj);
            }
        }

        private void UpdateUI(DataChangedEventType type, Object obj)
        {
            if (obj == null)
            {
                // A null payload is ignored completely, including the header refresh.
                return;
            }
            // The cast expects a Task payload; any other type throws here.
            Task task = (Task)obj;
            log.Debug("UpdateUI().task.TaskName=" + task.TaskName);
            log.Debug("UpdateUI().task.TaskMessage=" + task.TaskMessage);
            log.Debug("UpdateUI().task.TaskMessageID=" + task.GetTaskStatusMessageID());
            log.Debug("UpdateUI().task.UI_Deploying=" + task.UI_Deploying);
            log.Debug("UpdateUI().task.UI_Synchronizing=" + task.UI_Synchronizing);

            // 設定時
            if (type == DataChangedEventType.Updated)
            {
                // Only Updated events change rows here. Other event types only recompute the
                // header state, because adding and removing go through AddTask and DeleteTask.
                UpdateTask(task);
            }

            SetSelectedHeardCheckState();
        }

        // 加入一筆 Task to UI
        public int AddTask(Task task)
        {
            // Returns the number of rows added (0 or 1). A null task or an existing TaskUID adds
            // nothing.
            if (task == null)return 0;
            // check task is exist
            if (GetTask(task.TaskUID) != null)
            {
                return 0;
            }
            bsTaskList.Add(task);
            return 1;
        }

        // update UI
        public int UpdateTask(Task task)
        {
            if (task == null) return 0;
            Task ui = GetTask(task.TaskUID);
            if (ui == null)            return 0;
            // Copies the new values into the instance already bound to the grid, so the row keeps
            // its place. Invalidate repaints it with the new values.
            ui.UpdateTask(task);
            dataGridViewX1.Invalidate();
            return 1;
        }

        // delete UI
        public int DeleteTask(Task task)
        {
            if (task == null) return 0;
            Task ui = GetTask(task.TaskUID);
            if (ui == null) return 0;
            bsTaskList.Remove(ui);
            return 1;
        }

        // Clear UI
        public void Clear()
        {
            if (bsTaskList == null) return;
            bsTaskList.Clear();
            // Resets the header checkbox. Because the guard is still true, the header handler runs
            // and, with an empty list, forces Unchecked.
            m_chkSelectedHeader.Checked = false;
        }

        // DeleteTaskList
        public int DeleteTaskList(List<Task> taskList)
        {
            if (taskList == null) return 0;
            int del = 0;
            foreach (Task task in taskList)
            {
                // Sums 1 for each removed task. For example, a list of 3 where one UID is unknown
                // returns 2.
                del += DeleteTask(task);
            }
            SetSelectedHeardCheckState();
            return del;
        }

        // 利用 TaskUID 尋找 Task
        public Task GetTask(string taskUID)
        {
            // Linear scan that returns the first task whose TaskUID matches exactly.
            if (string.IsNullOrEmpty(taskUID)) return null;
            if (bsTaskList == null) return null;
            if (bsTaskList.Count <= 0) return null;
            foreach (Task target in bsTaskList)
            {
                if (target.TaskUID == taskUID) return target;
            }
            return null;
        }

        // 取得目前的 Task
        public Task GetCurrentTask()
        {
            if (bsTaskList.Count <= 0) return null;
            // The BindingSource's current item follows the grid's current row.
            return (Task)bsTaskList.Current;
        }

        // 取得目前 index
        public int GetSelectedIndex()
        {
            DataGridViewRow row = dataGridViewX1.CurrentRow;
            if (row != null)
            {
                return row.Index;
            }
            // Returns 0 when there is no current row, which is the same value as the first row.
            return 0;
        }

        // 設定目前的 index
        public void SetSelectedIndex(int index)
        {
            if (index < 0)
            {
                // A negative index means "no selection".
                dataGridViewX1.ClearSelection();
                return;
            }

            int count = TaskCount();
            if (count <= 0) return;
            // Clamps to the last row. With 5 rows, index 9 selects row 4 and index 2 selects row
            // 2.
            int selected = count - 1;
            if (selected >= index)
            {
                selected = index;
            }
            try
            {
                dataGridViewX1.Rows[selected].Selected = true;
            }
            catch (Exception e1)
            {
                log.Warn("Selected(" + selected + ")", e1);
            }
            // A separate try block, so scrolling is still tried even if selecting the row threw.
            try
            {
                dataGridViewX1.FirstDisplayedScrollingRowIndex = selected;
            }
            catch (Exception e2)
            {
                log.Error("SetSelectedIndex(index=" + index + ") error", e2);
            }
        }

        // 取得勾選的 Task
        public List<Task> GetSelectedTaskList()
        {
            // Collects tasks by their checkbox flag UI_Selected, not by grid row selection.
            List<Task> taskList = new List<Task>();
            foreach (Task target in bsTaskList)
            {
                if (target.UI_Selected)
                {
                    taskList.Add(target);
                }
            }
            return taskList;

        }

        // 取得勾選的 Task 數量
        public int GetSelectedTaskCount()
        {
            List<Task> taskList = GetSelectedTaskList();
            if (taskList != null)
            {
                return taskList.Count;
            }
            return 0;
        }

        // TaskCount
        public int TaskCount()
        {
            return bsTaskList.Count;
        }

        /// <summary>
        /// Returns a new list, so adding to it or removing from it does not change the grid.
        /// </summary>
        public List<Task> GetTaskList()
        {
            List<Task> taskList = new List<Task>();
            foreach (Task target in bsTaskList)
            {
                taskList.Add(target);
            }
            return taskList;
        }

        #endregion

        #region Select事件  --------------------------------------------------------------------

        public void InitializeDataGridView()
        {
            // 產生一個dataGridx 的 Header
            // new property
            this.m_chkSelectedHeader.Name = "chkSelectedHeader";
            this.m_chkSelectedHeader.Size = new System.Drawing.Size(16, 16);
            this.m_chkSelectedHeader.CheckValueChanged += new System.EventHandler(this.chkSelectedHeader_CheckValueChanged);
            this.dataGridViewX1.Controls.Add(this.m_chkSelectedHeader);
            // The checkbox becomes a child of the grid, and the helper places it over the header
            // of column 0.
            DorriLor.help.ui.datagrid.DataGridViewHelper.SetTitleImageLocation(m_chkSelectedHeader, dataGridViewX1, 0);

            if (this.colSelected != null)
                this.colSelected.Click += new EventHandler<EventArgs>(this.colSelected_Click);

           // 設定列底色
            this.dataGridViewX1.RowPrePaint += new DataGridViewRowPrePaintEventHandler(dataGridViewX1_RowPrePaint);
        }

        // 設定列底色
        void dataGridViewX1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Negative indexes are not data rows.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Assumes grid row order matches bsTaskList order; sorting reorders the binding source
            // itself.
            Task task = (Task)bsTaskList[e.RowIndex];
            if (task == null)
            {
                return;
            }
            DataGridViewRow row = dataGridViewX1.Rows[e.RowIndex];
            if (row == null){
                return;
            }
            DataGridViewCell cell = row.Cells["colSelected"];
            if (cell != null)
            {
                // Deploying wins over synchronizing. In both states the checkbox cell is
                // deselected so its selection highlight does not cover the row colour.
                if (task.UI_Deploying)
                {
                    row.DefaultCellStyle.BackColor = Color.LightSkyBlue;
                    cell.Selected = false;
                    return;
                }
                else if (task.UI_Synchronizing)
                {
                    row.DefaultCellStyle.BackColor = Color.LightGray;
                    cell.Selected = false;
                    return;
                }
            }
            // The colour stays on the row's style, so a row that has left both states must be set
            // back to white explicitly.
            row.DefaultCellStyle.BackColor = Color.White;
        }

        private void chkSelectedHeader_CheckValueChanged(object sender, EventArgs e)
        {
            // 避免連動
            if (!m_chkSelectedHeader_CheckValueChanged)
            {
                return;
            }
            DevComponents.DotNetBar.Controls.CheckBoxX chk = (DevComponents.DotNetBar.Controls.CheckBoxX)sender;
            // With no rows the header cannot stay checked. It is unchecked with the guard off so
            // this handler does not run again.
            if (bsTaskList.Count == 0)
            {
                m_chkSelectedHeader_CheckValueChanged = false;
                chk.Checked = false;
                this.Refresh();
                m_chkSelectedHeader_CheckValueChanged = true;
                return;
            }
            this.Refresh();
            foreach (Task task in bsTaskList)
            {
                // Copies the header value to every task; InvalidateColumn(0) then repaints the
                // checkbox column.
                task.UI_Selected = chk.Checked;
            }
            this.Refresh();
            dataGridViewX1.InvalidateColumn(0);
        }

        private void colSelected_Click(object sender, System.EventArgs e)
        {
            // Null unless the current cell is a checkbox cell; in that case only the header state
            // is recomputed.
            DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXCell dataGridViewCheckBoxXCells = dataGridViewX1.CurrentCell as DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXCell;
            if (dataGridViewCheckBoxXCells != null)
            {
                Task target = (Task)bsTaskList[dataGridViewCheckBoxXCells.OwningRow.Index];
                target.UI_Selected = DataGridViewXRowHelper.Checked(sender);
            }
            SetSelectedHeardCheckState();
        }

        public void SetSelectedHeardCheckState()
        {
            dataGridViewX1.Refresh();
            int count = bsTaskList.Count;
            if (count == 0)
            {
                // An empty list sets Unchecked even when the guard is off.
                m_chkSelectedHeader.CheckState = CheckState.Unchecked;
                return;
            }
            if (!m_chkSelectedHeader_CheckValueChanged)
            {
                return;
            }
            // The guard is off while CheckState is written, so the header handler does not
            // overwrite every row's flag with the header value.
            m_chkSelectedHeader_CheckValueChanged = false;
            int selected = GetSelectedTaskCount();
            // The helper turns the selected count and the total count into the header's state.
            m_chkSelectedHeader.CheckState = DataGridViewXRowHelper.GetCheckState(selected, count);
            m_chkSelectedHeader_CheckValueChanged = true;
        }

        private void dataGridViewX1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn col = dataGridViewX1.Columns[e.ColumnIndex];
            // Every column uses Programmatic sort mode, so the rows are sorted only by this call,
            // which reorders the binding source.
            DorriLor.help.ui.datagrid.DataGridViewSortingHelper.SortRows("TaskUID", col ,bsTaskList);
        }

        private void dataGridViewX1_SelectionChanged(object sender, EventArgs e)
        {
            if (TaskSelectionChanged != null)
            {
                // Re-raised with the grid as sender, so handlers can read the grid's selection.
                TaskSelectionChanged(sender, e);
            }
        }

        private void dataGridViewX1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (TaskCellDoubleClick != null)
            {
                // Passes on the grid's cell arguments unchanged; row -1 can be a header
                // double-click.
                TaskCellDoubleClick(sender, e);
            }
        }
        #endregion
    }
}
