/*
 * Names the panel commands of a data-contract enum, numbered 0 to 28. The commands are grouped by
 * target: area arming, bells and sensor reset, point bypass, door modes, outputs, and panel time
 * sync.
 */
using System.Runtime.Serialization;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    /// <summary>
    /// The contract namespace and member names are what serialization sends, so renaming either
    /// breaks exchange with existing peers. Every member is an enum member of the contract, so
    /// each command can be serialized.
    /// </summary>
    [DataContract(Namespace = "Ixdalin.NextGenConnectedProgram.Intrusion.Object")]
    public enum IxdalinIntrusionPanelCommandType
    {
        /// <summary>
        /// None is 0, so a default or unassigned command value reads as None. No EnumMember sets a
        /// Value, so each member's own name is the text that is serialized.
        /// </summary>
        [EnumMember]
        None = 0,
        [EnumMember]
        DisarmArea = 1,
        [EnumMember]
        AllOnInstantArea = 2,
        [EnumMember]
        AllOnDelayArea = 3,
        [EnumMember]
        PartOnInstantArea = 4,
        [EnumMember]
        PartOnDelayArea = 5,
        [EnumMember]
        ForceAllOnDelayArea = 6,
        [EnumMember]
        ForceAllOnInstantArea = 7,
        [EnumMember]
        ForcePartOnDelayArea = 8,
        [EnumMember]
        ForcePartOnInstantArea = 9,
        [EnumMember]
        ArmAwayArea = 10,
        [EnumMember]
        ForceAwayArmArea = 11,
        [EnumMember]
        ActivateBellsInArea = 12,
        [EnumMember]
        SilenceBellsInArea = 13,
        [EnumMember]
        ResetSensorsInArea = 14,
        [EnumMember]
        BypassPoint = 15,
        [EnumMember]
        UnbypassPoint = 16,
        [EnumMember]
        CycleDoor = 17,
        [EnumMember]
        UnlockDoor = 18,
        [EnumMember]
        TerminateDoorUnlockMode = 19,
        [EnumMember]
        SecureDoor = 20,
        [EnumMember]
        TerminateDoorSecureMode = 21,
        [EnumMember]
        OutputOn = 22,
        [EnumMember]
        OutputOff = 23,
        [EnumMember]
        SyncPanelTime = 24,
        /// <summary>
        /// Serialization uses these four lowercase names exactly as spelled, so peers must match
        /// that casing even though the members above are in Pascal case.
        /// </summary>
        [EnumMember]
        cancelbypass = 25,
        [EnumMember]
        stayextend = 26,
        [EnumMember]
        awayextend = 27,
        [EnumMember]
        lockofficemode = 28
    }
}
