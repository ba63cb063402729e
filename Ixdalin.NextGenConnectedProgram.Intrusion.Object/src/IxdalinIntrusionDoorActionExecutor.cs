/*
 * Runs a configured door action against an intrusion door by writing a command code onto the door
 * object and persisting it through the client-server connection. Execute finds the door by panel,
 * door number and object ID. If the door has no pending command, it writes one at once; otherwise
 * it polls up to three times through RetrySettingCommandID, which reloads the door by object ID
 * alone. SetDoorCommandID maps the ActionType text to a command value and persists the door, while
 * the public properties hold the action's configuration and Details builds a summary from them.
 */
using System;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object.Properties;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.Interfaces;
using System.Globalization;
using System.Threading;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    /// <summary>
    /// Marked serializable, so the instance fields below form its serialized state; the properties
    /// over them are plain accessors with no validation.
    /// </summary>
    [Serializable]
    public class IxdalinIntrusionDoorActionExecutor : IServerAction, IActionExecutor
    {
        private string m_strConfigurationType;
        string m_strPanelName;
        string m_strDoorName;
        string m_strPointName;
        string m_strActionType;
        int m_nDoorObjectID;
        int m_nPanelID;
        int m_nDoorNumber;

        public IxdalinIntrusionDoorActionExecutor()
        {
            // Stored as the full name of a configuration type in string form rather than as a
            // Type; nothing else in this class reads it.
            ConfigurationType = "Ixdalin.NextGenConnectedProgram.Intrusion.Client.IxdalinIntrusionDoorActionConfiguration";
        }

        public string ConfigurationType
        {
            get
            {
                return m_strConfigurationType;
            }
            set
            {
                m_strConfigurationType = value;
            }
        }

        /// <summary>
        /// Never throws: any exception is logged as fatal and swallowed. When no door matches, it
        /// returns early, writing neither the closing debug log nor any failure message.
        /// </summary>
        public void Execute()
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            bool bActionExecuted = false;
            try
            {
                // The positional ? markers are bound in order to the values on the next line, so
                // both must stay aligned as PanelID, DoorNumber, DoorObjectID.
                string sWhereText = "PanelID = ? AND DoorNumber = ? AND ObjectID = ?";
                object[] sColumnValues = { PanelID, DoorNumber, DoorObjectID };

                IxdalinIntrusionDoor oDoor = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionDoor), sWhereText, sColumnValues) as IxdalinIntrusionDoor;
                if (oDoor == null)
                {
                    return;
                }

                // None means no command is pending on the door; only then is a new command written
                // immediately, so a pending command is not overwritten here.
                if (oDoor.CommandID == (int)IxdalinIntrusionPanelCommandType.None)
                {
                    SetDoorCommandID(oDoor);
                    // Set true even if the persist inside SetDoorCommandID fails, since that
                    // method only logs errors and returns nothing; this branch writes no result
                    // log either.
                    bActionExecuted = true;
                }
                else
                {
                    // The sleep comes before every attempt, so the three attempts start after
                    // about 300, 600 and 900 ms; the last failure is reported after roughly 900 ms
                    // plus the lookups.
                    int iRetryCount = 0;
                    do
                    {
                        Thread.Sleep(300);
                        bActionExecuted = RetrySettingCommandID();
                        if (bActionExecuted)
                            break;
                        iRetryCount++;
                    } while (iRetryCount < 3);

                    if (bActionExecuted)
                    {
                        IxdalinIntrusionLogger.Logger.DebugFormat("The Action Type [{0}] for Door Object ID [{1}] with Door name [{2}] in Panel [{3}] has been executed", ActionType, DoorObjectID, DoorName, PanelName);
                    }
                    else
                    {
                        IxdalinIntrusionLogger.Logger.ErrorFormat("The Action Type [{0}] for Door Object ID [{1}] with Door name [{2}] in Panel [{3}] could not be executed", ActionType, DoorObjectID, DoorName, PanelName);
                    }
                }
            }
            catch (Exception ex)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Reloads the door by object ID only, not by panel or door number, and writes the command
        /// only once the pending command has cleared to None. It returns false when the door is
        /// missing, is still busy or an exception is thrown, and the caller counts each of these as
        /// a failed attempt.
        /// </summary>
        bool RetrySettingCommandID()
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            bool bExit = false;

            try
            {
                IxdalinIntrusionDoor oDoor = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionDoor), m_nDoorObjectID) as IxdalinIntrusionDoor;
                if (oDoor != null && oDoor.CommandID == (int)IxdalinIntrusionPanelCommandType.None)
                {
                    SetDoorCommandID(oDoor);
                    bExit = true;
                }
            }
            catch (Exception ex)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }

            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
            return bExit;
        }

        public void SetDoorCommandID(IxdalinIntrusionDoor oDoor)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {
                // Matching is exact and case-sensitive. An ActionType outside these five leaves
                // CommandID unchanged, but the door is still persisted below.
                if (ActionType == "Cycle")
                {
                    oDoor.CommandID = (int)IxdalinIntrusionPanelCommandType.CycleDoor;
                }
                else if (ActionType == "Unlock")
                {
                    oDoor.CommandID = (int)IxdalinIntrusionPanelCommandType.UnlockDoor;
                }
                else if (ActionType == "Secure")
                {
                    oDoor.CommandID = (int)IxdalinIntrusionPanelCommandType.SecureDoor;
                }
                else if (ActionType == "Terminate Unlock Mode")
                {
                    oDoor.CommandID = (int)IxdalinIntrusionPanelCommandType.TerminateDoorUnlockMode;
                }
                else if (ActionType == "Terminate Secure Mode")
                {
                    oDoor.CommandID = (int)IxdalinIntrusionPanelCommandType.TerminateDoorSecureMode;
                }

                // A fault or exception in the result is only logged and never rethrown, so callers
                // cannot tell a failed persist from a successful one.
                ServerResult soResult = ClientServerConnection.Instance.PersistObject(oDoor, null);
                if (soResult.Fault != null)
                {
                    IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation has failed, error code [{0}] and description [{1}]", soResult.Fault.FaultCode, soResult.Fault.Message);
                }

                if (soResult.Exception != null)
                {
                    IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation threw exception: code [{0}] and description [{1}]", soResult.Exception.HResult, soResult.Exception.Message);
                }
            }
            catch (Exception ex)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        public string PanelName
        {
            get
            {
                return m_strPanelName;
            }
            set
            {
                m_strPanelName = value;
            }
        }

        public string DoorName
        {
            get
            {
                return m_strDoorName;
            }
            set
            {
                m_strDoorName = value;
            }
        }

        public string PointName
        {
            get
            {
                return m_strPointName;
            }
            set
            {
                m_strPointName = value;
            }
        }

        public string ActionType
        {
            get
            {
                return m_strActionType;
            }
            set
            {
                m_strActionType = value;
            }
        }

        public int DoorObjectID
        {
            get
            {
                return m_nDoorObjectID;
            }
            set
            {
                m_nDoorObjectID = value;
            }
        }

        public int PanelID
        {
            get
            {
                return m_nPanelID;
            }
            set
            {
                m_nPanelID = value;
            }
        }

        public int DoorNumber
        {
            get
            {
                return m_nDoorNumber;
            }
            set
            {
                m_nDoorNumber = value;
            }
        }

        /// <summary>
        /// Empty unless PanelName, DoorName and ActionType are all non-empty; PointName is not
        /// checked and is inserted as is. Example: panel P1, door D2, point X and action Unlock
        /// give "Door Action Configuration for P1, D2, X with Action Type Unlock".
        /// </summary>
        public string Details
        {
			get
			{
				if(PanelName != "" && DoorName != "" && ActionType !="")
				{
					return "Door Action Configuration for " + PanelName + ", " + DoorName + ", " + PointName + " with Action Type " + ActionType;
				}
				else
				{
					return "";
				}
			}
         }
    }
}
