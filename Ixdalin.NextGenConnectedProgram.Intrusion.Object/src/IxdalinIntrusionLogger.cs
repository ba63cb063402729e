using log4net;
using System;
using System.Linq;
using System.Reflection;
using log4net.Config;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    /// <summary>
    /// Shared log4net logger for the plugin, created on first use.
    /// </summary>
    public class IxdalinIntrusionLogger
    {
        private static log4net.ILog s_oDebugLog;

        public static log4net.ILog Logger
        {
            get
            {
                // The null check is not locked, so concurrent first calls may configure log4net
                // more than once.
                if (s_oDebugLog == null)
                {
                    // reads configuration from the App.config or Web.config file.
                    XmlConfigurator.Configure();
                    // DeclaringType is this class, so all plugin messages go to the logger named
                    // after IxdalinIntrusionLogger.
                    s_oDebugLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
                }

                return s_oDebugLog;
            }
        }
    }
} // namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
