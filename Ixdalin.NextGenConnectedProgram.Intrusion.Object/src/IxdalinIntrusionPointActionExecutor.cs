/*
 * Applies a configured bypass or unbypass action to an intrusion point. It loads the point through
 * the client-server connection, writes a command code into the point's CommandID and persists the
 * point. Execute is the entry point: it finds the point by panel, point number and object ID, and
 * sets the command at once when no command is pending. Otherwise it retries up to three times
 * through RetrySettingCommandID, which reloads the point by object ID alone. SetPointCommandID
 * does the write and persistence for both paths, and each method logs its own exceptions and does
 * not rethrow them.
 */
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Interfaces;
using System;
using System.Globalization;
using System.Threading;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object.Properties;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
	[Serializable]
    public class IxdalinIntrusionPointActionExecutor : IServerAction, IActionExecutor
    {
        public IxdalinIntrusionPointActionExecutor()
        {
            // The default is the fully qualified name of the client-side configuration type, which
            // the object reports until a caller assigns another.
            this.ConfigurationType = "Ixdalin.NextGenConnectedProgram.Intrusion.Client.IxdalinIntrusionPointActionConfiguration";
        }
        public string ConfigurationType
        {
            get
            {
                return this.m_strConfigurationType;
            }
            set
            {
                this.m_strConfigurationType = value;
            }
        }

        public void Execute()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            bool isActionExecuted = false;

            try
            {
                // The "?" markers are positional, so the parameters array below must list PanelID,
                // PointNumber and PointObjectID in this same order.
                var filter = "PanelID = ? AND PointNumber = ? AND ObjectID = ?";
                var parameters = new object[3]
                {
                    PanelID, PointNumber, PointObjectID
                };

                var objPoint = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPoint), filter, parameters) as IxdalinIntrusionPoint;

                // Returning here logs neither an error nor the method-end message, so a point that
                // is not found leaves only the begin entry in the log.
                if (objPoint == null)
                    return;

                // A CommandID of None means no command is pending, so the new command can be
                // written at once without replacing one already queued.
                if (objPoint.CommandID == (int)IxdalinIntrusionPanelCommandType.None)
                {
                    SetPointCommandID(objPoint);
                    isActionExecuted = true;
                }
                else
                {
                    // Each attempt sleeps 300 ms before reloading. If the pending command never
                    // clears, three attempts take about 900 ms before the error below is logged.
                    int retryCount = 0;
                    do
                    {
                        Thread.Sleep(300);
                        isActionExecuted = RetrySettingCommandID();
                        if(isActionExecuted == true)
                        {
                            break;
                        }
                        retryCount++;
                    } while (retryCount < 3);
                }

                if (isActionExecuted)
                {
                    IxdalinIntrusionLogger.Logger.DebugFormat("The Action Type [{0}] for Point Object ID [{1}] with Point name [{2}] in Panel [{3}] has been executed", ActionType, PointObjectID, PointName, PanelName);
                }
                else
                {
                    IxdalinIntrusionLogger.Logger.ErrorFormat("The Action Type [{0}] for Point Object ID [{1}] with Point name [{2}] in Panel [{3}] could not be executed", ActionType, PointObjectID, PointName, PanelName);
                }

            }
            catch (Exception ex) {                
                // Lookup or persistence exceptions are logged as fatal and are not rethrown, so a
                // caller of Execute sees no failure.
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        private bool RetrySettingCommandID()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            bool isActionExecuted = false;

            try
            {
                // The point is reloaded by object ID only, so this attempt reads the current
                // CommandID rather than the copy loaded in Execute.
                var objPoint = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPoint), m_nPointObjectID) as IxdalinIntrusionPoint;
                // A missing point and a command that is still pending both leave the result false,
                // which lets Execute try again.
                if (objPoint != null && objPoint.CommandID == (int)IxdalinIntrusionPanelCommandType.None)
                {
                    SetPointCommandID(objPoint);
                    isActionExecuted = true;
                }

            }
            catch (Exception ex)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
            return isActionExecuted;
        }

        public void SetPointCommandID(IxdalinIntrusionPoint objPoint)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {
                // The comparison is exact and case-sensitive. For any other ActionType, CommandID
                // keeps its loaded value, yet the point is still persisted below.
                if (ActionType == "Bypass")
                {
                    objPoint.CommandID = (int)IxdalinIntrusionPanelCommandType.BypassPoint; //Special code for BYPASS POINT
                }
                else if (ActionType == "Unbypass")
                {
                    objPoint.CommandID = (int)IxdalinIntrusionPanelCommandType.UnbypassPoint; //Special code for UNBYPASS POINT
                }

                // A rejected persist is reported only through Fault or Exception on the result.
                // The method returns nothing, so the outcome reaches only the log.
                var result = ClientServerConnection.Instance.PersistObject(objPoint);

                if (result.Fault != null)
                {
                    IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation has failed, error code [{0}] and description [{1}]", result.Fault.FaultCode, result.Fault.Message);
                }
                // The fault and exception checks are independent, so a single result can log both
                // errors.
                if (result.Exception != null)
                {
                    IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation threw exception: code [{0}] and description [{1}]", result.Exception.HResult, result.Exception.Message);
                }
            }
            catch (Exception ex)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        public string PanelName
        {
            get
            {
                return this.m_strPanelName;
            }
            set
            {
                this.m_strPanelName = value;
            }
        }

        public string AreaName
        {
            get
            {
                return this.m_strAreaName;
            }
            set
            {
                this.m_strAreaName = value;
            }
        }

        public string PointName
        {
            get
            {
                return this.m_strPointName;
            }
            set
            {
                this.m_strPointName = value;
            }
        }

        public string ActionType
        {
            get
            {
                return this.m_strActionType;
            }
            set
            {
                this.m_strActionType = value;
            }
        }

        public int PointObjectID
        {
            get
            {
                return this.m_nPointObjectID;
            }
            set
			{
				this.m_nPointObjectID = value;
			}
		}

		public int PanelID
		{
			get
			{
				return this.m_nPanelID;
			}
			set
			{
				this.m_nPanelID = value;
			}
		}

		public int PointNumber
		{
			get
			{
				return this.m_nPointNumber;
			}
			set
			{
				this.m_nPointNumber = value;
			}
		}

		public string Details
		{
			get
			{
				// PointName is not part of this check. A null name is not equal to "", so it
				// passes, and concatenation then turns it into empty text. For example, panel
				// "P1", area "A1", a null point and action "Bypass" give "Point Action
				// Configuration for P1, A1,  with Action Type Bypass".
				if (this.PanelName != "" && this.AreaName != "" && this.ActionType != "")
				{
                    return "Point Action Configuration for " + this.PanelName + ", " + this.AreaName + ", " + this.PointName + " with Action Type " + this.ActionType;
				}
				else
				{
					return "";
				}
			}
		}

		/// <summary>
		/// The backing fields are serialized with the instance because the class is marked
		/// [Serializable].
		/// </summary>
		private string m_strConfigurationType;

		private string m_strPanelName;
		
		private string m_strAreaName;

		private string m_strPointName;

        private string m_strActionType;

		private int m_nPointObjectID;

		private int m_nPanelID;

		private int m_nPointNumber;
	}
}
