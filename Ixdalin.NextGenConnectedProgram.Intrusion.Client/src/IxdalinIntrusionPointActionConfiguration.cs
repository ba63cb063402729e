/*
 * Adapts a point action executor to the action configuration interface used by the output editor's
 * trigger list. The constructor marks the executor with this class's full type name and stores it
 * as the action object. Details and Editor both read from that executor. Editor creates its editor
 * on first use and keeps it until Dispose.
 */
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using SoftwareHouse.CrossFire.Common.Interfaces;
using System;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.ComponentModel;
using System.Diagnostics;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    internal class IxdalinIntrusionPointActionConfiguration : IActionConfiguration, IDisposable
    {
        #region Private Data

        IxdalinIntrusionPointActionEditor m_oPointActionEditor = null;

        #endregion

        #region Private Data

        /// <summary>
        /// Created with the instance, so the constructor can stamp it before any caller reads it.
        /// </summary>
        IxdalinIntrusionPointActionExecutor m_oPointActionExecutor = new IxdalinIntrusionPointActionExecutor();

        #endregion

        #region Constructors

        public IxdalinIntrusionPointActionConfiguration()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));

            try
            {
                m_oPointActionExecutor.ConfigurationType = typeof(IxdalinIntrusionPointActionConfiguration).FullName;
                ActionObject = m_oPointActionExecutor;
            }
            catch (System.Exception oException)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(System.Globalization.CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
        }

        #endregion

        #region IActionConfiguration Members

        public IActionExecutor ActionObject
        {
            get
            {
                return m_oPointActionExecutor;
            }
            set
            {
                // The as cast leaves the executor null for a value of another type, after which
                // Details returns an empty string.
                m_oPointActionExecutor = value as IxdalinIntrusionPointActionExecutor;
            }
        }

        public string Details
        {
            get
            {
                if (m_oPointActionExecutor == null)
                    return "";
                return m_oPointActionExecutor.Details;
            }
        }

        public Control Editor
        {
            get
            {
                // Built once around the executor current at that moment; setting ActionObject
                // later does not rebind an editor that already exists.
                return m_oPointActionEditor ?? (m_oPointActionEditor = new IxdalinIntrusionPointActionEditor(m_oPointActionExecutor));
            }
        }

        public bool Saving()
        {
            // Accepts every save without checking the executor.
            return true;
        }

        public void Dispose()
        {
            // Clearing the field after disposal means a later Editor read builds a fresh editor.
            if (m_oPointActionEditor != null)
            {
                m_oPointActionEditor.Dispose();
                m_oPointActionEditor = null;
            }
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
