// Stand-in for the host framework (SoftwareHouse.*): the bases of the video client components - a
// recorder's (video server's) and a camera's - and the attribute that marks a component's view
// control, beside the edit-UI attribute.
using System;
using SoftwareHouse.NextGen.Client.ClientComponents;

namespace SoftwareHouse.CrossFire.Client.VideoClientComponents
{
    /// <summary>The client component of a recorder: the host's default verbs; it names its camera type.</summary>
    public abstract class VideoServerClientComponentBase : ProductClientComponent
    {
        /// <summary>The object type of the recorder's cameras.</summary>
        public abstract Type CameraType { get; }
    }

    /// <summary>The client component of a camera: the host's default verbs; it names its recorder type.</summary>
    public abstract class VideoCameraClientComponentBase : ProductClientComponent
    {
        /// <summary>The object type of the camera's recorder.</summary>
        public abstract Type ServerType { get; }
    }
}

namespace SoftwareHouse.CrossFire.Client.Core
{
    /// <summary>Marks the property giving a component's view control, which the host's View verbs show.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ClientComponentViewUIAttribute : Attribute
    {
    }
}
