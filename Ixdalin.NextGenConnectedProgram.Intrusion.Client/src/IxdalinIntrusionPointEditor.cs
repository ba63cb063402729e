/*
 * A Windows Forms user control that edits one intrusion point inside the host's client component
 * form. The host assigns the point through DataObject, which also feeds the binding source. OnLoad
 * then looks up the point's panel and area, fills the read-only info boxes, builds the action
 * control on the Triggers tab and sets the host form's maintenance mode check box from the
 * operator's permissions. Before a save, Saving rejects a name already used by another point on
 * the same panel and copies the check box state back into the point. The constructor, OnLoad,
 * Saving and Dispose log exceptions as fatal instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using SoftwareHouse.CrossFire.Client.Actions;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using SoftwareHouse.NextGen.Common.SecurityObjectDefinitions;
using System.Globalization;
using Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    public class IxdalinIntrusionPointEditor : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// The point being edited, set only through the DataObject setter and read by OnLoad and
        /// Saving, so DataObject must be assigned before the control loads.
        /// </summary>
        IxdalinIntrusionPoint m_oPoint = null;
        /// <summary>
        /// Created on the first OnLoad and added to the Triggers tab; the null check there keeps a
        /// later load from adding a second control.
        /// </summary>
        ActionControl m_oPointActionCtrl = null;
        /// <summary>
        /// Point property names offered to the action control; OnLoad appends to this list each
        /// time it runs.
        /// </summary>
        List<String> m_lstPointActionCtrlProperties = new List<string>();
        /// <summary>
        /// Owning panel found in OnLoad; while it is null, Saving skips the duplicate-name check.
        /// </summary>
        IxdalinIntrusionPanel m_oPanel = null;
        /// <summary>
        /// The host form's maintenance mode check box, looked up by control name in OnLoad; Saving
        /// copies its Checked state into the point.
        /// </summary>
        CheckBox m_ctlMaintenanceModeCheckBox = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl m_ctlPointTabControl;
        private System.Windows.Forms.TabPage m_ctlGeneralTab;
        private System.Windows.Forms.TabPage m_ctlTriggersTab;
        private System.Windows.Forms.BindingSource pointBindingSource;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox m_ctlPointNumberTextBox;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox m_ctlPanelNameTextBox;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox m_ctlAreaNameTextBox;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox m_ctlPointFaultStateTextBox;
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox m_ctlPointStateTextBox;

        /////////////////////////////////////////////////////////////////////////////////////////////////////////
        ///
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="none"></param>
        /// <returns>None</returns>
        /// 
        public IxdalinIntrusionPointEditor()
        {
            // Failures in the designer setup are logged here, so construction itself still
            // completes.
            try
            {
                InitializeComponent();
            }
            catch (Exception excep)
            {                
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, excep.Message), excep);
            }
        }
        /////////////////////////////////////////////////////////////////////////////////////////////////////////
        ///
        /// <summary>
        /// Perform any additional initialization after the derailed forms has been initialized.
        /// </summary>
        /// <param name="EventArgs"></param>
        /// <returns>None</returns>

        protected override void OnLoad(EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            try
            {

                // Each "?" in a constraint is filled, in order, from the matching entry of
                // oParameters; here the panel is matched by its object ID.
                String sConstraint = "ObjectID = ?";
                object[] oParameters = new object[] { m_oPoint.PanelID };

                m_oPanel = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPanel), sConstraint, oParameters) as IxdalinIntrusionPanel;

                // When no panel matches, the panel name box stays empty and m_oPanel stays null.
                if (m_oPanel != null)
                {
                    m_ctlPanelNameTextBox.Text = m_oPanel.Name;
                }

                // An area is identified by the pair of panel ID and area number, e.g. PanelID 7
                // with AreaNumber 2 finds area 2 of panel 7.
                sConstraint = "PanelID = ? AND AreaNumber = ?";
                oParameters = new object[] { m_oPoint.PanelID, m_oPoint.AreaNumber };

                IxdalinIntrusionArea oArea = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionArea), sConstraint, oParameters) as IxdalinIntrusionArea;

                if (oArea != null)
                {
                    m_ctlAreaNameTextBox.Text = oArea.Name;
                }

                // Number and states are shown as their ToString text in boxes the designer made
                // disabled and read-only.
                m_ctlPointNumberTextBox.Text = m_oPoint.PointNumber.ToString();
                m_ctlPointStateTextBox.Text = m_oPoint.PointState.ToString();
                m_ctlPointFaultStateTextBox.Text = m_oPoint.PointFaultState.ToString();

                if (m_oPointActionCtrl == null)
                {
                    m_oPointActionCtrl = new ActionControl();
                    m_oPointActionCtrl.Dock = DockStyle.Fill;

                    m_oPointActionCtrl.EnablePropertyValueColumns = true;
                    m_oPointActionCtrl.EnableScheduleColumn = true;
                    m_oPointActionCtrl.Resettable = false;
                    // The action control works on the same point object that this editor edits.
                    m_oPointActionCtrl.DataObject = DataObject;

                    // Each constraint call names one action type the control may offer: event
                    // activation and the area, point, door and output action configurations, all
                    // with the same further arguments.
                    m_oPointActionCtrl.AddActionConstraint(typeof(ActivateEvent), true, null, new object[] { }, false);
                    m_oPointActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionAreaActionConfiguration), true, null, new object[] { }, false);
                    m_oPointActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionPointActionConfiguration), true, null, new object[] { }, false);
                    m_oPointActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionDoorActionConfiguration), true, null, new object[] { }, false);
                    m_oPointActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionOutputActionConfiguration), true, null, new object[] { }, false);

                    m_ctlTriggersTab.Controls.Add(m_oPointActionCtrl);
                }

                // Properties of the point that trigger rows may refer to; the list is handed to
                // ValidProperties only after all twelve names are added.
                m_lstPointActionCtrlProperties.Add("PointState");
                m_lstPointActionCtrlProperties.Add("PointFaultState");
                m_lstPointActionCtrlProperties.Add("BurglaryTrouble");
                m_lstPointActionCtrlProperties.Add("BurglarySupervisory");
                m_lstPointActionCtrlProperties.Add("GasTrouble");
                m_lstPointActionCtrlProperties.Add("GasSupervisory");
                m_lstPointActionCtrlProperties.Add("FireTrouble");
                m_lstPointActionCtrlProperties.Add("FireSupervisory");
                m_lstPointActionCtrlProperties.Add("BurglaryAlarm");
                m_lstPointActionCtrlProperties.Add("PersonalEmergency");
                m_lstPointActionCtrlProperties.Add("GasAlarm");
                m_lstPointActionCtrlProperties.Add("FireAlarm");

                m_oPointActionCtrl.ValidProperties = m_lstPointActionCtrlProperties;

                // The runtime type name of the point's client component is the key for both
                // permission checks below.
                IClientComponent component = ClientComponentsManager.GetComponent(m_oPoint.ClassType);

                // The check box is enabled only when the operator may run both the
                // maintenance-mode-on and the maintenance-mode-off actions for this point; holding
                // just one of them leads to the else branch.
                if (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, m_oPoint.ObjectKey)
                    && ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, m_oPoint.ObjectKey))
                {

                    // Controls with a string key searches only the parent form's direct children
                    // and returns null when no control has that name, hence the null check.
                    m_ctlMaintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                    if (m_ctlMaintenanceModeCheckBox != null)
                    {
                        MaintenanceModeUtilities.EnableCheckBox(m_ctlMaintenanceModeCheckBox);
                        m_ctlMaintenanceModeCheckBox.Checked = m_oPoint.MaintenanceMode;

                    }
                }
                else
                {
                    m_ctlMaintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                    MaintenanceModeUtilities.DisableCheckBox(m_ctlMaintenanceModeCheckBox);
                    if (m_ctlMaintenanceModeCheckBox != null)
                    {
                        // In both branches the box shows the point's current maintenance mode,
                        // whether or not the operator may change it.
                        m_ctlMaintenanceModeCheckBox.Checked = m_oPoint.MaintenanceMode;
                    }
                }

            }
            catch (Exception excep)
            {
                // Any exception, such as one caused by m_oPoint being null, ends loading here; the
                // end-of-method debug line still runs.
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, excep.Message), excep);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        #region IClientComponentControlBuilder Members

        /////////////////////////////////////////////////////////////////////////////////////////////////////////
        ///
        /// <summary>
        /// This function returns the behavioral characteristics of the form.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>The behavior object for this form.</returns>

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on every get: a sizable form with toolbar and
                // default controls, partitions enabled, the maintenance mode option shown and no
                // Save and New.
                ClientComponentFormBehavior oBehavior = new ClientComponentFormBehavior();


                oBehavior.Sizable = true;
                oBehavior.ShowDefaultControls = true;
                oBehavior.ShowToolBar = true;
                oBehavior.ShowSaveAndNew = false;
                oBehavior.PartitionEnabled = true;
                oBehavior.ShowMaintenanceMode = true;
                oBehavior.Title = "Belravel (Ixdalin) Intrusion Point Editor";

                return oBehavior;
            }
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////////////
        ///
        /// <summary>
        /// The function gets or sets the data object model for the form.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>None</returns>

        public IDataServiceObject DataObject
        {
            // The getter returns m_oPoint, so a value that was not a point reads back as null.
            get { return m_oPoint; }
            set
            {
                // A value that is not a IxdalinIntrusionPoint leaves m_oPoint null while the
                // binding source still receives the object, and later calls that use m_oPoint then
                // fail.
                m_oPoint = value as IxdalinIntrusionPoint;
                pointBindingSource.DataSource = value;

            }

        }

        /////////////////////////////////////////////////////////////////////////////////////////////////////////
        ///
        /// <summary>
        /// This function gets the binding source for the form.
        /// </summary>
        /// <param name="None"></param>
        /// <returns>Binding source for the form.</returns>

        public BindingSource ComponentBindingSource
        {
            // The same binding source whose DataSource the DataObject setter assigns.
            get { return pointBindingSource; }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return errorProvider1; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return helpProvider1; }
        }

        public ToolTip ComponentToolTip
        {
            get { return toolTip1; }
        }

        public string HelpKeyWord
        {
            get
            {

                // No help keyword is given; only the help file name below is supplied.
                return String.Empty;
            }
        }

        public string HelpNameSpace
        {
            get
            {
                return "MainHelp.chm";

            }
        }
        #endregion
        #region ISupportedCommonTabs Members

        public ICommonTab[] CommonTabs
        {
            get
            {
                // Returns a new array on each call, holding a single state images page.
                return new ICommonTab[]{new StateImagesPage()};
            }
        }

        #endregion

        public TabControl CrossfireControlTabControl
        {
            get
            {
                // Returns the editor's own tab control, which holds the General and Triggers tabs.
                return m_ctlPointTabControl;
            }
        }

        /// <summary>
        /// Nothing is kept outside the point, so a cancel needs no cleanup.
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {

        }

        /// <summary>
        /// Runs before the host saves the object and can stop the save through args.SaveOption.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            try
            {               

                if (m_oPanel != null)
                {
                    // The name comes from the host form's nameTextBox, so the check uses the text
                    // as currently typed, not the stored point name.
                    System.Windows.Forms.TextBox pointName = this.ParentForm.Controls["nameTextBox"] as System.Windows.Forms.TextBox;
                    Boolean bIsDuplicated = false;
                    String sConstraint = "PanelID = ?";
                    object[] oParameters = new object[] { m_oPanel.ObjectID };
                    // Fetches every point on the same panel, including the one being edited.
                    IDataServiceCollection oPoints = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionPoint), sConstraint, oParameters) as IDataServiceCollection;
                    
                    if (oPoints != null && oPoints.Count > 0)
                    {
                        foreach (DataServiceObject oPoint in oPoints)
                        {
                            IxdalinIntrusionPoint point = oPoint as IxdalinIntrusionPoint;
                            // A duplicate needs identical name text (case-sensitive) and a
                            // different point number. For example, when editing point 5 named
                            // "Door A", point 3 named "Door A" blocks the save, point 5 itself is
                            // skipped, and point 3 named "door a" does not match.
                            if (pointName.Text == point.Name &&
                                point.PointNumber != Int32.Parse(m_ctlPointNumberTextBox.Text))
                            {
                                bIsDuplicated = true;
                                break;
                            }
                        }
                    }

                    if (bIsDuplicated)
                    {                        
                        MessageBox.Show("The point name already exists in the system. Please re-enter a unique point name.", "Error: Duplicate Point Name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // The object is not saved, and the early return also leaves the point's
                        // maintenance mode unchanged.
                        args.SaveOption = SaveOption.DoNotSaveObject;
                        return;
                    }                                    
                }

                // Reached only when no duplicate was found or there is no panel, so the saved
                // point carries the check box state.
                m_oPoint.MaintenanceMode = m_ctlMaintenanceModeCheckBox.Checked;

            }
            catch (Exception excep)
            {
                // A failure is logged and args.SaveOption is left as it was.
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, excep.Message), excep);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        protected override void Dispose(bool bIsDisposing)
        {
            try
            {
                // The designer container is disposed only on explicit disposal; the base class is
                // disposed in both cases.
                if (bIsDisposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(bIsDisposing);
            }
            catch (Exception excep)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, excep.Message), excep);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout: a tab control whose General tab holds a group of five disabled,
        /// read-only boxes with labels. The Triggers tab starts empty and receives its action
        /// control in OnLoad. The labels and the group box are locals, reachable only through their
        /// parents' control collections.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ctlPointFaultStateTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlPointStateTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlAreaNameTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlPanelNameTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlPointNumberTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.m_ctlPointTabControl = new System.Windows.Forms.TabControl();
            this.m_ctlGeneralTab = new System.Windows.Forms.TabPage();
            this.m_ctlTriggersTab = new System.Windows.Forms.TabPage();
            this.pointBindingSource = new System.Windows.Forms.BindingSource(this.components);
            System.Windows.Forms.Label lbl_AssignedTo = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbl_PointNumber = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox groupBox1 = new System.Windows.Forms.GroupBox();
            System.Windows.Forms.Label lbl_PointFaultState = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbl_PointState = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbl_AreaName = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.m_ctlPointTabControl.SuspendLayout();
            this.m_ctlGeneralTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pointBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_AssignedTo
            // 
            lbl_AssignedTo.Location = new System.Drawing.Point(6, 85);
            lbl_AssignedTo.Name = "lbl_AssignedTo";
            lbl_AssignedTo.Size = new System.Drawing.Size(85, 15);
            lbl_AssignedTo.TabIndex = 2;
            lbl_AssignedTo.Text = "Panel Name:";
            lbl_AssignedTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_PointNumber
            // 
            lbl_PointNumber.Location = new System.Drawing.Point(6, 25);
            lbl_PointNumber.Name = "lbl_PointNumber";
            lbl_PointNumber.Size = new System.Drawing.Size(85, 15);
            lbl_PointNumber.TabIndex = 0;
            lbl_PointNumber.Text = "Point Number:";
            lbl_PointNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.m_ctlPointFaultStateTextBox);
            groupBox1.Controls.Add(lbl_PointFaultState);
            groupBox1.Controls.Add(this.m_ctlPointStateTextBox);
            groupBox1.Controls.Add(lbl_PointState);
            groupBox1.Controls.Add(this.m_ctlAreaNameTextBox);
            groupBox1.Controls.Add(this.m_ctlPanelNameTextBox);
            groupBox1.Controls.Add(lbl_AreaName);
            groupBox1.Controls.Add(lbl_AssignedTo);
            groupBox1.Controls.Add(lbl_PointNumber);
            groupBox1.Controls.Add(this.m_ctlPointNumberTextBox);
            groupBox1.Location = new System.Drawing.Point(6, 6);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(453, 120);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "Point Info";
            // 
            // m_ctlPointFaultStateTextBox
            // 
            this.m_ctlPointFaultStateTextBox.Enabled = false;
            this.m_ctlPointFaultStateTextBox.Location = new System.Drawing.Point(304, 53);
            this.m_ctlPointFaultStateTextBox.Name = "m_ctlPointFaultStateTextBox";
            this.m_ctlPointFaultStateTextBox.ReadOnly = true;
            this.m_ctlPointFaultStateTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_ctlPointFaultStateTextBox.TabIndex = 10;
            // 
            // lbl_PointFaultState
            // 
            lbl_PointFaultState.Location = new System.Drawing.Point(203, 55);
            lbl_PointFaultState.Name = "lbl_PointFaultState";
            lbl_PointFaultState.Size = new System.Drawing.Size(95, 15);
            lbl_PointFaultState.TabIndex = 9;
            lbl_PointFaultState.Text = "Point Fault State:";
            lbl_PointFaultState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlPointStateTextBox
            // 
            this.m_ctlPointStateTextBox.Enabled = false;
            this.m_ctlPointStateTextBox.Location = new System.Drawing.Point(304, 23);
            this.m_ctlPointStateTextBox.Name = "m_ctlPointStateTextBox";
            this.m_ctlPointStateTextBox.ReadOnly = true;
            this.m_ctlPointStateTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_ctlPointStateTextBox.TabIndex = 8;
            // 
            // lbl_PointState
            // 
            lbl_PointState.Location = new System.Drawing.Point(203, 25);
            lbl_PointState.Name = "lbl_PointState";
            lbl_PointState.Size = new System.Drawing.Size(95, 15);
            lbl_PointState.TabIndex = 7;
            lbl_PointState.Text = "Point State:";
            lbl_PointState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlAreaNameTextBox
            // 
            this.m_ctlAreaNameTextBox.Enabled = false;
            this.m_ctlAreaNameTextBox.Location = new System.Drawing.Point(97, 53);
            this.m_ctlAreaNameTextBox.Name = "m_ctlAreaNameTextBox";
            this.m_ctlAreaNameTextBox.ReadOnly = true;
            this.m_ctlAreaNameTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_ctlAreaNameTextBox.TabIndex = 6;
            // 
            // m_ctlPanelNameTextBox
            // 
            this.m_ctlPanelNameTextBox.Enabled = false;
            this.m_ctlPanelNameTextBox.Location = new System.Drawing.Point(97, 83);
            this.m_ctlPanelNameTextBox.Name = "m_ctlPanelNameTextBox";
            this.m_ctlPanelNameTextBox.ReadOnly = true;
            this.m_ctlPanelNameTextBox.Size = new System.Drawing.Size(307, 20);
            this.m_ctlPanelNameTextBox.TabIndex = 3;
            // 
            // lbl_AreaName
            // 
            lbl_AreaName.Location = new System.Drawing.Point(6, 55);
            lbl_AreaName.Name = "lbl_AreaName";
            lbl_AreaName.Size = new System.Drawing.Size(85, 15);
            lbl_AreaName.TabIndex = 5;
            lbl_AreaName.Text = "Area Name:";
            lbl_AreaName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlPointNumberTextBox
            // 
            this.m_ctlPointNumberTextBox.Enabled = false;
            this.m_ctlPointNumberTextBox.Location = new System.Drawing.Point(97, 23);
            this.m_ctlPointNumberTextBox.Name = "m_ctlPointNumberTextBox";
            this.m_ctlPointNumberTextBox.ReadOnly = true;
            this.m_ctlPointNumberTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_ctlPointNumberTextBox.TabIndex = 1;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // m_ctlPointTabControl
            // 
            this.m_ctlPointTabControl.Controls.Add(this.m_ctlGeneralTab);
            this.m_ctlPointTabControl.Controls.Add(this.m_ctlTriggersTab);
            this.m_ctlPointTabControl.Location = new System.Drawing.Point(6, 1);
            this.m_ctlPointTabControl.Name = "m_ctlPointTabControl";
            this.m_ctlPointTabControl.SelectedIndex = 0;
            this.m_ctlPointTabControl.Size = new System.Drawing.Size(473, 443);
            this.m_ctlPointTabControl.TabIndex = 0;
            // 
            // m_ctlGeneralTab
            // 
            this.m_ctlGeneralTab.Controls.Add(groupBox1);
            this.m_ctlGeneralTab.Location = new System.Drawing.Point(4, 22);
            this.m_ctlGeneralTab.Name = "m_ctlGeneralTab";
            this.m_ctlGeneralTab.Padding = new System.Windows.Forms.Padding(3);
            this.m_ctlGeneralTab.Size = new System.Drawing.Size(465, 417);
            this.m_ctlGeneralTab.TabIndex = 0;
            this.m_ctlGeneralTab.Text = "General";
            this.m_ctlGeneralTab.UseVisualStyleBackColor = true;
            // 
            // m_ctlTriggersTab
            // 
            this.m_ctlTriggersTab.Location = new System.Drawing.Point(4, 22);
            this.m_ctlTriggersTab.Name = "m_ctlTriggersTab";
            this.m_ctlTriggersTab.Padding = new System.Windows.Forms.Padding(3);
            this.m_ctlTriggersTab.Size = new System.Drawing.Size(465, 417);
            this.m_ctlTriggersTab.TabIndex = 1;
            this.m_ctlTriggersTab.Text = "Triggers";
            this.m_ctlTriggersTab.UseVisualStyleBackColor = true;
            // 
            // IxdalinIntrusionPointEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ctlPointTabControl);
            this.Name = "IxdalinIntrusionPointEditor";
            this.Size = new System.Drawing.Size(483, 453);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.m_ctlPointTabControl.ResumeLayout(false);
            this.m_ctlGeneralTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pointBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
