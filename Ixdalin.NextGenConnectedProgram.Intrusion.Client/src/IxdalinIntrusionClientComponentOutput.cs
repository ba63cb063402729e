using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reactive.Linq;
using System.Windows.Forms;
using Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    /// <summary>
    /// ClientComponent class for Ixdalin Intrusion Output.
    /// </summary>
    [ClientComponent(typeof(IxdalinIntrusionOutput), DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor",
     IconResourceName = "OutputIcon")]
    public class IxdalinIntrusionClientComponentOutput : IxdalinIntrusionClientComponentBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IxdalinIntrusionClientComponentOutput"/> class that 
        /// represents Ixdalin Intrusion Output oriented ClientComponent.
        /// </summary>
        public IxdalinIntrusionClientComponentOutput()
            : base()
        { //Do nothing
        }

        /// <summary>
        /// Gets the object that is used in the client UI.
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // Each read returns a newly built editor control.
                return new IxdalinIntrusionOutputEditor();
            }
        }

        /// <summary>
        /// Add specific Executors for the Ixdalin Intrusion Output object.
        /// </summary>
        public override void RegisterExecutors()
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {
                // Base executors are added first; a duplicate key throws and the on and off
                // commands are then never registered.
                base.RegisterExecutors();

                this.Executors.Add(typeof(IxdalinIntrusionExecutorOutputOn).FullName, new IxdalinIntrusionExecutorOutputOn());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorOutputOff).FullName, new IxdalinIntrusionExecutorOutputOff());
            }
            catch (Exception exception)
            {
                IxdalinIntrusionLogger.Logger.Fatal(
                    String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exception.Message), exception);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>Gets the image of client component blinking state icons.</summary>
        ///
        /// <remarks>This overriden method makes sure the image is rendered depending upon the Output 
        /// monitor state (Active, InActive).</remarks>
        ///
        /// <param name="stateEnumValue">value of enum.</param>
        /// <param name="defaults">is default.</param>
        ///
        /// <returns> The state image.</returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            Image iconObject = null;
            try
            {
                IxdalinIntrusionOutput item = null;
                // The live object is consulted only inside the monitoring station process;
                // elsewhere the caller's state value stands.
                if (Process.GetCurrentProcess().ProcessName == "SoftwareHouse.NextGen.Client.MonitoringStation")
                {
                    // Only the first key that resolves is used; if it is not an output the passed
                    // value is kept.
                    foreach (ObjectKey key in this.DataObjectKeys)
                    {
                        object oObject = ClientServerConnection.Instance.FindObject(key);
                        if (oObject != null)
                        {
                            item = oObject as IxdalinIntrusionOutput;
                            break;
                        }
                    }
                    if (item != null)
                    {
                        stateEnumValue = (int)item.MonitorState;
                    }
                }
                // The base image is tried for any selection size when defaults is false; only a
                // single selection replaces the state with that object's own.
                if (!defaults)
                {
                    if (this.DataObjects.Count == 1)
                    {
                        item = this.DataObjects[0] as IxdalinIntrusionOutput;
                        if (item != null)
                        {
                            stateEnumValue = (int)item.MonitorState;
                        }
                    }

                    iconObject = base.StateImage(stateEnumValue, defaults);
                    if (iconObject != null)
                    {
                        // A base image, when present, is returned before the output mapping is
                        // reached.
                        return iconObject;
                    }
                }
                if (iconObject == null || defaults)
                {
                    switch ((OutputMonitorState)stateEnumValue)
                    {
                        // An output that is off shows the offline icon, so off and unreachable
                        // look alike.
                        case OutputMonitorState.Off:
                            {
                                iconObject = Resources.Output_offline;
                                break;
                            }
                        case OutputMonitorState.On:
                            {
                                iconObject = Resources.Output_green;
                                break;
                            }
                        // Unknown has its own icon, separate from the on and off ones.
                        case OutputMonitorState.Unknown:
                            {
                                iconObject = Resources.output3;
                                break;
                            }
                        // Any other value leaves the result null.
                        default:
                            {
                                break;
                            }
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged, not rethrown; null is returned unless an icon was already
                // set.
                IxdalinIntrusionLogger.Logger.Fatal(
                    String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION,
                        exception.Message), exception);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
            return iconObject;
        }
    }
}
