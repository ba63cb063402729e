/*
 * Tests the video recorder and camera client parts: their editors, their verbs and the dialogs
 * that import, delete and rename cameras. The constructor resets the store, loads the client
 * components from the video client assembly and stores one recorder that every camera belongs to.
 * Open and Control come from ClientTests, and Store and Find come from ServerTests. Editor forms
 * are filled through controls looked up by name and then saved. Dialogs are shown without a modal
 * loop so the test can drive them. Stored cameras are read back by recorder and sorted by Number.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Host;
using Ixdalin.NextGenConnectedProgram.Video.Client;
using Ixdalin.NextGenConnectedProgram.Video.Object;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using Xunit;
using static Ixdalin.Tests.ClientTests;
using static Ixdalin.Tests.ServerTests;

namespace Ixdalin.Tests
{
    /// <summary>The video parts in the host stand-in: recorder and camera editors, verbs, and the camera dialogs.</summary>
    public class VideoTests
    {
        /// <summary>
        /// Stored again for each test; cameras point at its ObjectID through ServerID.
        /// </summary>
        private readonly IxdalinVideoServer m_oServer;

        public VideoTests()
        {
            ClientServerConnection.Reset();
            // Registers the client components so that editors and verbs resolve for the video
            // types.
            ClientComponentsManager.LoadComponents(typeof(IxdalinVideoServerClientComponent).Assembly);
            m_oServer = Store(new IxdalinVideoServer { Name = "Recorder 1", IpAddress = "127.0.0.5", Port = 80, UserName = "admin", Password = "secret", Enabled = true });
        }

        /// <summary>A camera as the recorder reports it: not stored.</summary>
        private static IxdalinVideoCamera RecorderCamera(string strName, int nChannel, int nNumber)
        {
            return new IxdalinVideoCamera { Name = strName, IxdalinCameraIPAddress = "127.0.0." + (20 + nChannel), CameraNumber = nChannel, Number = nNumber };
        }

        private IxdalinVideoCamera AddCamera(string strName, int nChannel, int nNumber)
        {
            var oCamera = RecorderCamera(strName, nChannel, nNumber);
            oCamera.ServerID = m_oServer.ObjectID;
            oCamera.Enabled = true;
            // The camera is linked to the recorder and enabled before it is stored.
            return Store(oCamera);
        }

        private List<IxdalinVideoCamera> Cameras()
        {
            // Filters by recorder, and sorting by Number keeps the order the asserts compare
            // against stable.
            var oCameras = (IDataServiceCollection)ClientServerConnection.Instance.FindCollection(typeof(IxdalinVideoCamera), "ServerID = ?", new object[] { m_oServer.ObjectID });
            return oCameras.Cast<IxdalinVideoCamera>().OrderBy(c => c.Number).ToList();
        }

        private static T ShowDialog<T>(T oDialog) where T : Form
        {
            // Show returns at once, unlike ShowDialog, and DoEvents handles pending window
            // messages before the test touches the controls.
            oDialog.Show();
            Application.DoEvents();
            return oDialog;
        }

        private static IxdalinVideoServerEditor Editor(EditorForm oForm)
        {
            // Throws InvalidCastException if the form holds some other editor.
            return (IxdalinVideoServerEditor)oForm.Editor;
        }

        [Fact]
        public void ARecorderIsCreatedEditedAndSavedThroughItsEditor()
        {
            // Created but not stored; only Save through the form stores it.
            var oServer = (IxdalinVideoServer)ClientServerConnection.Instance.CreateObject(typeof(IxdalinVideoServer));
            using (var oForm = Open(oServer))
            {
                oForm.NameBox.Text = "Recorder 2";
                oForm.DescriptionBox.Text = "Lobby recorder";
                Control<TextBox>(oForm, "m_ctlIpAddressTextBox").Text = "127.0.0.6";
                Control<NumericUpDown>(oForm, "m_ctlPortNumericUpDown").Value = 8080;
                Control<TextBox>(oForm, "m_ctlUserNameTextBox").Text = "operator";
                Control<TextBox>(oForm, "m_ctlPasswordTextBox").Text = "pass";
                Assert.True(oForm.Save());
            }
            // Found by name because the editor created the stored object.
            oServer = (IxdalinVideoServer)ClientServerConnection.Instance.FindObject(typeof(IxdalinVideoServer), "Name = ?", new object[] { "Recorder 2" });
            Assert.Equal(("Lobby recorder", "127.0.0.6", 8080, "operator", "pass"), (oServer.Description, oServer.IpAddress, oServer.Port, oServer.UserName, oServer.Password));

            // Reopened to check that the saved values load back into the controls and that a
            // second save updates the same recorder.
            using (var oForm = Open(oServer))
            {
                Assert.Equal("operator", Control<TextBox>(oForm, "m_ctlUserNameTextBox").Text);
                Control<NumericUpDown>(oForm, "m_ctlPortNumericUpDown").Value = 8081;
                Assert.True(oForm.Save());
            }
            Assert.Equal(8081, Find<IxdalinVideoServer>(oServer).Port);
        }

        [Fact]
        public void ACameraIsCreatedUnderItsRecorderEditedAndSavedThroughItsEditor()
        {
            var oCamera = (IxdalinVideoCamera)ClientServerConnection.Instance.CreateObject(typeof(IxdalinVideoCamera));
            // Set before the form opens, which lets the editor show the recorder's name.
            oCamera.ServerID = m_oServer.ObjectID;
            using (var oForm = Open(oCamera))
            {
                Assert.Equal("Recorder 1", Control<TextBox>(oForm, "m_ctlServerNameTextBox").Text);
                oForm.NameBox.Text = "Entrance";
                Control<TextBox>(oForm, "m_ctlCameraIpAddressTextBox").Text = "127.0.0.21";
                Control<NumericUpDown>(oForm, "m_ctlVideoInputChannelNumericUpDown").Value = 3;
                Control<NumericUpDown>(oForm, "m_ctlCameraNumberNumericUpDown").Value = 7;
                // The maintenance box must be shown and usable for this operator.
                Assert.True(oForm.MaintenanceBox.Visible && oForm.MaintenanceBox.Enabled);
                oForm.MaintenanceBox.Checked = true;
                Assert.True(oForm.Save());
            }
            oCamera = Cameras().Single();
            Assert.Equal(("Entrance", "127.0.0.21", 3, 7, true), (oCamera.Name, oCamera.IxdalinCameraIPAddress, oCamera.CameraNumber, oCamera.Number, oCamera.MaintenanceMode));

            // Saved by an operator who may not change it, the camera keeps its maintenance mode.
            ClientComponentsManager.TheCurrentOperator = new EditorTests.NoMaintenanceOperator();
            using (var oForm = Open(oCamera))
            {
                Assert.True(oForm.Save());
            }
            // Puts a normal operator back so that the rest of the test, and later tests, see full
            // rights.
            ClientComponentsManager.TheCurrentOperator = new Operator();
            Assert.True(Find<IxdalinVideoCamera>(oCamera).MaintenanceMode);

            using (var oForm = Open(oCamera))
            {
                Assert.True(oForm.MaintenanceBox.Checked);
                oForm.MaintenanceBox.Checked = false;
                Control<NumericUpDown>(oForm, "m_ctlVideoInputChannelNumericUpDown").Value = 4;
                Assert.True(oForm.Save());
            }
            oCamera = Find<IxdalinVideoCamera>(oCamera);
            Assert.Equal((4, false), (oCamera.CameraNumber, oCamera.MaintenanceMode));
        }

        [Fact]
        public void TheRecorderHasNoViewVerbsAndTheCameraOffersMaintenanceMode()
        {
            // The keys are executor type full names, so membership is checked by type name.
            var oVerbs = ClientComponentsManager.GetComponent(typeof(IxdalinVideoServer)).Executors.Keys;
            Assert.Contains(typeof(EditExecutor).FullName, oVerbs);
            Assert.DoesNotContain(typeof(ViewExecutor).FullName, oVerbs);
            Assert.DoesNotContain(typeof(PopupViewExecutor).FullName, oVerbs);
            Assert.DoesNotContain(typeof(ViewCurrentTabExecutor).FullName, oVerbs);

            var oCameraVerbs = ClientComponentsManager.GetComponent(typeof(IxdalinVideoCamera)).Executors.Keys;
            Assert.Contains(typeof(MaintenanceModeOnExecutor).FullName, oCameraVerbs);
            Assert.Contains(typeof(MaintenanceModeOffExecutor).FullName, oCameraVerbs);
        }

        [Fact]
        public void TheImportDialogCreatesTheTickedCamerasUnderTheRecorder()
        {
            // Already stored, so the dialog's result must sit next to it.
            AddCamera("Entrance", 1, 1);
            using (var oForm = Open(Find<IxdalinVideoServer>(m_oServer)))
            using (var oDialog = new IxdalinVideoCameraImportEditor(Editor(oForm), false))
            {
                oDialog.AddCameraToListView(RecorderCamera("Lobby", 2, 2));
                oDialog.AddCameraToListView(RecorderCamera("Yard", 3, 3));
                oDialog.AddCameraToListView(RecorderCamera("Gate", 4, 4));
                ShowDialog(oDialog);
                Assert.StartsWith("The cameras below were found in recorder", Control<Label>(oDialog, "label_DetectedCameras").Text);
                var oList = Control<ListView>(oDialog, "m_ctlImportedCameraListView");
                // Ticks Lobby and Gate and leaves Yard unticked, so only those two are created.
                oList.Items[0].Checked = true;
                oList.Items[2].Checked = true;

                Control<Button>(oDialog, "m_ctlImportCamerasBtn").PerformClick();
                // The dialog hides once the import is done.
                Assert.False(oDialog.Visible);
            }
            var lstCameras = Cameras();
            Assert.Equal(new[] { "Entrance", "Lobby", "Gate" }, lstCameras.Select(c => c.Name));
            Assert.Equal(new[] { 1, 2, 4 }, lstCameras.Select(c => c.CameraNumber));
            Assert.Equal("127.0.0.24", lstCameras[2].IxdalinCameraIPAddress);
        }

        [Fact]
        public void TheImportDialogInDeleteModeDeletesTheTickedStoredCameras()
        {
            AddCamera("Entrance", 1, 1);
            var oLobby = AddCamera("Lobby", 2, 2);
            var oYard = AddCamera("Yard", 3, 3);
            using (var oForm = Open(Find<IxdalinVideoServer>(m_oServer)))
            using (var oDialog = new IxdalinVideoCameraImportEditor(Editor(oForm), true))
            {
                oDialog.AddCameraToListView(oLobby);
                oDialog.AddCameraToListView(oYard);
                ShowDialog(oDialog);
                // Item 1 is Yard, the only camera to be deleted.
                Control<ListView>(oDialog, "m_ctlImportedCameraListView").Items[1].Checked = true;

                Control<Button>(oDialog, "m_ctlImportCamerasBtn").PerformClick();
                Assert.False(oDialog.Visible);
            }
            Assert.Equal(new[] { "Entrance", "Lobby" }, Cameras().Select(c => c.Name));
        }

        [Fact]
        public void TheNameDialogGivesTheTickedCamerasTheRecordersNames()
        {
            AddCamera("Entrance", 1, 1);
            AddCamera("Lobby", 2, 2);
            using (var oForm = Open(Find<IxdalinVideoServer>(m_oServer)))
            using (var oDialog = new IxdalinVideoCameraNameEditor(Editor(oForm)))
            {
                foreach (var oCamera in Cameras())
                {
                    // Each row pairs the name the recorder reports with the stored name, for
                    // example "Main Lobby" against "Lobby".
                    oDialog.AddCameraNamesToListView(RecorderCamera("Main " + oCamera.Name, oCamera.CameraNumber, oCamera.Number), oCamera.Name);
                }
                ShowDialog(oDialog);
                Assert.StartsWith("The cameras below have a name in recorder", Control<Label>(oDialog, "label_DetectedCameraNames").Text);
                // Only Lobby is ticked, so Entrance keeps its name.
                Control<ListView>(oDialog, "m_ctlCameraNamesListView").Items[1].Checked = true;

                Control<Button>(oDialog, "m_ctlUpdateCameraNamesBtn").PerformClick();
                Assert.False(oDialog.Visible);
            }
            Assert.Equal(new[] { "Entrance", "Main Lobby" }, Cameras().Select(c => c.Name));
        }

        [Fact]
        public void WithNothingTickedEachDialogSaysSoAndStaysOpen()
        {
            var oLobby = AddCamera("Lobby", 2, 2);
            using (var oForm = Open(Find<IxdalinVideoServer>(m_oServer)))
            {
                var oAdd = new IxdalinVideoCameraImportEditor(Editor(oForm), false);
                oAdd.AddCameraToListView(RecorderCamera("Yard", 3, 3));
                var oDelete = new IxdalinVideoCameraImportEditor(Editor(oForm), true);
                oDelete.AddCameraToListView(oLobby);
                var oName = new IxdalinVideoCameraNameEditor(Editor(oForm));
                // The three dialogs have nothing ticked.
                oName.AddCameraNamesToListView(RecorderCamera("Main Lobby", 2, 2), "Lobby");

                foreach (var oDialog in new Form[] { oAdd, oDelete, oName })
                {
                    using (ShowDialog(oDialog))
                    {
                        var oButton = Control<Button>(oDialog, oDialog == oName ? "m_ctlUpdateCameraNamesBtn" : "m_ctlImportCamerasBtn");
                        var lstTexts = new List<string>();
                        // A Windows Forms timer ticks on the UI thread even while a message box
                        // runs its modal loop, so every 100 ms it records and closes any modal
                        // form other than the dialog.
                        var oTimer = new Timer { Interval = 100 };
                        oTimer.Tick += (s, e) =>
                        {
                            foreach (var oOpen in Application.OpenForms.Cast<Form>().Where(f => f != oDialog && f.Modal).ToList())
                            {
                                lstTexts.Add(oOpen.Text);
                                oOpen.Close();
                            }
                        };
                        oTimer.Start();
                        // Blocks until the timer closes the message box that the click opens.
                        oButton.PerformClick();
                        // Stops the timer before the next dialog, so its captions are not mixed up
                        // with this one's.
                        oTimer.Dispose();

                        // The message box's caption: "Camera Selection" or "Camera Name Selection".
                        Assert.EndsWith("Selection", lstTexts.Single());
                        // With nothing ticked, the dialog must stay open.
                        Assert.True(oDialog.Visible);
                    }
                }
            }
            // None of the three clicks may have added, deleted or renamed a camera.
            Assert.Equal(new[] { "Lobby" }, Cameras().Select(c => c.Name));
        }
    }
}
