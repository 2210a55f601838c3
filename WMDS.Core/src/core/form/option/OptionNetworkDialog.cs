/*
 * Hosts OptionNetworkPanel under an OK/Cancel bar, with captions translated from the current
 * language setting on load and kept in step with later language updates. OK has the panel apply
 * its values, saves the global WMDSSetting and closes with DialogResult.OK. After that, callers
 * can query DeploymentServerChanged, which defers to the panel.
 */
using System;
using System.Windows.Forms;
using DorriLor.commons.help.file.setting;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

namespace WMDS.core.form.option
{
    public partial class OptionNetworkDialog : Form
    {
        public OptionNetworkDialog()
        {
            InitializeComponent();
        }
        #region Form Event

        void ServerInformatForm_Load(object sender, EventArgs e)
        {
            if (ProgramCore._IsDesignMode)
                return;
            Icon = WMDSInfo.KEY_ICON_SETTING;
            WMDSLanguage wmdsLanguage = WMDSLanguageHelper.GetWMDSLanguage();
            wmdsLanguage.SettingUpdated += language_SettingUpdated;
            language_SettingUpdated(wmdsLanguage, null);
        }

        void language_SettingUpdated(object sender, EventArgs e)
        {
            var setting = (WMDSLanguage)sender;
            this.SetUIText(setting.PreferencesNetwork_ConfirmNetworkInformation);
            btnOK.SetUIText(setting.Button_OK);
            btnCancel.SetUIText(setting.Button_Cancel);
        }
        #endregion

        /// <summary>
        /// The panel writes its values before Save, so the save includes them. The dialog then
        /// waits 50 ms before closing.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            panNetwork.OnOK();
            WMDSSetting.GetInstance().Save(true);
            System.Threading.Thread.Sleep(50);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        public bool DeploymentServerChanged()
        {
            return panNetwork.DeploymentServerChanged();
        }
    }
}
