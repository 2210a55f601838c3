/*
 * A user control for a task's multi-line message text box, limited to 2000 characters by its
 * designer settings, with a clear button. Load applies the language text and subscribes to later
 * language changes. SetTaskEditType toggles read-only editing. Callers read and write the text
 * through GetInputMessage and SettInputMessage, and IsOK marks the box red when the text is blank.
 * btnSend_Click relays its arguments to SendMessageClick subscribers.
 */
using DevComponents.DotNetBar;
using System;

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
    /// Display TaskMessagePanel.
    /// </summary>
    public partial class TaskMessagePanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// SendMessageClick
        /// </summary>
        public event EventHandler SendMessageClick;

        /// <summary>
        /// TaskEditType
        /// </summary>
        private TaskEditType m_TaskEditType;

        /// <summary>
        /// SuperTabItem
        /// </summary>
        public SuperTabItem TabItem { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public TaskMessagePanel()
        {
            InitializeComponent();
        }

        private void TaskMessagePanel_Load(object sender, EventArgs e)
        {
            // In design mode the panel skips the language hookup, so the designer never reaches
            // the language helper.
            if (ProgramCore._IsDesignMode == true)
            {
                return;
            }

            var language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += new EventHandler(language_SettingUpdated);
            // Applies the current language immediately; the language object is passed as sender
            // because the handler casts sender to WMDSLanguage.
            language_SettingUpdated(language, null);
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage language = (WMDSLanguage)sender;

            // A colon is appended to the translated prompt text.
            FormStringHelper.SetUIText(this.labInputMessage, language.TaskMessage_PleaseInputMessage + ":");
            FormStringHelper.SetUIText(this.btnClearMessage, language.Button_ClearMessage);
        }

        private void btnClearMessage_Click(object sender, EventArgs e)
        {
            // A red mark left by a failed IsOK is removed together with the text.
            ClearHighlightColor();
            this.txtInputMessage.Text = "";
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Does nothing when there are no subscribers; otherwise sender and e are forwarded
            // unchanged.
            if (this.SendMessageClick != null)
            {
                this.SendMessageClick(sender, e);
            }
        }

        public TaskEditType GetTaskEditType()
        {
            return m_TaskEditType;
        }

        /// <summary>
        /// Add and Update make the text editable. None and any other value make it read-only and
        /// disable the clear button.
        /// </summary>
        public void SetTaskEditType(TaskEditType taskEditType)
        {
            m_TaskEditType = taskEditType;

            switch (taskEditType)
            {
                case TaskEditType.Add:
                case TaskEditType.Update:

                    this.txtInputMessage.ReadOnly = false;
                    this.btnClearMessage.Enabled = true;

                    break;
                case TaskEditType.None:
                default:
                    this.txtInputMessage.ReadOnly = true;
                    this.btnClearMessage.Enabled = false;
                    break;
            }
        }

        public string GetInputMessage()
        {
            return this.txtInputMessage.Text;
        }

        /// <summary>
        /// Null and empty both leave an empty text box; any other text, whitespace included, is set
        /// as given.
        /// </summary>
        public void SettInputMessage(string message)
        {
            if (!string.IsNullOrEmpty(message))
            {
                this.txtInputMessage.Text = message;
            }
            else
            {
                this.txtInputMessage.Text = "";
            }
        }

        public bool IsOK(Task task)
        {
            // The text is trimmed, so whitespace-only input such as "   " fails just like empty
            // text and the box is marked red.
            if (GetInputMessage().Trim().Length <= 0)
            {
                this.highlighter1.SetHighlightColor(this.txtInputMessage, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                return false;
            }

            // A passing check removes any red mark left from an earlier failure.
            this.highlighter1.SetHighlightColor(this.txtInputMessage, DevComponents.DotNetBar.Validator.eHighlightColor.None);

            return true;
        }

        public void ClearHighlightColor()
        {
            this.highlighter1.SetHighlightColor(this.txtInputMessage, DevComponents.DotNetBar.Validator.eHighlightColor.None);
        }
    }
}
