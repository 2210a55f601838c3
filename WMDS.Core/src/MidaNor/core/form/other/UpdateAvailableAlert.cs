using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WMDS.core.click_once;
using WMDS.core.click_once.help;
using WMDS.core.setting;
using WMDS.core.setting.help;

namespace MidaNor.core.form.other
{
    /// <summary>
    /// Tells the user when a newer version of the program can be installed (from the About
    /// window). Only a network-deployed program can be updated; otherwise there is nothing to
    /// show.
    /// </summary>
    public class UpdateAvailableAlert
    {
        /// <summary>
        /// Checks for a newer version in the background and, when there is one, shows the alert
        /// on the button.
        /// </summary>
        public static void ShowCheckingForUpdate(ButtonItem button)
        {
            if (!ClickOnceInfo.IsNetworkDeployed)
                return;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += delegate (object sender, DoWorkEventArgs e) { e.Result = ClickOnceUpgradeHelper.CheckForUpdate(); };
            worker.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs e)
            {
                if (e.Error != null || !(bool)e.Result)
                    return;
                WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
                string message = language.UpdateAvailable_ANewVersionOfWirelessMobileDeploymentSystemIsAvailablePleaseGotoAboutForUpgradeItNow_1;
                button.Tooltip = message;
                MessageBox.Show(message, language.UpdateAvailable_ApplicationUpdate, MessageBoxButtons.OK, MessageBoxIcon.Information);
            };
            worker.RunWorkerAsync();
        }
    }
}
