using System.Runtime.Serialization;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    /// <summary>
    /// The contract namespace and member names are what serialization sends, so renaming either
    /// breaks exchange with existing peers.
    /// </summary>
    [DataContract(Namespace = "Ixdalin.NextGenConnectedProgram.Intrusion.Object")]
    public enum IxdalinIntrusionPanelCommandType
    {
        /// <summary>
        /// None is zero, the default of an unset field.
        /// </summary>
        None = 0,
        DisarmArea = 1,
        AllOnInstantArea = 2,
        AllOnDelayArea = 3,
        PartOnInstantArea = 4,
        PartOnDelayArea = 5,
        ForceAllOnDelayArea = 6,
        ForceAllOnInstantArea = 7,
        ForcePartOnDelayArea = 8,
        ForcePartOnInstantArea = 9,
        ArmAwayArea = 10,
        ForceAwayArmArea = 11,
        ActivateBellsInArea = 12,
        SilenceBellsInArea = 13,
        ResetSensorsInArea = 14,
        BypassPoint = 15,
        UnbypassPoint = 16,
        CycleDoor = 17,
        UnlockDoor = 18,
        TerminateDoorUnlockMode = 19,
        SecureDoor = 20,
        TerminateDoorSecureMode = 21,
        OutputOn = 22,
        OutputOff = 23,
        SyncPanelTime = 24,
        cancelbypass = 25,
        stayextend = 26,
        awayextend = 27,
        lockofficemode = 28
    }
}
