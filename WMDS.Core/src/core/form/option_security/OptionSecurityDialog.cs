using System;
using System.Windows.Forms;
using DorriLor.commons.help.file.setting;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

namespace WMDS.core.form.option_security
{
    /// <summary>
    /// Edits the security password and the features it protects. OK closes only when the panel
    /// accepts the input; the security settings are then saved.
    /// </summary>
    public partial class OptionSecurityDialog : Form
    {
        public OptionSecurityDialog()
        {
            InitializeComponent();
        }

        private void OptionSecurityDialog_Load(object sender, EventArgs e)
        {
            if (ProgramCore._IsDesignMode)
                return;
            Icon = WMDSInfo.KEY_ICON_SECURITY;
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += language_SettingUpdated;
            language_SettingUpdated(language, null);
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage language = (WMDSLanguage)sender;
            this.SetUIText(language.Features_Security);
            btnOK.SetUIText(language.Button_OK);
            btnCancel.SetUIText(language.Button_Cancel);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A password that is not confirmed is marked by the panel and the dialog stays open.
            if (!panSecurity.OnOK())
                return;
            AbstractXMLSetting<WMDSSecuritySetting>.GetInstance().Save(false);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
