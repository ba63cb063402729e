using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Diagnostics;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    /// <summary>
    /// Panel component management class.
    /// </summary>
    [ClientComponent(typeof(IxdalinIntrusionPanel),
                     DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor",
                     IconResourceName = "PanelIcon",
                     CategoryLevel = "HardwareFolder")]
    public class IxdalinIntrusionClientComponentPanel : IxdalinIntrusionClientComponentBase
    {
        #region [Constructor]

        /// <summary>
        /// Constructor
        /// </summary>
        public IxdalinIntrusionClientComponentPanel()
            : base()
        {
        }

        #endregion

        #region [Client Component]
        /// <summary>
        /// Control object for UI Editors.
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get { return new IxdalinIntrusionPanelEditor(); }
        }

        /// <summary>
        /// Static and shared by every panel component instance, so the resource is loaded lazily at
        /// most once per holder.
        /// </summary>
        private static readonly ImageHolder _imageEventStateOffline = new ImageHolder(() => Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.panelOffline);
        private static readonly ImageHolder _imageEventStateOnline = new ImageHolder(() => Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.panelOnline);

        /// <summary>
        /// Registers a client command executor.
        /// </summary>
        public override void RegisterExecutors()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                //Register common actions
                base.RegisterExecutors();

                //Register panel specific actions
                this.Executors.Add(typeof(IxdalinIntrusionExecutorPanelSyncTime).FullName, new IxdalinIntrusionExecutorPanelSyncTime());
            }
            catch (Exception ex)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Provide the Icon.
        /// </summary>
        /// <param name="stateEnumValue"></param>
        /// <param name="defaults">True if the class should return default icon.</param>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            Image result = null;
            try
            {
                // Change alarm icon if it is in "Alarm" state
                // We have to forcefully set the image regardless if it is NOT in "alarm" states because we are using a PictureBox (which can only be set once) instead of the
                // LinkLabel, which allows us to reset the image.
                // We cannot use the LinkLabel, because if there are any "OnStart" actions registered (eg. "Open in Monitoring Station") then whatever image was set will be replaced
                // with the default image.
                IxdalinIntrusionPanel PanelObject = null;

                // Check if we are running in monitoring station as only in MS context we can get the alarm monitoring state. Otherwise we get the offline state no matter what.
                if (Process.GetCurrentProcess().ProcessName == "SoftwareHouse.NextGen.Client.MonitoringStation")
                {
                    // Find the real data object to get the correct "Monitor State"
                    foreach (ObjectKey SelectedKey in this.DataObjectKeys)
                    {
                        // The first key that resolves wins; a non-panel object there leaves
                        // PanelObject null and the state unchanged.
                        object SelectedObject = ClientServerConnection.Instance.FindObject(SelectedKey);
                        if (SelectedObject != null)
                        {
                            PanelObject = SelectedObject as IxdalinIntrusionPanel;
                            break;
                        }
                    }

                    if (PanelObject != null)
                    {
                        stateEnumValue = (int)PanelObject.MonitorState;

                    }
                }

                if (defaults == false)
                {

                    // With exactly one selected panel its state overrides the earlier value, even
                    // outside the monitoring station.
                    if (base.DataObjects.Count == 1)
                    {
                        PanelObject = base.DataObjects[0] as IxdalinIntrusionPanel;
                        if (PanelObject != null)
                        {
                            stateEnumValue = (int)PanelObject.MonitorState;
                        }
                    }

                    // A non-null image from the base class is returned at once and the panel icons
                    // below are not used.
                    result = base.StateImage(stateEnumValue, defaults);

                    if (result != null)
                    {
                        return result;
                    }
                }

                if ((result == null) || (defaults == true))
                {
                    // An unmatched state value leaves result null and no icon is shown.
                    switch ((PanelMonitorState)stateEnumValue)
                    {

                        case PanelMonitorState.Unknown://Unsecure
                        case PanelMonitorState.Alarm://Alarmed
                            result = Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.Panel_red;
                            break;
                        case PanelMonitorState.Offline://Offline
                            result = Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.Panel_offline;
                            break;
                        case PanelMonitorState.Normal://Secure
                            result = Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.Panel_green;
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller receives null or a partly
                // chosen image instead of an error.
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
            return result;
        }

        #endregion
    }
}
