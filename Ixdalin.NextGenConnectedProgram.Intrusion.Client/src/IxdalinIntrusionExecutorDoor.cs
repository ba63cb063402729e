using Ixdalin.NextGenConnectedProgram.Intrusion.Object;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    #region Door Executors
    /// <summary>
    /// Base class to execute door commands
    /// </summary>
    internal class IxdalinIntrusionExecutorDoorBase : IxdalinIntrusionExecutorBase
    {
        /// <summary>
        /// Initialization constructor
        /// </summary>
        /// <param name="eCommand"></param>
        /// <param name="strDisplayName"></param>
        /// <param name="bNeedSeparator"></param>
        /// <param name="bOnMenu"></param>
        /// <param name="oIcon"></param>
        protected IxdalinIntrusionExecutorDoorBase(IxdalinIntrusionPanelCommandType eCommand, 
                                                 string strDisplayName, bool bNeedSeparator = false, 
                                                 bool bOnMenu = true, System.Drawing.Icon oIcon = null)
            : base(typeof(IxdalinIntrusionDoor), eCommand, strDisplayName, bNeedSeparator, bOnMenu, oIcon)
        { }
    }

    /// <summary>
    /// Executor class used to process door cycle feature of Door
    /// </summary>
    internal class IxdalinIntrusionExecutorDoorCycle : IxdalinIntrusionExecutorDoorBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorDoorCycle() :
            base(IxdalinIntrusionPanelCommandType.CycleDoor,
                 Properties.Resources.IxdalinIntrusionCycleDoorCommand,
                 true)
        { }
    }

    /// <summary>
    /// Executor class used to process door secure feature of Door
    /// </summary>
    internal class IxdalinIntrusionExecutorDoorSecure : IxdalinIntrusionExecutorDoorBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorDoorSecure() :
            base(IxdalinIntrusionPanelCommandType.SecureDoor,
                 Properties.Resources.IxdalinIntrusionSecureDoorCommand)
        { }
    }

    /// <summary>
    /// Executor class used to process door terminate secure feature of Door
    /// </summary>
    internal class IxdalinIntrusionExecutorDoorSecureTerminate : IxdalinIntrusionExecutorDoorBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorDoorSecureTerminate() :
            base(IxdalinIntrusionPanelCommandType.TerminateDoorSecureMode,
                 Properties.Resources.IxdalinIntrusionTerminateSecureModeDoorCommand)
        { }
    }

    /// <summary>
    /// Executor class used to process unlocking feature of Door
    /// </summary>
    internal class IxdalinIntrusionExecutorDoorUnlock : IxdalinIntrusionExecutorDoorBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorDoorUnlock() :
            base(IxdalinIntrusionPanelCommandType.UnlockDoor,
                 Properties.Resources.IxdalinIntrusionUnlockDoorCommand)
        { }
    }

    /// <summary>
    /// Executor class used to process terminate unlocking feature of Door
    /// </summary>
    internal class IxdalinIntrusionExecutorDoorUnlockTerminate : IxdalinIntrusionExecutorDoorBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorDoorUnlockTerminate() :
            base(IxdalinIntrusionPanelCommandType.TerminateDoorUnlockMode,
                 Properties.Resources.IxdalinIntrusionTerminateUnlockModeDoorCommand)
        { }
    } 
    #endregion
}
