/*
 * Shows the product, version and licence text on load, then checks for a newer deployment in the
 * background. The worker's result decides whether the status label or the update button is shown,
 * and the button installs the update and restarts the program.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using log4net;
using WMDS.core.click_once.help;
using WMDS.core.form.help;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.info;

namespace WMDS.core.form.other
{
    /// <summary>
    /// The product, its version and maker, the licence notes, and a check for a newer version
    /// that can be installed from here.
    /// </summary>
    public partial class AboutForm : Form
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AboutForm));

        public AboutForm()
        {
            InitializeComponent();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            if (ProgramCore._IsDesignMode)
                return;
            Icon = WMDSProductFactory.GetAppIcon();
            picLogo.Image = WMDSProductFactory.GetAboutLogoImage();
            WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
            this.SetUIText(language.Help_About);
            FormStringHelper.SetUIText(labAppName, WMDSProductFactory.GetAppFullName());
            FormStringHelper.SetUIText(labVersion, language.About_Version + " " + WMDSInfo.GetVersion() + " (" + WMDSInfo.GetDeploymentInfo() + ")");
            linkCompanyURL.Text = WMDSProductFactory.GetCompanyURL();
            FormStringHelper.SetUIText(labCopyright, WMDSProductFactory.GetCompanyCopyright());
            FormStringHelper.SetUIText(labScrcpyLicence, language.About_ScrcpyLicence);
            FormStringHelper.SetUIText(labWarning, language.AboutMessage_WarningMessage);
            // This text stays while the check runs and is replaced once it finishes.
            FormStringHelper.SetUIText(labUpdate, language.AboutUpdateMessage_CheckApplicationVersion);
            FormStringHelper.SetUIText(btnUpdate, language.AboutUpdateMessage_RestartApplicationToUpdate);
            FormStringHelper.SetUIText(btnOK, language.Button_OK);
            // The check runs on a worker thread so the form appears without waiting; its
            // completion handler can run after the form has already been closed.
            bwCheckForUpdate.RunWorkerAsync();
        }

        private void bwCheckForUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = ClickOnceUpgradeHelper.CheckForUpdate();
        }

        private void bwCheckForUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
                return;
            // A failed check counts as no update. Result is read only when Error is null, since
            // BackgroundWorker throws on reading Result after an error. Example: an exception in
            // CheckForUpdate gives updateAvailable false and the up-to-date text.
            bool updateAvailable = e.Error == null && (bool)e.Result;
            labUpdate.Visible = !updateAvailable;
            btnUpdate.Visible = updateAvailable;
            if (!updateAvailable)
            {
                FormStringHelper.SetUIText(labUpdate, WMDSLanguageHelper.GetWMDSLanguage().AboutUpdateMessage_TheApplicationIsUpToDate);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Disabling first blocks a second click while the update runs; if it fails, the button
            // stays disabled and the program keeps running.
            btnUpdate.Enabled = false;
            if (ClickOnceUpgradeHelper.UpdateCurrentApplication())
            {
                Application.Restart();
            }
        }

        private void linkCompanyURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The link text is passed to Process.Start to open it; a failure is only logged,
                // and the user sees nothing.
                Process.Start(linkCompanyURL.Text);
            }
            catch (Exception ex)
            {
                log.Warn("Process.Start(url=" + linkCompanyURL.Text + ") error", ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
