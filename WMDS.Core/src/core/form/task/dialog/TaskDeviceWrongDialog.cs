/*
 * Modal dialog that lists task devices under three message lines and lets the user answer OK or
 * Cancel. Before calling ShowDialog, the caller fills the labels through the SetMessage methods
 * and the table through AddDeviceList, then reads the choice from the returned DialogResult. On
 * load the form takes its icon and the current language's title and button texts, and keeps
 * listening for later language changes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WMDS.core.data.obj.task;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

namespace WMDS.core.form.task.dialog
{
    public partial class TaskDeviceWrongDialog : Form
    {
        public TaskDeviceWrongDialog()
        {
            InitializeComponent();
        }

        private void TaskDeviceWrongDialog_Load(object sender, System.EventArgs e)
        {
            // Stops before any runtime setup when hosted in the designer, so the icon and language
            // helpers are not touched there.
            if (ProgramCore._IsDesignMode) return;

            Icon = WMDSInfo.KEY_ICON_TASK;
            panTitle.BackColor = System.Drawing.Color.White;

            //Language
            var language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += language_SettingUpdated;
            // Calls the handler once by hand so the current language applies at once; the
            // subscription above only covers later changes.
            language_SettingUpdated(language, null);
        }

        private void language_SettingUpdated(object sender, System.EventArgs e)
        {
            // Sender must be an WMDSLanguage, or this cast throws.
            var language = (WMDSLanguage)sender;
            // Only the title and the two buttons are re-texted here; the three message labels keep
            // what the SetMessage methods put in them.
            FormStringHelper.SetUIText(this, language.Features_Task);
            FormStringHelper.SetUIText(btnOK, language.Button_OK);
            FormStringHelper.SetUIText(btnCancel, language.Button_Cancel);
        }

        #region Button UI

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult before Close is what makes ShowDialog hand OK back to the
            // caller.
            DialogResult = DialogResult.OK;
            Close();

        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Method
        /// <summary>
        /// 延伸函式
        /// </summary>
        public void SetMessage(string msg)
        {
            // Null is turned into an empty string, so SetMessage(null) shows a blank line instead
            // of passing null to the label.
            if (string.IsNullOrEmpty(msg)) msg = "";
            labMessage.Text = msg;
        }

        /// <summary>
        /// 延伸函式
        /// </summary>
        public void SetMessageOK(string msg)
        {
            if (string.IsNullOrEmpty(msg)) msg = "";
            labMessageOK.Text = msg;
        }

        /// <summary>
        /// 延伸函式
        /// </summary>
        public void SetMessageCancel(string msg)
        {
            if (string.IsNullOrEmpty(msg)) msg = "";
            labMessageCancel.Text = msg;
        }

        /// <summary>
        /// 延伸函式
        /// </summary>
        public List<TaskDevice> GetDeviceList()
        {
            return panTaskDeviceList.GetDeviceList();
        }

        /// <summary>
        /// 延伸函式
        /// </summary>
        public void AddDeviceList(List<TaskDevice> taskDeviceList)
        {
            panTaskDeviceList.AddDeviceList(taskDeviceList);
        }
        #endregion

    }
}
