using Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using System;
using System.Drawing;
using System.Globalization;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
	/// <summary>
	/// Alarms components management class.
	/// </summary>
	[ClientComponent(typeof(IxdalinIntrusionAlarm), 
                     DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor", 
                     IconResourceName = "alarmsIcon",
                     CategoryLevel = "HardwareFolder")]
	public class IxdalinIntrusionClientComponentAlarm : IxdalinIntrusionClientComponentBase
	{
		#region [Constructor]
		/// <summary>
		/// Constructor
		/// </summary>
		public IxdalinIntrusionClientComponentAlarm()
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
			// A new editor control is built on every read, so callers own the instance and nothing
			// is cached here.
			get { return new IxdalinIntrusionAlarmEditor(); }
		}

		/// <summary>
		/// Registers a client command executor.
		/// </summary>
		public override void RegisterExecutors()
		{
			IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

			try
			{
				// Register alarm specific actions
				this.Executors.Add(typeof(IxdalinIntrusionExecutorEventSetAccept).FullName, new IxdalinIntrusionExecutorEventSetAccept());
				// Keys are type full names; Dictionary-style Add throws on a duplicate key, which
				// the catch below would log and then skip base registration.
				this.Executors.Add(typeof(IxdalinIntrusionExecutorEventResetAccept).FullName, new IxdalinIntrusionExecutorEventResetAccept());
				this.Executors.Add(typeof(IxdalinIntrusionExecutorEventReset).FullName, new IxdalinIntrusionExecutorEventReset());
				this.Executors.Add(typeof(IxdalinIntrusionExecutorEventBypass).FullName, new IxdalinIntrusionExecutorEventBypass());
				this.Executors.Add(typeof(IxdalinIntrusionExecutorEventDump).FullName, new IxdalinIntrusionExecutorEventDump());

				// Register the common executors.
				base.RegisterExecutors();
			}
			catch (Exception ex)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
			}

			IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
		}

		/// <summary>
		/// Provide the Icon.
		/// </summary>
		/// <param name="stateEnumValue"></param>
		/// <param name="defaults">True if the class should return default icon.</param>
		public override Image StateImage(int stateEnumValue, bool defaults)
		{
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            Image result = null;
            try
            {
                // Change alarm icon if it is in "Alarm" state
                // We have to forcefully set the image regardless if it is NOT in "alarm" states because we are using a PictureBox (which can only be set once) instead of the
                // LinkLabel, which allows us to reset the image.
                // We cannot use the LinkLabel, because if there are any "OnStart" actions registered (eg. "Open in Monitoring Station") then whatever image was set will be replaced
                // with the default image.
                IxdalinIntrusionAlarm AlarmObject = null;

                // Find the real data object to get the correct "Monitor State"
                foreach (ObjectKey SelectedKey in this.DataObjectKeys)
                {
                    // Only the first key that resolves to an object is used; if that object is not
                    // an alarm, AlarmObject stays null and later keys are not tried.
                    object SelectedObject = ClientServerConnection.Instance.FindObject(SelectedKey);
                    if (SelectedObject != null)
                    {
                        AlarmObject = SelectedObject as IxdalinIntrusionAlarm;
                        break;
                    }
                }

                if (AlarmObject != null)
                {
                    stateEnumValue = (int) AlarmObject.MonitorState;

                }

                // When the host asks for non-default icons, the state is read again from
                // DataObjects, overriding the value found by key lookup above.
                if (defaults == false)
                {                
                    
                    // Only a single selection drives the state; with zero or several objects the
                    // incoming or looked-up value is kept.
                    if (base.DataObjects.Count == 1)
                    {
                        if (base.DataObjects[0] is IxdalinIntrusionAlarm == true)
                        {
                            stateEnumValue = (int)((IxdalinIntrusionAlarm)base.DataObjects[0]).MonitorState;
                        }
                    }


                    // The base class gets the first chance; any non-null image it returns wins
                    // over the local icon table.
                    result = base.StateImage(stateEnumValue, defaults);

                    if (result != null)
                    {
                        return result;
                    }
                }

                if ((result == null) || (defaults == true))
                {
                    // States outside these four cases leave result null, so the caller gets no
                    // icon.
                    switch ((PanelMonitorState)stateEnumValue)
                    {

                        // Unsecure and alarmed share the red icon; only secure and offline have
                        // their own.
                        case PanelMonitorState.Active://Unsecure
                        case PanelMonitorState.Alarmed://Alarmed
                            result = Resources.warningRed16x16;
                            break;
                        case PanelMonitorState.Inactive://Offline
                            result = Resources.warningDisable16x16;
                            break;
                        case PanelMonitorState.Ready://Secure
                            result = Resources.warning16x16;
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown; the method then returns whatever result held,
                // possibly null.
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }

           
			IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
			return result;
		}

		#endregion
	}
}
