// Stand-in for ClickOnce deployment (System.Deployment.Application), which Mono does not provide.
// Here the program is always started from its folder, never network deployed.
namespace System.Deployment.Application
{
    public static class ApplicationDeployment
    {
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }
    }
}
