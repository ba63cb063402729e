// Stand-in for the panel maker's core library (Ixdalin.Core): the enumerations of a session profile.
namespace Ixdalin.Core.Enumerations
{
    /// <summary>The panel models; a session's profile names the model it expects to find.</summary>
    public enum ProductIds
    {
        B8512,
        B5512,
        B4512,
        B3512,
        B3510,
        B8103
    }

    /// <summary>Who a mode-2 session logs on as: an automation client or an installer tool.</summary>
    public enum Mode2ConnectionUsers
    {
        Automation,
        Installer
    }
}
