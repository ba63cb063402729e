/*
 * Declares the contract for an intrusion door object on top of IObject and IMaintenanceMode, with
 * editable settings, a door mode and a read-only MonitorState.
 */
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

        /// <summary>
        /// PointNumber and DoorNumber are separate settable members, so nothing in this contract
        /// keeps them in step.
        /// </summary>
        int PointNumber { get; set; }

        int DoorNumber { get; set; }

        DoorModes DoorMode { get; set; }

        int CommandID { get; set; }

        System.Guid GUID { get; set; }

        System.DateTime LastModifiedTime { get; set; }

        int LastModifiedByID { get; set; }

        DoorMonitorState MonitorState { get; }
    }
}
