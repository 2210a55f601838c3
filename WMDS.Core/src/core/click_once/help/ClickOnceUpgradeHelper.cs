/*
 * Wraps ClickOnce update calls. Each one returns false or does nothing when the application is not
 * network deployed, and logs exceptions instead of throwing them.
 */
using System;

using System.Windows.Forms;

using System.Deployment.Application;
using Microsoft.Win32;

namespace WMDS.core.click_once.help
{
    public class ClickOnceUpgradeHelper
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(ClickOnceUpgradeHelper));

        /// <summary>
        /// 是否有新版
        /// </summary>
        public static bool CheckForUpdate()
        {
            if (!ClickOnceInfo.IsNetworkDeployed)
                return false;

            System.Deployment.Application.ApplicationDeployment ad = ClickOnceInfo.CurrentDeployment;
            if (ad == null)
                return false;

            try
            {
                // False also covers a missing deployment or a failed check, so callers cannot tell
                // "no update" apart from an error.
                return ad.CheckForUpdate();
            }
            catch (System.Exception se)
            {
                log.Error("CheckForUpdate() Error!!", se);
            }

            return false;
        }

        /// <summary>
        /// 更新新版
        /// </summary>
        public static bool UpdateCurrentApplication()
        {
            if (!ClickOnceInfo.IsNetworkDeployed)
                return false;

            System.Deployment.Application.ApplicationDeployment ad = ClickOnceInfo.CurrentDeployment;
            if (ad == null)
                return false;

            try
            {
                // Update downloads and installs the new version, but the running process keeps the
                // old version until the application restarts.
                ad.Update();
            }
            catch (System.Exception pe)
            {
                log.Error("UpdateCurrentApplication() Error!!", pe);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 刪除 "待處理的部署" 機碼。
        /// </summary>
        public static void CleanPendingDeployment()
        {
            // Outside ClickOnce there is no deployment registry entry to clear.
            if (!ClickOnceInfo.IsNetworkDeployed)
                return;

            // Removes the pending-deployment registry key under the product's company name.
            ClickOnceRegHelper.ClearClickOncePendingDeploymentRegistryKey(WMDS.info.WMDSProductFactory.GetCompanyName());
        }
    }
}
