using System;
using System.Windows.Forms;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

namespace WMDS.core.form.option
{
    /// <summary>
    /// Preferences: the general and the network page in tabs. OK saves both pages and, when a
    /// setting the running servers use changed, offers to restart the program.
    /// </summary>
    public partial class OptionDialog : Form
    {
        public OptionDialog()
        {
            InitializeComponent();
        }

        private void OptionDialog_Load(object sender, EventArgs e)
        {
            if (ProgramCore._IsDesignMode)
                return;
            Icon = WMDSInfo.KEY_ICON_SETTING;
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            language.SettingUpdated += language_SettingUpdated;
            language_SettingUpdated(language, null);
            // A page loads its settings when it is first shown, so the network page is shown once
            // here: OK saves both pages.
            superTabControl1.SelectedTab = tabNetwork;
            superTabControl1.SelectedTab = tabGeneral;
        }

        private void language_SettingUpdated(object sender, EventArgs e)
        {
            WMDSLanguage language = (WMDSLanguage)sender;
            this.SetUIText(language.Features_Preferences);
            btnOK.SetUIText(language.Button_OK);
            btnCancel.SetUIText(language.Button_Cancel);
            FormStringHelper.SetUIText(tabGeneral, language.Button_General);
            FormStringHelper.SetUIText(tabNetwork, language.Button_Network);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The pages compare their controls with the stored settings, so they are asked before
            // OnOK writes the controls into the settings.
            bool restart = panGeneral.SettingChanged();
            restart |= panNetwork.DeploymentServerChanged();
            restart |= panNetwork.BroadcastServerChanged();
            panGeneral.OnOK();
            panNetwork.OnOK();
            WMDSSetting.GetInstance().Save(true);
            DialogResult = DialogResult.OK;
            if (restart)
            {
                WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
                if (MessageBox.Show(this, language.PreferencesMessage_RestartingTheServerIsRequiredForTheChangesToTakeEffectDoYouWantToRestartNow,
                    language.Features_Preferences, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Application.Restart();
                }
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
