using System;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.VideoClientComponents;
using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;
using Ixdalin.NextGenConnectedProgram.Video.Object;

namespace Ixdalin.NextGenConnectedProgram.Video.Client
{
    /// <summary>
    /// Ixdalin video device server (Video Management System) client component.
    /// Supplies the server's editor and reports the camera type for its channels.
    /// </summary>
    [ClientComponent(typeof(IxdalinVideoServer), DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor")]
    public sealed class IxdalinVideoServerClientComponent : VideoServerClientComponentBase
    {
        /// <summary>
        /// An empty public constructor is kept so the framework can build the component from the
        /// attribute.
        /// </summary>
        public IxdalinVideoServerClientComponent()
        {
        }

        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // A new editor control is built on each read, so callers must not expect one shared
            // instance.
            get { return new IxdalinVideoServerEditor(); }
        }

        /// <summary>View/pop-up/current-tab are removed — no video preview for a VMS.</summary>
        public override void RegisterExecutors()
        {
            // Base registration runs first so these removals act on its set; called after the
            // removals, it would add the view verbs back.
            base.RegisterExecutors();
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
        }

        /// <summary>
        /// Channels of this server are created and shown as this camera type.
        /// </summary>
        public override Type CameraType
        {
            get { return typeof(IxdalinVideoCamera); }
        }
    }
}
