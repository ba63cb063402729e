/*
 * Declares the contract for an intrusion output with an on/off flag and a read-only MonitorState,
 * and the enum that MonitorState returns.
 */
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    public interface IIxdalinIntrusionOutput : IObject, IMaintenanceMode
    {
        string Name { get; set; }

        string Description { get; set; }

        bool Enabled { get; set; }

        int PanelID { get; set; }

        int OutputNumber { get; set; }

        bool IsOn { get; set; }

        int CommandID { get; set; }

        System.Guid GUID { get; set; }

        System.DateTime LastModifiedTime { get; set; }

        int LastModifiedByID { get; set; }

        OutputMonitorState MonitorState { get; }
    }

    /// <summary>
    /// Values are set explicitly, so reordering members keeps stored numbers; Unknown is 0, which
    /// is what a default-initialised field of this type reads as.
    /// </summary>
    public enum OutputMonitorState
    {
        Unknown = 0,
        On = 1,
        Off = 2,
    }
}
