/*
 * Lets the user edit a task's name and choose its type (Message, MDS or ADC), then shows the
 * matching sub-panel inside a tab control whose tab strip is hidden. SetTaskEditType decides
 * whether the name and type fields can be edited, and passes the edit type on to all three
 * sub-panels. SetTaskType keeps the radio check boxes, tab visibility and selected tab in step,
 * and GetTaskType reads the type back from the check states. IsOK checks the name through TaskDAO,
 * then hands validation to the sub-panel for the chosen type. Labels are refreshed whenever the
 * language setting changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Validator;
using WMDS.core.data.dao;
using WMDS.core.data.obj.task;
using WMDS.core.data.obj.task.type;
using WMDS.core.form.help;
using WMDS.core.form.task.detail.project;
using WMDS.core.form.task.type;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

namespace WMDS.core.form.task.detail
{
    /// <summary>
    /// タスクのプロパティ(プロジェクト用)のパネル(ユーザーコントロール)クラス
    /// </summary>
    public partial class TaskProjectPanel : UserControl
    {
        /// <summary>
        /// タスク画面の編集画面タイプ
        /// </summary>
        private TaskEditType m_TaskEditType;

        /// <summary>
        /// このパネルを表示するタブ
        /// </summary>
        public SuperTabItem TabItem { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TaskProjectPanel()
        {
            // Builds the child controls. The type group and all three check boxes start disabled,
            // so no type can be picked until SetTaskEditType and SetTaskType have run.
            InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void TaskPanel_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.White;

            // Subscribes to language changes, then calls the handler once directly so the texts
            // are set now; the language object is passed as sender because the handler casts
            // sender to WMDSLanguage.
            var language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += language_SettingUpdated;
            language_SettingUpdated(language, null);
            // Both project check boxes are made visible again on every load, and only then is MDS
            // hidden for the product checks below; ADC stays visible in every case.
            this.chkTaskTypeMDS.Visible = true;
            this.chkTaskTypeADC.Visible = true;

            //案件の場合
            bool isValderia = WMDSProductFactory.IsValderiaProduct();
            bool isAndroidOnly = WMDSProductFactory.IsAndroidProjectOnly();
            if (isValderia || isAndroidOnly)
            {
                this.chkTaskTypeMDS.Visible = false;
            }
        }

        /// <summary>
        /// クライアント言語の切替
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void language_SettingUpdated(object sender, EventArgs e)
        {
            // The cast throws if the sender is not a WMDSLanguage; both callers shown pass the
            // language object itself.
            WMDSLanguage language = (WMDSLanguage)sender;
            FormStringHelper.SetUIText(labTaskName, language.Task_TaskName);
            FormStringHelper.SetUIText(panTaskType, language.Task_TaskType);
            FormStringHelper.SetUIText(chkTaskTypeMDS, language.Project_MDSProject);

            FormStringHelper.SetUIText(chkTaskTypeADC, language.Project_ADCProject);

            FormStringHelper.SetUIText(chkTaskTypeMessage, language.Project_Message);
        }

        /// <summary>
        /// チェックボックス[Message]クリック処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void chkTaskTypeMessage_Click(object sender, EventArgs e)
        {
            // Clicks go through SetTaskType so the visible sub-panel always follows the radio
            // choice.
            SetTaskType(TaskType.Message);
        }

        /// <summary>
        /// チェックボックス[MDS]クリック処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void chkTaskTypeMDS_Click(object sender, EventArgs e)
        {
            SetTaskType(TaskType.MDS);
        }

        private void chkTaskTypeADC_Click(object sender, EventArgs e)
        {
            SetTaskType(TaskType.ADC);
        }

        /// <summary>
        /// タスク編集画面タイプを取得する
        /// </summary>
        /// <returns>タスク編集画面タイプ</returns>
        public TaskEditType GetTaskEditType()
        {
            return m_TaskEditType;
        }

        /// <summary>
        /// タスク編集画面タイプを設定する
        /// </summary>
        /// <param name="taskEditType">タスク編集画面タイプ</param>
        public void SetTaskEditType(TaskEditType taskEditType)
        {
            m_TaskEditType = taskEditType;

            // The edit type is passed to all three sub-panels, not just the visible one, so
            // switching type later shows a panel already in the right mode.
            this.panMessage.SetTaskEditType(taskEditType);
            this.panMDS.SetTaskEditType(taskEditType);
            this.panADC.SetTaskEditType(taskEditType);

            // Added and edited tasks may change their name and type; OK handles a renamed task.
            // Every other edit type locks both fields.
            if (taskEditType == TaskEditType.Add || taskEditType == TaskEditType.Update)
            {
                txtTaskName.ReadOnly = false;
                panTaskType.Enabled = true;
            }
            else
            {
                txtTaskName.ReadOnly = true;
                panTaskType.Enabled = false;
            }
        }

        /// <summary>
        /// チェックボックスにより選択されたタスクタイプを取得する
        /// </summary>
        /// <returns>タスクタイプ</returns>
        public TaskType GetTaskType()
        {
            // MDS is tested before ADC, and anything else, including no box checked, counts as
            // Message. For example, after SetTaskType(TaskType.ADC), MDS is unchecked and ADC is
            // checked, so ADC is returned.
            if (chkTaskTypeMDS.Checked)
            {
                return TaskType.MDS;
            }
            if (chkTaskTypeADC.Checked)
            {
                return TaskType.ADC;
            }
            return TaskType.Message;
        }

        /// <summary>
        /// タスクタイプにあわせて初期表示内容を制御する
        /// </summary>
        /// <param name="taskType">タスクタイプ</param>
        public void SetTaskType(TaskType taskType)
        {
            // The MDS and ADC cases enable their own check box and disable the other project box;
            // the default case, which covers Message and any other value, changes no Enabled state
            // and only sets checks and tabs.
            switch (taskType)
            {
                case TaskType.MDS:
                    chkTaskTypeMDS.Enabled = true;
                    chkTaskTypeADC.Enabled = false;
                    chkTaskTypeMessage.Checked = false;
                    chkTaskTypeMDS.Checked = true;
                    chkTaskTypeADC.Checked = false;
                    tabMessage.Visible = false;
                    tabMDS.Visible = true;
                    tabADC.Visible = false;
                    // The tab strip is hidden, so selecting the tab here is the only way the
                    // matching sub-panel is shown.
                    superTabControl1.SelectedTab = tabMDS;
                    break;
                case TaskType.ADC:
                    chkTaskTypeMDS.Enabled = false;
                    chkTaskTypeADC.Enabled = true;
                    chkTaskTypeMessage.Checked = false;
                    chkTaskTypeMDS.Checked = false;
                    chkTaskTypeADC.Checked = true;
                    tabMessage.Visible = false;
                    tabMDS.Visible = false;
                    tabADC.Visible = true;
                    superTabControl1.SelectedTab = tabADC;
                    break;
                default:
                    chkTaskTypeMessage.Checked = true;
                    chkTaskTypeMDS.Checked = false;
                    chkTaskTypeADC.Checked = false;
                    tabMessage.Visible = true;
                    tabMDS.Visible = false;
                    tabADC.Visible = false;
                    superTabControl1.SelectedTab = tabMessage;
                    break;
            }
        }

        /// <summary>
        /// 入力されているタスク名称を取得する
        /// </summary>
        /// <returns>タスク名称</returns>
        public String GetTaskName()
        {
            return txtTaskName.Text;
        }

        /// <summary>
        /// タスク名称を設定する
        /// </summary>
        /// <param name="taskName">タスク名称</param>
        public void SetTaskName(String taskName)
        {
            txtTaskName.Text = taskName;
        }

        /// <summary>
        /// 入力されているMDS名称を取得する
        /// </summary>
        /// <returns>MDS名称</returns>
        public String GetSelectedMDSName()
        {
            // Reads the MDS sub-panel's selection whatever type is checked; callers decide whether
            // it applies.
            return panMDS.GetSelectedMDSName();
        }

        /// <summary>
        /// 入力されているADC名称を取得する
        /// </summary>
        /// <returns>ADC名称</returns>
        public string GetSelectedADCName()
        {
            return panADC.GetSelectedADCName();
        }

        public void SetSelectedADCName(string adcProjectName)
        {
            panADC.SetSelectedADCName(adcProjectName);
        }

        /// <summary>
        /// MDS名称を設定する
        /// </summary>
        /// <param name="mdsProjectName">選択された案件名</param>
        public void SetSelectedMDSName(string mdsProjectName)
        {
            panMDS.SetSelectedMDSName(mdsProjectName);
        }

        /// <summary>
        /// 入力されているメッセージを取得する
        /// </summary>
        /// <returns>メッセージ</returns>
        public String GetInputMessage()
        {
            return panMessage.GetInputMessage();
        }

        /// <summary>
        /// メッセージを設定する
        /// </summary>
        /// <param name="message">メッセージ</param>
        public void SetInputMessage(string message)
        {
            // Forwards to the Message sub-panel's SettInputMessage; the text is stored even when
            // another type is showing.
            panMessage.SettInputMessage(message);
        }

        /// <summary>
        /// チェックOKの場合はtrue、NGの場合はfalseを返す
        /// </summary>
        /// <param name="task">タスク</param>
        /// <returns>チェックOK：true、チェックNG：false</returns>
        public Boolean IsOK(Task task)
        {
            //タスク名称
            String taskName = GetTaskName();
            // When the DAO reports a match for this name against the task, the name box turns red
            // and the check stops here, before any sub-panel is validated.
            if (TaskDAO.GetInstance().EqualsTaskName(task, taskName))
            {
                highlighter1.SetHighlightColor(txtTaskName, eHighlightColor.Red);
                return false;
            }
            // The red mark is cleared before the sub-panel check, so a name corrected since the
            // last try loses its highlight even if the sub-panel then fails.
            highlighter1.SetHighlightColor(txtTaskName, eHighlightColor.None);

            TaskType taskType = GetTaskType();
            // Only the sub-panel for the checked type is validated; input left in the other two
            // panels does not affect the result.
            switch (taskType)
            {
                case TaskType.Message:
                    //メッセージ
                    return panMessage.IsOK(task);
                case TaskType.MDS:
                    //MDS
                    return panMDS.IsOK(task);
                case TaskType.ADC:
                    //ADC
                    return panADC.IsOK(task);
            }
            return true;
        }

        /// <summary>
        /// 入力エラー箇所のハイライトを取り消す
        /// </summary>
        public void ClearHighlightColor()
        {
            // Clears the name box and all three sub-panels whatever type is selected, unlike IsOK,
            // which touches only one sub-panel.
            highlighter1.SetHighlightColor(txtTaskName, eHighlightColor.None);

            panMessage.ClearHighlightColor();
            panMDS.ClearHighlightColor();
            panADC.ClearHighlightColor();
        }
    }
}
