/*
 * Base client component for the intrusion objects that adjusts which command executors the
 * framework offers. RegisterExecutors lets the base class fill Executors, removes five default
 * executors (view, popup view, property set, view current tab, add to group), then adds
 * maintenance-mode on and off executors. Every entry is keyed by the executor's full type name.
 * The area editor checks the operator's rights against the MenuIDs of these two maintenance
 * executors.
 */
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client {
    /// <summary>
    /// Class to implement basic client component functionality.
    /// </summary>
    public class IxdalinIntrusionClientComponentBase : SoftwareHouse.NextGen.Client.ClientComponents.ProductClientComponent {
        /// <summary>
        /// Default Constructor.
        /// Initialises a new instance of the IxdalinIntrusionClientComponentBase class.
        /// </summary>
        public IxdalinIntrusionClientComponentBase()
        {
        }

        /// <summary>
        /// Removes unsupported executors and registers the executors required for maintenance mode.
        /// </summary>	
        public override void RegisterExecutors()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                // Must run first, because the removals and additions below work on the collection
                // the base call fills.
                base.RegisterExecutors();
                Executors.Remove(typeof(SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewExecutor).FullName);
                Executors.Remove(typeof(SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor).FullName);
                Executors.Remove(typeof(SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor).FullName);
                Executors.Remove(typeof(SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor).FullName);
                Executors.Remove(typeof(SoftwareHouse.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor).FullName);
                // Both maintenance executors use the same full-type-name key scheme as the
                // removals above.
                Executors.Add(typeof(SoftwareHouse.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOnExecutor).FullName, new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOnExecutor());
                Executors.Add(typeof(SoftwareHouse.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOffExecutor).FullName, new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOffExecutor());
            }
            catch (System.Exception ex)
            {
                // An exception is logged and not rethrown, so Executors stays as far as
                // registration had got.
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }
    }
}
