using Ixdalin.NextGenConnectedProgram.Intrusion.Object;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    #region Area Executors
    /// <summary>
    /// Executor class used to process all arm, disarm and resetting of Area
    /// </summary>
    internal class IxdalinIntrusionExecutorAreaBase : IxdalinIntrusionExecutorBase
    {
        /// <summary>
        /// Initialization constructor
        /// </summary>
        /// <param name="eCommand"></param>
        /// <param name="strDisplayName"></param>
        /// <param name="bNeedSeparator"></param>
        /// <param name="bOnMenu"></param>
        /// <param name="oIcon"></param>
        protected IxdalinIntrusionExecutorAreaBase(IxdalinIntrusionPanelCommandType eCommand, 
                                                 string strDisplayName, bool bNeedSeparator = false, 
                                                 bool bOnMenu = true, System.Drawing.Icon oIcon = null)
            : base(typeof(IxdalinIntrusionArea), eCommand, strDisplayName, bNeedSeparator, bOnMenu, oIcon)
        { }
    }

    /// <summary>
    /// Executor class used to process alarm activate bells feature of Area
    /// </summary>
    internal class IxdalinIntrusionExecutorAreaActivateBells : IxdalinIntrusionExecutorAreaBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorAreaActivateBells() :
            base(IxdalinIntrusionPanelCommandType.eActivateBells, 
                 Properties.Resources.IxdalinIntrusionActivateBellsCommand,
                 true)
        { }
    }

    /// <summary>
    /// Executor class used to process silence bell feature of Area
    /// </summary>
    internal class IxdalinIntrusionExecutorAreaSilenceBells : IxdalinIntrusionExecutorAreaBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorAreaSilenceBells() :
            base(IxdalinIntrusionPanelCommandType.eSilenceBells,
                 Properties.Resources.IxdalinIntrusionSilenceBellsCommand)
        { }
    }

    /// <summary>
    /// Executor class used to process reset sensors feature of Area
    /// </summary>
    internal class IxdalinIntrusionExecutorAreaResetSensors : IxdalinIntrusionExecutorAreaBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorAreaResetSensors() :
            base(IxdalinIntrusionPanelCommandType.eResetSensors,
                 Properties.Resources.IxdalinIntrusionResetSensorsCommand,
                 true)
        { }
    }

    /// <summary>
    /// Executor class used to process away arm feature of Area
    /// </summary>
    internal class IxdalinIntrusionExecutorAreaArmAway : IxdalinIntrusionExecutorAreaBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorAreaArmAway() :
            base(IxdalinIntrusionPanelCommandType.eAwayArmArea, 
                 Properties.Resources.IxdalinIntrusionAwayArmAreaCommand, 
                 true)
        { }
    }

    /// <summary>
    /// Executor class used to process force away arm feature of Area
    /// </summary>
    internal class IxdalinIntrusionExecutorAreaForceArmAway : IxdalinIntrusionExecutorAreaBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorAreaForceArmAway() :
            base(IxdalinIntrusionPanelCommandType.eForceAwayArmArea,
                 Properties.Resources.IxdalinIntrusionForceAwayArmAreaCommand)
        { }
    }

    /// <summary>
    /// Executor class used to process all disarm feature of Area
    /// </summary>
    internal class IxdalinIntrusionExecutorAreaDisarm : IxdalinIntrusionExecutorAreaBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorAreaDisarm() :
            base(IxdalinIntrusionPanelCommandType.eDisarmArea, 
                 Properties.Resources.IxdalinIntrusionDisarmAreaCommand)
        { }
    }

    /// <summary>
    /// Executor class used to process all on instant arm feature of Area
    /// </summary>
    internal class IxdalinIntrusionExecutorAreaAllOnInstant : IxdalinIntrusionExecutorAreaBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorAreaAllOnInstant() :
            base(IxdalinIntrusionPanelCommandType.eAllOnInstantArmArea, 
                 Properties.Resources.IxdalinIntrusionAllOnInstantAreaCommand)
        { }
    }

    /// <summary>
    /// Executor class used to process arm feature of Area
    /// </summary>
    internal class IxdalinIntrusionExecutorAreaAllOnDelay : IxdalinIntrusionExecutorAreaBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorAreaAllOnDelay() :
            base(IxdalinIntrusionPanelCommandType.eAllOnDelayArea, 
                 Properties.Resources.IxdalinIntrusionAllOnDelayCommand)
        { }
    }

    /// <summary>
    /// Executor class used to process instant arm feature of Area
    /// </summary>
    internal class IxdalinIntrusionExecutorAreaPartOnInstant : IxdalinIntrusionExecutorAreaBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorAreaPartOnInstant() :
            base(IxdalinIntrusionPanelCommandType.ePartOnInstant, 
                 Properties.Resources.IxdalinIntrusionPartOnInstantCommand)
        { }
    }

    /// <summary>
    /// Executor class used to process part arm feature of Area
    /// </summary>
    internal class IxdalinIntrusionExecutorAreaPartOnDelay : IxdalinIntrusionExecutorAreaBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorAreaPartOnDelay() :
            base(IxdalinIntrusionPanelCommandType.ePartOnDelay, 
                 Properties.Resources.IxdalinIntrusionPartOnDelayCommand)
        { }
    }

    /// <summary>
    /// Executor class used to process force arm feature of Area
    /// </summary>
    internal class IxdalinIntrusionExecutorAreaForceAllOnDelay : IxdalinIntrusionExecutorAreaBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorAreaForceAllOnDelay() :
            base(IxdalinIntrusionPanelCommandType.eForceAllOnDelay,
                 Properties.Resources.IxdalinIntrusionForceAllOnDelayCommand)
        { }
    }

    /// <summary>
    /// Executor class used to process force instant arm feature of Area
    /// </summary>
    internal class IxdalinIntrusionExecutorAreaForceAllOnInstant : IxdalinIntrusionExecutorAreaBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorAreaForceAllOnInstant() :
            base(IxdalinIntrusionPanelCommandType.eForceAllOnInstant,
                 Properties.Resources.IxdalinIntrusionForceAllOnInstantCommand)
        { }
    }

    /// <summary>
    /// Executor class used to process force multiple part arm feature of Area
    /// </summary>
    internal class IxdalinIntrusionExecutorAreaForcePartOnDelay : IxdalinIntrusionExecutorAreaBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorAreaForcePartOnDelay() :
            base(IxdalinIntrusionPanelCommandType.eForceMultiPartOnDelay,
                 Properties.Resources.IxdalinIntrusionForcePartOnDelayCommand)
        { }
    }

    /// <summary>
    /// Executor class used to process force multiple part instant arm feature of Area
    /// </summary>
    internal class IxdalinIntrusionExecutorAreaForcePartOnInstant : IxdalinIntrusionExecutorAreaBase
    {
        /// <summary>
        /// default constructor
        /// </summary>
        public IxdalinIntrusionExecutorAreaForcePartOnInstant() :
            base(IxdalinIntrusionPanelCommandType.eForceMultiPartOnInstant,
                 Properties.Resources.IxdalinIntrusionForcePartOnInstantCommand)
        { }
    } 

    #endregion
}
