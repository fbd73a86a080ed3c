using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;
using NordeTia.Properties;

namespace NordeTia
{
    /* This attribute should be added to sub-class of ProjectInstaller, and this class should be in the 
     * same assembly, if installing service with intall.bat (using installUtil.exe).
     * Otherwise, not a problem installing windows service from service manager.  */
    [RunInstaller(true)]
    public class WindowsServiceInstaller : Installer
    {
        public WindowsServiceInstaller()
        {
            // Instantiate installers for process and services.
            ServiceProcessInstaller processInstaller = new ServiceProcessInstaller();
            ServiceInstaller serviceInstaller = new ServiceInstaller();

            // The services will run under the system account.
            processInstaller.Account = ServiceAccount.LocalSystem;            

            // No account information is needed when the service runs as ServiceAccount.LocalSystem.
            // This setting is loaded through the OnBeforeInstall() event, but that event() is casuing the elevation prompt
            processInstaller.Username = null;            
            processInstaller.Password = null;

            // Setup the services information to be installed or modified.
            serviceInstaller.DisplayName = Resources.SERVICE_DISPLAY_NAME;
            // Automatic means the service starts at boot without anyone logging on.
            serviceInstaller.StartType = ServiceStartMode.Automatic;            
            serviceInstaller.Description = Resources.SERVICE_DESCRIPTION;
            // The service control manager registers and uninstalls the service by this name;
            // unlike DisplayName it is fixed, not read from resources.
            serviceInstaller.ServiceName = "NordeTia";

            // Add installers to collection.            
            Installers.Add(processInstaller);
            // ServiceInstaller needs a ServiceProcessInstaller in the same Installers collection,
            // or installation fails.
            Installers.Add(serviceInstaller);
        }
    }
}
