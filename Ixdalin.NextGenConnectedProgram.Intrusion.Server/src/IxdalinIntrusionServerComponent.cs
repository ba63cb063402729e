/*
 * Adapts the intrusion object processor to the CrossFire ServerComponent base, which the driver
 * service creates and connects. Besides starting and stopping the processor, it reports a fixed
 * service name, that it can run as a service, that it supports multiple instances, and a
 * heartbeat, logging each query.
 */
namespace Ixdalin.NextGenConnectedProgram.Intrusion.Server
{
    using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
    using Ixdalin.NextGenConnectedProgram.Intrusion.Server.Properties;
    using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
    using SoftwareHouse.CrossFire.Common.Core;
    using System;
    using System.Diagnostics;
    using System.Globalization;

    /// <summary>
    /// Wraps one IxdalinIntrusionObjectProcessor. Connect creates the processor and starts
    /// monitoring, and Shutdown stops it.
    /// </summary>
    public sealed class IxdalinIntrusionServerComponent : ServerComponent
    {
        /// <summary>
        /// Null before Connect and after Shutdown. A second call to Shutdown finds it null and
        /// returns after logging.
        /// </summary>
        private IxdalinIntrusionObjectProcessor m_oProcessor;

        public IxdalinIntrusionServerComponent()
            : base()
        {

        }

        public override void Connect()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            try
            {
                this.m_oProcessor = new IxdalinIntrusionObjectProcessor();

                this.m_oProcessor.StartMonitoring();

            }
            catch (Exception e)
            {
                // A failed start is logged, cleaned up and rethrown, so StartProcess does not mark
                // the service as loaded.
                IxdalinIntrusionLogger.Logger.Fatal(
                    string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, e.Message),
                    e);

                /// connect error - cannot proceed further.
                this.Shutdown();
                // A bare throw keeps the original stack trace for the handler in StartProcess that
                // logs it.
                throw;
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        public override void Shutdown()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            if(this.m_oProcessor != null)
            {
                this.m_oProcessor.StopMonitoring();
                this.m_oProcessor = null;
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        public override string WindowsSerivceName
        {
            get
            {
                IxdalinIntrusionLogger.Logger.InfoFormat("Requested the service name for the process [{0}]", Process.GetCurrentProcess().ProcessName);
                // Matches the ServiceName set by the driver service and by its installer.
                return "BelravelIntrusionDriverService";
            }
        }

        public override bool RunAsWindowsSerivce
        {
            get
            {
                IxdalinIntrusionLogger.Logger.Info("Can we run as a service? YES!");
                return true;
            }
        }

        public override bool SupportMultipleInstance
        {
            get
            {
                IxdalinIntrusionLogger.Logger.Info("Can we run many instances? YES!");
                return true;
            }
        }

        /// <summary>
        /// Returns true after logging whatever the processor's state, including when no processor
        /// is running.
        /// </summary>
        public override bool Heartbeat()
        {
            IxdalinIntrusionLogger.Logger.Debug("We are still alive.");
            return true;
        }
    }
}
