// Stand-in for ClickOnce deployment (System.Deployment.Application). Mono's System.Deployment
// has no ApplicationDeployment, so this plain replacement says the program was not deployed
// through ClickOnce; it is not a deployment system.
using System;

namespace System.Deployment.Application
{
    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        /// <summary>
        /// Always false: the program is never started from a ClickOnce deployment here.
        /// </summary>
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        /// <summary>
        /// Throws as the framework's does when the program is not network deployed.
        /// </summary>
        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application identity is not set."); }
        }

        public Version CurrentVersion
        {
            get { return new Version(0, 0, 0, 0); }
        }
    }

    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message) : base(message)
        {
        }
    }
}
