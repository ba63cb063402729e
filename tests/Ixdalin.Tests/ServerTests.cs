/*
 * Tests the intrusion server component end to end against the shared object store, the simulated
 * panels and the journal. Each test resets all three in the constructor, stores panels with their
 * areas, points, doors and outputs, then starts the server before or after that setup. Commands go
 * in by setting CommandID on a stored object and storing it again. Panel events go in through
 * SimulatedPanels.Report. Results are checked by reloading objects by key or by panel and number,
 * and by counting journal entries that contain a given text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using Ixdalin.NextGenConnectedProgram.Intrusion.Server;
using Ixdalin.Security.Sdk.Dtos;
using Ixdalin.Security.Sdk.Enumerations;
using Ixdalin.Security.Sdk.Messages;
using Ixdalin.Security.Sdk.Simulation;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using Xunit;

namespace Ixdalin.Tests
{
    /// <summary>The server part: the object processor against the store and the simulated panels.</summary>
    public class ServerTests : IDisposable
    {
        /// <summary>
        /// The address at which the tests expect a simulated panel to answer on port 7700; AddPanel
        /// uses it by default and Report sends events to it.
        /// </summary>
        private const string ADDRESS = "127.0.0.1";
        /// <summary>
        /// Set only by Start, so it stays null in tests that never start the server; Dispose relies
        /// on that with its null-conditional call.
        /// </summary>
        private IxdalinIntrusionServerComponent m_oServer;

        public ServerTests()
        {
            // xUnit builds a new instance for each test, and this state lives for the whole
            // process, so every test clears it before storing anything.
            ClientServerConnection.Reset();
            SimulatedPanels.Reset();
            Journaling4.Clear();
            // Stored after the store is reset, so it lands in the fresh store before any panel is
            // added.
            Store(new HardwareFolder { Name = "Hardware" });
        }

        public void Dispose()
        {
            // Shuts the server down only if the test called Start.
            m_oServer?.Shutdown();
        }

        /// <summary>
        /// Persists the object, fails the test if the persist reports an exception, and returns the
        /// same instance so a caller can take its ObjectID straight away, as AddPanel does for the
        /// children.
        /// </summary>
        internal static T Store<T>(T oObject) where T : DataServiceObject
        {
            Assert.Null(ClientServerConnection.Instance.PersistObject(oObject, null).Exception);
            return oObject;
        }

        /// <summary>
        /// Reloads the stored copy by ObjectKey, so reads see what the server wrote; the result is
        /// null if nothing is found or the object is not a T.
        /// </summary>
        internal static T Find<T>(DataServiceObject oObject) where T : class
        {
            return ClientServerConnection.Instance.FindObject(oObject.ObjectKey) as T;
        }

        /// <summary>A panel with area 1 and 2, points 1 and 2 (area 1), door 1 and output 1.</summary>
        internal static IxdalinIntrusionPanel AddPanel(string strName, string strAddress = ADDRESS, bool bEnabled = true, bool bMaintenance = false)
        {
            // The panel must be stored first so that its ObjectID exists for the children's
            // PanelID; port 7700 matches the port Report targets.
            var oPanel = Store(new IxdalinIntrusionPanel { Name = strName, IpAddress = strAddress, Port = 7700, Type = "B5512", Enabled = bEnabled, MaintenanceMode = bMaintenance });
            foreach (var nArea in new[] { 1, 2 })
            {
                Store(new IxdalinIntrusionArea { Name = strName + " area " + nArea, PanelID = oPanel.ObjectID, AreaNumber = nArea, Enabled = true });
            }
            // Both points belong to area 1, so area 2 has no points.
            foreach (var nPoint in new[] { 1, 2 })
            {
                Store(new IxdalinIntrusionPoint { Name = strName + " point " + nPoint, PanelID = oPanel.ObjectID, AreaNumber = 1, PointNumber = nPoint, Enabled = true });
            }
            Store(new IxdalinIntrusionDoor { Name = strName + " door", PanelID = oPanel.ObjectID, DoorNumber = 1, Enabled = true });
            Store(new IxdalinIntrusionOutput { Name = strName + " output", PanelID = oPanel.ObjectID, OutputNumber = 1, Enabled = true });
            return oPanel;
        }

        /// <summary>
        /// Looks up a panel's child by a number column the caller names. For example,
        /// Child&lt;IxdalinIntrusionArea&gt;(p, "AreaNumber", 1) queries "PanelID = ? AND
        /// AreaNumber = ?" with p.ObjectID and 1. strNumber goes straight into the query text, so
        /// it must be a column name.
        /// </summary>
        internal static T Child<T>(IxdalinIntrusionPanel oPanel, string strNumber, int nNumber) where T : class
        {
            return ClientServerConnection.Instance.FindObject(typeof(T), "PanelID = ? AND " + strNumber + " = ?", new object[] { oPanel.ObjectID, nNumber }) as T;
        }

        private void Start()
        {
            // A new component for each test; tests that store panels before this call check
            // startup, and tests that store them after it check how changes are handled.
            m_oServer = new IxdalinIntrusionServerComponent();
            m_oServer.Connect();
        }

        private static int Journaled(string strText)
        {
            // Matches by substring, so a short text such as "status OFF" counts every entry that
            // contains it.
            return Journaling4.Entries.Count(e => e.Text.Contains(strText));
        }

        private static void Report(Func<int, SessionEvent> fnEvent)
        {
            // The simulator passes the panel's session id in as n, and fnEvent builds the event
            // with it; the assert fails if the panel at ADDRESS:7700 does not take the event.
            Assert.True(SimulatedPanels.Report(ADDRESS, 7700, fnEvent));
        }

        [Fact]
        public void AtStartEnabledPanelsOutOfMaintenanceConnectAndTakeThePanelsState()
        {
            // Only P1 is enabled and out of maintenance, so only P1 is expected to connect.
            var oPanel = AddPanel("P1");
            var oMaintenance = AddPanel("P2", bMaintenance: true);
            var oDisabled = AddPanel("P3", bEnabled: false);

            Start();

            oPanel = Find<IxdalinIntrusionPanel>(oPanel);
            Assert.Equal("Connected", oPanel.ConnectionState);
            // These values are the state the simulated panel reports when it connects, copied onto
            // the panel and its children.
            Assert.Equal("3.2", oPanel.FirmwareVersion);
            Assert.Equal(OnlineStatus.Online, oPanel.OnlineStatus);
            Assert.Equal(PanelMonitorState.Normal, oPanel.MonitorState);
            Assert.Equal(AreaArmingStates.Disarmed, Child<IxdalinIntrusionArea>(oPanel, "AreaNumber", 1).ArmState);
            Assert.False(Child<IxdalinIntrusionArea>(oPanel, "AreaNumber", 2).IsReadyToArm);
            Assert.Equal(PointStatuses.Normal, Child<IxdalinIntrusionPoint>(oPanel, "PointNumber", 1).PointState);
            Assert.Equal(DoorModes.Locked, Child<IxdalinIntrusionDoor>(oPanel, "DoorNumber", 1).DoorMode);
            Assert.False(Child<IxdalinIntrusionOutput>(oPanel, "OutputNumber", 1).IsOn);
            // Exactly one entry, so the connection change is journaled once and only for P1.
            Assert.Equal(1, Journaled("The Connection has changed to 'Connected' on panel 'P1'"));
            Assert.NotEqual("Connected", Find<IxdalinIntrusionPanel>(oMaintenance).ConnectionState);
            Assert.NotEqual("Connected", Find<IxdalinIntrusionPanel>(oDisabled).ConnectionState);
        }

        [Fact]
        public void APanelAtAnAddressNoPanelAnswersEndsConnectionFailedAndOffline()
        {
            // No simulated panel answers at this address, so the connection attempt is expected to
            // fail.
            var oPanel = AddPanel("P1", "127.0.0.9");

            Start();

            oPanel = Find<IxdalinIntrusionPanel>(oPanel);
            Assert.Equal("ConnectionFailed", oPanel.ConnectionState);
            Assert.Equal(OnlineStatus.Offline, oPanel.OnlineStatus);
        }

        [Fact]
        public void ACommandReachesThePanelItsStateComesBackAndCommandIDReturnsToZero()
        {
            var oPanel = AddPanel("P1");
            Start();

            var oArea = Child<IxdalinIntrusionArea>(oPanel, "AreaNumber", 1);
            oArea.CommandID = (int)IxdalinIntrusionPanelCommandType.ForceAllOnInstantArea;
            Store(oArea);
            var oPoint = Child<IxdalinIntrusionPoint>(oPanel, "PointNumber", 2);
            oPoint.CommandID = (int)IxdalinIntrusionPanelCommandType.BypassPoint;
            Store(oPoint);
            var oDoor = Child<IxdalinIntrusionDoor>(oPanel, "DoorNumber", 1);
            oDoor.CommandID = (int)IxdalinIntrusionPanelCommandType.UnlockDoor;
            Store(oDoor);
            var oOutput = Child<IxdalinIntrusionOutput>(oPanel, "OutputNumber", 1);
            oOutput.CommandID = (int)IxdalinIntrusionPanelCommandType.OutputOn;
            Store(oOutput);
            // Reloaded because the server has written to the panel since AddPanel; storing the old
            // copy would write its values back.
            oPanel = Find<IxdalinIntrusionPanel>(oPanel);
            oPanel.CommandID = (int)IxdalinIntrusionPanelCommandType.SyncPanelTime;
            Store(oPanel);

            oArea = Find<IxdalinIntrusionArea>(oArea);
            Assert.Equal(AreaArmingStates.AllOnInstantArmed, oArea.ArmState);
            Assert.Equal(1, Journaled("The Area 'P1 area 1' has changed to 'AllOnInstantArmed'"));
            oPoint = Find<IxdalinIntrusionPoint>(oPoint);
            Assert.Equal(PointMonitorState.Bypassed, oPoint.MonitorState);
            oDoor = Find<IxdalinIntrusionDoor>(oDoor);
            Assert.Equal(DoorModes.UnLocked, oDoor.DoorMode);
            oOutput = Find<IxdalinIntrusionOutput>(oOutput);
            Assert.True(oOutput.IsOn);
            // The indexer reads CommandID by field name, so one assert covers all five object
            // types.
            Assert.All(new DataServiceObject[] { oArea, oPoint, oDoor, oOutput, Find<IxdalinIntrusionPanel>(oPanel) },
                o => Assert.Equal(0, o["CommandID"]));
        }

        [Fact]
        public void ACommandForAPanelWithoutASessionIsResetToo()
        {
            // The panel is disabled, so it has no session, and the command must still be reset to
            // 0.
            var oPanel = AddPanel("P1", bEnabled: false);
            Start();

            var oArea = Child<IxdalinIntrusionArea>(oPanel, "AreaNumber", 1);
            oArea.CommandID = (int)IxdalinIntrusionPanelCommandType.DisarmArea;
            Store(oArea);

            Assert.Equal(0, Find<IxdalinIntrusionArea>(oArea).CommandID);
        }

        [Fact]
        public void APanelCreatedChangedOrDeletedIsConnectedReconnectedOrDisconnected()
        {
            // Started before the panel exists, so every connection here comes from handling a
            // create, change or delete.
            Start();
            // With a null address the panel is not expected to connect.
            var oPanel = AddPanel("P1", null);
            Assert.NotEqual("Connected", Find<IxdalinIntrusionPanel>(oPanel).ConnectionState);

            // The first address: the old value is null.
            oPanel = Find<IxdalinIntrusionPanel>(oPanel);
            oPanel.IpAddress = ADDRESS;
            Store(oPanel);
            Assert.Equal("Connected", Find<IxdalinIntrusionPanel>(oPanel).ConnectionState);

            oPanel = Find<IxdalinIntrusionPanel>(oPanel);
            // No simulated panel listens on 7701, so the reconnect fails; going back to 7700
            // connects again.
            oPanel.Port = 7701;
            Store(oPanel);
            Assert.Equal("ConnectionFailed", Find<IxdalinIntrusionPanel>(oPanel).ConnectionState);
            oPanel = Find<IxdalinIntrusionPanel>(oPanel);
            oPanel.Port = 7700;
            Store(oPanel);
            Assert.Equal("Connected", Find<IxdalinIntrusionPanel>(oPanel).ConnectionState);

            // Counted first because the port changes may already have journaled a disconnect; the
            // delete must add exactly one more.
            int nDisconnected = Journaled("The Connection has changed to 'Disconnected' on panel 'P1'");
            Assert.Null(ClientServerConnection.Instance.DeleteObject(Find<IxdalinIntrusionPanel>(oPanel)).Exception);
            Assert.Equal(nDisconnected + 1, Journaled("The Connection has changed to 'Disconnected' on panel 'P1'"));
        }

        [Fact]
        public void TheServiceReconnectsOnceAfterEachLossOfTheHostAndStopsForGoodAfterFiveMinutes()
        {
            var oPanel = AddPanel("P1");
            var oService = new IxdalinIntrusionDriverService();
            // Reads a private instance field of the service by name.
            Func<string, FieldInfo> fnField = strName => typeof(IxdalinIntrusionDriverService).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance);
            // Waits up to 5000 ms for the count of P1 connections to reach nCount, and fails the
            // test if it does not.
            Action<int> fnConnected = nCount => Assert.True(SpinWait.SpinUntil(() => Journaled("'Connected' on panel 'P1'") == nCount, 5000));

            // The connect timer's callback, which OnStart starts once the host's service runs.
            typeof(IxdalinIntrusionDriverService).GetMethod("ConnectToServer", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oService, new object[] { null });
            fnConnected(1);
            // A single loss of the host is expected to give exactly one reconnect.
            ClientServerConnection.Instance.LoseServer();
            fnConnected(2);
            // The host reports the next loss twice before the driver gets to reconnect.
            lock (fnField("m_oLock").GetValue(oService))
            {
                // While m_oLock is held the service cannot react, so both losses are reported
                // before it does; only one reconnect, the third connection, is expected.
                ClientServerConnection.Instance.LoseServer();
                ClientServerConnection.Instance.LoseServer();
            }
            fnConnected(3);

            // Reads the static event field; a single handler shows that each reconnect did not add
            // another subscription.
            var oHandlers = (Delegate)typeof(ClientServerConnection).GetField("LostServerCommunication", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.Single(oHandlers.GetInvocationList());
            oPanel = Find<IxdalinIntrusionPanel>(oPanel);
            // Changing the stored password is expected to reconnect the panel, which makes the
            // fourth connection.
            oPanel.Password = new byte[] { 7 };
            Store(oPanel);
            Assert.Equal(4, Journaled("'Connected' on panel 'P1'"));

            // The outage began six minutes ago.
            fnField("m_oLostCommunication").SetValue(oService, DateTime.Now.AddMinutes(-6));
            // With the recorded outage start six minutes back, this loss is expected to end the
            // reconnect attempts.
            ClientServerConnection.Instance.LoseServer();
            // Gives any reconnect time to happen before the asserts check that none did.
            Thread.Sleep(1500);
            Assert.False(ClientServerConnection.Instance.IsConnected);
            Assert.Equal(4, Journaled("'Connected' on panel 'P1'"));
        }

        [Fact]
        public void BatteryPowerAndEventLogChangesAreStoredAndJournaledOnce()
        {
            var oPanel = AddPanel("P1");
            Start();

            // Each event is reported twice with the same states, so the second round must change
            // nothing and journal nothing.
            for (int i = 0; i < 2; i++)
            {
                Report(n => new BatteryStateChangedEvent { SessionId = n, PreviousBatteryState = BatteryStates.Ok, NewBatteryState = BatteryStates.Low });
                Report(n => new PowerStateChangedEvent { SessionId = n, PreviousPowerState = PowerStates.Normal, NewPowerState = PowerStates.Failed });
                Report(n => new EventLogStateChangedEvent { SessionId = n, NewEventLogState = EventLogStates.Overflow });
            }

            oPanel = Find<IxdalinIntrusionPanel>(oPanel);
            Assert.Equal("Low", oPanel.BatteryState);
            Assert.Equal("Failed", oPanel.PowerState);
            Assert.Equal("Overflow", oPanel.EventLogState);
            // A low battery and a failed power state together are expected to leave the panel in
            // Alarm.
            Assert.Equal(PanelMonitorState.Alarm, oPanel.MonitorState);
            Assert.Equal(1, Journaled("The Battery has changed to 'Low'"));
            Assert.Equal(1, Journaled("The Power has changed to 'Failed'"));
            Assert.Equal(1, Journaled("The Event Log has changed to 'Overflow'"));
        }

        [Fact]
        public void AreaAlarmsSetAndClearTheAreaFlagsAndThePointsAlarmTypes()
        {
            var oPanel = AddPanel("P1");
            // The panel at 127.0.0.2 has a burglary alarm on point 2 of area 1 when it connects.
            var oShop = AddPanel("P2", "127.0.0.2");
            // The second panel's type is changed and stored before Start, so it connects with that
            // type.
            oShop.Type = "B8512";
            Store(oShop);
            Start();
            Assert.Equal("BurglaryAlarm", Child<IxdalinIntrusionPoint>(oShop, "PointNumber", 2).AlarmType);

            // Two alarms in area 1, each naming one point, so each point should get its own alarm
            // type.
            Report(n => new AreaAlarmStateEvent
            {
                SessionId = n,
                AreaNumber = 1,
                NewAlarmList = new List<Alarm>
                {
                    new Alarm { AlarmType = AlarmTypes.BurglaryAlarm, ItemType = AlarmEventDetailTypes.Point, ItemNumber = 1 },
                    new Alarm { AlarmType = AlarmTypes.FireTrouble, ItemType = AlarmEventDetailTypes.Point, ItemNumber = 2 },
                },
            });

            var oArea = Child<IxdalinIntrusionArea>(oPanel, "AreaNumber", 1);
            Assert.True(oArea.BurglaryAlarm);
            Assert.True(oArea.FireTrouble);
            // One alarm for each entry in the list gives a count of 2.
            Assert.Equal(2, oArea.AlarmCount);
            Assert.Equal(1, Journaled("Area 'P1 area 1' has changed to 'Burglary Alarm status ON'"));
            // No alarm has cleared yet, so no OFF entry may exist.
            Assert.Equal(0, Journaled("status OFF"));
            var oPoint1 = Child<IxdalinIntrusionPoint>(oPanel, "PointNumber", 1);
            var oPoint2 = Child<IxdalinIntrusionPoint>(oPanel, "PointNumber", 2);
            Assert.Equal("BurglaryAlarm", oPoint1.AlarmType);
            Assert.True(oPoint1.BurglaryAlarm);
            Assert.Equal("FireTrouble", oPoint2.AlarmType);
            Assert.False(oPoint2.BurglaryAlarm);

            // An event with no alarm list is expected to clear the area's alarm flags and set
            // point 1 back to Normal.
            Report(n => new AreaAlarmStateEvent { SessionId = n, AreaNumber = 1 });

            oArea = Child<IxdalinIntrusionArea>(oPanel, "AreaNumber", 1);
            Assert.False(oArea.BurglaryAlarm || oArea.FireTrouble);
            Assert.Equal("Normal", Child<IxdalinIntrusionPoint>(oPanel, "PointNumber", 1).AlarmType);

            // An area announced again with an alarm on a point gives the point that alarm type.
            Report(n => new AreaAddedEvent
            {
                SessionId = n,
                AreaNumber = 1,
                NewAlarmList = new List<Alarm> { new Alarm { AlarmType = AlarmTypes.GasAlarm, ItemType = AlarmEventDetailTypes.Point, ItemNumber = 1 } },
            });
            Assert.Equal("GasAlarm", Child<IxdalinIntrusionPoint>(oPanel, "PointNumber", 1).AlarmType);

            // Clearing area 1 on P2 must clear the alarm that P2's point 2 had when it connected
            // and journal it once.
            Assert.True(SimulatedPanels.Report("127.0.0.2", 7700, n => new AreaAlarmStateEvent { SessionId = n, AreaNumber = 1 }));
            Assert.False(Child<IxdalinIntrusionPoint>(oShop, "PointNumber", 2).BurglaryAlarm);
            Assert.Equal(1, Journaled("'P2 point 2' has changed to 'Burglary Alarm status OFF'"));
        }

        [Fact]
        public void APointEventChangingStatusAndFaultStoresBothAndJournalsTheNewMonitorState()
        {
            var oPanel = AddPanel("P1");
            Start();

            // One event changes both the point status and the fault state.
            Report(n => new PointStateChangedEvent { SessionId = n, PointNumber = 1, NewPointStatus = PointStatuses.Open, NewPointFaultState = PointFaultStates.Faulted });

            var oPoint = Child<IxdalinIntrusionPoint>(oPanel, "PointNumber", 1);
            Assert.Equal(PointStatuses.Open, oPoint.PointState);
            Assert.Equal(PointFaultStates.Faulted, oPoint.PointFaultState);
            // Single requires exactly one entry for each change, and each entry carries its own
            // monitor state.
            Assert.Equal((int)PointMonitorState.Open, Journaling4.Entries.Single(e => e.Text.Contains("'P1 point 1' has changed to 'Open'")).MonitorState);
            Assert.Equal((int)PointMonitorState.Faulted, Journaling4.Entries.Single(e => e.Text.Contains("'P1 point 1' has changed to 'Faulted'")).MonitorState);
        }

        [Fact]
        public void RemovedAreasPointsDoorsAndOutputsAreDisabled()
        {
            var oPanel = AddPanel("P1");
            Start();

            Report(n => new AreaRemovedEvent { SessionId = n, AreaNumber = 1 });
            Report(n => new PointRemovedEvent { SessionId = n, PointNumber = 1 });
            Report(n => new DoorRemovedEvent { SessionId = n, DoorNumber = 1 });
            Report(n => new OutputRemovedEvent { SessionId = n, OutputNumber = 1 });

            Assert.False(Child<IxdalinIntrusionArea>(oPanel, "AreaNumber", 1).Enabled);
            Assert.False(Child<IxdalinIntrusionPoint>(oPanel, "PointNumber", 1).Enabled);
            Assert.False(Child<IxdalinIntrusionDoor>(oPanel, "DoorNumber", 1).Enabled);
            Assert.False(Child<IxdalinIntrusionOutput>(oPanel, "OutputNumber", 1).Enabled);
            // Area 2 got no removal event, so it stays enabled.
            Assert.True(Child<IxdalinIntrusionArea>(oPanel, "AreaNumber", 2).Enabled);
        }

        [Fact]
        public void NothingIsJournaledForAnObjectInMaintenanceMode()
        {
            var oPanel = AddPanel("P1");
            var oArea = Child<IxdalinIntrusionArea>(oPanel, "AreaNumber", 1);
            // Set before Start, so the server sees the area in maintenance from the beginning.
            oArea.MaintenanceMode = true;
            Store(oArea);
            Start();

            // Reloaded after Start so that storing the command does not write back stale values.
            oArea = Find<IxdalinIntrusionArea>(oArea);
            oArea.CommandID = (int)IxdalinIntrusionPanelCommandType.AllOnDelayArea;
            Store(oArea);

            // The command still reaches the panel and its result is stored; only the journal is
            // silent.
            Assert.Equal(AreaArmingStates.AreaOn, Find<IxdalinIntrusionArea>(oArea).ArmState);
            Assert.Equal(0, Journaled("'P1 area 1'"));
        }
    }
}
