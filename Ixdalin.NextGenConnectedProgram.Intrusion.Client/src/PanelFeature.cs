namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    /// <summary>
    /// The rows of the panel editor's capabilities grid, in this order.
    /// </summary>
    public enum PanelFeature
    {
        Area = 0,
        Camera = 1,
        Door = 2,
        Output = 3,
        Point = 4
    }
}
