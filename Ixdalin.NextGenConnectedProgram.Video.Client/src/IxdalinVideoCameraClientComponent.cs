using System;
using SoftwareHouse.CrossFire.Client.Core;
using Ixdalin.NextGenConnectedProgram.Video.Object;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.VideoClientComponents;

namespace Ixdalin.NextGenConnectedProgram.Video.Client
{
    /// <summary>
    /// Implementation of client component of Ixdalin video camera.
    /// </summary>
    [ClientComponent(typeof(IxdalinVideoCamera), DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor")]
    public sealed class IxdalinVideoCameraClientComponent : VideoCameraClientComponentBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public IxdalinVideoCameraClientComponent()
        {
        }

        /// <summary>
        /// Client component edit UI.
        /// </summary>
        [ClientComponentEditUI]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                // A new editor control is built on every read of this property, so each caller
                // gets its own instance.
                return new IxdalinVideoCameraEditor();
            }
        }

        /// <summary>
        /// Client component view UI.
        /// </summary>
        [ClientComponentViewUI]
        public System.Windows.Forms.Control ClientComponentViewUI
        {
            get
            {
                // As with the editor, every read builds a new viewer control and never reuses one.
                return new IxdalinVideoCameraViewer();
            }
        }

        /// <summary>
        /// Registers server side verbs executors.
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base executors are registered first, and the two maintenance-mode executors are
            // added after them.
            base.RegisterExecutors();

            // Each executor is keyed by its executor type's full name, so a verb name must match
            // that string exactly to find its executor.
            Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
            Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
        }

        /// <summary>
        /// Allows overriding of server type.
        /// </summary>
        public override Type ServerType
        {
            get
            {
                // Pairs this camera type with the Ixdalin video server type.
                return typeof(IxdalinVideoServer);
            }
        }
    }
}
