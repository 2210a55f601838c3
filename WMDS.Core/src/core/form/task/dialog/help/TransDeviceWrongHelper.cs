/*
 * Static checks run on a task's TransDevice list before the task goes ahead. Each check asks
 * TaskConditionHelper for the devices that break a rule, and if any come back it shows a
 * TransDeviceWrongDialog listing them with localized messages. OK removes those devices from the
 * task and lets it continue, while Cancel or closing the dialog stops it. A true result means go
 * on; false means the task should not proceed.
 */
using System.Collections.Generic;
using WMDS.core.data.help;
using WMDS.core.data.obj.task;
using WMDS.core.setting;
using WMDS.core.setting.help;
using WMDS.core.system.trans.data;

namespace WMDS.core.form.task.dialog.help
{
    public class TransDeviceWrongHelper
    {
        public static bool CheckSelectedDeviceHasBeenAssignedWithTheOtherProject(Task task, bool bAddAciton)
        {
            return true;
        }

        /// <summary>
        /// 檢查設定Device是否具備不適用的工作型態
        /// </summary>
        /// <param name="task"></param>
        /// <param name="bAddAciton"></param>
        /// <returns></returns>
        public static bool CheckTransDeviceForNotSameDeviceModel(Task task, bool bAddAciton)
        {
            // A missing task or one with no project name fails the check at once, with no dialog
            // shown.
            if (task == null) return false;
            if (string.IsNullOrEmpty(task.ProjectName)) return false;

            // bAddAciton is passed through unchanged; which devices count as offending is decided
            // entirely by TaskConditionHelper.
            List<TransDevice> curTransDeviceList = TaskConditionHelper.GetUsedNotSameDeviceModelList(task, bAddAciton);
            // A null or empty list means nothing is wrong, so the method skips the dialog and
            // returns true.
            if (curTransDeviceList != null && curTransDeviceList.Count > 0)
            {
                TransDeviceWrongDialog dialog = new TransDeviceWrongDialog();
                WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
                dialog.SetMessage(language.DeploymentMessage_TheModelOfTheProjectAssignedDoesNotMatchTheModelOfTheSelectedDevice);
                dialog.SetMessageOK(language.DeploymentMessage_ClickOKToCreateANewTaskWithTheFollowingDeviceRemovedFromTheTaskDeviceList);
                dialog.SetMessageCancel(language.DeploymentMessage_ClickCancelToCancelThisTask);
                dialog.AddDeviceList(curTransDeviceList);
                // Closing from the title bar also yields Cancel on a modal form, so it aborts the
                // same way.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return false;

                //移除該Device
                if (task != null) task.RemoveTaskDevice(curTransDeviceList);
                return true;
            }
            return true;

        }

        /// <summary>
        /// 檢查設定Device通用型專案 但是模型無法支援
        /// </summary>
        /// <param name="task"></param>
        /// <param name="bAddAciton"></param>
        /// <returns></returns>
        public static bool CheckTransDeviceForGeneralProjectWhitoutRS30(Task task, bool bAddAciton)
        {
            if (task == null) return false;
            if (string.IsNullOrEmpty(task.ProjectName)) return false;

            // Same flow as the model check above, differing only in which devices are gathered and
            // in the headline message.
            List<TransDevice> curTransDeviceList = TaskConditionHelper.GetGeneralProjectWhitoutRS30ErrorList(task, bAddAciton);
            if (curTransDeviceList != null && curTransDeviceList.Count > 0)
            {
                TransDeviceWrongDialog dialog = new TransDeviceWrongDialog();
                WMDSLanguage language = WMDSLanguageHelper.GetWMDSLanguage();
                dialog.SetMessage(language.TheModelIsGenericProjectButTheModelOfTheProjectAssignedDoesNotSupportedTheModelOfTheSelectedDevices);
                dialog.SetMessageOK(language.DeploymentMessage_ClickOKToCreateANewTaskWithTheFollowingDeviceRemovedFromTheTaskDeviceList);
                dialog.SetMessageCancel(language.DeploymentMessage_ClickCancelToCancelThisTask);
                dialog.AddDeviceList(curTransDeviceList);
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return false;

                //移除該Device
                if (task != null) task.RemoveTaskDevice(curTransDeviceList);
                return true;
            }
            return true;

        }
    }

}
