/*
 * Same modal OK/Cancel dialog as for task devices, but its table holds TransDevice entries in a
 * DeviceListTableSmallPanel whose selection column is hidden. Callers set the three message lines,
 * add the devices, then call ShowDialog and branch on the result. Closing the window from the
 * title bar returns Cancel, as for any modal form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system.trans.data;
using WMDS.info;

namespace WMDS.core.form.task.dialog
{
    public partial class TransDeviceWrongDialog : Form
    {
        public TransDeviceWrongDialog()
        {
            InitializeComponent();
        }

        private void TaskDeviceErrorDialog_Load(object sender, System.EventArgs e)
        {
            // Stops before any runtime setup when hosted in the designer, so the icon and language
            // helpers are not touched there.
            if (ProgramCore._IsDesignMode) return;

            Icon = WMDSInfo.KEY_ICON_TASK;
            panTitle.BackColor = System.Drawing.Color.White;

            //Language
            var language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += language_SettingUpdated;
            // Calls the handler once by hand so the current language applies immediately; later
            // changes arrive through the event.
            language_SettingUpdated(language, null);
        }

        private void language_SettingUpdated(object sender, System.EventArgs e)
        {
            // Casts without checking, so any sender other than a WMDSLanguage throws here.
            var language = (WMDSLanguage)sender;
            FormStringHelper.SetUIText(this, language.Features_Task);
            FormStringHelper.SetUIText(btnOK, language.Button_OK);
            FormStringHelper.SetUIText(btnCancel, language.Button_Cancel);
        }

        #region Button UI

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult before Close is what ShowDialog returns to the caller, here OK.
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
            // Null is turned into an empty string, so the label never receives null.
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
        public List<TransDevice> GetDeviceList()
        {
            // Reads back the panel's list as filled by AddDeviceList.
            return panTaskDeviceList.GetDeviceList();
        }

        /// <summary>
        /// 延伸函式
        /// </summary>
        public void AddDeviceList(List<TransDevice> transDeviceList)
        {
            panTaskDeviceList.AddDeviceList(transDeviceList);
        }
        #endregion
    }
}
