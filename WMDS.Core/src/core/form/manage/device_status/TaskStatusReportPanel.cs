/*
 * Builds the filter panel for a task status report: three drop-downs for task, deployment status
 * and file format, and a button that raises either the Excel or the PDF event. On load it
 * subscribes to language changes and calls that handler once, which sets the captions and fills
 * all three lists. It also subscribes to task data changes, which arrive through TaskChanged, are
 * moved onto the UI thread and rebuild only the task list. Callers read the chosen filters through
 * GetSelectedTaskUID and GetSelectedTaskStatusMessageID, usually from the handlers of the two open
 * events.
 */
using System;
using System.Windows.Forms;
using WMDS.core.data;
using WMDS.core.data.dao;
using WMDS.core.data.obj.task.type;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.data.dao.type;
using WMDS.core.data.obj.task;
using MidaNor.Properties;
using WMDSReportLib.core.help;
using WMDSReportLib.core.type;

namespace WMDS.core.form.manage.device_status
{
    public partial class TaskStatusReportPanel : UserControl
    {
        /// <summary>
        /// Signature of UpdateUI, so TaskChanged can pass it to Invoke when marshalling onto the UI
        /// thread.
        /// </summary>
        private delegate void UpdateUICallBack(DataChangedEventType type, object obj);
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(TaskStatusReportPanel));

        public event EventHandler OpenPdfClick;
        public event EventHandler OpenExcelClick;


        public TaskStatusReportPanel()
        {
            InitializeComponent();
        }

        #region Event

        private void TaskStatusReportPanel_Load(object sender, EventArgs e)
        {
            // In the designer the panel returns before subscribing to any language or data events.
            if (ProgramCore._IsDesignMode)
            {
                return;
            }

            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += new System.EventHandler(this.language_SettingUpdated);
            // Called once by hand with the language object as sender, because the handler casts
            // the sender to WMDSLanguage; this sets the initial texts and fills the combo boxes.
            language_SettingUpdated(language, null);

            btnOpenReport.Focus();

            TaskDAO.GetInstance().DataChanged += new DataChangedEventHandler(TaskChanged);
        }

        private void TaskChanged(DataChangedEventType type, object obj)
        {
            // Data change events may arrive on another thread, so the call is moved onto the UI
            // thread. Any exception from Invoke is logged and not rethrown.
            if (this.InvokeRequired)
            {
                UpdateUICallBack fun = new UpdateUICallBack(this.UpdateUI);
                try
                {
                    this.Invoke(fun, new object[] { type, obj });
                }
                catch (Exception ex)
                {
                    log.Error("TaskChanged() error", ex);
                }
                return;
            }
            UpdateUI(type, obj);
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage language = (WMDSLanguage)sender;
            FormStringHelper.SetUIText(labTaskName, language.Task_TaskName);
            FormStringHelper.SetUIText(panOption, language.TaskStatusReport_Report);
            FormStringHelper.SetUIText(labStatus, language.TaskDeviceMessage_TheStatusOfDeviceDeployment);
            FormStringHelper.SetUIText(labReportFormat, language.TaskStatusReport_ReportFormat);
            FormStringHelper.SetUIText(btnOpenReport, language.TaskStatusReport_OpenReport);

            // Lists are rebuilt after the texts because their fixed entries (All, Others) use
            // localized strings; each rebuild resets its selection to the first item.
            init_cobTask();
            init_cobTaskStatus();
            init_cobReportFormat();
        }

        private void btnOpenReport_Click(object sender, EventArgs e)
        {
            DevComponents.Editors.ComboItem ci;
            ci = (DevComponents.Editors.ComboItem)cobReportFormat.SelectedItem;

            // Excel is raised only if the Excel item is selected and someone subscribes to it; in
            // every other case, including Excel with no subscriber, the PDF event is raised if
            // present.
            if (ci != null && ci.Tag != null && (ReportFileType)ci.Tag == ReportFileType.Excel && this.OpenExcelClick != null)
            {
                this.OpenExcelClick(this, e);
            }
            else
            {
                if (this.OpenPdfClick != null) { this.OpenPdfClick(this, e); }
            }
        }

        #endregion

        #region Func

        public string GetSelectedTaskUID()
        {
            int selectIndex = cobTaskName.SelectedIndex;

            // Index 0 is the All item, which has no tag, so null means no task filter.
            if (selectIndex == 0) { return null; }  //All

            // The last item is Others, whose tag is a string, not a Task, so it is checked before
            // the Task cast below. With no tasks the list is [All, Others] and index 1 returns the
            // system name.
            if (selectIndex == (cobTaskName.Items.Count - 1)) { return TaskTypeHelper.Task_system_name; }   //Others
            else
            {
                DevComponents.Editors.ComboItem ci;
                ci = (DevComponents.Editors.ComboItem)cobTaskName.SelectedItem;
                if (ci != null && ci.Tag != null)
                {
                    return ((Task)ci.Tag).TaskUID;
                }
            }

            return null;
        }

