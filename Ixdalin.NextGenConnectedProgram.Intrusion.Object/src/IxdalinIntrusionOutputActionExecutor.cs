using System;
using System.Globalization;
using System.Linq;

using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.CrossFire.Common.Shared;

using SoftwareHouse.CrossFire.Common.Interfaces;


namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    /// <summary>
    /// Class defining methods to execute action on the configured output.
    /// </summary>
    [Serializable]
    public class IxdalinIntrusionOutputActionExecutor : IServerAction, IActionExecutor
    {
        #region private members

        /// <summary>
        /// A string field to store the configuration type
        /// </summary>
        private string m_strConfigurationType;

        /// <summary>
        /// A string field to store name of panel to which Output belongs
        /// </summary>
        private string m_strPanelName;

      

        /// <summary>
        /// A string field to store name of the output
        /// </summary>
        private string m_strOutputName;

        /// <summary>
        /// A string field to OUT Action Type ON/OFF
        /// </summary>
        private string m_strActionType;

        /// <summary>
        /// A integer field to Output Object ID
        /// </summary>
        private int m_nOutputObjectID;

        /// <summary>
        /// A integer field to store the PanelID
        /// </summary>
        private int m_nPanelID;

        /// <summary>
        /// A integer field to store the Output Number
        /// </summary>
        private int m_nOutputNumber;
  

        #endregion

        #region constructors 

        /// <summary>
        /// Parameterless construcor
        /// </summary>
        public IxdalinIntrusionOutputActionExecutor()
        {
            // This names the client-side configuration type that pairs with this executor; it has
            // to match that type's full name.
            this.ConfigurationType = "Ixdalin.NextGenConnectedProgram.Intrusion.Client.IxdalinIntrusionOutputActionConfiguration";
        }

        #endregion

        #region public methods

        #region Properties

        /// <summary>
        /// Gets/Sets the configuration type.
        /// </summary>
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

        #region IActionExecutor Members
        /// <summary>
        /// Implements method from IActionExecutor interface.
        /// This is called by the server side RuleEngine to execute the action.
        /// </summary>
        public void Execute()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));
            bool bIsOutputCommandSet = false;
            try
            {
                // All three keys must match, so a stale ObjectID or a renumbered output will not
                // find a row.
                string whereClause = "PanelID = ? AND OutputNumber = ? AND ObjectID = ?";
                object[] oValues = new object[] { PanelID,OutputNumber, OutputObjectID }; 
                IxdalinIntrusionOutput oOutput =
                ClientServerConnection.Instance.FindObject(
                                                typeof(IxdalinIntrusionOutput),
                                                whereClause,
                                                oValues
                                          ) as IxdalinIntrusionOutput;


                // When no output matches all three of PanelID, OutputNumber and ObjectID, the
                // action quietly does nothing and logs no error.
                if (oOutput == null)
                {
                    return;
                }

                // A CommandID of 0 means no command is pending, so the new command can be written
                // at once without waiting.
                if (oOutput.CommandID == (int)IxdalinIntrusionPanelCommandType.None)
                {
                    SetOutputCommandID(oOutput);
                    // This is set to true even if the persist in SetOutputCommandID fails, because
                    // that method only logs faults and does not report them.
                    bIsOutputCommandSet = true;
                }
                else
                {
                    // CommandID is non-zero here, so a command is still pending; this polls up to
                    // three times, 300 ms apart, for it to return to 0 before writing the new
                    // command.
                    int nTryingcount = 0;
                    do
                    {
                        // Sleeping before the first retry means even the first attempt waits 300
                        // ms; the worst case blocks the rule engine thread for about 900 ms.
                        System.Threading.Thread.Sleep(300);
                        // RetrySettingCommandID reloads the output by ObjectID only, so each
                        // attempt sees the latest stored CommandID rather than the copy found
                        // above.
                        bIsOutputCommandSet = RetrySettingCommandID();
                        if (bIsOutputCommandSet)
                        {
                            break;
                        }
                        nTryingcount++;
                    } while (nTryingcount < 3);
                    
                    if (bIsOutputCommandSet)
                    {
                        IxdalinIntrusionLogger.Logger.DebugFormat("The Action Type [{0}] for Output Object ID [{1}] with Output name [{2}] in Panel [{3}] has been executed", ActionType, OutputObjectID, OutputName, PanelName);
                    }
                    else
                    {
                        // Reached when CommandID stayed non-zero through all three attempts, or
                        // when the output could not be found during a retry.
                        IxdalinIntrusionLogger.Logger.ErrorFormat("The Action Type [{0}] for Output Object ID [{1}] with Output name [{2}] in Panel [{3}] could not be executed", ActionType, OutputObjectID, OutputName, PanelName);
                    }
                }

            }
            catch (Exception oEx)
            {
                // Exceptions are logged and not rethrown, so the rule engine never sees a failed
                // action as an exception.
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oEx.Message), oEx);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Returns true only when the reloaded output exists and has CommandID 0, meaning a command
        /// was written; any exception is logged and counts as a failed attempt.
        /// </summary>
        private bool RetrySettingCommandID()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));
            bool bIsRetrySettingCommandID = false;
            try
            {
                IxdalinIntrusionOutput oOutput =
                 ClientServerConnection.Instance.FindObject(
                                                 typeof(IxdalinIntrusionOutput), OutputObjectID) as IxdalinIntrusionOutput;
                if (oOutput != null)
                {
                    if (oOutput.CommandID == (int)IxdalinIntrusionPanelCommandType.None)
                    {
                        SetOutputCommandID(oOutput);
                        bIsRetrySettingCommandID = true;
                    }
                }
            }
            catch (Exception oEx)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oEx.Message), oEx);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
            return bIsRetrySettingCommandID;
        }
        /// <summary>
        /// Sets the command of the output according to the Action Type and persists it.
        /// </summary>
        /// <param name="oOutput">Output to update</param>
        public void SetOutputCommandID(IxdalinIntrusionOutput oOutput)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));
            try
            {

                // Only the exact, case-sensitive strings "On" and "Off" are mapped. Any other
                // ActionType leaves CommandID unchanged, but the output is still persisted.
                if (ActionType == "On")
                {
                    oOutput.CommandID = (int)IxdalinIntrusionPanelCommandType.OutputOn;
                }
                else if (ActionType == "Off")
                {
                    oOutput.CommandID = (int)IxdalinIntrusionPanelCommandType.OutputOff;
                }

                // The second argument is passed as null. Fault and Exception are checked
                // separately because either one may be set independently.
                ServerResult oResult = ClientServerConnection.Instance.PersistObject(oOutput, null);
                if (oResult.Fault != null)
                {
                    IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation has failed, error code [{0}] and description [{1}]", oResult.Fault.FaultCode, oResult.Fault.Message);
                }
                if (oResult.Exception != null)
                {
                    IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation threw exception: code [{0}] and description [{1}]", oResult.Exception.HResult, oResult.Exception.Message);
                }
            }
            catch (Exception oEx)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oEx.Message), oEx);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
        }
        #endregion

        /// <summary>
        /// Gets/Sets name of the panel to which output belongs to.
        /// </summary>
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

      
        /// <summary>
        /// Gets/Sets name of the output to configure.
        /// </summary>
        public string OutputName
        {
            get
            {
                return this.m_strOutputName;
            }
            set
            {
                this.m_strOutputName = value;
            }
        }

        /// <summary>
        /// Gets/Sets Action Type ON/OFF
        /// </summary>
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


        /// <summary>
        /// Gets/Sets the Object ID of BntrusionOutput Object
        /// </summary>
        public int OutputObjectID
        {
            get
            {
                return this.m_nOutputObjectID;
            }
            set
            {
                this.m_nOutputObjectID = value;
            }
        }

       /// <summary>
       /// Gets/Sets the Object ID of Output's Parent Panel
       /// </summary>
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

        /// <summary>
        /// Gets/Sets the Output Number of of the Output
        /// </summary>
        public int OutputNumber
        {
            get
            {
                return this.m_nOutputNumber;
            }
            set
            {
                this.m_nOutputNumber = value;
            }
        }

        #endregion

        /// <summary>
        /// Gets description of action to be performed.
        /// </summary>
        public string Details
        {
            get
            {
                // A null name is not equal to "", so this check passes and a description is built
                // with empty text in place of the null parts.
                if (this.PanelName != "" && this.OutputName != "" && this.ActionType != "")
                    return string.Concat("Output Action Configuration for " ,  this.PanelName , ", " , this.OutputName , " with Action Type " , this.ActionType);
                else
                    return "";
            }
        }

        #endregion
    }
}
