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
            base(IxdalinIntrusionPanelCommandType.ActivateBellsInArea, 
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
            base(IxdalinIntrusionPanelCommandType.SilenceBellsInArea,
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
            base(IxdalinIntrusionPanelCommandType.ResetSensorsInArea,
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
            base(IxdalinIntrusionPanelCommandType.ArmAwayArea, 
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
            base(IxdalinIntrusionPanelCommandType.ForceAwayArmArea,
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
            base(IxdalinIntrusionPanelCommandType.DisarmArea, 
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
            base(IxdalinIntrusionPanelCommandType.AllOnInstantArea, 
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
            base(IxdalinIntrusionPanelCommandType.AllOnDelayArea, 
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
            base(IxdalinIntrusionPanelCommandType.PartOnInstantArea, 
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
            base(IxdalinIntrusionPanelCommandType.PartOnDelayArea, 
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
            base(IxdalinIntrusionPanelCommandType.ForceAllOnDelayArea,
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
            base(IxdalinIntrusionPanelCommandType.ForceAllOnInstantArea,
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
            base(IxdalinIntrusionPanelCommandType.ForcePartOnDelayArea,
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
            base(IxdalinIntrusionPanelCommandType.ForcePartOnInstantArea,
                 Properties.Resources.IxdalinIntrusionForcePartOnInstantCommand)
        { }
    } 

    #endregion
}
