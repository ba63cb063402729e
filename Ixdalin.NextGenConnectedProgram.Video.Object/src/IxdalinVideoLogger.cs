/*
 * Provides one log4net logger through a static property. The logger is created on first read,
 * after log4net settings are loaded from the XML configuration.
 */
using System;

using log4net;
using log4net.Config;

namespace Ixdalin.NextGenConnectedProgram.Video.Object
{
    public class IxdalinVideoLogger
    {
        #region Members

        private static ILog s_oDebugLog;

        #endregion Members

        #region Properties

        public static ILog Logger
        {
            get
            {
                // Only a read that finds nothing cached configures log4net; later reads return the
                // cached logger.
                if (s_oDebugLog == null)
                {
                    XmlConfigurator.Configure();
                    // The declaring type here is IxdalinVideoLogger, so the logger is named after
                    // this class.
                    s_oDebugLog = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);  
                }
                return s_oDebugLog;
            }
        }
        #endregion Proeprties
    }
}
