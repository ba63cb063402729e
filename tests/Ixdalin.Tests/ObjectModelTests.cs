/*
 * Checks the object model's computations and the store's lifecycle handling without any editor or
 * server. It covers monitor states derived from stored fields, folder defaulting, the PanelID and
 * ControllerClassType given to new children, and which objects a read-back container holds. It
 * also covers cascading delete and the command enum's serialization. Each test gets a reset
 * connection. Save asserts that the persist reported no exception, and Reload fetches a fresh copy
 * by type and ObjectID, so each check sees what the store kept.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using Ixdalin.Security.Sdk.Enumerations;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using Xunit;

namespace Ixdalin.Tests
{
    /// <summary>
    /// The rules the intrusion object model computes: monitor states from stored state, and what
    /// Validate, Initialize and Delete do to the objects as the host's store runs them.
    /// </summary>
    public class ObjectModelTests
    {
        public ObjectModelTests()
        {
            ClientServerConnection.Reset();
        }

        /// <summary>
        /// Every save, find and delete in these tests goes through this one connection.
        /// </summary>
        private static ClientServerConnection Store => ClientServerConnection.Instance;

        /// <summary>
        /// A disconnected panel is Offline whatever its power. When connected, an Unknown battery
        /// gives Unknown, and a Low or Missing battery or Failed power gives Alarm. Normal power
        /// with an Ok battery gives Normal.
        /// </summary>
        [Theory]
        [InlineData("Connected", "Normal", "Ok", PanelMonitorState.Normal)]
        [InlineData("Connected", "Normal", "Low", PanelMonitorState.Alarm)]
        [InlineData("Connected", "Normal", "Missing", PanelMonitorState.Alarm)]
        [InlineData("Connected", "Failed", "Ok", PanelMonitorState.Alarm)]
        [InlineData("Connected", "Normal", "Unknown", PanelMonitorState.Unknown)]
        [InlineData("Disconnected", "Normal", "Ok", PanelMonitorState.Offline)]
        public void PanelMonitorStateFollowsConnectionPowerAndBattery(string connection, string power, string battery, PanelMonitorState expected)
        {
            var panel = new IxdalinIntrusionPanel { ConnectionState = connection, PowerState = power, BatteryState = battery };
            Assert.Equal(expected, panel.MonitorState);
        }

        [Theory]
        [InlineData(AreaArmingStates.Unknown, AreaArmingMonitorState.NotSet)]
        [InlineData(AreaArmingStates.AreaDisabled, AreaArmingMonitorState.AreaDisabled)]
        [InlineData(AreaArmingStates.AreaOn, AreaArmingMonitorState.AreaOn)]
        [InlineData(AreaArmingStates.PartOnInstant, AreaArmingMonitorState.PartOnInstant)]
        [InlineData(AreaArmingStates.PartOnDelay, AreaArmingMonitorState.PartOnDelay)]
        [InlineData(AreaArmingStates.Disarmed, AreaArmingMonitorState.Disarmed)]
        [InlineData(AreaArmingStates.AllOnEntryDelay, AreaArmingMonitorState.AllOnEntryDelay)]
        [InlineData(AreaArmingStates.PartOnEntryDelay, AreaArmingMonitorState.PartOnEntryDelay)]
        [InlineData(AreaArmingStates.AllOnExitDelay, AreaArmingMonitorState.AllOnExitDelay)]
        [InlineData(AreaArmingStates.PartOnExitDelay, AreaArmingMonitorState.PartOnExitDelay)]
        [InlineData(AreaArmingStates.AllOnInstantArmed, AreaArmingMonitorState.AllOnInstantArmed)]
        public void AreaMonitorStateFollowsArmState(AreaArmingStates armState, AreaArmingMonitorState expected)
        {
            Assert.Equal(expected, new IxdalinIntrusionArea { ArmState = armState }.MonitorState);
        }

        [Theory]
        [InlineData(DoorModes.Locked, DoorMonitorState.Locked)]
        [InlineData(DoorModes.UnLocked, DoorMonitorState.Secure)]
        [InlineData(DoorModes.TimedUnLock, DoorMonitorState.Unlocked)]
        [InlineData(DoorModes.CycleDoor, DoorMonitorState.Cycling)]
        [InlineData(DoorModes.LearnRoute, DoorMonitorState.Learn)]
        [InlineData(DoorModes.Unknown, DoorMonitorState.Missing)]
        [InlineData(DoorModes.Missing, DoorMonitorState.Missing)]
        [InlineData(null, DoorMonitorState.Inactive)]
        public void DoorMonitorStateFollowsDoorMode(object mode, DoorMonitorState expected)
        {
            var door = new IxdalinIntrusionDoor();
            door["DoorMode"] = mode;
            Assert.Equal(expected, door.MonitorState);
        }

        [Theory]
        [InlineData(PointStatuses.Normal, PointFaultStates.Normal, PointMonitorState.Normal)]
        [InlineData(PointStatuses.Open, PointFaultStates.Normal, PointMonitorState.Open)]
        [InlineData(PointStatuses.Short, PointFaultStates.Normal, PointMonitorState.Short)]
        [InlineData(PointStatuses.Rx2, PointFaultStates.Normal, PointMonitorState.Rx2)]
        [InlineData(PointStatuses.Rx3, PointFaultStates.Normal, PointMonitorState.Rx3)]
        [InlineData(PointStatuses.Missing, PointFaultStates.Normal, PointMonitorState.Missing)]
        [InlineData(PointStatuses.Unassigned, PointFaultStates.Normal, PointMonitorState.Unassigned)]
        [InlineData(PointStatuses.Rx, PointFaultStates.Normal, PointMonitorState.Unknown)]
        [InlineData(PointStatuses.Open, PointFaultStates.Bypassed, PointMonitorState.Bypassed)]
        [InlineData(PointStatuses.Open, PointFaultStates.Faulted, PointMonitorState.Faulted)]
        public void PointMonitorStateFollowsStatusUnlessAFaultOverridesIt(PointStatuses status, PointFaultStates fault, PointMonitorState expected)
        {
            Assert.Equal(expected, new IxdalinIntrusionPoint { PointState = status, PointFaultState = fault }.MonitorState);
        }

        [Theory]
        [InlineData(true, OutputMonitorState.On)]
        [InlineData(false, OutputMonitorState.Off)]
        public void OutputMonitorStateFollowsIsOn(bool isOn, OutputMonitorState expected)
        {
            Assert.Equal(expected, new IxdalinIntrusionOutput { IsOn = isOn }.MonitorState);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PanelSavedWithoutAFolderGoesToTheFirstHardwareFolderAndKeepsAGivenOne(bool inSecondFolder)
        {
            var first = Save(new HardwareFolder());
            var second = Save(new HardwareFolder());
            var panel = new IxdalinIntrusionPanel();
            // A null FolderID is filled with the first folder saved. A given ID, here the second
            // folder's, is kept as it is.
            panel["FolderID"] = inSecondFolder ? (object)second.ObjectID : null;

            Save(panel);

            Assert.Equal(inSecondFolder ? second.ObjectID : first.ObjectID, Reload(panel)["FolderID"]);
        }

        [Theory]
        [InlineData(typeof(IxdalinIntrusionArea))]
        [InlineData(typeof(IxdalinIntrusionPoint))]
        [InlineData(typeof(IxdalinIntrusionDoor))]
        [InlineData(typeof(IxdalinIntrusionOutput))]
        public void NewChildSavedWithItsPanelTakesThePanelIDAndItsControllerClassType(Type type)
        {
            // The child is saved only through its panel's container, yet it reads back with the
            // panel's ObjectID and with its own full type name as ControllerClassType.
            var child = (DataServiceObject)Activator.CreateInstance(type);
            var panel = SavePanelWith(child);

            var stored = Reload(child);

            Assert.Equal(panel.ObjectID, stored["PanelID"]);
            Assert.Equal(type.FullName, stored["ControllerClassType"]);
        }

        [Fact]
        public void PanelReadBackHoldsItsOwnAreasPointsDoorsOutputsAndActionItems()
        {
            var panel = SavePanelWith(new IxdalinIntrusionArea(), new IxdalinIntrusionPoint(), new IxdalinIntrusionDoor(), new IxdalinIntrusionOutput(), new ActionItem());
            // A second panel with the same kinds of children is saved, so the read-back must
            // filter by owner.
            SavePanelWith(new IxdalinIntrusionArea(), new IxdalinIntrusionPoint(), new IxdalinIntrusionDoor(), new IxdalinIntrusionOutput(), new ActionItem());

            var children = Reload(panel).Container.ToList();

            Assert.Equal(
                new[] { typeof(ActionItem), typeof(IxdalinIntrusionArea), typeof(IxdalinIntrusionDoor), typeof(IxdalinIntrusionOutput), typeof(IxdalinIntrusionPoint) },
                children.Select(o => o.GetType()).OrderBy(t => t.Name));
            // Action items belong to their source through SourceID, and the other children through
            // PanelID.
            Assert.All(children, o => Assert.Equal(panel.ObjectID, o is ActionItem item ? item.SourceID : o["PanelID"]));
        }

        [Theory]
        [InlineData(typeof(IxdalinIntrusionArea))]
        [InlineData(typeof(IxdalinIntrusionPoint))]
        [InlineData(typeof(IxdalinIntrusionDoor))]
        [InlineData(typeof(IxdalinIntrusionOutput))]
        public void ChildReadBackHoldsItsOwnActionItems(Type type)
        {
            var child = SaveWithActionItem(type);
            // The second object's action item must not appear in the first object's container.
            SaveWithActionItem(type);

            var item = Assert.IsType<ActionItem>(Assert.Single(Reload(child).Container));

            Assert.Equal(child["ObjectID"], item.SourceID);
        }

        [Fact]
        public void DeletingAPanelDeletesItsAreasPointsDoorsAndOutputs()
        {
            DataServiceObject[] children = { new IxdalinIntrusionArea(), new IxdalinIntrusionPoint(), new IxdalinIntrusionDoor(), new IxdalinIntrusionOutput() };
            var otherArea = new IxdalinIntrusionArea();
            var panel = SavePanelWith(children);
            SavePanelWith(otherArea);

            // DeleteObject reports failure through Exception, which must be null.
            Assert.Null(Store.DeleteObject(panel).Exception);

            Assert.All(children, child => Assert.Null(Store.FindObject(child.GetType(), (int)child["ObjectID"])));
            // The other panel's area survives, so the delete reaches only the deleted panel's
            // children.
            Assert.NotNull(Store.FindObject(typeof(IxdalinIntrusionArea), otherArea.ObjectID));
        }

        [Fact]
        public void ACommandPassesThroughTheDataContractSerializer()
        {
            // Round-trips one command value through a memory stream with the data contract
            // serializer.
            var serializer = new DataContractSerializer(typeof(IxdalinIntrusionPanelCommandType));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, IxdalinIntrusionPanelCommandType.DisarmArea);
                stream.Position = 0;
                Assert.Equal(IxdalinIntrusionPanelCommandType.DisarmArea, serializer.ReadObject(stream));
            }
        }

        private static T Save<T>(T obj) where T : DataServiceObject
        {
            // The persisted object itself is returned, so tests can read the ObjectID it has after
            // the save.
            Assert.Null(Store.PersistObject(obj, null).Exception);
            return obj;
        }

        private static IxdalinIntrusionPanel SavePanelWith(params DataServiceObject[] children)
        {
            var panel = new IxdalinIntrusionPanel();
            foreach (var child in children)
            {
                // Children are only added to the container; saving the panel stores them as well.
                panel.Container.Add(child);
            }
            return Save(panel);
        }

        private static DataServiceObject SaveWithActionItem(Type type)
        {
            var obj = (DataServiceObject)Activator.CreateInstance(type);
            obj.Container.Add(new ActionItem());
            return Save(obj);
        }

        /// <summary>
        /// Reads back by the object's type and ObjectID, and gives null when nothing is stored, as
        /// the delete test expects.
        /// </summary>
        private static DataServiceObject Reload(DataServiceObject obj) =>
            (DataServiceObject)Store.FindObject(obj.GetType(), (int)obj["ObjectID"]);
    }
}
