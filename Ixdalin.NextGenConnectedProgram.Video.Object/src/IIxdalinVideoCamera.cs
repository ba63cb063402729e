using SoftwareHouse.CrossFire.Common.ObjectDefinitions;

namespace Ixdalin.NextGenConnectedProgram.Video.Object
{
    /// <summary>
    /// What the camera import and rename dialogs read of a camera, stored or only found on the
    /// recorder.
    /// </summary>
    public interface IIxdalinVideoCamera : IObject, IMaintenanceMode
    {
        string Name { get; set; }

        string Description { get; set; }

        bool Enabled { get; set; }

        int ServerID { get; set; }

        string IxdalinCameraIPAddress { get; set; }

        /// <summary>
        /// The recorder's channel (video input) of the camera.
        /// </summary>
        int CameraNumber { get; set; }

        /// <summary>
        /// The camera's number in this system; the import dialog keys its cameras by it.
        /// </summary>
        int Number { get; set; }
    }
}
