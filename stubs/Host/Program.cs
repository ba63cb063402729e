// Stand-in for the host system: a small WinForms program doing the host's part and no more. It
// connects the object store, loads the client plug-in's components (intrusion and video), starts
// the intrusion server component the way the driver service does once the host server runs, shows
// the admin window (hardware and video trees, journal), and shuts the component down on exit.
using System;
using System.Windows.Forms;
using Ixdalin.NextGenConnectedProgram.Intrusion.Client;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using Ixdalin.NextGenConnectedProgram.Intrusion.Server;
using Ixdalin.NextGenConnectedProgram.Video.Client;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.NextGen.Common.SecurityObjects;

namespace Host
{
    internal static class Program
    {
        /// <summary>
        /// Arguments: optional panels to hold in the store at start, each as NAME=ADDRESS:PORT:TYPE.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            ClientServerConnection.Instance.ConnectToServer();

            // The host's database: the hardware folder and the panels named on the command line.
            var oFolder = new HardwareFolder { Name = "Hardware" };
            ClientServerConnection.Instance.PersistObject(oFolder, null);
            foreach (var strArg in args)
            {
                var arrParts = strArg.Split('=', ':');
                var oPanel = new IxdalinIntrusionPanel
                {
                    Name = arrParts[0],
                    IpAddress = arrParts[1],
                    Port = int.Parse(arrParts[2]),
                    Type = arrParts[3],
                    Enabled = true,
                    FolderID = oFolder.ObjectID,
                };
                ClientServerConnection.Instance.PersistObject(oPanel, null);
            }

            ClientComponentsManager.LoadComponents(typeof(IxdalinIntrusionClientComponentPanel).Assembly);
            ClientComponentsManager.LoadComponents(typeof(IxdalinVideoServerClientComponent).Assembly);
            var oForm = new AdminWindow();
            var oServer = new IxdalinIntrusionServerComponent();
            oServer.Connect();
            try
            {
                Application.Run(oForm);
            }
            finally
            {
                oServer.Shutdown();
            }
        }
    }
}
