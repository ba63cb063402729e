/*
 * Declares the contract for an intrusion area object, adding area settings, arming state,
 * readiness and alarm count to IObject and IMaintenanceMode; every member can be read and written
 * except MonitorState.
 */
using Ixdalin.Security.Sdk.Enumerations;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    public interface IIxdalinIntrusionArea : IObject, IMaintenanceMode
    {
        string Name { get; set; }

        string Description { get; set; }

        bool Enabled { get; set; }

        int PanelID { get; set; }

        int AreaNumber { get; set; }

        int AlarmCount { get; set; }

        AreaArmingStates ArmState { get; set; }

        bool IsReadyToArm { get; set; }

        int CommandID { get; set; }

        System.Guid GUID { get; set; }

        System.DateTime LastModifiedTime { get; set; }

        int LastModifiedByID { get; set; }

        /// <summary>
        /// The only member without a setter, so code that holds just this interface can read the
        /// monitor state but never assign it.
        /// </summary>
        AreaArmingMonitorState MonitorState { get; }
    }
}
