// Stand-in for System.Deployment's ApplicationDeployment, which Mono's System.Deployment lacks:
// nothing here is deployed by ClickOnce, so there is no current deployment.
using System;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        public static bool IsNetworkDeployed => false;

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidOperationException("The application was not deployed by ClickOnce."); }
        }

        public Version CurrentVersion => null;
    }
}
