/*
 * Drives the plug-in's client components through the host's editor form, admin tree and
 * context-menu executors, then checks the results in the object store. The constructor gives each
 * test fresh static state: it resets the connection, the simulated panels and the journal, reloads
 * the components and stores one "Hardware" folder. Dispose shuts the server component down. Open,
 * Control, Run and PumpUntil are internal static so that EditorTests can import them. Open shows
 * an editor, Control finds a named control at any depth, Run fires an executor by display name,
 * and PumpUntil pumps messages until a condition holds.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Host;
using Ixdalin.NextGenConnectedProgram.Intrusion.Client;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using Ixdalin.NextGenConnectedProgram.Intrusion.Server;
using Ixdalin.Security.Sdk.Enumerations;
using Ixdalin.Security.Sdk.Simulation;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using Xunit;
using static Ixdalin.Tests.ServerTests;

namespace Ixdalin.Tests
{
    /// <summary>The client part in the host stand-in: tree extender, panel editor, executors and state icons.</summary>
    public class ClientTests : IDisposable
    {
        private readonly HardwareFolder m_oFolder;
        /// <summary>
        /// xUnit builds a new instance per test, so each test has its own server component. Only
        /// tests that call Connect start it, yet Dispose shuts it down every time.
        /// </summary>
        private readonly IxdalinIntrusionServerComponent m_oServer = new IxdalinIntrusionServerComponent();

        public ClientTests()
        {
            // These singletons are static, so they are cleared first. The tests rely on an empty
            // store; for example, the tree test takes Single() of the root nodes and expects only
            // this folder.
            ClientServerConnection.Reset();
            SimulatedPanels.Reset();
            Journaling4.Clear();
            ClientComponentsManager.LoadComponents(typeof(IxdalinIntrusionClientComponentPanel).Assembly);
            m_oFolder = Store(new HardwareFolder { Name = "Hardware" });
        }

        public void Dispose()
        {
            m_oServer.Shutdown();
        }

        internal static EditorForm Open(DataServiceObject oObject)
        {
            // The editor uses the component registered for the object's runtime type. Show plus
            // one DoEvents lets the form handle its pending messages before a test touches its
            // controls. Callers dispose the form with using.
            var oForm = new EditorForm(ClientComponentsManager.GetComponent(oObject.GetType()), oObject);
            oForm.Show();
            Application.DoEvents();
            return oForm;
        }

        internal static T Control<T>(Form oForm, string strName) where T : Control
        {
            // Find with true also searches nested containers such as tabs. Single fails the test
            // at once when the name is missing or repeated.
            return (T)oForm.Controls.Find(strName, true).Single();
        }

        /// <summary>Runs a context-menu command of the object's component as the host does.</summary>
        internal static void Run(DataServiceObject oObject, string strDisplayName)
        {
            // The key and the object go into the component's selection lists, which the executor
            // then works on.
            var oComponent = ClientComponentsManager.GetComponent(oObject.GetType());
            oComponent.DataObjectKeys.Add(oObject.ObjectKey);
            oComponent.DataObjects.Add(oObject);
            var oExecutor = oComponent.Executors.Values.Single(e => e.DisplayName == strDisplayName);
            oExecutor.ClientComponent = oComponent;
            // A refusal's message box is closed, so the test goes on and finds nothing changed.
            using (var oCloser = new Timer { Interval = 200 })
            {
                // A Windows Forms timer ticks on the UI thread, which a modal box's own message
                // loop keeps running. Every 200 ms the modal forms are copied to a list and
                // closed; the copy keeps Close from altering OpenForms during the enumeration.
                oCloser.Tick += (oSender, oArgs) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                oCloser.Start();
                // Execute runs synchronously. Once it returns, the using block disposes the timer
                // so it stops closing forms.
                oExecutor.Execute(null, EventArgs.Empty);
            }
        }

        internal static void PumpUntil(Func<bool> fnDone)
        {
            var oWatch = Stopwatch.StartNew();
            // Polls every 20 ms, pumping messages so that controls and timers update between
            // checks. After 15 seconds the loop stops, and the final Assert turns the timeout into
            // a failure.
            while (!fnDone() && oWatch.Elapsed < TimeSpan.FromSeconds(15))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(fnDone());
        }

        [Fact]
        public void TheHardwareTreeShowsTheFolderItsPanelsAndTheirChildrenUnderTheExtendersClassFolders()
        {
            // The panel that AddPanel stored is read again, moved under the test folder and
            // stored, so the tree lists it there.
            var oPanel = Find<IxdalinIntrusionPanel>(AddPanel("P1"));
            oPanel.ParentObjectID = m_oFolder.ObjectID;
            Store(oPanel);

            using (var oWindow = new AdminWindow())
            {
                oWindow.RefreshTree();
                var oFolderNode = oWindow.Tree.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Hardware", oFolderNode.Text);
                var oPanelNode = oFolderNode.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("P1", oPanelNode.Text);
                var arrClassFolders = oPanelNode.Nodes.Cast<TreeNode>().ToArray();
                // A panel's class folders come in the fixed order Areas, Points, Doors, Outputs.
                // Each image key is the child type name plus "_Folder".
                Assert.Equal(new[] { "Areas", "Points", "Doors", "Outputs" }, arrClassFolders.Select(n => n.Text));
                Assert.Equal(new[] { "IxdalinIntrusionArea_Folder", "IxdalinIntrusionPoint_Folder", "IxdalinIntrusionDoor_Folder", "IxdalinIntrusionOutput_Folder" },
                    arrClassFolders.Select(n => n.ImageKey));
                Assert.Equal(new[] { "P1 area 1", "P1 area 2" }, arrClassFolders[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "P1 output" }, arrClassFolders[3].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void ANewPanelIsTypedSynchronizedAndSavedWithTheChildrenKeptAndTheServerConnectsIt()
        {
            // The server connects before the panel exists, so it can take the panel up once the
            // editor saves it.
            m_oServer.Connect();
            var oPanel = (IxdalinIntrusionPanel)ClientServerConnection.Instance.CreateObject(typeof(IxdalinIntrusionPanel));
            oPanel.ParentObjectID = m_oFolder.ObjectID;
            using (var oForm = Open(oPanel))
            {
                oForm.NameBox.Text = "P1";
                Control<ComboBox>(oForm, "m_ctlPanelTypeComboBox").SelectedItem = "B5512";
                // Picking B5512 fills the capabilities grid: the row at index PanelFeature.Area
                // holds, in column 1, this type's area count of 8.
                Assert.Equal(8, Control<DataGridView>(oForm, "m_ctlPanelCapabilitiesDataGrid").Rows[(int)PanelFeature.Area].Cells[1].Value);
                Control<TextBox>(oForm, "m_ctlPanelIpAddressTextBox").Text = "127.0.0.1";
                Control<NumericUpDown>(oForm, "m_ctlPanelPort").Value = 7700;
                oForm.ValidateChildren();

                Control<Button>(oForm, "m_ctlSyncButton").PerformClick();
                var oAreas = Control<DataGridView>(oForm, "m_ctlAreasDataGrid");
                PumpUntil(() => oAreas.Rows.Count == 3);
                Assert.Equal(new object[] { "Office", "Warehouse", "Server Room" }, oAreas.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
                Assert.Equal(2, Control<DataGridView>(oForm, "m_ctlDoorsDataGrid").Rows.Count);
                Assert.Equal(3, Control<DataGridView>(oForm, "m_ctlOutputsDataGrid").Rows.Count);
                PumpUntil(() => Control<TextBox>(oForm, "m_ctlPowerStateTextBox").Text == "Normal" && Control<TextBox>(oForm, "m_ctlBatteryStateTextBox").Text == "Ok");
                // Column 0 is the keep check box. Only area 1 and output 3 are ticked, so after
                // the save area 1 is stored as "Office" and area 2 is not stored at all.
                oAreas.Rows[0].Cells[0].Value = true;
                Control<DataGridView>(oForm, "m_ctlOutputsDataGrid").Rows[2].Cells[0].Value = true;

                Assert.True(oForm.Save());
            }

            oPanel = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPanel), "Name = ?", new object[] { "P1" }) as IxdalinIntrusionPanel;
            Assert.Equal("B5512", oPanel.Type);
            Assert.Equal("127.0.0.1", oPanel.IpAddress);
            Assert.Equal("Office", Child<IxdalinIntrusionArea>(oPanel, "AreaNumber", 1).Name);
            Assert.Null(Child<IxdalinIntrusionArea>(oPanel, "AreaNumber", 2));
            // Saved from the editor, the panel connects on a worker thread; outputs come last.
            PumpUntil(() => Child<IxdalinIntrusionOutput>(oPanel, "OutputNumber", 3).IsOn);
            Assert.Equal("Connected", Find<IxdalinIntrusionPanel>(oPanel).ConnectionState);
        }

        [Theory]
        [InlineData("127.0.0")]
        [InlineData("127.0.0.1")]
        public void AMalformedOrDuplicateAddressIsFlaggedAndTheSaveRefused(string strAddress)
        {
            AddPanel("Existing");
            var oPanel = (IxdalinIntrusionPanel)ClientServerConnection.Instance.CreateObject(typeof(IxdalinIntrusionPanel));
            oPanel.ParentObjectID = m_oFolder.ObjectID;
            using (var oForm = Open(oPanel))
            {
                oForm.NameBox.Text = "P2";
                Control<TextBox>(oForm, "m_ctlPanelIpAddressTextBox").Text = strAddress;

                Assert.False(oForm.Save());
            }
            Assert.Null(ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPanel), "Name = ?", new object[] { "P2" }));
        }

        [Fact]
        public void OperatorCommandsReachThePanelAndTheNewStateShowsInTheObject()
        {
            // The children are taken before the server connects. After each Run the object is read
            // again with Find, since the test checks the stored state that the command left.
            var oPanel = AddPanel("P1");
            var oArea = Child<IxdalinIntrusionArea>(oPanel, "AreaNumber", 1);
            var oDoor = Child<IxdalinIntrusionDoor>(oPanel, "DoorNumber", 1);
            var oPoint = Child<IxdalinIntrusionPoint>(oPanel, "PointNumber", 1);
            var oOutput = Child<IxdalinIntrusionOutput>(oPanel, "OutputNumber", 1);
            m_oServer.Connect();

            Run(oArea, "All On Instant");
            Assert.Equal(AreaArmingMonitorState.AllOnInstantArmed, Find<IxdalinIntrusionArea>(oArea).MonitorState);
            Run(Find<IxdalinIntrusionArea>(oArea), "Disarm Area");
            Assert.Equal(AreaArmingMonitorState.Disarmed, Find<IxdalinIntrusionArea>(oArea).MonitorState);
            // Area 2 is not ready to arm: a forced arm is not refused.
            Run(Child<IxdalinIntrusionArea>(oPanel, "AreaNumber", 2), "Force Away Arm Area");
            Assert.Equal(AreaArmingMonitorState.AreaOn, Child<IxdalinIntrusionArea>(oPanel, "AreaNumber", 2).MonitorState);
            Run(oDoor, "Unlock Door");
            Assert.Equal(DoorModes.UnLocked, Find<IxdalinIntrusionDoor>(oDoor).DoorMode);
            Run(oPoint, "Bypass Points");
            Assert.Equal(PointMonitorState.Bypassed, Find<IxdalinIntrusionPoint>(oPoint).MonitorState);
            Run(oOutput, "Output On");
            Assert.Equal(OutputMonitorState.On, Find<IxdalinIntrusionOutput>(oOutput).MonitorState);
            // Sync Panel Time changes no monitor state, so the only check is that CommandID is
            // back at 0.
            Run(Find<IxdalinIntrusionPanel>(oPanel), "Sync Panel Time");
            Assert.Equal(0, Find<IxdalinIntrusionPanel>(oPanel).CommandID);
            // Executors are keyed by full type name, and the keys include the maintenance-mode on
            // and off executors.
            var oVerbs = ClientComponentsManager.GetComponent(typeof(IxdalinIntrusionArea)).Executors.Keys;
            Assert.Contains(typeof(MaintenanceModeOnExecutor).FullName, oVerbs);
            Assert.Contains(typeof(MaintenanceModeOffExecutor).FullName, oVerbs);
        }

        [Fact]
        public void EveryMonitorStateTheObjectsComputeHasAStateIcon()
        {
            // Each object type is paired with the enum of monitor states it computes, and every
            // value of that enum must yield a non-null state image.
            foreach (var oPair in new (Type, Type)[]
            {
                (typeof(IxdalinIntrusionPanel), typeof(PanelMonitorState)),
                (typeof(IxdalinIntrusionArea), typeof(AreaArmingMonitorState)),
                (typeof(IxdalinIntrusionDoor), typeof(DoorMonitorState)),
                (typeof(IxdalinIntrusionPoint), typeof(PointMonitorState)),
                (typeof(IxdalinIntrusionOutput), typeof(OutputMonitorState)),
            })
            {
                var oComponent = ClientComponentsManager.GetComponent(oPair.Item1);
                foreach (int nState in Enum.GetValues(oPair.Item2))
                {
                    // The message names the enum and the value, e.g. "OutputMonitorState.On", so a
                    // missing icon can be identified.
                    Assert.True(oComponent.StateImage(nState, true) != null, oPair.Item2.Name + "." + Enum.GetName(oPair.Item2, nState));
                }
            }
        }
    }
}
