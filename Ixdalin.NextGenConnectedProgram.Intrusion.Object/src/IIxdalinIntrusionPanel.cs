/*
 * Declares the contract for an intrusion panel and two enums for its state. Unlike the area, door,
 * output and point contracts, it extends IController rather than IObject and IMaintenanceMode. It
 * adds connection details and status text, and only MonitorState is read-only.
 */
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.NextGen.Common.SecurityObjectDefinitions;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    public interface IIxdalinIntrusionPanel : IController
    {
        string IpAddress { get; set; }

        int Port { get; set; }

        string UserName { get; set; }

        /// <summary>
        /// Held as bytes rather than a string, unlike UserName, so callers handle its encoding
        /// themselves.
        /// </summary>
        byte[] Password { get; set; }

        string Type { get; set; }

        string FirmwareVersion { get; set; }

        string BatteryState { get; set; }

        string PowerState { get; set; }

        /// <summary>
        /// Typed as a string, while PanelConnectionState below is an enum; this contract does not
        /// map one to the other.
        /// </summary>
        string ConnectionState { get; set; }

        string EventLogState { get; set; }

        int CommandID { get; set; }

        int FolderID { get; set; }

        System.DateTime LastModifiedTime { get; set; }

        int LastModifiedByID { get; set; }

        PanelMonitorState MonitorState { get; }
    }

    public enum PanelMonitorState
    {
        Unknown = 0,
        Normal = 1,
        Offline = 2,
        Alarm = 3,
    }

    /// <summary>
    /// Unknown is 0, so a default value reads as Unknown rather than Disconnected.
    /// </summary>
    public enum PanelConnectionState
    {
        Unknown = 0,
        Disconnected = 1,
        Connecting = 2,
        Connected = 3,
        ConnectionFailed = 4,
        ConnectionLost = 5
    }
}
