/*
 * Declares the contract for an intrusion point, giving its area and point numbers, fault and
 * status values and alarm type, plus the enum its read-only MonitorState returns.
 */
using Ixdalin.Security.Sdk.Enumerations;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    public interface IIxdalinIntrusionPoint : IObject, IMaintenanceMode
    {
        string Name { get; set; }

        string Description { get; set; }

        bool Enabled { get; set; }

        int PanelID { get; set; }

        int AreaNumber { get; set; }

        int PointNumber { get; set; }

        PointFaultStates PointFaultState { get; set; }

        PointStatuses PointState { get; set; }

        string AlarmType { get; set; }

        int CommandID { get; set; }

        System.Guid GUID { get; set; }

        System.DateTime LastModifiedTime { get; set; }

        int LastModifiedByID { get; set; }

        PointMonitorState MonitorState { get; }
    }

    /// <summary>
    /// Unlike the other monitor-state enums, Unknown here is 255 and 0 is Unassigned. A
    /// default-initialised value therefore reads as Unassigned, not Unknown. Values are explicit,
    /// so reordering members keeps each stored number.
    /// </summary>
    public enum PointMonitorState
    {
        Unassigned = 0,
        Short = 1,
        Open = 2,
        Normal = 3,
        Missing = 4,
        Rx2 = 5,
        Rx3 = 6,
        Bypassed = 7,
        Faulted = 8,
        Unknown = 255
    }
}
