/*
 * Builds web addresses for the registration pages and the web service, using URLs stored in
 * settings before the product defaults.
 */
using System;
using DorriLor.help;
using WMDS.core.data.dao;
using WMDS.core.setting.help;
using WMDS.core.data;
using WMDS.core.setting;
using log4net;
using System.Web.Services.Protocols;

namespace WMDS.info
{
    public class WMDSUrlInfo
    {

        private static readonly ILog log = LogManager.GetLogger(typeof(WMDSUrlInfo));
        /// <summary>
        /// With no stored manager URL the product default is used; true appends the register page
        /// with this machine's server ID, and false gives base + "/Login.aspx".
        /// </summary>
        public static string GetRegistrationURL(bool bRegistration)
        {
            string url = WMDSSetting.GetInstance().GetWmdsMgr();
            if (String.IsNullOrEmpty(url))
            {
                url = WMDSProductFactory.GetProductRegistrationURL();
            }
            if (bRegistration == true)
            {
                url += "/Register.aspx?serverID=" + WMDSInfo.GetServerID();
                return url;
            }
            url += "/Login.aspx";
            return url;
        }

        /// <summary>
        /// If setting the full service URL throws, it falls back to the bare product service URL
        /// without the asmx path.
        /// </summary>
        public static bool UpdateServerURL(WebClientProtocol wmdsService)
        {
            string url = WMDSSetting.GetInstance().GetWmdsSrv();
            if (String.IsNullOrEmpty(url))
            {
                url = WMDSProductFactory.GetProductServiceURL();
            }
            // A base of S becomes S/WMDSService.asmx on the first try.
            url += "/WMDSService.asmx";

            try
            {
                wmdsService.Url = url;
                return true;
            }
            catch (Exception ex1)
            {
                log.Error("Set Service2 URL error", ex1);
            }

            try
            {
                wmdsService.Url = WMDSProductFactory.GetProductServiceURL();
                return true;
            }
            catch (Exception ex2)
            {
                log.Error("Set Service1 URL error", ex2);
            }
            // Returns false only when both assignments throw; either success returns true at once.
            return false;
        }
    }
}
