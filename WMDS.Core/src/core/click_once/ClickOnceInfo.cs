/*
 * Reads ClickOnce deployment facts for the running process through static properties: whether it
 * was network-deployed, first run, current and available versions, data directory, update and
 * deployment URLs, the shortcut path next to the executable, and the public key token. The
 * properties that need the deployment object first test IsNetworkDeployed and then
 * CurrentDeployment, and return null or false when the process was not launched through ClickOnce.
 * Exceptions raised inside their try blocks are passed on to the caller. Nothing is cached, so
 * each read queries the deployment API again, and AvailableVersion runs an update check on every
 * read.
 */
using System;
using System.Text;
using System.Deployment.Application;
using System.Windows.Forms;

namespace WMDS.core.click_once
{
    /// <summary>
    /// ClickOnceInfo is a class to get informations about ClickOnce
    /// </summary>
    public class ClickOnceInfo
    {
        #region [Properties]
        /// <summary>
        /// The IsNetworkDeployed property gets whether the application is deployed or not.
        /// </summary>
        public static bool IsNetworkDeployed
        {
            // Reads the framework flag directly. The deployment-backed properties check this first
            // because ApplicationDeployment.CurrentDeployment throws InvalidDeploymentException
            // when the process was not launched through ClickOnce.
            get
            {
                return ApplicationDeployment.IsNetworkDeployed;
            }
        }

        /// <summary>
        /// The IsFirstRun property gets whether the application's first run or not.
        /// </summary>
        public static bool IsFirstRun
        {
            get
            {
                // Outside a ClickOnce launch there is no first run to report, so false is returned
                // without touching CurrentDeployment.
                if (IsNetworkDeployed == false)
                {
                    return false;
                }


                ApplicationDeployment applicationDeployment = CurrentDeployment;
                if (applicationDeployment == null)
                {
                    return false;
                }

                return applicationDeployment.IsFirstRun;
            }
        }

        /// <summary>
        /// The CurrentDeployment property gets the current applictaionDeployment.
        /// </summary>
        public static ApplicationDeployment CurrentDeployment
        {
            get
            {
                // Returning null keeps CurrentDeployment from throwing for a locally started
                // process, and each caller in this document tests the result for null.
                if (IsNetworkDeployed == false)
                {
                    return null;
                }

                try
                {
                    return ApplicationDeployment.CurrentDeployment;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        
        /// <summary>
        /// The CurrentVersion property gets the current version.
        /// </summary>
        public static string CurrentVersion
        {
            get
            {
                if (IsNetworkDeployed == false)
                {
                    return null;
                }


                ApplicationDeployment applicationDeployment = CurrentDeployment;
                if (applicationDeployment == null)
                {
                    return null;
                }


                System.Version currentVersion = applicationDeployment.CurrentVersion;
                if (currentVersion != null)
                {
                    return currentVersion.ToString();
                }


                // A deployed application with no version object yields an empty string, which
                // callers can tell apart from null, the not-deployed result.
                return "";
            }
        }

        /// <summary>
        /// The AvailableVersion property gets the available version.
        /// </summary>
        public static string AvailableVersion
        {
            get
            {
                if (IsNetworkDeployed == false)
                {
                    return null;
                }


                ApplicationDeployment applicationDeployment = CurrentDeployment;
                if (applicationDeployment == null)
                {
                    return null;
                }

                // CheckForDetailedUpdate queries the update location each time this property is
                // read, so a read can block on the network and its exceptions reach the caller.
                try
                {
                    // Check if new version is available
                    UpdateCheckInfo info = applicationDeployment.CheckForDetailedUpdate();

                    if (info.UpdateAvailable)
                    {
                        return info.AvailableVersion.ToString();
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }


                // Null here means the check succeeded but reported no newer version, the same
                // value as the not-deployed case.
                return null;
            }
        }

        /// <summary>
        /// The DataDirectory property gets the data directory.
        /// </summary>
        public static string DataDirectory
        {
            get
            {
                if (IsNetworkDeployed == false)
                {
                    return null;
                }


                ApplicationDeployment applicationDeployment = CurrentDeployment;
                if (applicationDeployment == null)
                {
                    return null;
                }

                try
                {
                    return applicationDeployment.DataDirectory;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// The DeploymentURL property gets the deployment URL.
        /// </summary>
        public static string DeploymentURL
        {
            get
            {
                if (IsNetworkDeployed == false)
                {
                    return null;
                }


                ApplicationDeployment applicationDeployment = CurrentDeployment;
                if (applicationDeployment == null)
                {
                    return null;
                }

                try
                {
                    // Uri.ToString returns the unescaped form, so spaces and other escaped
                    // characters appear literally in the result.
                    string deploymentURL = applicationDeployment.UpdateLocation.ToString();
                    if ((deploymentURL != null) && (deploymentURL.Length > 1))
                    {
                        int length = deploymentURL.Length;
                        // Trims the last path segment: a location ending in "a/b/c.application"
                        // gives a result ending in "a/b", and a trailing slash is removed the same
                        // way. A string with no slash, or whose only slash is at index 0, comes
                        // back unchanged.
                        int index = deploymentURL.LastIndexOf("/");
                        if ((index > 0) && (index < length))
                        {
                            deploymentURL = deploymentURL.Substring(0, index);
                        }
                    }

                    return deploymentURL;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// The UpdateLocationURL property gets the update location URL.
        /// </summary>
        public static string UpdateLocationURL
        {
            get
            {
                if (IsNetworkDeployed == false)
                {
                    return null;
                }

                ApplicationDeployment applicationDeployment = CurrentDeployment;
                if (applicationDeployment == null)
                {
                    return null;
                }

                try
                {
                    return applicationDeployment.UpdateLocation.ToString();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// The ApplicationExePath property gets the application exe path.
        /// </summary>
        public static string ApplicationExePath
        {
            get
            {
                // String.Replace is ordinal, case-sensitive and replaces every occurrence, so a
                // path ending in \Tool.exe ends in \Tool.appref-ms instead. A ".exe" inside a
                // folder name is replaced too, and ".EXE" is left as it is.
                return Application.ExecutablePath.Replace(".exe", ".appref-ms");
            }
        }

        /// <summary>
        /// The PublicKeyToken property gets the public key token.
        /// </summary>
        public static string PublicKeyToken
        {
            get
            {
                if (!ApplicationDeployment.IsNetworkDeployed)
                {
                    // When the process is not deployed, a fixed sixteen-character string is
                    // returned without reading the activation context.
                    return "0000000000000000";
                }

                // The token comes from the application identity of the current activation context,
                // not from the deployment object used by the other properties.
                System.Security.Policy.ApplicationSecurityInfo info = new System.Security.Policy.ApplicationSecurityInfo(AppDomain.CurrentDomain.ActivationContext);
                byte[] bytes = info.ApplicationId.PublicKeyToken;
                StringBuilder token = new StringBuilder();
                for (int iIndex = 0; iIndex < bytes.GetLength(0); iIndex++)
                {
                    // Each byte becomes two zero-padded lowercase hex digits, so bytes 0x0A and
                    // 0xFF give "0aff", and an n-byte token gives 2n characters.
                    token.Append(string.Format("{0:x2}", bytes[iIndex]));
                }
                return token.ToString();
            }
        }
        #endregion 
    }
}
