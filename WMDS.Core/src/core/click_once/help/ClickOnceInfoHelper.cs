/*
 * Writes a ClickOnce shortcut file at a given path for the running deployment. The file is one
 * UTF-16 text line: the update location, a '#', the deployment name, then fixed culture, public
 * key token and processor architecture fields. It returns false when the process is not
 * ClickOnce-deployed, and logs and returns false when deleting or writing the file fails.
 */
using System;
using System.Text;
using log4net;
using System.Deployment.Application;
using System.Security.Policy;
using System.Security;
using System.IO;

namespace WMDS.core.click_once.help
{
    /// <summary>
    /// ClickOnceInfoHelper is a class of helper for ClickOnceInfo.
    /// </summary>
    public class ClickOnceInfoHelper
    {
        /// <summary>
        /// log
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(ClickOnceInfoHelper));
        
        /// <summary>
        /// The UpdateClickOnceShortcut method updates click once shortcut.
        /// </summary>
        ///
        /// <param name="location">location (IN)</param>
        ///
        /// <returns>result (out)</returns>
        public static bool UpdateClickOnceShortcut(string location)
        {
            if (ClickOnceInfo.IsNetworkDeployed == false)
            {
                return false;
            }


            ApplicationDeployment applicationDeployment = ClickOnceInfo.CurrentDeployment;
            if (applicationDeployment == null)
            {
                return false;
            }


            Uri updateUri = applicationDeployment.UpdateLocation;


            // The deployment identity and token are read before the try block, so exceptions from
            // the activation context or from CurrentDeployment reach the caller instead of being
            // logged.
            ApplicationSecurityInfo si = new ApplicationSecurityInfo(AppDomain.CurrentDomain.ActivationContext);
            ApplicationId appId = si.DeploymentId;
            string publicKeyToken = ClickOnceInfo.PublicKeyToken;

            try
            {
                //Create the ClickOnce application shortcut. 
                if (File.Exists(location))
                {
                    File.Delete(location);
                }

                StreamWriter sw = new StreamWriter(location, false, System.Text.Encoding.Unicode);
                // Spaces are escaped here because Uri.ToString returns the unescaped form.
                sw.Write(updateUri.ToString().Replace(" ", "%20"));
                sw.Write("#");
                sw.Write(appId.Name);
                sw.Write(", Culture=en-US, PublicKeyToken=" + publicKeyToken + ", processorArchitecture=msil");
                sw.Flush();
                sw.Close();


                return true;
            }
            catch (Exception ex)
            {
                log.Error("CreateClickOnceShortcut(location=" + location + ") Error!!", ex);
            }

            return false;
        }
    }
}
