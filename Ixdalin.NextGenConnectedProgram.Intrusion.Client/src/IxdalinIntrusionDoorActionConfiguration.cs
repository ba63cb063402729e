using Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using SoftwareHouse.CrossFire.Common.Interfaces;
using System;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{    
	/// <summary>
	/// Used by the CCure editor to configure and edit the free action.
	/// </summary>
	class IxdalinIntrusionDoorActionConfiguration : IActionConfiguration, IDisposable
	{
		#region [Constructor]

		/// <summary>
		/// Constructor
		/// </summary>
		public IxdalinIntrusionDoorActionConfiguration()
			: base()
		{
			IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

			// Failures here are logged and swallowed, so the instance may exist without a
			// configured executor.
			try
			{
				// Set the configuration type
				m_oDoorActionExecutor.ConfigurationType = typeof(IxdalinIntrusionDoorActionConfiguration).FullName;

				// Create the action object
				this.ActionObject = m_oDoorActionExecutor;
			}
			catch (Exception ex)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
			}

			IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
		}
		#endregion

		#region [DoorAction]

		/// <summary>
		/// The setter keeps a value only if it is a IxdalinIntrusionDoorActionExecutor; any other
		/// executor type becomes null.
		/// </summary>
		public IActionExecutor ActionObject
		{
			get
			{
				return m_oDoorActionExecutor;
			}
			set
			{
				m_oDoorActionExecutor = value as IxdalinIntrusionDoorActionExecutor;
			}
		}

		/// <summary>
		/// Gets the detailed information for the server side action.
		/// </summary>
		/// <returns>String showing some details about the task.</returns>
		public string Details
		{
			get
			{
				// Returns an empty string rather than null when no executor is held, for example
				// after the setter got another type.
				if (m_oDoorActionExecutor == null)
					return "";
				return m_oDoorActionExecutor.Details;
			}
		}

		/// <summary>
		/// User interface control to present in the CCure 9000 action editor.
		/// </summary>
		public Control Editor
		{
			get 
			{
				// The editor is created once and reused; it keeps the executor current at first
				// access, so later ActionObject changes do not reach it.
				if (m_oDoorActionEditor != null)
					return m_oDoorActionEditor;

				m_oDoorActionEditor = new IxdalinIntrusionDoorActionEditor(m_oDoorActionExecutor);
				return m_oDoorActionEditor; 
			}
		}

		/// <summary>
		/// Indicates the action is ready to be saved.
		/// </summary>
		/// <returns></returns>
		public bool Saving()
		{
			// No validation happens, so every save is accepted.
			return true;
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Called when the instance of this class should be cleaned up.
		/// </summary>
		public void Dispose()
		{
			// Only the editor is disposed; the executor is not owned for disposal here.
			if (m_oDoorActionEditor != null)
			{
				m_oDoorActionEditor.Dispose();
				m_oDoorActionEditor = null;
			}

			GC.SuppressFinalize(this);
		}

		#endregion

        #region [Private]
        private IxdalinIntrusionDoorActionEditor m_oDoorActionEditor;
        private IxdalinIntrusionDoorActionExecutor m_oDoorActionExecutor = new IxdalinIntrusionDoorActionExecutor();
		#endregion
	}
}
