/*
 * Asks the user to confirm exiting while the task status dialog still reports deployments under
 * way, and returns true when the exit may go ahead.
 */
using System;
using System.Windows.Forms;

namespace WMDS.core.manage.device_status.help
{
    public class DeployStatusManagerDialogHelper
    {
        public static Boolean TaskIsStillInProgressAreYouSureYouWantToExit(IWin32Window owner)
        {
            // The prompt appears only while the shared dialog instance reports more deploying.
            if (WMDS.core.form.manage.device_status.TaskStatusManagerDialog.GetInstance().IsDeployingMore())
            {
                WMDS.core.setting.WMDSLanguage language = WMDS.core.setting.help.WMDSLanguageHelper.GetWMDSLanguage();
                string title = DorriLor.commons.help.StringHelper.ToString(language.Features_TaskStatusManager);
                string message = language.TaskStatusMessage_TaskIsStillInProgressAreYouSureYouWantToExit;
                // A No answer returns false to block the exit.
                if (System.Windows.Forms.MessageBox.Show(owner, message, title, System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return false;
                }
            }

            // Reached when nothing is deploying or the user chose Yes.
            return true;
        }
    }
}
