/*
 * Links the area data object type to the client framework. The class attribute sets the object
 * type, default verb and icon, the edit property supplies an area editor, and RegisterExecutors
 * adds the area commands after the base ones. StateImage chooses an icon from the area's arming
 * monitor state. It first lets a live area object replace the state number it was given, then
 * tries the base image, and maps the state to one of four resource images only when that attempt
 * is skipped or yields nothing. Both overridden methods log begin and end, and any exception is
 * logged as fatal and swallowed.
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
    /// ClientComponent class for Ixdalin Intrusion Area.
    /// </summary>
    [ClientComponent(typeof(IxdalinIntrusionArea), DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor",
     IconResourceName = "AreaIcon")]
    public class IxdalinIntrusionClientComponentArea : IxdalinIntrusionClientComponentBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IxdalinIntrusionClientComponentArea"/> class that 
        /// represents Ixdalin Intrusion Area oriented ClientComponent.
        /// </summary>
        public IxdalinIntrusionClientComponentArea()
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
                // Each read of the property builds a new editor control, so every caller gets its
                // own instance.
                return new IxdalinIntrusionAreaEditor();
            }
        }

        /// <summary>
        /// Add specific Executors for the Ixdalin Intrusion Area object.
        /// </summary>
        public override void RegisterExecutors()
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {
                // The base set is added before the area-specific commands, and each area command
                // is keyed by the full name of its executor type.
                base.RegisterExecutors();

                // All fourteen adds share one try block. If any of them throws, the adds after it
                // are skipped and the area keeps only part of its command set, with only a log
                // entry to show it.
                this.Executors.Add(typeof(IxdalinIntrusionExecutorAreaDisarm).FullName, new IxdalinIntrusionExecutorAreaDisarm());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorAreaAllOnInstant).FullName, new IxdalinIntrusionExecutorAreaAllOnInstant());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorAreaAllOnDelay).FullName, new IxdalinIntrusionExecutorAreaAllOnDelay());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorAreaPartOnInstant).FullName, new IxdalinIntrusionExecutorAreaPartOnInstant());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorAreaPartOnDelay).FullName, new IxdalinIntrusionExecutorAreaPartOnDelay());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorAreaForceAllOnDelay).FullName, new IxdalinIntrusionExecutorAreaForceAllOnDelay());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorAreaForceAllOnInstant).FullName, new IxdalinIntrusionExecutorAreaForceAllOnInstant());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorAreaForcePartOnDelay).FullName, new IxdalinIntrusionExecutorAreaForcePartOnDelay());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorAreaForcePartOnInstant).FullName, new IxdalinIntrusionExecutorAreaForcePartOnInstant());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorAreaArmAway).FullName, new IxdalinIntrusionExecutorAreaArmAway());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorAreaForceArmAway).FullName, new IxdalinIntrusionExecutorAreaForceArmAway());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorAreaActivateBells).FullName, new IxdalinIntrusionExecutorAreaActivateBells());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorAreaSilenceBells).FullName, new IxdalinIntrusionExecutorAreaSilenceBells());
                this.Executors.Add(typeof(IxdalinIntrusionExecutorAreaResetSensors).FullName, new IxdalinIntrusionExecutorAreaResetSensors());
            }
            catch (Exception exception)
            {
                // The exception is logged as fatal but not rethrown, so the caller sees a normal
                // return.
                IxdalinIntrusionLogger.Logger.Fatal(
                    String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exception.Message), exception);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>Gets the image of client component blinking state icons.</summary>
        ///
        /// <remarks>This overriden method makes sure the image is rendered depending upon the arming monitor 
        /// state of the area (all on, part on, entry or exit delay, disarmed, not set, disabled).</remarks>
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
                IxdalinIntrusionArea item = null;
                // Only in the monitoring station process does the method look up the area's
                // current state itself, replacing whatever state number the caller passed.
                if (Process.GetCurrentProcess().ProcessName == "SoftwareHouse.NextGen.Client.MonitoringStation")
                {
                    // The loop stops at the first key that resolves to any object. If that object
                    // is not an area, the cast yields null and the passed state is kept, and later
                    // keys are not tried.
                    foreach (ObjectKey key in this.DataObjectKeys)
                    {
                        object oObject = ClientServerConnection.Instance.FindObject(key);
                        if (oObject != null)
                        {
                            item = oObject as IxdalinIntrusionArea;
                            break;
                        }
                    }
                    if (item != null)
                    {
                        stateEnumValue = (int)item.MonitorState;
                    }
                }
                // When defaults is false and there is exactly one data object, that object's state
                // overrides both the passed value and the value found above. With zero or several
                // objects, or with defaults true, the base image is not consulted at all.
                if (!defaults && this.DataObjects.Count == 1)
                {
                    item = this.DataObjects[0] as IxdalinIntrusionArea;
                    if (item != null)
                    {
                        stateEnumValue = (int)item.MonitorState;
                    }
                    // A non-null base image is returned at once, so the colour mapping below is
                    // skipped.
                    iconObject = base.StateImage(stateEnumValue, defaults);
                    if (iconObject != null)
                    {
                        return iconObject;
                    }
                }
                if (iconObject == null || defaults)
                {
                    // The state is mapped to a colour group. For example, AllOnExitDelay falls in
                    // the yellow group, Disarmed in the red group, and AreaDisabled uses the
                    // offline image.
                    switch ((AreaArmingMonitorState)stateEnumValue)
                    {
                        case AreaArmingMonitorState.AreaOn:
                        case AreaArmingMonitorState.AllOnInstantArmed:
                            {
                                iconObject = Resources.area_green;
                                break;
                            }
                        case AreaArmingMonitorState.PartOnInstant:
                        case AreaArmingMonitorState.PartOnDelay:
                        case AreaArmingMonitorState.AllOnEntryDelay:
                        case AreaArmingMonitorState.PartOnEntryDelay:
                        case AreaArmingMonitorState.AllOnExitDelay:
                        case AreaArmingMonitorState.PartOnExitDelay:
                            {
                                iconObject = Resources.area_yellow;
                                break;
                            }
                        case AreaArmingMonitorState.Disarmed:
                        case AreaArmingMonitorState.NotSet:
                            {
                                iconObject = Resources.area_red;
                                break;
                            }
                        case AreaArmingMonitorState.AreaDisabled:
                            {
                                iconObject = Resources.area_offline;
                                break;
                            }
                        // Any state that is not listed leaves iconObject null, so the method
                        // returns null.
                        default:
                            {
                                break;
                            }
                    }
                }
            }
            catch (Exception exception)
            {
                // After an exception, the method logs it and returns the image chosen so far,
                // which may be null.
                IxdalinIntrusionLogger.Logger.Fatal(
                    String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exception.Message), exception);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
            return iconObject;
        }
    }
}
