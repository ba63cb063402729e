/*
 * Exercises the child editors, the maintenance-mode check box, the actions on the Triggers tab and
 * the area action executor's retry. The constructor resets the same static state as ClientTests
 * and installs a default operator. It then stores a folder, adds panel P1 and stores a second door
 * and output, so every child type has a number-2 sibling to clash names with and to target.
 * Dispose shuts the server down and installs a default operator again, since TheCurrentOperator is
 * static and a test may replace it. Open, Control, Run, Store, Find, AddPanel and Child come in
 * through the using static directives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Host;
using Ixdalin.NextGenConnectedProgram.Intrusion.Client;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using Ixdalin.NextGenConnectedProgram.Intrusion.Server;
using Ixdalin.Security.Sdk.Enumerations;
using Ixdalin.Security.Sdk.Simulation;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using Xunit;
using TextBox = System.Windows.Forms.TextBox;
using static Ixdalin.Tests.ClientTests;
using static Ixdalin.Tests.ServerTests;

namespace Ixdalin.Tests
{
    /// <summary>The area, door, output and point editors and the trigger actions.</summary>
    public class EditorTests : IDisposable
    {
        private readonly IxdalinIntrusionServerComponent m_oServer = new IxdalinIntrusionServerComponent();
        private readonly IxdalinIntrusionPanel m_oPanel;

        public EditorTests()
        {
            ClientServerConnection.Reset();
            SimulatedPanels.Reset();
            Journaling4.Clear();
            ClientComponentsManager.LoadComponents(typeof(IxdalinIntrusionClientComponentPanel).Assembly);
            ClientComponentsManager.TheCurrentOperator = new Operator();
            Store(new HardwareFolder { Name = "Hardware" });
            m_oPanel = AddPanel("P1");
            // Door 2 and output 2 are the siblings that the duplicate-name test and the trigger
            // actions use.
            Store(new IxdalinIntrusionDoor { Name = "P1 door 2", PanelID = m_oPanel.ObjectID, DoorNumber = 2, Enabled = true });
            Store(new IxdalinIntrusionOutput { Name = "P1 output 2", PanelID = m_oPanel.ObjectID, OutputNumber = 2, Enabled = true });
        }

        public void Dispose()
        {
            m_oServer.Shutdown();
            ClientComponentsManager.TheCurrentOperator = new Operator();
        }

        internal class NoMaintenanceOperator : Operator
        {
            /// <summary>
            /// Only menu IDs starting with "MaintenanceMode" are refused. The editor can still open
            /// and save, but its maintenance check box is denied.
            /// </summary>
            public override bool CanDo(string strComponent, string strMenuID, ObjectKey oKey) => !strMenuID.StartsWith("MaintenanceMode");
        }

        private DataServiceObject First(Type oType)
        {
            // For the panel type, the panel itself is read again. Any other type maps to its
            // number column by stripping the prefix, so IxdalinIntrusionArea becomes "AreaNumber",
            // and the query returns P1's child numbered 1.
            if (oType == typeof(IxdalinIntrusionPanel))
            {
                return Find<DataServiceObject>(m_oPanel);
            }
            var strNumber = oType.Name.Replace("IxdalinIntrusion", "") + "Number";
            return (DataServiceObject)ClientServerConnection.Instance.FindObject(oType, "PanelID = ? AND " + strNumber + " = ?", new object[] { m_oPanel.ObjectID, 1 });
        }

        /// <summary>Saves the form, closing the message boxes it shows; returns their texts.</summary>
        private static List<string> SaveClosingMessages(EditorForm oForm, out bool bSaved)
        {
            var lstTexts = new List<string>();
            var oTimer = new System.Windows.Forms.Timer { Interval = 100 };
            // Every 100 ms, each modal form other than the editor has its controls' texts joined
            // and recorded, and is then closed, so a message box raised inside Save cannot block
            // the test.
            oTimer.Tick += (s, e) =>
            {
                foreach (var oOpen in Application.OpenForms.Cast<Form>().Where(f => f != oForm && f.Modal).ToList())
                {
                    lstTexts.Add(string.Join(" ", oOpen.Controls.Cast<Control>().Select(c => c.Text)));
                    oOpen.Close();
                }
            };
            oTimer.Start();
            bSaved = oForm.Save();
            // The timer is disposed once Save returns. An empty list means no message was shown.
            oTimer.Dispose();
            return lstTexts;
        }

        [Theory]
        [InlineData(typeof(IxdalinIntrusionArea))]
        [InlineData(typeof(IxdalinIntrusionDoor))]
        [InlineData(typeof(IxdalinIntrusionOutput))]
        [InlineData(typeof(IxdalinIntrusionPoint))]
        public void AChildEditorShowsItsFieldsSavesNameAndDescriptionAndRefusesADuplicateName(Type oType)
        {
            var oObject = First(oType);
            using (var oForm = Open(oObject))
            {
                // Every child editor shows the name of its panel.
                Assert.Equal("P1", Control<TextBox>(oForm, "m_ctlPanelNameTextBox").Text);
                oForm.NameBox.Text = "Renamed";
                oForm.DescriptionBox.Text = "Described";
                Assert.True(oForm.Save());
            }
            oObject = Find<DataServiceObject>(oObject);
            Assert.Equal("Renamed", oObject["Name"]);
            Assert.Equal("Described", oObject["Description"]);

            var strSibling = oType == typeof(IxdalinIntrusionArea) ? "P1 area 2" : oType == typeof(IxdalinIntrusionPoint) ? "P1 point 2"
                : oType == typeof(IxdalinIntrusionDoor) ? "P1 door 2" : "P1 output 2";
            using (var oForm = Open(oObject))
            {
                // The name of a sibling under the same panel must raise a message and refuse the
                // save, leaving "Renamed" stored.
                oForm.NameBox.Text = strSibling;
                Assert.NotEmpty(SaveClosingMessages(oForm, out var bSaved));
                Assert.False(bSaved);
            }
            Assert.Equal("Renamed", Find<DataServiceObject>(oObject)["Name"]);
        }

        [Theory]
        [InlineData(typeof(IxdalinIntrusionArea))]
        [InlineData(typeof(IxdalinIntrusionDoor))]
        [InlineData(typeof(IxdalinIntrusionOutput))]
        [InlineData(typeof(IxdalinIntrusionPoint))]
        [InlineData(typeof(IxdalinIntrusionPanel))]
        public void TheMaintenanceCheckBoxFollowsTheOperatorsRights(Type oType)
        {
            var oObject = First(oType);
            // Maintenance is stored as on first, so the restricted save below has a value it could
            // lose.
            oObject["MaintenanceMode"] = true;
            Store(oObject);

            // Saved by an operator who may not change it, the object keeps its maintenance mode.
            ClientComponentsManager.TheCurrentOperator = new NoMaintenanceOperator();
            using (var oForm = Open(Find<DataServiceObject>(oObject)))
            {
                // The box is disabled for this operator, and saving anyway must keep the stored
                // flag on.
                Assert.False(oForm.MaintenanceBox.Enabled);
                Assert.True(oForm.Save());
            }
            Assert.True((bool)Find<DataServiceObject>(oObject)["MaintenanceMode"]);

            ClientComponentsManager.TheCurrentOperator = new Operator();
            using (var oForm = Open(Find<DataServiceObject>(oObject)))
            {
                Assert.True(oForm.MaintenanceBox.Enabled);
                // With full rights the box is enabled and shows the stored flag. Clearing it and
                // saving turns maintenance off.
                Assert.True(oForm.MaintenanceBox.Checked);
                oForm.MaintenanceBox.Checked = false;
                Assert.True(oForm.Save());
            }
            Assert.False((bool)Find<DataServiceObject>(oObject)["MaintenanceMode"]);
        }

        private static void Choose(Control oEditor, string strCombo, string strItem)
        {
            ((ComboBox)oEditor.Controls.Find(strCombo, true).Single()).SelectedItem = strItem;
        }

        [Fact]
        public void EachActionSetUpOnTheTriggersTabRunsWhenTheWatchedPropertyChanges()
        {
            m_oServer.Connect();
            // P2 is stored disabled at its own address. The test only needs the names of its
            // children in the pick lists.
            AddPanel("P2", "127.0.0.2", bEnabled: false);
            var oOutput = First(typeof(IxdalinIntrusionOutput));
            var lstDetails = new List<string>();
            using (var oForm = Open(oOutput))
            {
                var oTriggers = FindTriggers(oForm);
                // One configuration is begun for each of the four action types.
                var oArea = Begin(oTriggers, "IxdalinIntrusionAreaActionConfiguration");
                var oDoor = Begin(oTriggers, "IxdalinIntrusionDoorActionConfiguration");
                var oOther = Begin(oTriggers, "IxdalinIntrusionOutputActionConfiguration");
                var oPoint = Begin(oTriggers, "IxdalinIntrusionPointActionConfiguration");
                // A target picked under one panel is cleared when another panel is picked.
                foreach (var (oConfiguration, strBox, strItem, strID) in new[]
                {
                    (oArea, "cmbBoxAreas", "P2 area 1", "AreaObjectID"), (oDoor, "cmbBoxDoors", "P2 door", "DoorObjectID"),
                    (oOther, "cmbBoxOutputs", "P2 output", "OutputObjectID"), (oPoint, "cmbBoxPoints", "P2 point 2", "PointObjectID"),
                })
                {
                    Choose(oConfiguration.Editor, "cmbBoxPanels", "P2");
                    // The point list depends on the picked area, so a point configuration needs an
                    // area before a point can be picked.
                    if (oConfiguration == oPoint)
                    {
                        Choose(oPoint.Editor, "cmbBoxAreas", "P2 area 1");
                    }
                    Choose(oConfiguration.Editor, strBox, strItem);
                    // A pick under P2 sets a nonzero object ID. Switching the panel back to P1
                    // resets the ID to 0.
                    Assert.NotEqual(0, Target(oConfiguration, strID));
                    Choose(oConfiguration.Editor, "cmbBoxPanels", "P1");
                    Assert.Equal(0, Target(oConfiguration, strID));
                }
                // So is a point when another area is picked.
                Choose(oPoint.Editor, "cmbBoxAreas", "P1 area 1");
                Choose(oPoint.Editor, "cmbBoxPoints", "P1 point 2");
                Choose(oPoint.Editor, "cmbBoxAreas", "P1 area 2");
                Assert.Equal(0, Target(oPoint, "PointObjectID"));

                // The final picks all target P1: area 1 all on instant, door 2 terminate unlock,
                // output 2 on, and point 2 bypass.
                Choose(oArea.Editor, "cmbBoxAreas", "P1 area 1");
                Choose(oArea.Editor, "cmbBoxAreaActionType", "All on Instant");
                Choose(oDoor.Editor, "cmbBoxDoors", "P1 door 2");
                Choose(oDoor.Editor, "cmbBoxDoorActionType", "Terminate Unlock Mode");
                Choose(oOther.Editor, "cmbBoxOutputs", "P1 output 2");
                Choose(oOther.Editor, "cmbBoxOutputActionType", "On");
                Choose(oPoint.Editor, "cmbBoxAreas", "P1 area 1");
                Choose(oPoint.Editor, "cmbBoxPoints", "P1 point 2");
                Choose(oPoint.Editor, "cmbBoxPointActionType", "Bypass");
                foreach (var oConfiguration in new[] { oArea, oDoor, oOther, oPoint })
                {
                    // Details is read before EndAction. EndAction ties each action to the output's
                    // IsOn property and must return true; the form's save then keeps the actions.
                    lstDetails.Add(oConfiguration.Details);
                    Assert.True(oTriggers.EndAction(oConfiguration, "IsOn"));
                }
                Assert.True(oForm.Save());
            }
            // Only the area's details text is checked word for word; the others need only name P1.
            Assert.Equal("Area Action Configuration for P1, P1 area 1 with Action Type All on Instant", lstDetails[0]);
            Assert.All(lstDetails, s => Assert.Contains("P1", s));

            // Turning output 1 on changes its IsOn, which fires all four stored actions against
            // P1's objects.
            Run(Find<IxdalinIntrusionOutput>(oOutput), "Output On");

            Assert.Equal(AreaArmingStates.AllOnInstantArmed, Child<IxdalinIntrusionArea>(m_oPanel, "AreaNumber", 1).ArmState);
            Assert.Equal(DoorModes.Locked, Child<IxdalinIntrusionDoor>(m_oPanel, "DoorNumber", 2).DoorMode);
            Assert.True(Child<IxdalinIntrusionOutput>(m_oPanel, "OutputNumber", 2).IsOn);
            Assert.Equal(PointFaultStates.Bypassed, Child<IxdalinIntrusionPoint>(m_oPanel, "PointNumber", 2).PointFaultState);
        }

        private static int Target(SoftwareHouse.CrossFire.Common.Interfaces.IActionConfiguration oConfiguration, string strID)
        {
            // ActionObject's type differs per configuration, so the ID property is found and read
            // by reflection using its name.
            return (int)oConfiguration.ActionObject.GetType().GetProperty(strID).GetValue(oConfiguration.ActionObject);
        }

        private static SoftwareHouse.CrossFire.Common.Interfaces.IActionConfiguration Begin(ActionControl oTriggers, string strType)
        {
            // Single fails when no action type, or more than one, carries that name.
            return oTriggers.BeginAction(oTriggers.ActionTypes.Single(t => t.Name == strType));
        }

        private static ActionControl FindTriggers(Control oRoot)
        {
            // Searches depth-first: each child is returned if it is an ActionControl, otherwise
            // its own subtree is searched. The lazy Select stops at the first hit, and null comes
            // back when none is found.
            return oRoot.Controls.Cast<Control>().Select(c => c as ActionControl ?? FindTriggers(c)).FirstOrDefault(c => c != null);
        }

        [Fact]
        public void AnActionOnABusyTargetRetriesWhileTheCommandIsPendingThenGivesUp()
        {
            var oArea = (IxdalinIntrusionArea)First(typeof(IxdalinIntrusionArea));
            // A stored nonzero CommandID marks a command as still pending on the area.
            oArea.CommandID = (int)IxdalinIntrusionPanelCommandType.DisarmArea;
            Store(oArea);
            var oExecutor = new IxdalinIntrusionAreaActionExecutor
            {
                PanelID = m_oPanel.ObjectID, AreaNumber = 1, AreaObjectID = oArea.ObjectID, ActionType = "Part on Delay",
            };

            // Here the pending command is never cleared, so Execute gives up and the area keeps
            // DisarmArea instead of taking Part on Delay.
            oExecutor.Execute();
            Assert.Equal((int)IxdalinIntrusionPanelCommandType.DisarmArea, Find<IxdalinIntrusionArea>(oArea).CommandID);

            // The pending command clears while the executor waits: its retry writes the new one.
            var oClear = new Thread(() =>
            {
                Thread.Sleep(400);
                var oPending = Find<IxdalinIntrusionArea>(oArea);
                oPending.CommandID = 0;
                Store(oPending);
            });
            oClear.Start();
            oExecutor.Execute();
            // Join makes sure the clearing thread has finished before the stored command is
            // checked.
            oClear.Join();
            Assert.Equal((int)IxdalinIntrusionPanelCommandType.PartOnDelayArea, Find<IxdalinIntrusionArea>(oArea).CommandID);
        }
    }
}
