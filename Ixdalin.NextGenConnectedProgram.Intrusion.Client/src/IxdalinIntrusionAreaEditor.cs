/*
 * Shows a read-only summary of one intrusion area and lets the operator choose the actions the
 * area can trigger, inside a host form that drives saving and cancelling. The host first assigns
 * DataObject, which stores the area and points areaBindingSource at it. OnLoad then finds the
 * owning panel by PanelID, fills the status boxes, builds the trigger action control on its first
 * run, and enables or disables the host form's maintenance-mode check box according to the
 * operator's permissions. Saving refuses a name already used by another area of the same panel,
 * then copies the check box state into the area. Exceptions in the constructor, OnLoad and Saving
 * are logged and not rethrown.
 */
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client {
    /// <summary>
    /// Editor control for an intrusion area.
    /// </summary>
    public class IxdalinIntrusionAreaEditor : System.Windows.Forms.UserControl, SoftwareHouse.CrossFire.Client.Core.IClientComponentControlBuilder, SoftwareHouse.CrossFire.Client.Core.IClientComponentControlEvents, SoftwareHouse.CrossFire.Client.Core.ISupportedCommonTabs     
    {
		#region Private Member Variables
        /// <summary>
        /// Area object that attaches to the DAO
        /// and needs marshalling.
        /// </summary>
        private IxdalinIntrusionArea m_oArea;

        /// <summary>
        /// Created in OnLoad only while it is still null, so later loads reuse the same control and
        /// its constraints.
        /// </summary>
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControl m_oAreaActionCtrl;
        /// <summary>
        /// Property names handed to the action control as ValidProperties; OnLoad appends to it on
        /// every call.
        /// </summary>
        private System.Collections.Generic.List<string> m_lstAreaActionCtrlProperties    = new System.Collections.Generic.List<string>();  
        /// <summary>
        /// Panel that owns the area, looked up in OnLoad; while it is null, Saving skips the
        /// duplicate-name check.
        /// </summary>
        private IxdalinIntrusionPanel m_oPanel;     
        /// <summary>
        /// Belongs to the parent form, not to this control; OnLoad finds it by name and Saving
        /// reads its Checked value back into the area.
        /// </summary>
        private System.Windows.Forms.CheckBox m_ctlMaintenanceModeCheckBox;
		#endregion  Private Member Variables

		/// <summary>
        /// Constructor
        /// </summary>
        public IxdalinIntrusionAreaEditor()
        {
            // If designer setup throws, the error is only logged, so the control may be left with
            // some child controls unbuilt.
            try
            {
                this.InitializeComponent();
            }
            catch (System.Exception ex)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }
        }


        #region IClientComponentControlBuilder Members

        #region Event OnLoad
        /// <summary>
        /// Depends on DataObject having been set; with m_oArea null the first dereference throws,
        /// the catch logs it, and the boxes stay empty.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            
            try
            {
                // Find and populate panel
                string strExpr = "ObjectID = ?";
                // Supplies the single value for the "?" placeholder in the filter expression.
                object[] objs = { m_oArea.PanelID };                
                // The "as" cast yields null when nothing matches or the result is another type,
                // leaving the panel name blank.
                m_oPanel = SoftwareHouse.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPanel), strExpr, objs) as IxdalinIntrusionPanel;
                if (m_oPanel != null)
                {
                    this.m_ctlPanelNameTextBox.Text     = m_oPanel.Name;
                }

                // This box is also data-bound to AreaNumber; Saving later parses its text back
                // into an int to tell this area apart from others.
                this.m_ctlAreaNumberTextBox.Text        = m_oArea.AreaNumber.ToString();
                this.m_ctlArmStateTextBox.Text          = m_oArea.ArmState.ToString();
                this.m_ctlReadyToArmTextBox.Text        = (m_oArea.IsReadyToArm ? "YES" : "NO");
                // A negative count is shown as zero: AlarmCount -1 gives "0", while 3 gives "3".
                this.m_ctlAlarmNumberTextBox.Text       = m_oArea.AlarmCount < 0 ? "0" : m_oArea.AlarmCount.ToString();                

                //-------------------------------------------------------------
                // Add trigger actions to area -
                //  Note - Area can activate many actions triggered by any of the
                //         IxdalinIntrusionAreaActionConfiguration types (ArmState, Points, Trouble, etc).
                if (this.m_oAreaActionCtrl == null)
                {
                    // Built in code and not by the designer, so tabPage_AreaTriggers is empty
                    // until the first OnLoad.
                    this.m_oAreaActionCtrl = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControl();
                    this.m_oAreaActionCtrl.Dock = System.Windows.Forms.DockStyle.Fill;

                    this.m_oAreaActionCtrl.EnablePropertyValueColumns = true;
                    this.m_oAreaActionCtrl.EnableScheduleColumn = true;
                    this.m_oAreaActionCtrl.Resettable = false;

                    //  NOTE: Make sure to set DataObject BEFORE AddActionConstraint calls!
                    this.m_oAreaActionCtrl.DataObject = this.DataObject;
                    // Registers five allowed action types, each with the same arguments: true,
                    // null and an empty array.
                    this.m_oAreaActionCtrl.AddActionConstraint(typeof(SoftwareHouse.CrossFire.Client.Actions.ActivateEvent), true, null, new object[] { });
                    this.m_oAreaActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionAreaActionConfiguration), true, null, new object[] { });
                    this.m_oAreaActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionPointActionConfiguration), true, null, new object[] { });            
                    this.m_oAreaActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionDoorActionConfiguration), true, null, new object[] { });  
                    this.m_oAreaActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionOutputActionConfiguration), true, null, new object[] { }); 

                    // Runs only inside the null guard, so the control is added to the Triggers tab
                    // once.
                    this.tabPage_AreaTriggers.Controls.Add(this.m_oAreaActionCtrl);
                }               

                // These eleven names sit outside the null guard, so every OnLoad call appends them
                // to the list again.
                this.m_lstAreaActionCtrlProperties.Add("ArmState");
                this.m_lstAreaActionCtrlProperties.Add("BurglaryTrouble");
                this.m_lstAreaActionCtrlProperties.Add("BurglarySupervisory");
                this.m_lstAreaActionCtrlProperties.Add("GasTrouble");
                this.m_lstAreaActionCtrlProperties.Add("GasSupervisory");
                this.m_lstAreaActionCtrlProperties.Add("FireTrouble");
                this.m_lstAreaActionCtrlProperties.Add("FireSupervisory");
                this.m_lstAreaActionCtrlProperties.Add("BurglaryAlarm");
                this.m_lstAreaActionCtrlProperties.Add("PersonalEmergency");
                this.m_lstAreaActionCtrlProperties.Add("GasAlarm");
                this.m_lstAreaActionCtrlProperties.Add("FireAlarm");
                // Hands the action control the same list object that was just filled.
                m_oAreaActionCtrl.ValidProperties = this.m_lstAreaActionCtrlProperties;

                // The component is resolved from the area's class type; its type name is the key
                // used for both permission checks.
                SoftwareHouse.CrossFire.Client.Core.IClientComponent component = SoftwareHouse.CrossFire.Client.Core.ClientComponentsManager.GetComponent(this.m_oArea.ClassType);
                // The box is enabled only when the operator may switch maintenance mode both on
                // and off for this area; holding just one of the two rights leads to the disabled
                // branch.
                if (SoftwareHouse.CrossFire.Client.Core.ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), SoftwareHouse.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOnExecutor.MenuID, m_oArea.ObjectKey) &&
                    SoftwareHouse.CrossFire.Client.Core.ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), SoftwareHouse.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOffExecutor.MenuID, m_oArea.ObjectKey))
                {
                    // The lookup goes through ParentForm, so a control with no parent form throws
                    // here and the exception is logged.
                    this.m_ctlMaintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as System.Windows.Forms.CheckBox;
                    if (this.m_ctlMaintenanceModeCheckBox != null)
                    {
                        SoftwareHouse.CrossFire.Client.Core.MaintenanceModeUtilities.EnableCheckBox(this.m_ctlMaintenanceModeCheckBox);
                        this.m_ctlMaintenanceModeCheckBox.Checked = m_oArea.MaintenanceMode;
                    }
                }
                else
                {
                    // Here DisableCheckBox is called before the null test, so it receives whatever
                    // the lookup returned, possibly null.
                    this.m_ctlMaintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as System.Windows.Forms.CheckBox;
                    SoftwareHouse.CrossFire.Client.Core.MaintenanceModeUtilities.DisableCheckBox(this.m_ctlMaintenanceModeCheckBox);
                    if (this.m_ctlMaintenanceModeCheckBox != null)
                    {
                        // Even when disabled, the box shows the area's current maintenance state.
                        this.m_ctlMaintenanceModeCheckBox.Checked = m_oArea.MaintenanceMode;
                    }
                }
            }
            catch (System.Exception ex)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }
        #endregion

        #region Client Component Control Builer Properties implementation
        /// <summary>
        /// A new behaviour object is built on each read; it asks the host for a resizable form with
        /// toolbar, partition and maintenance-mode controls, but no Save-and-New.
        /// </summary>
        public SoftwareHouse.CrossFire.Client.Core.ClientComponentFormBehavior Behavior
        {
            get
            {
                var oBehavior = new SoftwareHouse.CrossFire.Client.Core.ClientComponentFormBehavior();
                oBehavior.Sizable = true;
                oBehavior.ShowDefaultControls = true;
                oBehavior.ShowToolBar = true;
                oBehavior.ShowSaveAndNew = false;
                oBehavior.PartitionEnabled = true;
                oBehavior.ShowMaintenanceMode = true;
                oBehavior.Title = "Belravel (Ixdalin) Intrusion Area Editor";
                return oBehavior;
            }
        }
        /// <summary>
        /// The DataObject setter sets this binding source's DataSource to the area.
        /// </summary>
        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            get
            {
                return areaBindingSource;
            }
        }

        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get
            {
                return errorProvider1;
            }
        }

        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get
            {
                return helpProvider1;
            }
        }

        public System.Windows.Forms.ToolTip ComponentToolTip
        {
            get
            {
                return toolTip1;
            }
        }

        public string HelpKeyWord
        {
            get
            {
                // Hard coded to have no help, since there's no help context in the Help file.
                return "";
            }
        }

        public string HelpNameSpace
        {
            get
            {
                return "MainHelp.chm";
            }
        }

        /// <summary>
        /// The getter returns the stored area. In the setter, the "as" cast stores null for any
        /// other type, yet the binding source still gets the original value.
        /// </summary>
        public SoftwareHouse.CrossFire.Common.DataServiceLayer.IDataServiceObject DataObject
        {
            get
            {
                return m_oArea;
            }
            set
            {
                // Assign
                m_oArea = value as IxdalinIntrusionArea;

                this.ComponentBindingSource.DataSource = value;
            }
        }

        /// <summary>
        /// Each read builds a new array holding one state images page.
        /// </summary>
        public SoftwareHouse.CrossFire.Client.Core.ICommonTab[] CommonTabs
        {
            get
            {
                return new SoftwareHouse.CrossFire.Client.Core.ICommonTab[] {        
                    new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.StateImagesPage()};
            }
        }

        public System.Windows.Forms.TabControl CrossfireControlTabControl
        {
            get
            {
                return this.tabControl_Area;
            }
        }
        /// <summary>
        /// Cancel and post-save notifications do nothing in this editor.
        /// </summary>
        public void Canceled(object sender, System.EventArgs args)
        {
        }

        public void Saved(object sender, SoftwareHouse.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
           
        }

        /// <summary>
        /// Runs before the host saves. It can veto the save by setting SaveOption to Cancel, and
        /// otherwise pushes the maintenance-mode choice into the area.
        /// </summary>
        public void Saving(object sender, SoftwareHouse.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));

            try
            {
                if (m_oPanel != null)
                {
                    // The area name is read from the host form's name box, found by control name,
                    // not from the bound area.
                    System.Windows.Forms.TextBox name = this.ParentForm.Controls["nameTextBox"] as System.Windows.Forms.TextBox;

                    // Check if an area is being set with a different name to another area for the same panel.
                    bool bFound = false;

                    string strExpr = "PanelID = ?";
                    object[] objs = { m_oPanel.ObjectID };
                    // Fetches every area on the same panel, including the one being edited.
                    SoftwareHouse.CrossFire.Common.DataServiceLayer.IDataServiceCollection colAreas = SoftwareHouse.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionArea), strExpr, objs) as SoftwareHouse.CrossFire.Common.DataServiceLayer.IDataServiceCollection;

                    if (colAreas != null && colAreas.Count > 0)
                    {
                        foreach (SoftwareHouse.CrossFire.Common.DataServiceLayer.DataServiceObject areaCand in colAreas)
                        {
                            IxdalinIntrusionArea area = areaCand as IxdalinIntrusionArea;
                            // A clash means an equal name (case-sensitive) on a different area
                            // number. For example, saving area 2 as "Lobby" while area 5 of the
                            // panel is also "Lobby" sets bFound, whereas area 2's own record is
                            // skipped because its number matches. A non-numeric number box makes
                            // int.Parse throw, so the save is not cancelled.
                            if (name.Text == area.Name && area.AreaNumber !=  int.Parse(this.m_ctlAreaNumberTextBox.Text))
                            {
                                bFound = true;
                                break;
                            }
                        }
                    }

                    if (bFound)
                    {
                        System.Windows.Forms.MessageBox.Show("The area name already exists in the system. Please re-enter a unique area name. ", "Error: Duplicate Area Name", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        // Cancelling returns straight away, so the maintenance-mode value is not
                        // copied on a rejected save.
                        args.SaveOption = SoftwareHouse.CrossFire.Client.Core.SaveOption.Cancel;
                        return;
                    }
                }

                //get latest maintenance mode status and set it in area
                m_oArea.MaintenanceMode = m_ctlMaintenanceModeCheckBox.Checked;
            } 
            catch (System.Exception ex)
            {
                // SaveOption is not changed on an exception, so a failure here does not by itself
                // veto the save.
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }
        #endregion

      

        #endregion

        #region Designer - Overrides

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which holds the binding source, tooltip
            // and error provider.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


		#region Private Methods - Controls Initialization

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ctlAlarmNumberTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlReadyToArmTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlArmStateTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlPanelNameTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlAreaNumberTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.areaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl_Area = new System.Windows.Forms.TabControl();
            this.tabPage_AreaGeneral = new System.Windows.Forms.TabPage();
            this.tabPage_AreaTriggers = new System.Windows.Forms.TabPage();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            System.Windows.Forms.Label lbl_AssignedTo;
            System.Windows.Forms.Label lbl_AreaNumber;
            System.Windows.Forms.GroupBox groupBox1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label lbl_AreaStatus;
            lbl_AssignedTo = new System.Windows.Forms.Label();
            lbl_AreaNumber = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            lbl_AreaStatus = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.areaBindingSource)).BeginInit();
            this.tabControl_Area.SuspendLayout();
            this.tabPage_AreaGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_AssignedTo
            // 
            lbl_AssignedTo.Location = new System.Drawing.Point(6, 85);
            lbl_AssignedTo.Name = "lbl_AssignedTo";
            lbl_AssignedTo.Size = new System.Drawing.Size(85, 15);
            lbl_AssignedTo.TabIndex = 4;
            lbl_AssignedTo.Text = "Panel Name:";
            lbl_AssignedTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_AreaNumber
            // 
            lbl_AreaNumber.Location = new System.Drawing.Point(6, 25);
            lbl_AreaNumber.Name = "lbl_AreaNumber";
            lbl_AreaNumber.Size = new System.Drawing.Size(85, 15);
            lbl_AreaNumber.TabIndex = 0;
            lbl_AreaNumber.Text = "Area Number:";
            lbl_AreaNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;          
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.m_ctlAlarmNumberTextBox);
            groupBox1.Controls.Add(this.m_ctlReadyToArmTextBox);
            groupBox1.Controls.Add(this.m_ctlArmStateTextBox);
            groupBox1.Controls.Add(this.m_ctlPanelNameTextBox);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(lbl_AreaStatus);
            groupBox1.Controls.Add(lbl_AssignedTo);
            groupBox1.Controls.Add(this.m_ctlAreaNumberTextBox);
            groupBox1.Controls.Add(lbl_AreaNumber);
            groupBox1.Location = new System.Drawing.Point(7, 7);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(454, 120);
            groupBox1.TabIndex = 6;
            groupBox1.TabStop = false;
            groupBox1.Text = "Area Info";
            // 
            // m_ctlAlarmNumberTextBox
            // 
            this.m_ctlAlarmNumberTextBox.Enabled = false;
            this.m_ctlAlarmNumberTextBox.Location = new System.Drawing.Point(314, 23);
            this.m_ctlAlarmNumberTextBox.Name = "m_ctlAlarmNumberTextBox";
            this.m_ctlAlarmNumberTextBox.ReadOnly = true;
            this.m_ctlAlarmNumberTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_ctlAlarmNumberTextBox.TabIndex = 8;
            // 
            // m_ctlReadyToArmTextBox
            // 
            this.m_ctlReadyToArmTextBox.Enabled = false;
            this.m_ctlReadyToArmTextBox.Location = new System.Drawing.Point(314, 53);
            this.m_ctlReadyToArmTextBox.Name = "m_ctlReadyToArmTextBox";
            this.m_ctlReadyToArmTextBox.ReadOnly = true;
            this.m_ctlReadyToArmTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_ctlReadyToArmTextBox.TabIndex = 8;
            // 
            // m_ctlArmStateTextBox
            // 
            this.m_ctlArmStateTextBox.Enabled = false;
            this.m_ctlArmStateTextBox.Location = new System.Drawing.Point(97, 53);
            this.m_ctlArmStateTextBox.Name = "m_ctlArmStateTextBox";
            this.m_ctlArmStateTextBox.ReadOnly = true;
            this.m_ctlArmStateTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_ctlArmStateTextBox.TabIndex = 8;
            // 
            // m_ctlPanelNameTextBox
            // 
            this.m_ctlPanelNameTextBox.Enabled = false;
            this.m_ctlPanelNameTextBox.Location = new System.Drawing.Point(97, 83);
            this.m_ctlPanelNameTextBox.Name = "m_ctlPanelNameTextBox";
            this.m_ctlPanelNameTextBox.ReadOnly = true;
            this.m_ctlPanelNameTextBox.Size = new System.Drawing.Size(317, 20);
            this.m_ctlPanelNameTextBox.TabIndex = 5;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(203, 25);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(105, 15);
            label2.TabIndex = 7;
            label2.Text = "Number of Alarms:";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(203, 55);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(105, 15);
            label1.TabIndex = 7;
            label1.Text = "Ready to Arm:";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_AreaStatus
            // 
            lbl_AreaStatus.Location = new System.Drawing.Point(6, 55);
            lbl_AreaStatus.Name = "lbl_AreaStatus";
            lbl_AreaStatus.Size = new System.Drawing.Size(85, 15);
            lbl_AreaStatus.TabIndex = 7;
            lbl_AreaStatus.Text = "Arm State:";
            lbl_AreaStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlAreaNumberTextBox
            // 
            this.m_ctlAreaNumberTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.areaBindingSource, "AreaNumber", true));
            this.m_ctlAreaNumberTextBox.Enabled = false;
            this.m_ctlAreaNumberTextBox.Location = new System.Drawing.Point(97, 23);
            this.m_ctlAreaNumberTextBox.Name = "m_ctlAreaNumberTextBox";
            this.m_ctlAreaNumberTextBox.ReadOnly = true;
            this.m_ctlAreaNumberTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_ctlAreaNumberTextBox.TabIndex = 1;
            // 
            // tabControl_Area
            // 
            this.tabControl_Area.Controls.Add(this.tabPage_AreaGeneral);
            this.tabControl_Area.Controls.Add(this.tabPage_AreaTriggers);
            this.tabControl_Area.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Area.Location = new System.Drawing.Point(0, 0);
            this.tabControl_Area.Name = "tabControl_Area";
            this.tabControl_Area.SelectedIndex = 0;
            this.tabControl_Area.Size = new System.Drawing.Size(475, 443);
            this.tabControl_Area.TabIndex = 0;
            // 
            // tabPage_AreaGeneral
            // 
            this.tabPage_AreaGeneral.Controls.Add(groupBox1);
            this.tabPage_AreaGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabPage_AreaGeneral.Name = "tabPage_AreaGeneral";
            this.tabPage_AreaGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_AreaGeneral.Size = new System.Drawing.Size(467, 417);
            this.tabPage_AreaGeneral.TabIndex = 0;
            this.tabPage_AreaGeneral.Text = "General";
            this.tabPage_AreaGeneral.UseVisualStyleBackColor = true;
            // 
            // tabPage_AreaTriggers
            // 
            this.tabPage_AreaTriggers.Location = new System.Drawing.Point(4, 22);
            this.tabPage_AreaTriggers.Name = "tabPage_AreaTriggers";
            this.tabPage_AreaTriggers.Size = new System.Drawing.Size(467, 417);
            this.tabPage_AreaTriggers.TabIndex = 2;
            this.tabPage_AreaTriggers.Text = "Triggers";
            this.tabPage_AreaTriggers.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // IxdalinIntrusionAreaEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Area);
            this.Name = "IxdalinIntrusionAreaEditor";
            this.Size = new System.Drawing.Size(475, 443);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.areaBindingSource)).EndInit();
            this.tabControl_Area.ResumeLayout(false);
            this.tabPage_AreaGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Protected members
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        /// <summary>
        /// Left without a data source by the designer; the DataObject setter fills it in, and
        /// m_ctlAreaNumberTextBox binds its Text to AreaNumber through it.
        /// </summary>
        private System.Windows.Forms.BindingSource areaBindingSource;
        private System.Windows.Forms.TabControl tabControl_Area;
        private System.Windows.Forms.TabPage tabPage_AreaGeneral;
        private System.Windows.Forms.TabPage tabPage_AreaTriggers;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox m_ctlAreaNumberTextBox;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox m_ctlPanelNameTextBox;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox m_ctlArmStateTextBox;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox m_ctlReadyToArmTextBox;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox m_ctlAlarmNumberTextBox;
        #endregion

        #endregion
    }
}
