/*
 * Wraps one area action executor for the action framework's IActionConfiguration interface. The
 * executor is created with the instance and stamped with this class's full name as its
 * configuration type. An editor is built lazily over that same executor, so choices made in the
 * editor land directly in the object that ActionObject returns and Details reads.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using SoftwareHouse.CrossFire.Common.Interfaces;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    public class IxdalinIntrusionAreaActionConfiguration : IActionConfiguration, IDisposable
    {
        private IxdalinIntrusionAreaActionEditor m_oAreaActionEditor;

        /// <summary>
        /// Created at field initialisation, so it exists before the constructor body runs; the
        /// editor later receives this same instance rather than a copy.
        /// </summary>
        private IxdalinIntrusionAreaActionExecutor m_oAreaActionExecutor
            = new IxdalinIntrusionAreaActionExecutor();

        public IxdalinIntrusionAreaActionConfiguration()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_BEGIN));
            try
            {
                m_oAreaActionExecutor.ConfigurationType = typeof(IxdalinIntrusionAreaActionConfiguration).FullName;
                this.ActionObject = m_oAreaActionExecutor;
            }
            catch (Exception exception)
            {
                // Failures are logged as fatal and not rethrown, so construction still completes.
                IxdalinIntrusionLogger.Logger.Fatal(
                    string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION,
                        exception.Message), exception);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_END));
        }

        public IActionExecutor ActionObject
        {
            get => m_oAreaActionExecutor;
            // The as cast turns null or any other executor type into a null field; Details then
            // returns an empty string.
            set => m_oAreaActionExecutor = value as IxdalinIntrusionAreaActionExecutor;
        }

        public string Details => m_oAreaActionExecutor is null ? "" : m_oAreaActionExecutor.Details;


        public Control Editor
        {
            get
            {
                if (m_oAreaActionEditor != null)
                {
                    return m_oAreaActionEditor;
                }

                // Built once on first access and reused, so later reads return the same control
                // and its current selections.
                m_oAreaActionEditor = new IxdalinIntrusionAreaActionEditor(m_oAreaActionExecutor);
                return m_oAreaActionEditor;
            }
        }

        public bool Saving()
        {
            // Reports success unconditionally; no check of the chosen panel, area or action is
            // made before saving.
            return true;
        }

        public void Dispose()
        {
            if (m_oAreaActionEditor != null)
            {
                m_oAreaActionEditor.Dispose();
                // Nulled after disposal so a later Editor read builds a fresh control instead of
                // returning a disposed one.
                m_oAreaActionEditor = null;
            }

            GC.SuppressFinalize(this);
        }
    }
}
