// Stand-in für System.Deployment (ClickOnce), das es unter Mono nicht gibt: das Programm ist nie
// über das Netz verteilt, also gibt es weder eine Verteilung noch ein Update.
namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        public static bool IsNetworkDeployed { get { return false; } }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidOperationException("Die Anwendung ist nicht über das Netz verteilt."); }
        }

        public Version CurrentVersion { get { return new Version(0, 0); } }

        public UpdateCheckInfo CheckForDetailedUpdate() { return new UpdateCheckInfo(); }
    }

    public class UpdateCheckInfo
    {
        public bool UpdateAvailable { get { return false; } }
        public Version AvailableVersion { get { return null; } }
    }
}
