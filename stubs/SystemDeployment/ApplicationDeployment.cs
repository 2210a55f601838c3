// Stand-in for ClickOnce's System.Deployment.Application, a Windows host feature: this program is
// never network deployed, as on a plain install, so CurrentDeployment throws as ClickOnce does then.
using System;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application identity is not set."); }
        }

        public bool IsFirstRun { get { return false; } }
        public Version CurrentVersion { get { return null; } }
        public string DataDirectory { get { return null; } }
        public Uri UpdateLocation { get { return null; } }

        public UpdateCheckInfo CheckForDetailedUpdate()
        {
            throw new InvalidDeploymentException("Application identity is not set.");
        }

        public bool CheckForUpdate()
        {
            throw new InvalidDeploymentException("Application identity is not set.");
        }

        public bool Update()
        {
            throw new InvalidDeploymentException("Application identity is not set.");
        }
    }

    public class UpdateCheckInfo
    {
        public bool UpdateAvailable { get { return false; } }
        public Version AvailableVersion { get { return null; } }
    }

    /// <summary>
    /// Derives straight from SystemException in this stub, whereas ClickOnce derives it from
    /// DeploymentException, so catching DeploymentException does not catch this one.
    /// </summary>
    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message) : base(message) { }
    }
}
