using Ixdalin.NextGenConnectedProgram.Intrusion.Object;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    #region Output Executors
    /// <summary>
    /// Executor class used to process all output commands
    /// </summary>
    internal class IxdalinIntrusionExecutorOutputBase : IxdalinIntrusionExecutorBase
    {
        /// <summary>
        /// Constructor with params
        /// </summary>
        /// <param name="eCommand"></param>
        /// <param name="strDisplayName"></param>
        /// <param name="bNeedSeparator"></param>
        /// <param name="bOnMenu"></param>
        /// <param name="oIcon"></param>
        public IxdalinIntrusionExecutorOutputBase(IxdalinIntrusionPanelCommandType eCommand, 
                                                string strDisplayName, bool bNeedSeparator = false,
                                                bool bOnMenu = true, System.Drawing.Icon oIcon = null)
            : base(typeof(IxdalinIntrusionOutput), eCommand, strDisplayName, bNeedSeparator, bOnMenu, oIcon)
        { }
    }

    /// <summary>
    /// Executor class used to process turn on feature of Output
    /// </summary>
    internal class IxdalinIntrusionExecutorOutputOn : IxdalinIntrusionExecutorOutputBase
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public IxdalinIntrusionExecutorOutputOn() :
            base(IxdalinIntrusionPanelCommandType.OutputOn, 
                 Properties.Resources.IxdalinIntrusionOutputOnCommand, true)
        { }
    }

    /// <summary>
    /// Executor class used to process turn off feature of Output
    /// </summary>
    internal class IxdalinIntrusionExecutorOutputOff : IxdalinIntrusionExecutorOutputBase
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public IxdalinIntrusionExecutorOutputOff() :
            base(IxdalinIntrusionPanelCommandType.OutputOff, 
                 Properties.Resources.IxdalinIntrusionOutputOffCommand)
        { }
    }
    #endregion
}
