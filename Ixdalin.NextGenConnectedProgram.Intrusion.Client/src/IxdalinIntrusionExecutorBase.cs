using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using Ixdalin.NextGenConnectedProgram.Intrusion.Object;

using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    /// <summary>
    /// Implements the generic executor for all intrusion object commands.
    /// Uses object key of the currently selected to find the object in database.
    /// Modifies Command ID as per the command given.
    /// 
    /// If no command is pending, the object is persisted at once.
    /// If a command is pending, the object is persisted once the pending command has cleared, waiting up to 3 seconds.
    /// </summary>
    internal class IxdalinIntrusionExecutorBase : IExecutor
    {
        #region Data members
        /// <summary>
        /// Command type that needs to be executed
        /// </summary>
        private IxdalinIntrusionPanelCommandType m_eCommand = IxdalinIntrusionPanelCommandType.None;
        /// <summary>
        /// Command display name to be shown in context menu
        /// </summary>
        private string m_strDisplayName = "";

        /// <summary>
        /// Client component for the selected object in context
        /// </summary>
        private IClientComponent m_spClientComponent = null;

        /// <summary>
        /// Object type of selected object
        /// </summary>
        private Type m_oType;

        /// <summary>
        /// Display icon appearing next to command in context menu listing
        /// </summary>
        private Icon m_oIcon = null;

        /// <summary>
        /// flag indicating command needs a separator line in context menu
        /// </summary>
        private bool m_bNeedSeparator = false;

        /// <summary>
        /// Flag indicating whether to show the command in context menu listing
        /// </summary>
        private bool m_bOnContextMenu = true;
        #endregion

        #region Methods
        /// <summary>
        /// Initialization constructor
        /// </summary>
        /// <param name="oType"></param>
        /// <param name="eCommand"></param>
        /// <param name="strDisplayName"></param>
        /// <param name="bNeedSeparator"></param>
        /// <param name="bOnMenu"></param>
        /// <param name="oIcon"></param>
        protected IxdalinIntrusionExecutorBase(Type oType, IxdalinIntrusionPanelCommandType eCommand, 
                                             string strDisplayName, bool bNeedSeparator = false, 
                                             bool bOnMenu = true, Icon oIcon = null)
        {
            // The type decides which objects in the selection this executor acts on and which
            // branch of Execute sets the command.
            m_oType = oType;
            m_oIcon = oIcon;
            m_bOnContextMenu = bOnMenu;
            m_strDisplayName = strDisplayName;
            m_bNeedSeparator = bNeedSeparator;
            m_eCommand = eCommand;
        }

        /// <summary>
        /// Property to access Client component
        /// </summary>
        public IClientComponent ClientComponent { get { return m_spClientComponent; } set { m_spClientComponent = value; } }

        /// <summary>
        /// Returns the given arguments unchanged
        /// </summary>
        public object Execute(EventArgs oArgs)
        {
            // This overload does not take part in the command flow and returns its argument
            // unchanged.
            return oArgs;
        }
        #endregion

        #region IExecutor interface
        /// <summary>
        /// Flag indicating whether to show this executor in the context menu listing
        /// </summary>
        public bool ShowOnContextMenu { get { return m_bOnContextMenu; } }

        /// <summary>
        /// Flag for separator in the context menu
        /// </summary>
        public bool Separator { get { return m_bNeedSeparator; } }

        /// <summary>
        /// Display command icon in the context menu listing
        /// </summary>
        public Icon DisplayIcon { get { return m_oIcon; } }

        /// <summary>
        /// Executor display name in the context menu listing
        /// </summary>
        public string DisplayName { get { return m_strDisplayName; } }

        /// <summary>
        /// Common executor method for all executors
        /// Searches the ObjectKey of the selected object from components framework and
        /// sets the command ID of that object.
        /// Handles single or multiple executions for door, point, area, output and panel
        /// </summary>
        public void Execute(object oNotInUse, EventArgs oArgsNotInUse)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                                                          Properties.Resources.STR_METHOD_BEGIN));

            try
            {
                // Try to set the id for the first data object in selected list only
                foreach (ObjectKey objDataid in m_spClientComponent.DataObjectKeys)
                {
                    // Only keys whose class type matches this executor's object type are
                    // considered, so mixed selections skip the other object types.
                    if (objDataid.ClassType != m_oType)
                        continue;

                    object objDO = ClientServerConnection.Instance.FindObject(objDataid);
                    // An object that cannot be found is logged and skipped, so the next selected
                    // key of the same type gets its chance.
                    if (objDO == null)
                    {
                        IxdalinIntrusionLogger.Logger.ErrorFormat("Object [Type = {1}] with GUID [{0}] is not found in database",
                                                                objDataid.Guid.ToString().ToUpper(),
                                                                m_oType.ToString());
                        continue;
                    }

                    // None is the default so that a type with no branch below still has a defined
                    // pending command before it is skipped.
                    IxdalinIntrusionPanelCommandType eCurrentCommand = IxdalinIntrusionPanelCommandType.None;
                    if (m_oType == typeof(IxdalinIntrusionArea))
                    {
                        var objArea = objDO as IxdalinIntrusionArea;

                        // If "Ready to arm" state is not ready don't allow command execution, except for disarm, forced arm, bell and sensor reset commands
                        if (objArea.IsReadyToArm == false
                            && !((m_eCommand == IxdalinIntrusionPanelCommandType.DisarmArea) ||
                            (m_eCommand == IxdalinIntrusionPanelCommandType.ForceAllOnDelayArea) ||
                            (m_eCommand == IxdalinIntrusionPanelCommandType.ForceAllOnInstantArea) ||
                            (m_eCommand == IxdalinIntrusionPanelCommandType.ForcePartOnDelayArea) ||
                            (m_eCommand == IxdalinIntrusionPanelCommandType.ForcePartOnInstantArea) ||
                            (m_eCommand == IxdalinIntrusionPanelCommandType.ForceAwayArmArea) ||
                            (m_eCommand == IxdalinIntrusionPanelCommandType.ActivateBellsInArea) ||
                            (m_eCommand == IxdalinIntrusionPanelCommandType.SilenceBellsInArea) ||
                            (m_eCommand == IxdalinIntrusionPanelCommandType.ResetSensorsInArea)))
                        {
                            // The message box runs on the calling thread, which is the UI thread
                            // when the command comes from the context menu, and it blocks until
                            // the operator closes it.
                            MessageBox.Show("Cannot execute command as the ReadyToArm state is false.",
                                            "ReadyToArm:False",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Only the first selected object of the matching type is ever handled;
                            // every exit from the matching branch breaks out of the loop, so a
                            // multi-selection acts on one object.
                            break;
                        }

                        // The command ID read here is the one still pending on the object; None
                        // means nothing is in progress and the new command can be persisted at
                        // once.
                        eCurrentCommand = (IxdalinIntrusionPanelCommandType)objArea.CommandID;
                        objArea.CommandID = (int)m_eCommand;
                    }
                    else if (m_oType == typeof(IxdalinIntrusionPoint))
                    {
                        var objPoint = objDO as IxdalinIntrusionPoint;

                        eCurrentCommand = (IxdalinIntrusionPanelCommandType)objPoint.CommandID;
                        objPoint.CommandID = (int)m_eCommand;
                    }
                    else if (m_oType == typeof(IxdalinIntrusionDoor))
                    {
                        var objDoor = objDO as IxdalinIntrusionDoor;

                        eCurrentCommand = (IxdalinIntrusionPanelCommandType)objDoor.CommandID;
                        // The new command ID is set on the fetched object before the Missing door
                        // mode check, so the early break leaves the object changed in memory but
                        // never persisted.
                        objDoor.CommandID = (int)m_eCommand;

                        // If "Door Mode" state is "Missing" don't allow command execution
                        if (objDoor.DoorMode == Ixdalin.Security.Sdk.Enumerations.DoorModes.Missing)
                        {
                            MessageBox.Show("Cannot execute command as the Doormode is in missing state.",
                                            "DoorMode:Missing",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }
                    else if (m_oType == typeof(IxdalinIntrusionOutput))
                    {
                        var objOutput = objDO as IxdalinIntrusionOutput;

                        eCurrentCommand = (IxdalinIntrusionPanelCommandType)objOutput.CommandID;
                        objOutput.CommandID = (int)m_eCommand;
                    }
                    else if (m_oType == typeof(IxdalinIntrusionPanel))
                    {
                        var objPanel = objDO as IxdalinIntrusionPanel;

                        eCurrentCommand = (IxdalinIntrusionPanelCommandType)objPanel.CommandID;
                        objPanel.CommandID = (int)m_eCommand;
                    }
                    else
                    {
                        // This branch runs only when the executor was built with a type other than
                        // the five handled here.
                        IxdalinIntrusionLogger.Logger.ErrorFormat("Object [Type = {1}] with GUID [{0}] has invalid type",
                                                                objDataid.Guid.ToString().ToUpper(),
                                                                m_oType.ToString());
                        continue;
                    }

                    // If no command is pending, simply persist object after setting commandid and leave
                    if (eCurrentCommand == IxdalinIntrusionPanelCommandType.None)
                    {
                        // The persist result carries faults and exceptions instead of throwing
                        // them; both are logged but the operator is not told.
                        var persistObjectResult = ClientServerConnection.Instance.PersistObject(objDO, null);
                        if (persistObjectResult.Fault != null)
                        {
                            IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation has failed, error code [{0}] and description [{1}]",
                                           persistObjectResult.Fault.FaultCode,
                                           persistObjectResult.Fault.Message);
                        }

                        if (persistObjectResult.Exception != null)
                        {
                            IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation threw exception: code [{0}] and description [{1}]",
                                persistObjectResult.Exception.HResult,
                                persistObjectResult.Exception.Message);
                        }
                        // The break after persisting keeps the single-object rule also when
                        // nothing was pending.
                        break;
                    }

                    // Wait in background, up to 3 seconds, for the pending command to clear before persisting
                    ThreadPool.QueueUserWorkItem(new WaitCallback(ExecutePanelCommandThreadProc), objDO);
                    break;
                }

            }
            catch (Exception ex)
            {
                // Any exception in the loop, including a null client component or a failed cast,
                // is logged as fatal and not rethrown, so the menu action fails without notice.
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture,
                                                          Properties.Resources.STR_GENERIC_EXCEPTION,
                                                          ex.Message), ex);
            }
            finally
            {
                // The end marker is logged on every path, including the early breaks and the
                // exception path.
                IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                                                          Properties.Resources.STR_METHOD_END));
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Waits up to 3 seconds for the command ID of the object in database to become None,
        /// then persists the given object with its new command ID.
        /// </summary>
        /// <param name="oParameter"></param>
        protected void ExecutePanelCommandThreadProc(object oParameter)
        {
            try
            {
                // Try 3 times after one second interval
                for (int i = 0; i < 3; ++i)
                {
                    // The sleep comes before each check, so even a command that clears quickly
                    // waits at least one second, and a command still pending after the third check
                    // is dropped without persisting or logging.
                    Thread.Sleep(1000);

                    // Get current object in database and check whether it's command ID is still non zero
                    if (oParameter.GetType() == typeof(IxdalinIntrusionArea))
                    {
                        var objDO = ClientServerConnection.Instance.FindObject(((IxdalinIntrusionArea)oParameter).ObjectKey)
                                     as IxdalinIntrusionArea;
                        // A fresh copy is read from the database only to test its command ID; the
                        // object persisted is always the one passed in, not this copy.
                        if (objDO != null && objDO.CommandID == (int)IxdalinIntrusionPanelCommandType.None)
                        {
                            // The persist call's return value is not checked for null before its
                            // Fault and Exception are read; any exception this raises is caught
                            // and logged as fatal below.
                            var persistObjectResult = ClientServerConnection.Instance.PersistObject(oParameter, null);
                            if (persistObjectResult.Fault != null)
                            {
                                IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation has failed, error code [{0}] and description [{1}]",
                                               persistObjectResult.Fault.FaultCode,
                                               persistObjectResult.Fault.Message);
                            }

                            if (persistObjectResult.Exception != null)
                            {
                                IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation threw exception: code [{0}] and description [{1}]",
                                    persistObjectResult.Exception.HResult,
                                    persistObjectResult.Exception.Message);
                            }
                            return;
                        }
                    }
                    else if (oParameter.GetType() == typeof(IxdalinIntrusionPoint))
                    {
                        var objDO = ClientServerConnection.Instance.FindObject(((IxdalinIntrusionPoint)oParameter).ObjectKey)
                                     as IxdalinIntrusionPoint;
                        // A missing object is treated like one whose command is still pending and
                        // is checked again after the next sleep.
                        if (objDO != null && objDO.CommandID == (int)IxdalinIntrusionPanelCommandType.None)
                        {
                            var persistObjectResult = ClientServerConnection.Instance.PersistObject(oParameter, null);
                            if (persistObjectResult.Fault != null)
                            {
                                IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation has failed, error code [{0}] and description [{1}]",
                                               persistObjectResult.Fault.FaultCode,
                                               persistObjectResult.Fault.Message);
                            }

                            if (persistObjectResult.Exception != null)
                            {
                                IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation threw exception: code [{0}] and description [{1}]",
                                    persistObjectResult.Exception.HResult,
                                    persistObjectResult.Exception.Message);
                            }
                            return;
                        }
                    }
                    else if (oParameter.GetType() == typeof(IxdalinIntrusionDoor))
                    {
                        var objDO = ClientServerConnection.Instance.FindObject(((IxdalinIntrusionDoor)oParameter).ObjectKey)
                                     as IxdalinIntrusionDoor;
                        if (objDO != null && objDO.CommandID == (int)IxdalinIntrusionPanelCommandType.None)
                        {
                            var persistObjectResult = ClientServerConnection.Instance.PersistObject(oParameter, null);
                            if (persistObjectResult.Fault != null)
                            {
                                IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation has failed, error code [{0}] and description [{1}]",
                                               persistObjectResult.Fault.FaultCode,
                                               persistObjectResult.Fault.Message);
                            }

                            if (persistObjectResult.Exception != null)
                            {
                                IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation threw exception: code [{0}] and description [{1}]",
                                    persistObjectResult.Exception.HResult,
                                    persistObjectResult.Exception.Message);
                            }
                            return;
                        }
                    }
                    else if (oParameter.GetType() == typeof(IxdalinIntrusionOutput))
                    {
                        var objDO = ClientServerConnection.Instance.FindObject(((IxdalinIntrusionOutput)oParameter).ObjectKey)
                                     as IxdalinIntrusionOutput;
                        if (objDO != null && objDO.CommandID == (int)IxdalinIntrusionPanelCommandType.None)
                        {
                            var persistObjectResult = ClientServerConnection.Instance.PersistObject(oParameter, null);
                            if (persistObjectResult.Fault != null)
                            {
                                IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation has failed, error code [{0}] and description [{1}]",
                                               persistObjectResult.Fault.FaultCode,
                                               persistObjectResult.Fault.Message);
                            }

                            if (persistObjectResult.Exception != null)
                            {
                                IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation threw exception: code [{0}] and description [{1}]",
                                    persistObjectResult.Exception.HResult,
                                    persistObjectResult.Exception.Message);
                            }
                            return;
                        }
                    }
                    else if (oParameter.GetType() == typeof(IxdalinIntrusionPanel))
                    {
                        var objDO = ClientServerConnection.Instance.FindObject(((IxdalinIntrusionPanel)oParameter).ObjectKey)
                                     as IxdalinIntrusionPanel;
                        if (objDO != null && objDO.CommandID == (int)IxdalinIntrusionPanelCommandType.None)
                        {
                            var persistObjectResult = ClientServerConnection.Instance.PersistObject(oParameter, null);
                            if (persistObjectResult.Fault != null)
                            {
                                IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation has failed, error code [{0}] and description [{1}]",
                                               persistObjectResult.Fault.FaultCode,
                                               persistObjectResult.Fault.Message);
                            }

                            if (persistObjectResult.Exception != null)
                            {
                                IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation threw exception: code [{0}] and description [{1}]",
                                    persistObjectResult.Exception.HResult,
                                    persistObjectResult.Exception.Message);
                            }
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This runs on a thread pool thread, so an exception here must be caught and
                // logged, or it would end the process.
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture,
                                                          Properties.Resources.STR_GENERIC_EXCEPTION,
                                                          ex.Message), ex);
            }
        }
        #endregion
    }
}
