/*
 * Shows a door's number, mode and owning panel read-only, lets an operator attach trigger actions
 * on a second tab, and manages the door's maintenance mode through a checkbox owned by the parent
 * form. The DataObject setter gives the editor its door and feeds the binding source. OnLoad then
 * reads that door, looks up its panel by PanelID and fills the controls. Saving uses the panel and
 * checkbox that OnLoad stored in fields to reject a name already used by another door on the same
 * panel, or else to copy the checkbox state into the door. Exceptions in the constructor, OnLoad,
 * Saving and Dispose are logged through the Fatal logger and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.NextGen.Common.SecurityObjectDefinitions;
using TextBox = System.Windows.Forms.TextBox;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    /// <summary>
    /// Editor for an intrusion panel door.
    /// </summary>
    public class IxdalinIntrusionDoorEditor :UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Door object
        /// </summary>
        private IxdalinIntrusionDoor m_oDoor = null;
        /// <summary>
        /// controller object of current door
        /// </summary>
        private IxdalinIntrusionPanel m_oPanel = null;
        /// <summary>
        /// CheckBox for maintenance mode
        /// </summary>
        private CheckBox m_ctlMaintenanceModeCheckBox = null;
        /// <summary>
        /// Door Action control
        /// </summary>
        private ActionControl m_oDoorActionCtrl = null;

        //List of actions available to Door triggers(For door Mode)
        private List<String> m_lstDoorActionCtrlProperties = new List<String>();

        #region Events
        /// <summary>
        /// Actions when the door editor is canceled.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The EventArgs.</param>
        public void Canceled(object sender, EventArgs args)
        {
           
        }

        /// <summary>
        /// Actions before the door editor is saved.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The SaveObjectEventArgs.</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
               // The duplicate check runs only when OnLoad found a panel. A clash is a door on
               // that panel with the same name but a different door number, so the stored record
               // of the door being edited is skipped. For example, editing door 3 named Lobby
               // while door 5 is also Lobby cancels the save, but door 3 matching itself does not.
               IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
               try
                {
                    if (m_oPanel != null)
                    {
                        // The name box belongs to the hosting form, not to this control, and is
                        // found by its control name.
                        TextBox doorNameControl = this.ParentForm.Controls["nameTextBox"] as TextBox;
                        bool foundDuplicatedDoor = false;
                        // The query returns every door whose PanelID equals the panel's ObjectID,
                        // with the value bound to the "?" placeholder.
                        IDataServiceCollection iDoors = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionDoor), 
                            "PanelID = ?", new object[] { m_oPanel.ObjectID }) as IDataServiceCollection;

                        if (iDoors != null && iDoors.Count > 0)
                        {
                            foreach (DataServiceObject door in iDoors)
                            {
                                IxdalinIntrusionDoor ixdalinDoor = door as IxdalinIntrusionDoor;
                                // The comparison is exact and case-sensitive, so "Lobby" and
                                // "lobby" do not clash. The number is parsed back from the
                                // read-only door number box that OnLoad filled from the door.
                                if (doorNameControl.Text == ixdalinDoor.Name  &&
                                    ixdalinDoor.DoorNumber != Int32.Parse(m_ctlDoorNumberTextBox.Text))
                                {
                                    foundDuplicatedDoor = true;
                                    // One match is enough to reject the name, so the scan stops
                                    // there.
                                    break;
                                }
                            } 
                        }

                        if (foundDuplicatedDoor)
                        {
                            MessageBox.Show("The door name already exists in the system. " +
                                            "Please re-enter a unique door name.",
                                            "Error: Duplicate Door Name", MessageBoxButtons.OK,
                                            MessageBoxIcon.Hand);
                            // Returning after cancelling leaves MaintenanceMode on the door
                            // unchanged.
                            args.SaveOption = SaveOption.Cancel;
                            return;
                        }
                    }

                    // Save the Maintenance Mode.
                    m_oDoor.MaintenanceMode = m_ctlMaintenanceModeCheckBox.Checked; 

                 }
                 catch(Exception e)
                 {
                        // The exception is only logged; args.SaveOption is not touched here.
                        IxdalinIntrusionLogger.Logger.Fatal(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION, e.Message), e);
                 }
                 IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
             
        }

        /// <summary>
        /// Actions when the component is saved.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The SaveObjectEventArgs.</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }
        #endregion Events

        /// <summary>
        /// Handles the Load event of the door editor. Updates the controller information in the editor.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnLoad(System.EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
             
                //Update the Panel Name at first
                string whereClausePanel = @"ObjectID = ?";
                // The panel is looked up by the door's PanelID; if no door was set, the null
                // reference is caught and logged below.
                object[] whereClausePanelArgs = new object[] { m_oDoor.PanelID };

                // When no panel matches, m_oPanel stays null, the panel name box stays empty and
                // Saving skips the duplicate check.
                m_oPanel = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPanel), whereClausePanel, whereClausePanelArgs) as IxdalinIntrusionPanel;

                if (m_oPanel != null)
                {
                    m_ctlPanelNameTextBox.Text = m_oPanel.Name;
                }

                // Saving parses this text back to tell the edited door apart from others with the
                // same name.
                m_ctlDoorNumberTextBox.Text = m_oDoor.DoorNumber.ToString();
                // Enum.GetName returns null for a value with no named member, which leaves the
                // mode box empty.
                m_ctlDoorModeTextBox.Text = Enum.GetName(typeof(Ixdalin.Security.Sdk.Enumerations.DoorModes), m_oDoor.DoorMode);

                //Initialize the door action Contrl only if it is null
                if (m_oDoorActionCtrl == null)
                {
                    // The action control is built once, so a second OnLoad reuses it rather than
                    // adding another copy to the Triggers tab.
                    m_oDoorActionCtrl = new ActionControl();
                    m_oDoorActionCtrl.Dock = DockStyle.Fill;
                    m_oDoorActionCtrl.EnablePropertyValueColumns = true;
                    m_oDoorActionCtrl.EnableScheduleColumn = true;
                    m_oDoorActionCtrl.Resettable = false;
                    // The action control shares the same door object that the editor exposes
                    // through DataObject.
                    m_oDoorActionCtrl.DataObject = this.DataObject;

                    // Five action types are registered as constraints on the trigger control: the
                    // event activation and the four intrusion area, point, door and output action
                    // configurations.
                    m_oDoorActionCtrl.AddActionConstraint(typeof(SoftwareHouse.CrossFire.Client.Actions.ActivateEvent), true);
                    m_oDoorActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionAreaActionConfiguration), true);
                    m_oDoorActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionPointActionConfiguration), true);
                    m_oDoorActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionDoorActionConfiguration), true);
                    m_oDoorActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionOutputActionConfiguration), true);
              
                    // Docked to fill, the control takes the whole Triggers tab, which is empty in
                    // the designer layout.
                    m_ctlDoorTriggersTab.Controls.Add(m_oDoorActionCtrl);
                }
                
                //Add the list of doorMode actions
                m_lstDoorActionCtrlProperties.Add("DoorMode");
                
                //Add this list to the door Action control
                m_oDoorActionCtrl.ValidProperties = m_lstDoorActionCtrlProperties;

                // Get the Behavior for MaintenanceMode on/off
                IClientComponent clientComponent = ClientComponentsManager.GetComponent(m_oDoor.ClassType);
                // The checkbox is enabled only when the operator may run both the maintenance-on
                // and maintenance-off commands on this door; an operator holding only one of the
                // two gets a disabled box.
                if (ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), 
                    MaintenanceModeOnExecutor.MenuID, m_oDoor.ObjectKey) &&
                    ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), 
                    MaintenanceModeOffExecutor.MenuID, m_oDoor.ObjectKey))
                {
                    // The checkbox is looked up by name on the parent form and may be absent,
                    // hence the null test.
                    m_ctlMaintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                    if (m_ctlMaintenanceModeCheckBox != null)
                    {
                        MaintenanceModeUtilities.EnableCheckBox(m_ctlMaintenanceModeCheckBox);
                        // The box is filled from the door on both paths; Saving copies its state
                        // back to the door.
                        m_ctlMaintenanceModeCheckBox.Checked = m_oDoor.MaintenanceMode;
                    }
                }
                else
                {
                    // Without both permissions the box is still fetched so that it can be disabled
                    // and show the door's current state.
                    m_ctlMaintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                    MaintenanceModeUtilities.DisableCheckBox(m_ctlMaintenanceModeCheckBox);
                    if (m_ctlMaintenanceModeCheckBox != null)
                    {
                        m_ctlMaintenanceModeCheckBox.Checked = m_oDoor.MaintenanceMode;
                    }
                }
            }

            catch (Exception ex)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }

        #region Properties

        /// <summary>
        /// Gets the behavior of this door editor.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on every read, so the host sees the same settings
                // each time.
                ClientComponentFormBehavior oBehavior = new ClientComponentFormBehavior();

                oBehavior.Sizable = true;
                oBehavior.ShowDefaultControls = true;
                oBehavior.ShowToolBar = true;
                oBehavior.ShowSaveAndNew = false;
                oBehavior.PartitionEnabled = true;
                // The maintenance mode flag shown here goes with the parent-form checkbox that
                // OnLoad looks up by name.
                oBehavior.ShowMaintenanceMode = true;
                oBehavior.Title = "Belravel (Ixdalin) Intrusion Door Editor";
                return oBehavior;
            }
        }

        /// <summary>
        /// Gets or sets the door data object
        /// </summary>
        public IDataServiceObject DataObject
        {
            // Because the setter casts with as, reading back after assigning a non-door value
            // returns null.
            get { return m_oDoor; }
            // A value that is not a IxdalinIntrusionDoor leaves m_oDoor null while the binding
            // source still gets the value.
            set { m_oDoor = value as IxdalinIntrusionDoor;
            doorBindingSource.DataSource = value;
            }
        }

        /// <summary>
        /// Gets the DataBinding Source for Door
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            // This is the binding source that the DataObject setter points at the door.
            get { return doorBindingSource; }
        }

        /// <summary>
        /// Gets the error provider
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get { return errorProvider1; }
        }

        /// <summary>
        /// Gets the help provider
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get { return helpProvider1; }
        }

        /// <summary>
        /// Gets the tooltip
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get { return toolTip1; }
        }

        /// <summary>
        /// Not used
        /// </summary>
        public string HelpKeyWord
        {
            // An empty keyword is returned, so no help topic is named.
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the help file name
        /// </summary>
        public string HelpNameSpace
        {
            // Only the help file name is given; HelpKeyWord supplies no topic within it.
            get { return "MainHelp.chm"; }
        }

        /// <summary>
        /// Gets supported dynamic common tabs
        /// List of all aspects we want to enable for this editor:
        /// StateImagesPage - Gain messages indicator 
        /// </summary>
        public ICommonTab[] CommonTabs
        {
            get
            {

                // Each read builds a fresh one-element array holding a new state images page.
                return new ICommonTab[] { 
                    new StateImagesPage()
                };
            }
        }

        /// <summary>
        /// Gets the door control tab control
        /// </summary>
        public TabControl CrossfireControlTabControl
        {
            // The returned tab control holds the General and Triggers tabs built in
            // InitializeComponent.
            get { return m_ctlDoorTabControl;}
        }
        #endregion Properties

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="bIsDisposing">If disposing is true, managed resources should be disposed.</param>
        protected override void Dispose(bool bIsDisposing)
        {
            try
            {
                // The container disposes the tooltip, error provider and binding source that
                // InitializeComponent created with it.
                if (bIsDisposing && components != null)
                {
                    components.Dispose();
                }
                // The base dispose runs inside the try, so an exception from it is also logged
                // rather than thrown.
                base.Dispose(bIsDisposing);
            }
            catch (Exception e)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION, e.Message), e);
            }
        }
        #endregion Dispose

        #region InitializeComponent
        /// <summary>
        /// The layout is a tab control with a General tab and a Triggers tab. The General tab holds
        /// a group box with disabled, read-only door number, door mode and panel name boxes, and
        /// the Triggers tab stays empty until OnLoad adds the action control. Labels and the group
        /// box are locals kept alive through their parents' Controls collections.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider( this.components );
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.doorBindingSource = new System.Windows.Forms.BindingSource( this.components );
            this.m_ctlDoorTabControl = new System.Windows.Forms.TabControl();
            this.m_ctlDoorGeneralTab = new System.Windows.Forms.TabPage();
            this.m_ctlPanelNameTextBox = new System.Windows.Forms.TextBox();
            this.m_ctlDoorNumberTextBox = new System.Windows.Forms.TextBox();
            this.m_ctlDoorTriggersTab = new System.Windows.Forms.TabPage();
            this.m_ctlDoorModeTextBox = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label lbl_AssignedToPanel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbl_DoorNumber = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbl_DoorMode = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox groupBox1;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doorBindingSource)).BeginInit();
            this.m_ctlDoorTabControl.SuspendLayout();
            this.m_ctlDoorGeneralTab.SuspendLayout();
            groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // m_ctlDoorTabControl
            // 
            this.m_ctlDoorTabControl.Controls.Add(this.m_ctlDoorGeneralTab);
            this.m_ctlDoorTabControl.Controls.Add(this.m_ctlDoorTriggersTab);
            this.m_ctlDoorTabControl.Location = new System.Drawing.Point(3, 13);
            this.m_ctlDoorTabControl.Name = "m_ctlDoorTabControl";
            this.m_ctlDoorTabControl.SelectedIndex = 0;
            this.m_ctlDoorTabControl.Size = new System.Drawing.Size(475, 443);
            this.m_ctlDoorTabControl.TabIndex = 0;
            // 
            // m_ctlDoorGeneralTab
            // 
            this.m_ctlDoorGeneralTab.Controls.Add(groupBox1);
            this.m_ctlDoorGeneralTab.Location = new System.Drawing.Point(4, 22);
            this.m_ctlDoorGeneralTab.Name = "m_ctlDoorGeneralTab";
            this.m_ctlDoorGeneralTab.Padding = new System.Windows.Forms.Padding(3);
            this.m_ctlDoorGeneralTab.Size = new System.Drawing.Size(467, 417);
            this.m_ctlDoorGeneralTab.TabIndex = 0;
            this.m_ctlDoorGeneralTab.Text = "General";
            this.m_ctlDoorGeneralTab.UseVisualStyleBackColor = true;
            // 
            // m_ctlPanelNameTextBox
            // 
            this.m_ctlPanelNameTextBox.Enabled = false;
            this.m_ctlPanelNameTextBox.Location = new System.Drawing.Point(97, 53);
            this.m_ctlPanelNameTextBox.Name = "m_ctlPanelNameTextBox";
            this.m_ctlPanelNameTextBox.ReadOnly = true;
            this.m_ctlPanelNameTextBox.Size = new System.Drawing.Size(297, 20);
            this.m_ctlPanelNameTextBox.TabIndex = 3;
            // 
            // lbl_AssignedToPanel
            // 
            lbl_AssignedToPanel.Location = new System.Drawing.Point(6, 55);
            lbl_AssignedToPanel.Name = "lbl_AssignedToPanel";
            lbl_AssignedToPanel.Size = new System.Drawing.Size(85, 15);
            lbl_AssignedToPanel.TabIndex = 2;
            lbl_AssignedToPanel.Text = "Panel Name:";
            lbl_AssignedToPanel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlDoorNumberTextBox
            // 
            this.m_ctlDoorNumberTextBox.Enabled = false;
            this.m_ctlDoorNumberTextBox.Location = new System.Drawing.Point(97, 23);
            this.m_ctlDoorNumberTextBox.Name = "m_ctlDoorNumberTextBox";
            this.m_ctlDoorNumberTextBox.ReadOnly = true;
            this.m_ctlDoorNumberTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_ctlDoorNumberTextBox.TabIndex = 1;
            // 
            // lbl_DoorNumber
            // 
            lbl_DoorNumber.Location = new System.Drawing.Point(6, 25);
            lbl_DoorNumber.Name = "lbl_DoorNumber";
            lbl_DoorNumber.Size = new System.Drawing.Size(85, 15);
            lbl_DoorNumber.TabIndex = 0;
            lbl_DoorNumber.Text = "Door Number:";
            lbl_DoorNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlDoorTriggersTab
            // 
            this.m_ctlDoorTriggersTab.Location = new System.Drawing.Point(4, 22);
            this.m_ctlDoorTriggersTab.Name = "m_ctlDoorTriggersTab";
            this.m_ctlDoorTriggersTab.Padding = new System.Windows.Forms.Padding(3);
            this.m_ctlDoorTriggersTab.Size = new System.Drawing.Size(467, 417);
            this.m_ctlDoorTriggersTab.TabIndex = 1;
            this.m_ctlDoorTriggersTab.Text = "Triggers";
            this.m_ctlDoorTriggersTab.UseVisualStyleBackColor = true;
            // 
            // m_ctlDoorModeTextBox
            // 
            this.m_ctlDoorModeTextBox.Enabled = false;
            this.m_ctlDoorModeTextBox.Location = new System.Drawing.Point(294, 23);
            this.m_ctlDoorModeTextBox.Name = "m_ctlDoorModeTextBox";
            this.m_ctlDoorModeTextBox.ReadOnly = true;
            this.m_ctlDoorModeTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_ctlDoorModeTextBox.TabIndex = 5;
            // 
            // lbl_DoorMode
            // 
            lbl_DoorMode.Location = new System.Drawing.Point(203, 25);
            lbl_DoorMode.Name = "lbl_DoorMode";
            lbl_DoorMode.Size = new System.Drawing.Size(85, 15);
            lbl_DoorMode.TabIndex = 4;
            lbl_DoorMode.Text = "Door Mode:";
            lbl_DoorMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.m_ctlDoorNumberTextBox);
            groupBox1.Controls.Add(this.m_ctlPanelNameTextBox);
            groupBox1.Controls.Add(this.m_ctlDoorModeTextBox);
            groupBox1.Controls.Add(lbl_AssignedToPanel);
            groupBox1.Controls.Add(lbl_DoorNumber);
            groupBox1.Controls.Add(lbl_DoorMode);
            groupBox1.Location = new System.Drawing.Point(6, 6);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(455, 90);
            groupBox1.TabIndex = 6;
            groupBox1.TabStop = false;
            groupBox1.Text = "Door Info";
            // 
            // IxdalinIntrusionDoorEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ctlDoorTabControl);
            this.Name = "IxdalinIntrusionDoorEditor";
            this.Size = new System.Drawing.Size(483, 463);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doorBindingSource)).EndInit();
            this.m_ctlDoorTabControl.ResumeLayout(false);
            this.m_ctlDoorGeneralTab.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public IxdalinIntrusionDoorEditor()
        {
            try
            {
                // A failure while building the controls is logged, so the editor can still be
                // returned with some controls missing.
                InitializeComponent();
            }

            catch (Exception e)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(System.Globalization.CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION, e.Message), e);
            }
        }
        #endregion Constructor

        #region ClassLevelDeclarations
        /// <summary>
        /// This container owns the components that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TextBox m_ctlPanelNameTextBox;
        private TabControl m_ctlDoorTabControl;
        private TabPage m_ctlDoorGeneralTab;
        private TabPage m_ctlDoorTriggersTab;
        private ToolTip toolTip1;
        private ErrorProvider errorProvider1;
        private HelpProvider helpProvider1;
        private BindingSource doorBindingSource;
        /// <summary>
        /// The box is disabled and read-only, so the number Saving parses is always the one OnLoad
        /// wrote from the door.
        /// </summary>
        private TextBox m_ctlDoorNumberTextBox;
        private TextBox m_ctlDoorModeTextBox;
        #endregion ClassLevelDeclarations
    }
}
