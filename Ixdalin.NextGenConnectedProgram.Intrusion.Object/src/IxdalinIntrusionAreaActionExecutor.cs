/*
 * Carries out one configured action on an intrusion area. It looks up the area object through the
 * client-server connection, writes a command code chosen from the action text onto that object,
 * and saves it back. Execute does the first lookup by panel, area number and object ID. If a
 * command is already pending on the area, Execute waits and retries through RetrySettingCommandID,
 * which looks the area up again by object ID alone. SetAreaCommandID maps ActionType to a command
 * value and persists the object. Failures are logged and never thrown, so callers get no error
 * signal.
 */
using System;
using System.Globalization;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object.Properties;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Interfaces;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using System.Threading;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    /// <summary>
    /// Every field is a plain string or integer, so the whole configured action serializes with the
    /// standard runtime serializer.
    /// </summary>
    [Serializable]
    public class IxdalinIntrusionAreaActionExecutor : IServerAction, IActionExecutor
    {
        private String m_strConfigurationType;
        private String m_strPanelName;
        private String m_strAreaName;
        private String m_strActionType;
        /// <summary>
        /// This ID is the only key the retry lookup uses; the first lookup in Execute also matches
        /// the panel and the area number.
        /// </summary>
        private int m_nAreaObjectID;
        private int m_nPanelID;
        private int m_nAreaNumber;

        public IxdalinIntrusionAreaActionExecutor()
        {
            // The configuration class name is kept here only as a string, and the setter can
            // replace it.
            ConfigurationType = "Ixdalin.NextGenConnectedProgram.Intrusion.Client.IxdalinIntrusionAreaActionConfiguration";
        }

        public String ConfigurationType
        {
            get { return m_strConfigurationType; }
            set { m_strConfigurationType = value; }
        }

        /// <summary>
        /// Panel, area number, object ID and action type must all be set before this is called.
        /// </summary>
        public void Execute()
        {
            //Write log message for entering the method
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            bool bSuccess = false;
            try
            {
                // The placeholders are filled by position from oParams, so the array must keep the
                // order panel, area number, object ID.
                string strWhere = "PanelID = ? AND AreaNumber = ? AND ObjectID = ?";
                object[] oParams = { PanelID, AreaNumber, AreaObjectID };
                IxdalinIntrusionArea oArea = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionArea), strWhere, oParams) as IxdalinIntrusionArea;
                // With no match, the method returns inside the try block, so the end-of-method
                // debug line is not written on this path.
                if (oArea == null)
                {
                    return;
                }
                else if (oArea.CommandID == (int)IxdalinIntrusionPanelCommandType.None)
                {
                    // A CommandID of None means no command is pending, so the command is written
                    // at once. bSuccess becomes true even if the save fails, because
                    // SetAreaCommandID only logs its errors.
                    SetAreaCommandID(oArea);
                    bSuccess = true;
                }
                else
                {
                    // A command is still pending, so the loop waits 300 ms before each of up to
                    // three attempts. If the second attempt finds the area free, count is 1 and
                    // 600 ms have passed. If all three attempts fail, the calling thread has
                    // blocked for about 900 ms.
                    int count = 0;
                    do
                    {
                        Thread.Sleep(300);
                        bSuccess = RetrySettingCommandID();
                        if (bSuccess)
                        {
                            break;
                        }
                        count++;
                    } while (count < 3); //Retry sending command if CommandID is not 0 for 3 times

                    // The executed and not-executed messages are logged only on this retry path,
                    // never on the immediate path.
                    if (bSuccess)
                    {
                        IxdalinIntrusionLogger.Logger.DebugFormat("The Action Type [{0}] for Area Object ID [{1}] with Area name [{2}] in Panel [{3}] has been executed",
                        ActionType, AreaObjectID, AreaName, PanelName);
                    }
                    else
                    {
                        IxdalinIntrusionLogger.Logger.ErrorFormat("The Action Type [{0}] for Area Object ID [{1}] with Area name [{2}] in Panel [{3}] could not be executed",
                            ActionType, AreaObjectID, AreaName, PanelName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the lookup are logged as Fatal and swallowed, and the
                // end-of-method debug line below still runs.
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }

            //Write log message for exiting the method
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Returns true only when the area is found and has no pending command, in which case the
        /// command is written. A missing area, a busy area or an exception all return false.
        /// </summary>
        private Boolean RetrySettingCommandID()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN)); // Write log message for entering the method

            bool bSuccess = false;
            try
            {
                // This overload looks up the area by object ID only, without the panel and area
                // number filter used in Execute.
                IxdalinIntrusionArea oArea = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionArea), m_nAreaObjectID) as IxdalinIntrusionArea;
                if (oArea != null && oArea.CommandID == (int)IxdalinIntrusionPanelCommandType.None)
                {
                    SetAreaCommandID(oArea);
                    bSuccess = true;
                }
            }
            catch (Exception ex)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END)); // Write log message for exiting the method

            return bSuccess;
        }


        /// <summary>
        /// ActionType must match one of the texts exactly, including case. An unmatched or null
        /// ActionType leaves CommandID as it was, but the object is still persisted.
        /// </summary>
        public void SetAreaCommandID(IxdalinIntrusionArea objArea)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            try
            {
                if (ActionType == "Arm Away")
                {
                    objArea.CommandID = (int)IxdalinIntrusionPanelCommandType.ArmAwayArea;
                }
                else if (ActionType == "Force Away Arm")
                {
                    objArea.CommandID = (int)IxdalinIntrusionPanelCommandType.ForceAwayArmArea;
                }
                else if (ActionType == "Disarm")
                {
                    objArea.CommandID = (int)IxdalinIntrusionPanelCommandType.DisarmArea;
                }
                else if (ActionType == "All on Instant")
                {
                    objArea.CommandID = (int)IxdalinIntrusionPanelCommandType.AllOnInstantArea;
                }
                else if (ActionType == "All on Delay")
                {
                    objArea.CommandID = (int)IxdalinIntrusionPanelCommandType.AllOnDelayArea;
                }
                else if (ActionType == "Part on Instant")
                {
                    objArea.CommandID = (int)IxdalinIntrusionPanelCommandType.PartOnInstantArea;
                }
                else if (ActionType == "Part on Delay")
                {
                    objArea.CommandID = (int)IxdalinIntrusionPanelCommandType.PartOnDelayArea;
                }
                else if (ActionType == "Force All on Delay")
                {
                    objArea.CommandID = (int)IxdalinIntrusionPanelCommandType.ForceAllOnDelayArea;
                }
                else if (ActionType == "Force All on Instant")
                {
                    objArea.CommandID = (int)IxdalinIntrusionPanelCommandType.ForceAllOnInstantArea;
                }
                else if (ActionType == "Force Part on Delay")
                {
                    objArea.CommandID = (int)IxdalinIntrusionPanelCommandType.ForcePartOnDelayArea;
                }
                else if (ActionType == "Force Part on Instant")
                {
                    objArea.CommandID = (int)IxdalinIntrusionPanelCommandType.ForcePartOnInstantArea;
                }
                else if (ActionType == "Activate Bells")
                {
                    objArea.CommandID = (int)IxdalinIntrusionPanelCommandType.ActivateBellsInArea;
                }
                else if (ActionType == "Silence Bells")
                {
                    objArea.CommandID = (int)IxdalinIntrusionPanelCommandType.SilenceBellsInArea;
                }
                else if (ActionType == "Reset Sensors")
                {
                    objArea.CommandID = (int)IxdalinIntrusionPanelCommandType.ResetSensorsInArea;
                }

                // Fault and Exception are checked separately, so both errors can be logged for a
                // single save. A null result would throw a NullReferenceException, which the catch
                // below logs as Fatal.
                ServerResult result = ClientServerConnection.Instance.PersistObject(objArea, null);
                if (result.Fault != null)
                {
                    IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation has failed, error code [{0}] and description [{1}]",
                        result.Fault.FaultCode, result.Fault.Message);
                }
                if (result.Exception != null)
                {
                    IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation threw exception: code [{0}] and description [{1}]",
                        result.Exception.HResult, result.Exception.Message);
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed here, so Execute and RetrySettingCommandID cannot
                // tell a failed save from a successful one.
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        public string PanelName
        {
            get { return m_strPanelName; }
            set { m_strPanelName = value; }
        }

        public string AreaName
        {
            get { return m_strAreaName; }
            set { m_strAreaName = value; }
        }

        public string ActionType
        {
            get { return m_strActionType; }
            set { m_strActionType = value; }
        }

        /// <summary>
        /// This value is passed as the third query parameter in Execute and is also the only key
        /// used by the retry lookup.
        /// </summary>
        public int AreaObjectID
        {
            get { return m_nAreaObjectID; }
            set { m_nAreaObjectID = value; }
        }

        public int PanelID
        {
            get { return m_nPanelID; }
            set { m_nPanelID = value; }
        }

        public int AreaNumber
        {
            get { return m_nAreaNumber; }
            set { m_nAreaNumber = value; }
        }

        public string Details
        {
            get
            {
                // Compares against the empty string only, so a null name passes the check and is
                // joined as empty text. For example, P1, A2 and Disarm produce "Area Action
                // Configuration for P1, A2 with Action Type Disarm".
                if (PanelName != "" && AreaName != "" && ActionType != "")
                {
                    return "Area Action Configuration for " + PanelName + ", " + AreaName + " with Action Type " + ActionType;
                }
                // If any of the three values is empty, the result is an empty string rather than a
                // partial summary.
                return "";
            }
        }
    }
}
