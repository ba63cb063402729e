/*
 * Lists the arming states an area can report, each with a fixed numeric value.
 */
namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    public enum AreaArmingMonitorState
    {
        AreaDisabled = 0,
        AreaOn = 1,
        PartOnInstant = 2,
        PartOnDelay = 3,
        Disarmed = 4,
        AllOnEntryDelay = 5,
        PartOnEntryDelay = 6,
        AllOnExitDelay = 7,
        PartOnExitDelay = 8,
        AllOnInstantArmed = 9,
        /// <summary>
        /// NotSet sits outside the 0–9 run, and a zeroed field reads as AreaDisabled, not NotSet.
        /// </summary>
        NotSet = 255
    }
}
