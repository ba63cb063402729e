using Ixdalin.NextGenConnectedProgram.Intrusion.Object;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    #region Point Executors
    /// <summary>
    /// Executor class used to process all point commands
    /// </summary>
    internal class IxdalinIntrusionExecutorPointBase : IxdalinIntrusionExecutorBase
    {
        /// <summary>
        /// Constructor with params
        /// </summary>
        /// <param name="eCommand"></param>
        /// <param name="strDisplayName"></param>
        /// <param name="bNeedSeparator"></param>
        /// <param name="bOnMenu"></param>
        /// <param name="oIcon"></param>
        public IxdalinIntrusionExecutorPointBase(IxdalinIntrusionPanelCommandType eCommand, 
                                               string strDisplayName, bool bNeedSeparator = false,
                                               bool bOnMenu = true, System.Drawing.Icon oIcon = null)
            : base(typeof(IxdalinIntrusionPoint), eCommand, strDisplayName, bNeedSeparator, bOnMenu, oIcon)
        { }
    }

    /// <summary>
    /// Executor class used to process bypass feature of Point
    /// </summary>
    internal class IxdalinIntrusionExecutorPointBypass : IxdalinIntrusionExecutorPointBase
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public IxdalinIntrusionExecutorPointBypass() :
            base(IxdalinIntrusionPanelCommandType.BypassPoint, 
                 Properties.Resources.IxdalinIntrusionBypassPointsCommand, true)
        { }
    }

    /// <summary>
    /// Executor class used to process unbypass feature of Point
    /// </summary>
    internal class IxdalinIntrusionExecutorPointUnbypass : IxdalinIntrusionExecutorPointBase
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public IxdalinIntrusionExecutorPointUnbypass() :
            base(IxdalinIntrusionPanelCommandType.UnbypassPoint, 
                 Properties.Resources.IxdalinIntrusionUnbypassPointsCommand)
        { }
    } 
    #endregion
}
