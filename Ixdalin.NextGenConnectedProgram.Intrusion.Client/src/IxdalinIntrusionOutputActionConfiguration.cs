/*
 * Adapts the intrusion output action to the IActionConfiguration contract. It owns one executor
 * that carries the chosen panel, output and action, and hands out an editor control bound to that
 * same executor. The constructor stamps the executor with this class's full type name and exposes
 * it through ActionObject. Editor builds the editor lazily, and Dispose releases it so a later
 * access builds a fresh one. Because the editor writes into the executor instance held here, its
 * changes show up in ActionObject and Details with no copy step.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using SoftwareHouse.CrossFire.Common.Interfaces;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
	/// <summary>
	/// Ixdalin Intrusion Output Action Configuration
	/// </summary>
	public class IxdalinIntrusionOutputActionConfiguration : IActionConfiguration
	{
		#region Attributes

		private IxdalinIntrusionOutputActionEditor m_oOutputActionEditor = null;
		/// <summary>
		/// Created with the configuration, so ActionObject and Details have a value before any
		/// editor exists.
		/// </summary>
		private IxdalinIntrusionOutputActionExecutor m_oOutputActionExecutor = new IxdalinIntrusionOutputActionExecutor();

		#endregion

		#region Constructor

		public IxdalinIntrusionOutputActionConfiguration()
		{
			IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
			try
			{
				m_oOutputActionExecutor.ConfigurationType = typeof(IxdalinIntrusionOutputActionConfiguration).FullName;
				this.ActionObject = m_oOutputActionExecutor;

			}
			catch (Exception oEx)
			{
				IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oEx.Message), oEx);
			}

			IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
		}

		#endregion

		#region IActionType Members

		/// <summary>
		/// Executor
		/// </summary>
		public IActionExecutor ActionObject
		{
			get
			{
				return m_oOutputActionExecutor;
			}
			set
			{
				// A value that is not this executor type leaves the field null, and Details then
				// returns an empty string.
				m_oOutputActionExecutor = value as IxdalinIntrusionOutputActionExecutor;
			}
		}

		/// <summary>
		/// Details
		/// </summary>
		public string Details
		{
			get
			{
				if (m_oOutputActionExecutor is null)
				{
					return "";
				}
				else
				{
					return m_oOutputActionExecutor.Details;
				}
			}
		}

		/// <summary>
		/// Editor
		/// </summary>
		public Control Editor
		{
			// Created on first access and cached. The editor keeps the executor it was given, so
			// setting ActionObject afterwards does not reach an existing editor.
			get { return m_oOutputActionEditor ?? ( m_oOutputActionEditor = new IxdalinIntrusionOutputActionEditor( m_oOutputActionExecutor ) ); }
		}

		/// <summary>
		/// Saving
		/// </summary>
		/// <returns>True if valid and false otherwise</returns>
		public bool Saving()
		{
			// Accepts every edit without checking, because the editor has already written each
			// selection into the executor as it changed.
			return true;
		}

		/// <summary>
		/// Dispose Method
		/// </summary>
		public void Dispose()
		{
			// Nulling the field after disposal lets Editor create a new control if it is asked for
			// again.
			if (m_oOutputActionEditor != null)
			{
				m_oOutputActionEditor.Dispose();
				m_oOutputActionEditor = null;
			}

			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
