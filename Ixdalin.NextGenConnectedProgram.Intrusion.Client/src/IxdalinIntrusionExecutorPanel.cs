using Ixdalin.NextGenConnectedProgram.Intrusion.Object;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    #region Panel Executors
    /// <summary>
    /// Executor class used to process all panel commands
    /// </summary>
    internal class IxdalinIntrusionExecutorPanelBase : IxdalinIntrusionExecutorBase
    {
        /// <summary>
        /// Constructor with params
        /// </summary>
        /// <param name="eCommand"></param>
        /// <param name="strDisplayName"></param>
        /// <param name="bNeedSeparator"></param>
        /// <param name="bOnMenu"></param>
        /// <param name="oIcon"></param>
        public IxdalinIntrusionExecutorPanelBase(IxdalinIntrusionPanelCommandType eCommand, 
                                               string strDisplayName, bool bNeedSeparator = false,
                                               bool bOnMenu = true, System.Drawing.Icon oIcon = null)
            : base(typeof(IxdalinIntrusionPanel), eCommand, strDisplayName, bNeedSeparator, bOnMenu, oIcon)
        { }
    }

    /// <summary>
    /// Executor class used to process sync time feature of Panel
    /// </summary>
    internal class IxdalinIntrusionExecutorPanelSyncTime : IxdalinIntrusionExecutorPanelBase
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public IxdalinIntrusionExecutorPanelSyncTime() :
            base(IxdalinIntrusionPanelCommandType.SyncPanelTime,
                 Properties.Resources.IxdalinIntrusionSyncPanelTimeCommand, true)
        { }
    }
    #endregion
}
