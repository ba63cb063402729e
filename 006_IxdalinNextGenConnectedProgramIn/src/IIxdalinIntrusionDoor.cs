using Ixdalin.Security.Sdk.Enumerations;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    public interface IIxdalinIntrusionDoor : IObject, IMaintenanceMode
    {
        string Name { get; set; }

        string Description { get; set; }

        bool Enabled { get; set; }

        int PanelID { get; set; }

        int PointNumber { get; set; }

        int DoorNumber { get; set; }

        DoorModes DoorMode { get; set; }

        int CommandID { get; set; }

        System.Guid GUID { get; set; }

        System.DateTime LastModifiedTime { get; set; }

        int LastModifiedByID { get; set; }

        /// <summary>
        /// Read-only, like the other monitor states; callers cannot assign it.
        /// </summary>
        DoorMonitorState MonitorState { get; }
    }

    /// <summary>
    /// Most states come in pairs, with and without a NoDuress suffix. Values are explicit, so
    /// renumbering changes what existing integers mean.
    /// </summary>
    public enum DoorMonitorState
    {
        Unknown = 0,
        LockedNoDuress = 1,
        Locked = 2,
        UnlockedNoDuress = 3,
        Unlocked = 4,
        ValidDoorOpenedNoDuress = 5,
        ValidDoorOpened = 6,
        DoorBreachNoDuress = 7,
        DoorBreach = 8,
        InvalidLocking = 9,
        Propped = 10,
    }
}
