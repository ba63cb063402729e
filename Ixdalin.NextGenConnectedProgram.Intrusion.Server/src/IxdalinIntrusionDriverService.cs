/*
 * Hosts the intrusion driver as a Windows service and ties its life to the CrossFire server
 * service. OnStart checks that CrossFireServerComponentFramework is running. It then starts a
 * one-second timer that connects through ClientServerConnection and creates the driver component,
 * plus a 30-second timer that watches the server service's state. A lost-communication event tears
 * the driver down and restarts the one-second timer until a five-minute window runs out. Every
 * handler and timer callback takes the same lock, so changes to the driver, the timers and the
 * flag never interleave. The installer class registers the service and, when the server service
 * exists, a dependency on it.
 */
namespace Ixdalin.NextGenConnectedProgram.Intrusion.Server
{
    #region Namespaces

    using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
    using Ixdalin.NextGenConnectedProgram.Intrusion.Server.Properties;
    using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
    using System;
    using System.Collections.Specialized;
    using System.Configuration;
    using System.Configuration.Install;
    using System.Diagnostics;
    using System.Globalization;
    using System.ServiceProcess;
    using System.Threading;

    #endregion 

    static class Program
    {
        /// <summary>
        /// Process entry point. ServiceBase.Run hands the single service instance to the service
        /// control manager and blocks until the service stops.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun = new ServiceBase[] { new IxdalinIntrusionDriverService() };
            ServiceBase.Run(ServicesToRun);
        }
    }

    public class IxdalinIntrusionDriverService : ServiceBase
    {
        /// <summary>
        /// MinValue means no loss of server communication is being timed. The loss handler sets it
        /// to the time of the first loss, and ConnectToServer clears it after a successful
        /// reconnect.
        /// </summary>
        private DateTime m_oLostCommunication = DateTime.MinValue;
        /// <summary>
        /// Taken by OnStart, OnStop, both timer callbacks, the loss handler and StartProcess. C#
        /// lock is reentrant on the same thread, so StartProcess and Stop can be called from code
        /// that already holds it.
        /// </summary>
        private object m_oLock = new object();
        private NameValueCollection m_oAppSettings;
        /// <summary>
        /// Set by StartProcess, and set back to null by OnStop and the loss handler after Shutdown.
        /// </summary>
        private IxdalinIntrusionServerComponent m_oDriverInstance;
        /// <summary>
        /// Retries the connection every second while the driver is not loaded. It is null once the
        /// driver runs or the service stops.
        /// </summary>
        private Timer m_oCommTimer;
        /// <summary>
        /// Created only in OnStart and disposed only in OnStop.
        /// </summary>
        private Timer m_oCheckServiceTimer;
        /// <summary>
        /// True only after the driver's Connect returned without throwing. While it is false, every
        /// ConnectToServer tick tries again.
        /// </summary>
        private bool m_bLoaded;
        private System.ComponentModel.IContainer components;

        public IxdalinIntrusionDriverService()
        {
            // Sets the service name that the service control manager uses for this instance.
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            lock (m_oLock)
            {
                try
                {
                    IxdalinIntrusionLogger.Logger.Info("Starting IxdalinIntrusionDriver service...");

                    /// Reading of the settings from .config file
                    m_oAppSettings = ConfigurationManager.AppSettings;

                    if (m_oAppSettings != null)
                    {
                        if (m_oAppSettings.Count > 0)
                        {
                            /// Checking if debug is launched
                            foreach (string oKey in m_oAppSettings.AllKeys)
                            {
                                // Keys are matched ordinally, so case must agree. Only the exact
                                // value "1" launches the debugger, and the loop stops at the first
                                // matching key whatever its value.
                                if (oKey.Equals("LaunchDebugger", StringComparison.Ordinal))
                                {
                                    if (m_oAppSettings[oKey].Equals("1", StringComparison.Ordinal))
                                        Debugger.Launch();
                                    break;
                                }
                            }
                        }
                    }

                    // Checking for the Server service - needs to started before
                    ServiceController[] services = ServiceController.GetServices();

                    // Stays false both when the server service is installed but not Running and
                    // when no service has that name. Either case stops this service at startup,
                    // unlike the periodic check, which ignores a missing service.
                    bool bServerServiceRunning = false;
                    foreach (ServiceController service in services)
                    {
                        if (service.ServiceName == "CrossFireServerComponentFramework")
                        {
                            if (service.Status == ServiceControllerStatus.Running)
                            {
                                bServerServiceRunning = true;
                            }

                            break;
                        }
                    }

                    // Checking for the Server service - needs to started before
                    if (bServerServiceRunning == true)
                    {
                        IxdalinIntrusionLogger.Logger.Info("CrossFireServerComponentFramework is up and running. We are good to go...");
                        // Both timers fire at once because their due time is 0. ConnectToServer
                        // then repeats every 1000 ms and CheckCrossFireServer every 30000 ms.
                        // Their callbacks run on pool threads and wait on m_oLock, which OnStart
                        // still holds here.
                        this.m_oCommTimer = new Timer(ConnectToServer, null, 0, 1000);
                        this.m_oCheckServiceTimer = new Timer(CheckCrossFireServer, null, 0, 30000);
                    }
                    else
                    {
                        IxdalinIntrusionLogger.Logger.Warn("CrossFireServerComponentFramework is not running. We have to stop.");
                        // Stop releases the resources through OnStop and tells the service manager
                        // that the service has stopped.
                        this.Stop();
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are logged and not rethrown, so OnStart returns normally and the
                    // service control manager still treats the service as started.
                    IxdalinIntrusionLogger.Logger.Fatal(
                        string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, e.Message),
                        e);
                }
            }

            /// Writing exit method into log
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        protected override void OnStop()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            // When reached through Stop from OnStart, the loss handler or CheckCrossFireServer,
            // the calling thread may already hold this lock, and the reentrant lock lets it
            // through.
            lock (m_oLock)
            {
                try
                {
                    IxdalinIntrusionLogger.Logger.Info("Stopping IxdalinIntrusionDriver service...");

                    /// Shutting down the driver object.
                    if (this.m_oDriverInstance != null)
                    {
                        this.m_oDriverInstance.Shutdown();
                        this.m_oDriverInstance = null;
                    }

                    if (this.m_oCommTimer != null)
                    {
                        this.m_oCommTimer.Dispose();
                        this.m_oCommTimer = null;
                    }

                    if (this.m_oCheckServiceTimer != null)
                    {
                        this.m_oCheckServiceTimer.Dispose();
                        this.m_oCheckServiceTimer = null;
                    }

                    this.m_bLoaded = false;

                    // The handler is removed before the shared connection is disposed, so a loss
                    // event raised during disposal cannot reach it and start a new reconnect
                    // timer.
                    ClientServerConnection.LostServerCommunication -= ClientServerConnection_LostServerCommunication;

                    ClientServerConnection.Instance.Dispose();
                    IxdalinIntrusionLogger.Logger.Info("IxdalinIntrusionDriver service has stopped");
                }
                catch (Exception e)
                {
                    IxdalinIntrusionLogger.Logger.Fatal(
                        string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, e.Message),
                        e);
                }
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>
        /// The five-minute window is measured from the first loss. Each later loss inside that
        /// window starts a new one-second reconnect timer, and the first loss after the window
        /// stops the service.
        /// </summary>
        void ClientServerConnection_LostServerCommunication(object oSender, EventArgs oArgs)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            lock (m_oLock)
            {
                try
                {
                    // Only the first loss since the last successful connect records its time.
                    // Later losses keep that time, so the deadline does not move forward with each
                    // loss.
                    if (this.m_oLostCommunication == DateTime.MinValue)
                    {
                        this.m_oLostCommunication = System.DateTime.Now;
                        IxdalinIntrusionLogger.Logger.InfoFormat("Lost server communication at [{0}]", this.m_oLostCommunication.ToString());
                    }

                    // Example: a first loss at 10:00:00 gives a deadline of 10:05:00. A second
                    // loss at 10:03:20 falls inside it and starts a reconnect, while a loss at
                    // 10:05:01 stops the service.
                    DateTime wait = this.m_oLostCommunication.AddMinutes(5);

                    /// Stop the service after 5 minutes if communication has not been resumed
                    if (DateTime.Now < wait)
                    {
                        Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, $@"{nameof(IxdalinIntrusionDriverService)}.{nameof(ClientServerConnection_LostServerCommunication)}() - Attempting ReConnect"));

                        // The driver instance is stopped, so ConnectToServer starts a new one once
                        // the connection is back.
                        if (this.m_oDriverInstance != null)
                        {
                            this.m_oDriverInstance.Shutdown();
                            this.m_oDriverInstance = null;
                        }
                        // With the flag false, the ticks of the new timer go down the connect path
                        // in ConnectToServer again.
                        this.m_bLoaded = false;

                        // A timer still retrying from an earlier loss is disposed before it is
                        // replaced.
                        this.m_oCommTimer?.Dispose();
                        this.m_oCommTimer = new Timer(ConnectToServer, null, 0, 1000);
                    }
                    else
                    {
                        IxdalinIntrusionLogger.Logger.Error("The server communication hasn't been restored for at least 5 minutes. Stopping service for now.");

                        this.Stop();
                    }
                }
                catch (Exception e)
                {
                    IxdalinIntrusionLogger.Logger.Fatal(
                        string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, e.Message),
                        e);
                }
            }

            /// Writing exit method into log
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Timer callback that runs once a second until the driver loads. A tick does nothing while
        /// m_bLoaded is true, which covers ticks queued before the timer was disposed. Otherwise it
        /// tries the shared connection and, on success, subscribes to loss events, clears the loss
        /// time and starts the driver. A false return from the connection leaves everything
        /// unchanged for the next tick.
        /// </summary>
        private void ConnectToServer(object oState)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            lock (m_oLock)
            {
                try
                {
                    if (this.m_bLoaded == false)
                    {
                        if (ClientServerConnection.Instance.ConnectToServer())
                        {
                            ClientServerConnection.Instance.HeartBeat = true;
                            // The handler is subscribed once, however often the connection is
                            // made again. It is removed in OnStop.
                            ClientServerConnection.LostServerCommunication -= ClientServerConnection_LostServerCommunication;
                            ClientServerConnection.LostServerCommunication += ClientServerConnection_LostServerCommunication;
                            // Clearing the loss time here means the next loss opens a fresh
                            // five-minute window.
                            this.m_oLostCommunication = DateTime.MinValue;

                            // StartProcess catches its own exceptions, so a failed driver start
                            // returns here with m_bLoaded still false.
                            this.StartProcess();

                            /// Dispose off Communication Timer once the driver runs; a failed start
                            /// is retried on the next tick.
                            if(this.m_bLoaded && this.m_oCommTimer != null)
                            {
                                this.m_oCommTimer.Dispose();
                                this.m_oCommTimer = null;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    IxdalinIntrusionLogger.Logger.Fatal(
                        string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, e.Message),
                        e);
                }
            }

            /// Writing exit method into log
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Polls every 30 seconds. A missing server service is ignored, while one that is present
        /// but not Running stops this service.
        /// </summary>
        private void CheckCrossFireServer(object oState)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            lock (m_oLock)
            {
                try
                {
                    // The full service list is fetched on each poll and searched by exact,
                    // case-sensitive name.
                    ServiceController[] services = ServiceController.GetServices();

                    foreach (ServiceController service in services)
                    {
                        if (service.ServiceName == "CrossFireServerComponentFramework")
                        {
                            if (service.Status != ServiceControllerStatus.Running)
                            {
                                // Stop runs OnStop, which disposes this timer along with the
                                // driver, the reconnect timer and the connection.
                                this.Stop();
                            }

                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    IxdalinIntrusionLogger.Logger.Fatal(
                        string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, e.Message),
                        e);
                }
            }

            /// Writing exit method into log
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Creates a new driver component and connects it. m_bLoaded is set only if Connect
        /// returns, because a throw skips that line and is logged here instead. When called from
        /// ConnectToServer, the lock is already held and is reentered.
        /// </summary>
        void StartProcess()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            lock (m_oLock)
            {
                try
                {
                    IxdalinIntrusionLogger.Logger.InfoFormat("Starting process...");
                    this.m_oDriverInstance = new IxdalinIntrusionServerComponent();

                    /// Fire up the driver
                    this.m_oDriverInstance.Connect();

                    this.m_bLoaded = true;
                }
                catch (Exception e)
                {
                    IxdalinIntrusionLogger.Logger.Fatal(
                        string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, e.Message),
                        e);
                }
            }

            /// Writing exit method into log
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Standard component dispose pattern: the container is released only on an explicit
        /// Dispose, and then the base service is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ServiceName = "BelravelIntrusionDriverService";
        }
    }

    /// <summary>
    /// RunInstaller(true) lets installation tools find this class. The constructor runs at install
    /// time and adds a dependency on the CrossFire server service only if that service exists on
    /// the machine then, so the service manager starts it first.
    /// </summary>
    [System.ComponentModel.RunInstaller(true)]
    public class IxdalinIntrusionDriverServiceInstaller : Installer
    {
        private System.ComponentModel.IContainer components;
        private ServiceInstaller serviceInstaller;
        private ServiceProcessInstaller serviceProcessInstaller;

        public IxdalinIntrusionDriverServiceInstaller()
        {
            InitializeComponent();

            // A single slot, left null unless the server service is found. The null check below
            // decides whether any dependency is set.
            string[] dependentservices = new string[1];

            // Checking for the Server service - needs to started before
            ServiceController[] services = ServiceController.GetServices();

            foreach (ServiceController service in services)
            {
                if (service.ServiceName == "CrossFireServerComponentFramework")
                {
                    dependentservices[0] = service.ServiceName;
                    break;
                }
            }

            if (dependentservices[0] != null)
                this.serviceInstaller.ServicesDependedOn = dependentservices;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Registers the service to start automatically under the LocalSystem account. The null
        /// user name and password go with that built-in account.
        /// </summary>
        private void InitializeComponent()
        {
            this.serviceInstaller = new ServiceInstaller();
            this.serviceProcessInstaller = new ServiceProcessInstaller();
            this.serviceInstaller.Description = "Windows Service for Belravel (Ixdalin) Intrusion Driver";
            this.serviceInstaller.DisplayName = "Belravel (Ixdalin) Intrusion Driver Service";
            this.serviceInstaller.ServiceName = "BelravelIntrusionDriverService";
            this.serviceInstaller.StartType = ServiceStartMode.Automatic;
            this.serviceProcessInstaller.Account = ServiceAccount.LocalSystem;
            this.serviceProcessInstaller.Password = null;
            this.serviceProcessInstaller.Username = null;
            this.Installers.AddRange(new Installer[] { this.serviceInstaller, this.serviceProcessInstaller });
        }
    }
}
