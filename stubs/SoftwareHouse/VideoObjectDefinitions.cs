// Stand-in for the host framework (SoftwareHouse.*): the definitions of the host's video objects
// that the plug-in's recorder and cameras implement.
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;

namespace SoftwareHouse.CrossFire.Common.VideoObjectDefinitions
{
    /// <summary>A recorder (video server): the parent whose ObjectID its cameras keep.</summary>
    public interface IVideoServer : IObject, IMaintenanceMode
    {
        int ObjectID { get; }
    }
}
