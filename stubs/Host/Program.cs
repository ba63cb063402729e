// Stand-in for the host system: a small WinForms program doing the host's part and no more. It
// connects the object store, starts the intrusion server component the way the driver service
// does once the host server runs, shows the journal as entries arrive, and shuts the component
// down on exit.
using System;
using System.Windows.Forms;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using Ixdalin.NextGenConnectedProgram.Intrusion.Server;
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
                };
                ClientServerConnection.Instance.PersistObject(oPanel, null);
            }

            var oForm = new HostForm();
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

    /// <summary>The host's journal view.</summary>
    internal class HostForm : Form
    {
        private readonly ListBox m_oJournal = new ListBox { Dock = DockStyle.Fill, Name = "listBoxJournal" };

        public HostForm()
        {
            Text = "Host - Journal";
            Width = 900;
            Height = 500;
            Controls.Add(m_oJournal);
            foreach (var oEntry in Journaling4.Entries)
            {
                m_oJournal.Items.Add(oEntry);
            }
            Journaling4.EntryAdded += OnEntryAdded;
        }

        private void OnEntryAdded(object oSender, JournalEntry oEntry)
        {
            if (!IsHandleCreated)
            {
                m_oJournal.Items.Add(oEntry);
                return;
            }
            BeginInvoke(new Action(() => m_oJournal.Items.Add(oEntry)));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Journaling4.EntryAdded -= OnEntryAdded;
            base.OnFormClosed(e);
        }
    }
}
