/*
 * Links the point data object type to the client framework. The attribute sets its object type,
 * default verb and icon, the edit property supplies a point editor, and RegisterExecutors adds
 * bypass and unbypass commands after the base ones. StateImage chooses an icon from the point's
 * monitor state. A live point object found through the server connection, or the single data
 * object, can replace the passed state number. The base image is tried first when defaults is
 * false, and the local switch maps states to resource images otherwise. Exceptions are logged as
 * fatal and swallowed in both methods.
 */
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
    /// ClientComponent class for Ixdalin Intrusion Point.
    /// </summary>
    [ClientComponent(typeof(IxdalinIntrusionPoint), DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor",
     IconResourceName = "PointIcon")]
    public class IxdalinIntrusionClientComponentPoint : IxdalinIntrusionClientComponentBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IxdalinIntrusionClientComponentPoint"/> class that 
        /// represents Ixdalin Intrusion Point oriented ClientComponent.
        /// </summary>
        public IxdalinIntrusionClientComponentPoint()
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
                // Every read of the property creates a new editor control.
                return new IxdalinIntrusionPointEditor();
            }
        }

        /// <summary>
        /// Add specific Executors for the Ixdalin Intrusion Point object.
        /// </summary>
        public override void RegisterExecutors()
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {
                // The base commands are added before the two point commands, and each point
                // command is keyed by its executor type's full name.
                base.RegisterExecutors();

                // Both adds share the try block, so if bypass registration throws, unbypass is
                // never added.
                this.Executors.Add(typeof(IxdalinIntrusionExecutorPointBypass).FullName, new IxdalinIntrusionExecutorPointBypass());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorPointUnbypass).FullName, new IxdalinIntrusionExecutorPointUnbypass());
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
        /// <remarks>This overriden method makes sure the image is rendered depending upon the Point 
        /// monitor state (Normal, Active, Tamper, Masked, Open, Short, Fault, Supervisory, 
        /// Unknown, Offline).</remarks>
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
                IxdalinIntrusionPoint item = null;
                // Only the monitoring station process looks up the point's live state here, and
                // that state replaces the caller's value.
                if (Process.GetCurrentProcess().ProcessName == "SoftwareHouse.NextGen.Client.MonitoringStation")
                {
                    // The loop stops at the first key that resolves to any object. A non-point
                    // result casts to null and leaves the passed state in place.
                    foreach (ObjectKey key in this.DataObjectKeys)
                    {
                        object oObject = ClientServerConnection.Instance.FindObject(key);
                        if (oObject != null)
                        {
                            item = oObject as IxdalinIntrusionPoint;
                            break;
                        }
                    }
                    if (item != null)
                    {
                        stateEnumValue = (int)item.MonitorState;
                    }
                }
                // With defaults false, the base image is always tried. When there is exactly one
                // data object, that object's state is used for the attempt and for the fallback
                // below.
                if (!defaults)
                {
                    if (this.DataObjects.Count == 1)
                    {
                        item = this.DataObjects[0] as IxdalinIntrusionPoint;
                        if (item != null)
                        {
                            stateEnumValue = (int)item.MonitorState;
                        }
                    }
                    iconObject = base.StateImage(stateEnumValue, defaults);
                    if (iconObject != null)
                    {
                        // A non-null base image ends the method here, so the local mapping is used
                        // only when the base has no image.
                        return iconObject;
                    }
                }
                if (iconObject == null || defaults)
                {
                    // For example, Short maps to the red point, Bypassed to yellow, Normal to the
                    // plain point image, and Missing to offline.
                    switch ((PointMonitorState)stateEnumValue)
                    {
                        case PointMonitorState.Normal:
                            {
                                iconObject = Resources.Point;
                                break;
                            }
                        case PointMonitorState.Bypassed:
                        case PointMonitorState.Rx2:
                        // Rx2 and Rx3 share the yellow icon with a bypassed point.
                        case PointMonitorState.Rx3:
                            {
                                iconObject = Resources.Point_yellow;
                                break;
                            }
                        case PointMonitorState.Open:
                        case PointMonitorState.Short:
                        case PointMonitorState.Faulted:
                            {
                                iconObject = Resources.Point_red;
                                break;
                            }
                        case PointMonitorState.Unknown:
                        // Unassigned is shown with the offline icon, grouped with unknown and
                        // missing.
                        case PointMonitorState.Unassigned:
                        case PointMonitorState.Missing:
                            {
                                iconObject = Resources.Point_offline;
                                break;
                            }
                        // States without a case leave iconObject null, and null is returned.
                        default:
                            {
                                break;
                            }
                    }
                }
            }
            catch (Exception exception)
            {
                // The fatal log keeps the exception, and the method still returns the image chosen
                // before it, which may be null.
                IxdalinIntrusionLogger.Logger.Fatal(
                    String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exception.Message), exception);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_END));
            return iconObject;
        }
    }
}
