/*
 * Lists door states with fixed values from 0 to 6; a zeroed field reads as Inactive.
 */
namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    public enum DoorMonitorState
    {
        Inactive = 0,
        Locked = 1,
        Unlocked = 2,
        Secure = 3,
        Learn = 4,
        Missing = 5,
        Cycling = 6
    }
}
