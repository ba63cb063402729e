/*
 * Links the door data object type to the client framework. The attribute sets its object type,
 * default verb and icon, the edit property supplies a door editor, and RegisterExecutors adds five
 * door commands after the base ones. StateImage picks an icon from the door's monitor state. It
 * lets a live door replace the state number it was handed, and asks the base class for an image
 * whenever defaults is false. It falls back to its own mapping of states to resource images only
 * when the base returns nothing. Errors in either method are logged as fatal and not rethrown.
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
    /// ClientComponent class for Ixdalin Intrusion Door.
    /// </summary>
    [ClientComponent(typeof(IxdalinIntrusionDoor), DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor",
     IconResourceName = "DoorIcon")]
    public class IxdalinIntrusionClientComponentDoor : IxdalinIntrusionClientComponentBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IxdalinIntrusionClientComponentDoor"/> class that 
        /// represents Ixdalin Intrusion Door oriented ClientComponent.
        /// </summary>
        public IxdalinIntrusionClientComponentDoor()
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
                // A new editor control is built on every read of the property.
                return new IxdalinIntrusionDoorEditor();
            }
        }

        /// <summary>
        /// Add specific Executors for the Ixdalin Intrusion Door object.
        /// </summary>
        public override void RegisterExecutors()
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {
                // The base commands are registered first, and the door commands that follow are
                // keyed by the full name of their executor type.
                base.RegisterExecutors();

                // One try block covers all five adds. A throw on any of them leaves the later door
                // commands unregistered, with only a log entry to show it.
                this.Executors.Add(typeof(IxdalinIntrusionExecutorDoorCycle).FullName, new IxdalinIntrusionExecutorDoorCycle());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorDoorSecure).FullName, new IxdalinIntrusionExecutorDoorSecure());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorDoorSecureTerminate).FullName, new IxdalinIntrusionExecutorDoorSecureTerminate());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorDoorUnlock).FullName, new IxdalinIntrusionExecutorDoorUnlock());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorDoorUnlockTerminate).FullName, new IxdalinIntrusionExecutorDoorUnlockTerminate());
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
        /// <remarks>This overriden method makes sure the image is rendered depending upon the Door 
        /// monitor state (Open, Close, Locked, Unlocked, Blocked).</remarks>
        ///
        /// <param name="stateEnumValue">value of enum.</param>
        /// <param name="defaults">is default.</param>
        ///
        /// <returns> The state image.</returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            // The begin and end debug lines bracket the whole method, including the early return
            // of a base image.
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            Image iconObject = null;
            try
            {
                IxdalinIntrusionDoor item = null;
                // In the monitoring station process, the state is read from the object found
                // through the server connection, which overrides the passed value.
                if (Process.GetCurrentProcess().ProcessName == "SoftwareHouse.NextGen.Client.MonitoringStation")
                {
                    // The loop breaks on the first key that finds any object. If that object is
                    // not a door, the cast gives null, the state stays unchanged and later keys
                    // are ignored.
                    foreach (ObjectKey key in this.DataObjectKeys)
                    {
                        object oObject = ClientServerConnection.Instance.FindObject(key);
                        if (oObject != null)
                        {
                            item = oObject as IxdalinIntrusionDoor;
                            break;
                        }
                    }
                    if (item != null)
                    {
                        stateEnumValue = (int)item.MonitorState;
                    }
                }
                // Here the base image is tried whenever defaults is false, even with zero or
                // several data objects. Only when there is exactly one object does its state
                // replace the current value.
                if (!defaults)
                {
                    if (this.DataObjects.Count == 1)
                    {
                        item = this.DataObjects[0] as IxdalinIntrusionDoor;
                        if (item != null)
                        {
                            stateEnumValue = (int)item.MonitorState;
                        }
                    }
                    // The base call receives the possibly replaced state number, so its image
                    // follows the live door state when one was found.
                    iconObject = base.StateImage(stateEnumValue, defaults);
                    if (iconObject != null)
                    {
                        return iconObject;
                    }
                }
                if (iconObject == null || defaults)
                {
                    // For example, Unlocked maps to the yellow door, Secure and Learn map to red,
                    // and Locked maps to green.
                    switch ((DoorMonitorState)stateEnumValue)
                    {
                        case DoorMonitorState.Locked:
                            {
                                iconObject = Resources.Door_green;
                                break;
                            }
                        case DoorMonitorState.Missing:
                        // Inactive shares the offline icon, so the two cannot be told apart by icon
                        // alone.
                        case DoorMonitorState.Inactive:
                            {
                                iconObject = Resources.Door_offline;
                                break;
                            }
                        case DoorMonitorState.Unlocked:
                            {
                                iconObject = Resources.Door_yellow;
                                break;
                            }
                        case DoorMonitorState.Cycling:
                            {
                                // Cycling uses the plain door icon rather than a coloured one.
                                iconObject = Resources.Door;
                                break;
                            }
                        case DoorMonitorState.Secure:
                        case DoorMonitorState.Learn:
                            {
                                iconObject = Resources.Door_red;
                                break;
                            }
                        // A state that is not listed leaves the result null.
                        default:
                            {
                                break;
                            }
                    }
                }
            }
            catch (Exception exception)
            {
                // The exception is logged and swallowed, and the method then returns the image
                // chosen before the failure, which may be null.
                IxdalinIntrusionLogger.Logger.Fatal(
                    String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exception.Message), exception);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
            return iconObject;
        }
    }
}
