// Stand-in for the panel maker's SDK (Ixdalin.Security.Sdk): the enumerations the plug-in uses.
namespace Ixdalin.Security.Sdk.Enumerations
{
    public enum AreaArmingStates
    {
        Unknown = 0,
        No = Unknown,
        AreaDisabled,
        AreaOn,
        PartOnInstant,
        PartOnDelay,
        Disarmed,
        AllOnEntryDelay,
        PartOnEntryDelay,
        AllOnExitDelay,
        PartOnExitDelay,
        AllOnInstantArmed
    }

    public enum DoorModes
    {
        Unknown = 0,
        NoEntryDoorMode,
        Locked,
        UnLocked,
        TimedUnLock,
        CycleDoor,
        LearnRoute,
        Missing
    }

    public enum PointStatuses
    {
        Unknown = 0,
        Normal,
        Open,
        Short,
        Rx,
        Rx2,
        Rx3,
        Missing,
        Unassigned,
        ND
    }

    public enum PointFaultStates
    {
        Normal = 1,
        Bypassed,
        Faulted,
        PointFaultChecking
    }

    /// <summary>What a session asks the panel to report (the SDK groups them into panel, area, point, door and output kinds).</summary>
    public enum PanelEvents
    {
        Connection,
        AreaInfo,
        AreaDynamics,
        PointState,
        DoorInfo,
        DoorState,
        OutputInfo,
        OutputState
    }

    public enum AreaCommands
    {
        ArmAway,
        ArmAwayInstantly,
        ArmAwayExtend,
        ArmStay,
        ArmStayInstantly,
        ArmStayExtend,
        ForceArmAway,
        ForceArmStay,
        ForceArmAwayInstantly,
        ForceArmStayInstantly,
        CancelBypass,
        DisarmAlarms
    }

    public enum DoorCommands
    {
        DoorLock,
        DoorUnlock,
        DoorCycle,
        DoorLockOffice,
        DoorOffline
    }

    public enum OutputCommands
    {
        Off,
        On
    }

    public enum AlarmTypes
    {
        /// <summary>No alarm; its text serves as the "none" placeholder.</summary>
        NONE = 0,
        BurglaryAlarm,
        BurglarySupervisory,
        BurglaryTrouble,
        FireAlarm,
        FireSupervisory,
        FireTrouble,
        GasAlarm,
        GasSupervisory,
        GasTrouble,
        PersonalEmergency
    }

    /// <summary>What an alarm's ItemNumber counts: the area itself or one of its points.</summary>
    public enum AlarmEventDetailTypes
    {
        Area,
        Point
    }

    public enum EntityTextTypes
    {
        AreaLabel,
        PointLabel,
        DoorLabel,
        OutputLabel
    }

    public enum BatteryStates
    {
        Unknown = 0,
        Ok,
        Low,
        Missing
    }

    public enum PowerStates
    {
        Unknown = 0,
        Normal,
        Failed
    }

    public enum EventLogStates
    {
        Unknown = 0,
        Normal,
        ThresholdReached,
        Overflow
    }

    public enum SessionClosedReasons
    {
        RegularShutdown,
        ConnectionLost
    }

    /// <summary>Why a connect attempt failed (SessionConnectFailedEvent.ActionResult).</summary>
    public enum ActionResults
    {
        Success = 0,
        ConnectionRefused,
        ProductIdMismatch,
        InvalidPasscode
    }
}