        public TaskStatusMessageIDType GetSelectedTaskStatusMessageID()
        {
            DevComponents.Editors.ComboItem ci;
            ci = (DevComponents.Editors.ComboItem)cobTaskStatus.SelectedItem;
            if (ci != null && ci.Tag != null)
            {
                return (TaskStatusMessageIDType)ci.Tag;
            }

            // No selection or an untagged item gives Empty, the same value the All entry carries.
            return TaskStatusMessageIDType.Empty;
        }

        private void init_cobTask()
        {
            // Item order is fixed: All first, one item per task, then Others last;
            // GetSelectedTaskUID depends on this order.
            this.cobTaskName.Items.Clear();

            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            DevComponents.Editors.ComboItem ci;

            ci = new DevComponents.Editors.ComboItem(language.Commons_All);
            ci.Image = Resources.Task_Task16;
            cobTaskName.Items.Add(ci);


            DevComponents.Editors.ComboItem ti;
            foreach (Task t in TaskDAO.GetInstance().GetTaskList())
            {
                ti = new DevComponents.Editors.ComboItem(t.TaskName);
                ti.Image = Resources.Task_Task16;
                ti.Tag = t;
                cobTaskName.Items.Add(ti);
            }

            ci = new DevComponents.Editors.ComboItem(language.TaskStatusReport_Others);
            ci.Image = Resources.Task_Task16;
            ci.Tag = TaskTypeHelper.Task_system_name;
            cobTaskName.Items.Add(ci);

            // Selecting index 0 means every rebuild, including ones caused by data changes, drops
            // the user's task choice back to All.
            cobTaskName.SelectedIndex = 0;
        }

        private void init_cobTaskStatus()
        {
            this.cobTaskStatus.Items.Clear();

            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();

            add_cobTaskStatus(language.Commons_All, TaskStatusMessageIDType.Empty);
            add_cobTaskStatus(language.TaskStatusMessage_TransferSucceeded, TaskStatusMessageIDType.TaskStatusMessage_TransferSucceeded);
            add_cobTaskStatus(language.TaskStatusMessage_TransferFailed, TaskStatusMessageIDType.TaskStatusMessage_TransferFailed);
            add_cobTaskStatus(language.TaskStatusMessage_TaskDeploySucceeded, TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentSucceeded);
            add_cobTaskStatus(language.TaskStatusMessage_TaskDeployFailed, TaskStatusMessageIDType.TaskStatusMessage_ADCDeploymentFailed);
            add_cobTaskStatus(language.TaskStatusReport_Others, TaskStatusMessageIDType.Others);

            cobTaskStatus.SelectedIndex = 0;
        }

        private void add_cobTaskStatus(string name, TaskStatusMessageIDType id)
        {
            // A missing translation becomes an empty caption, so the item is still added and its
            // tag stays selectable.
            if (name == null) { name = ""; }
            DevComponents.Editors.ComboItem ci;
            ci = new DevComponents.Editors.ComboItem(name);
            ci.Image = Resources.Tabbar_Selected16;
            ci.Tag = id;
            this.cobTaskStatus.Items.Add(ci);
        }

        private void init_cobReportFormat()
        {
            this.cobReportFormat.Items.Clear();

            DevComponents.Editors.ComboItem ci;
            ci = new DevComponents.Editors.ComboItem("Adobe (.pdf)");
            ci.Image = Resources.File_Pdf16;
            ci.Tag = ReportFileType.PDF;
            this.cobReportFormat.Items.Add(ci);

            // PDF is always item 0 and the default; Excel is offered only when
            // WMDSReportHelper.ExcelExists returns true.
            if (WMDSReportHelper.ExcelExists())
            {
                ci = new DevComponents.Editors.ComboItem("Excel (.xls)");
                ci.Image = Resources.File_Excel16;
                ci.Tag = ReportFileType.Excel;
                this.cobReportFormat.Items.Add(ci);
            }

            cobReportFormat.SelectedIndex = 0;
        }

        private void UpdateUI(DataChangedEventType type, object obj)
        {
            // Added, Updated and Deleted events rebuild the task list; the status and format lists
            // do not depend on task data, so they are left unchanged, and other event types are
            // ignored.
            switch (type)
            {
                case DataChangedEventType.Added:
                case DataChangedEventType.Updated:
                case DataChangedEventType.Deleted:
                    init_cobTask();
                    break;

                default:
                    break;
            }
        }
        #endregion
    }
}
