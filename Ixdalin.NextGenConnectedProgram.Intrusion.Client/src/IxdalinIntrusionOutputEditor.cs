/*
 * Hosts the editing view for one intrusion output inside the client's component form framework.
 * The framework assigns the output through DataObject, which also feeds the binding source. OnLoad
 * then looks up the owning panel, fills the read-only General fields, builds the Triggers action
 * list once, and enables or disables the parent form's maintenance-mode check box according to
 * operator rights. Saving runs when the form saves: it rejects a name already used by another
 * output of the same panel and copies the check box state back to the output. The remaining
 * members hand the framework the form behavior, providers, common tabs and tab control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using TextBox = System.Windows.Forms.TextBox;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    public class IxdalinIntrusionOutputEditor : System.Windows.Forms.UserControl,
        SoftwareHouse.CrossFire.Client.Core.IClientComponentControlBuilder,
        SoftwareHouse.CrossFire.Client.Core.IClientComponentControlEvents,
        SoftwareHouse.CrossFire.Client.Core.ISupportedCommonTabs
    {
        #region Private Member Variables

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Output being edited. It is set only through the DataObject setter, which must run before
        /// OnLoad because OnLoad dereferences it without a null check.
        /// </summary>
        IxdalinIntrusionOutput m_oOutput = null;
        ActionControl m_oOutputActionCtrl = null;
        /// <summary>
        /// Property names handed to the action control as ValidProperties; OnLoad adds "IsOn", the
        /// only name any code here adds.
        /// </summary>
        List<string> m_lstOutputActionCtrlProperties = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Panel that owns the output, found by OnLoad from the output's PanelID; Saving skips the
        /// uniqueness check while it is null.
        /// </summary>
        IxdalinIntrusionPanel m_oPanel=null;
        /// <summary>
        /// Refers to a check box on the parent form, not a child of this control; OnLoad looks it
        /// up by name and Saving reads it back.
        /// </summary>
        private System.Windows.Forms.CheckBox m_ctlMaintenanceModeCheckBox;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TabControl m_ctlOutputTabControl;
        private System.Windows.Forms.TabPage m_ctlGeneralTab;
        private System.Windows.Forms.TextBox m_ctlOutputStateTextBox;
        private System.Windows.Forms.TextBox m_ctlPanelNameTextBox;
        private System.Windows.Forms.TextBox m_ctlOutputNumberTextBox;
        private System.Windows.Forms.TabPage m_ctlTriggersTab;
        private System.Windows.Forms.BindingSource outputBindingSource;
        #endregion

        #region Constructors

        /// <summary>
        /// Failures during designer setup are logged as fatal and not rethrown, so the control is
        /// still created even if some child controls were not built.
        /// </summary>
        public IxdalinIntrusionOutputEditor()
        {
            try
            {
                InitializeComponent();                
            }
            catch (Exception oException)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(System.Globalization.CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
            }
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Every step depends on m_oOutput already being assigned. An exception is logged as fatal
        /// and skips all remaining steps, leaving later fields unfilled.
        /// </summary>
        protected override void OnLoad(EventArgs oNotInUse)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));

            try
            {
                // The "?" is bound positionally to the output's PanelID, so the panel whose
                // ObjectID equals it is requested; the as cast yields null for any result that is
                // not a panel.
                string strPredicate = "ObjectID = ?";
                object[] oArguments = new object[] { m_oOutput.PanelID };
                m_oPanel = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPanel), strPredicate, oArguments) as IxdalinIntrusionPanel;


                // With no panel found, the panel name field stays empty and m_oPanel stays null.
                if (m_oPanel != null)
                    m_ctlPanelNameTextBox.Text = m_oPanel.Name;
                m_ctlOutputNumberTextBox.Text = m_oOutput.OutputNumber.ToString();
                // Any value other than true shows "OFF".
                m_ctlOutputStateTextBox.Text = (m_oOutput.IsOn == true) ? "ON" : "OFF";

                // The null guard keeps a repeated load from adding a second action control to the
                // Triggers tab.
                if (m_oOutputActionCtrl == null)
                {
                    m_oOutputActionCtrl = new ActionControl();
                    m_oOutputActionCtrl.Dock = DockStyle.Fill;
                    m_oOutputActionCtrl.EnablePropertyValueColumns = true;
                    m_oOutputActionCtrl.EnableScheduleColumn = true;
                    m_oOutputActionCtrl.Resettable = false;
                    // Binds the action list to the same output object assigned through DataObject.
                    m_oOutputActionCtrl.DataObject = DataObject;
                    // These five constraints limit the actions an operator can pick for this
                    // output's triggers to activating an event and the area, point, door and
                    // output action types.
                    m_oOutputActionCtrl.AddActionConstraint(typeof(SoftwareHouse.CrossFire.Client.Actions.ActivateEvent), true, null, new System.Object[0], false);
                    m_oOutputActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionAreaActionConfiguration), true, null, new System.Object[0], false);
                     m_oOutputActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionPointActionConfiguration), true, null, new System.Object[0], false); 
                    m_oOutputActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionDoorActionConfiguration), true, null, new System.Object[0], false);
                    m_oOutputActionCtrl.AddActionConstraint(typeof(IxdalinIntrusionOutputActionConfiguration), true, null, new System.Object[0], false);
                    m_ctlTriggersTab.Controls.Add(m_oOutputActionCtrl);
                }

                m_lstOutputActionCtrlProperties.Add("IsOn");
                // Restricts the properties the action list offers to the names in the list.
                m_oOutputActionCtrl.ValidProperties = m_lstOutputActionCtrlProperties;

                // The rights check uses the output's client component type name and its ObjectKey;
                // both the maintenance-on and maintenance-off rights are needed to enable the box.
                SoftwareHouse.CrossFire.Client.Core.IClientComponent component = SoftwareHouse.CrossFire.Client.Core.ClientComponentsManager.GetComponent(m_oOutput.ClassType);
                if (SoftwareHouse.CrossFire.Client.Core.ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), SoftwareHouse.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOnExecutor.MenuID, m_oOutput.ObjectKey) &&
                    SoftwareHouse.CrossFire.Client.Core.ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), SoftwareHouse.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOffExecutor.MenuID, m_oOutput.ObjectKey))    
                {
                    // The box is found by name on the parent form; if present it is enabled and
                    // shows the output's stored MaintenanceMode.
                    m_ctlMaintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                    if (m_ctlMaintenanceModeCheckBox != null)
                    {
                        SoftwareHouse.CrossFire.Client.Core.MaintenanceModeUtilities.EnableCheckBox(m_ctlMaintenanceModeCheckBox);
                        m_ctlMaintenanceModeCheckBox.Checked = m_oOutput.MaintenanceMode;
                    }
                }
                else
                {
                    // Without both rights the box is disabled but still shows the stored value.
                    m_ctlMaintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                    SoftwareHouse.CrossFire.Client.Core.MaintenanceModeUtilities.DisableCheckBox(m_ctlMaintenanceModeCheckBox);
                    if (m_ctlMaintenanceModeCheckBox != null)
                    {
                        m_ctlMaintenanceModeCheckBox.Checked = m_oOutput.MaintenanceMode;
                    }
                }
            }
            catch (Exception oException)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(System.Globalization.CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
        }

        #endregion

        #region Method Declarations

        #region SoftwareHouse.CrossFire.Client.Core.IClientComponentControlBuilder Methods

        #region Properties

        /// <summary>
        /// A new behavior object is built on each read; it enables sizing, partitions and the
        /// maintenance-mode option but hides Save and New.
        /// </summary>
        public SoftwareHouse.CrossFire.Client.Core.ClientComponentFormBehavior Behavior
        {
            get
            {
                return new SoftwareHouse.CrossFire.Client.Core.ClientComponentFormBehavior
                {
                    Sizable = true,
                    ShowDefaultControls = true,
                    ShowToolBar = true,
                    ShowSaveAndNew = false,
                    PartitionEnabled = true,
                    ShowMaintenanceMode = true,
                    Title = "Belravel (Ixdalin) Intrusion Output Editor"
                };
            }
        }

        /// <summary>
        /// These four properties give the framework the designer's binding source, error, help and
        /// tooltip providers, so it works with the same instances this control owns.
        /// </summary>
        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            get { return this.outputBindingSource; }
        }

        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get { return this.errorProvider1; }
        }

        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get { return this.helpProvider1; }
        }

        public System.Windows.Forms.ToolTip ComponentToolTip
        {
            get { return this.toolTip1; }
        }

        public string HelpKeyWord
        {
            get { return String.Empty; }
        }

        public string HelpNameSpace
        {
            get { return "MainHelp.chm"; }
        }

        #endregion

        #endregion

        #region SoftwareHouse.CrossFire.Client.Core.IClientComponentControlEvents Methods

        #region Properties

        public SoftwareHouse.CrossFire.Common.DataServiceLayer.IDataServiceObject DataObject
        {
            get
            {
                return m_oOutput;
            }
            set
            {
                // The as cast leaves m_oOutput null for an object of another type, yet that object
                // is still set as the binding source's DataSource.
                m_oOutput = value as IxdalinIntrusionOutput;
                outputBindingSource.DataSource = value;
            }
        }

        #endregion

        #region Methods

        public void Canceled(object sender, System.EventArgs args)
        {
        }

        public void Saved(object sender, SoftwareHouse.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Save hook: setting the SaveOption of args to Cancel stops the save.
        /// </summary>
        public void Saving(object sender, SoftwareHouse.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));

            try
            {
                //Check for Uniqueness before Saving
                if (m_oPanel != null)
                {
                    // The name being saved comes from the parent form's "nameTextBox", not from
                    // this control.
                    TextBox name = this.ParentForm.Controls["nameTextBox"] as TextBox;
                    bool bIsDuplicated = false;
                    string strPredicate = "PanelID = ?";
                    object[] oArguments = new object[] { m_oPanel.ObjectID };

                    // Loads every output of the same panel, including the one being edited.
                    IDataServiceCollection objOutputs = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionOutput), strPredicate, oArguments) as IDataServiceCollection;
                    if (objOutputs != null && objOutputs.Count > 0)
                    {
                        foreach (IxdalinIntrusionOutput objOutput in objOutputs)
                        {
                            // The edited output is excluded by its output number, and names must
                            // match exactly, case included. Example: outputs 1 "Siren" and 2
                            // "Strobe"; renaming output 2 to "Siren" matches output 1 with 1 ≠ 2,
                            // so the save is cancelled, while keeping "Strobe" only matches output
                            // 2 itself.
                            if (name.Text == objOutput.Name && objOutput.OutputNumber != Convert.ToInt32(m_ctlOutputNumberTextBox.Text))
                            {
                                bIsDuplicated = true;
                                break;
                            }
                        }
                    }
                    if (bIsDuplicated == true)
                    {
                        System.Windows.Forms.MessageBox.Show("The output name already exists in the system. Please re-enter a unique output name.", "Error: Duplicate Output Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Cancel followed by return also skips copying the maintenance-mode state.
                        args.SaveOption = SoftwareHouse.CrossFire.Client.Core.SaveOption.Cancel;
                        return;
                    }
                }
               
                // Runs only when the name check passes or no panel was found, copying the box
                // state into the output just before it is saved.
                m_oOutput.MaintenanceMode = m_ctlMaintenanceModeCheckBox.Checked;
            }
            catch (Exception oException)
            {
                // Exceptions are logged and not rethrown, so they do not set Cancel.
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(System.Globalization.CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(System.Globalization.CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
        }

        #endregion

        #endregion

        /// <summary>
        /// Adds the framework's state images page as an extra tab for this editor.
        /// </summary>
        public SoftwareHouse.CrossFire.Client.Core.ICommonTab[] CommonTabs
        {
            get
            {
                return new SoftwareHouse.CrossFire.Client.Core.ICommonTab[]
                {
                    new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.StateImagesPage()
                };
            }
        }

        #region Properties

        /// <summary>
        /// Gives the framework the designer tab control that holds the General and Triggers tabs.
        /// </summary>
        public System.Windows.Forms.TabControl CrossfireControlTabControl
        {
            get
            {
                return m_ctlOutputTabControl;
            }
        }
        #endregion

        #region Cleanup

        protected override void Dispose(bool bIsDisposing)
        {
            // Disposes the components container, which holds the tooltip, error provider and
            // binding source created with it.
            if (bIsDisposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(bIsDisposing);
        }
        #endregion
        #region Auto Generated Code

        /// <summary>
        /// The General tab holds a group of disabled, read-only text boxes for number, panel name
        /// and state, which OnLoad fills; the Triggers tab stays empty until OnLoad adds the action
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ctlOutputStateTextBox = new System.Windows.Forms.TextBox();
            this.m_ctlPanelNameTextBox = new System.Windows.Forms.TextBox();
            this.m_ctlOutputNumberTextBox = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_ctlTriggersTab = new System.Windows.Forms.TabPage();
            this.m_ctlGeneralTab = new System.Windows.Forms.TabPage();
            this.m_ctlOutputTabControl = new System.Windows.Forms.TabControl();
            this.outputBindingSource = new System.Windows.Forms.BindingSource(this.components);
            System.Windows.Forms.Label lbl_OutputNumber = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbl_PanelName = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbl_OutputState = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.m_ctlGeneralTab.SuspendLayout();
            this.m_ctlOutputTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outputBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_OutputNumber
            // 
            lbl_OutputNumber.Location = new System.Drawing.Point(6, 25);
            lbl_OutputNumber.Name = "lbl_OutputNumber";
            lbl_OutputNumber.Size = new System.Drawing.Size(90, 15);
            lbl_OutputNumber.TabIndex = 0;
            lbl_OutputNumber.Text = "Output Number:";
            lbl_OutputNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_PanelName
            // 
            lbl_PanelName.Location = new System.Drawing.Point(6, 58);
            lbl_PanelName.Name = "label1";
            lbl_PanelName.Size = new System.Drawing.Size(90, 15);
            lbl_PanelName.TabIndex = 2;
            lbl_PanelName.Text = "Panel Name:";
            lbl_PanelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_OutputState
            // 
            lbl_OutputState.Location = new System.Drawing.Point(213, 25);
            lbl_OutputState.Name = "lbl_OutputState";
            lbl_OutputState.Size = new System.Drawing.Size(75, 15);
            lbl_OutputState.TabIndex = 4;
            lbl_OutputState.Text = "Output State:";
            lbl_OutputState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(lbl_OutputNumber);
            groupBox1.Controls.Add(this.m_ctlOutputStateTextBox);
            groupBox1.Controls.Add(lbl_PanelName);
            groupBox1.Controls.Add(this.m_ctlPanelNameTextBox);
            groupBox1.Controls.Add(lbl_OutputState);
            groupBox1.Controls.Add(this.m_ctlOutputNumberTextBox);
            groupBox1.Location = new System.Drawing.Point(6, 6);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(453, 90);
            groupBox1.TabIndex = 6;
            groupBox1.TabStop = false;
            groupBox1.Text = "Output Info";
            // 
            // m_ctlOutputStateTextBox
            // 
            this.m_ctlOutputStateTextBox.Enabled = false;
            this.m_ctlOutputStateTextBox.Location = new System.Drawing.Point(294, 23);
            this.m_ctlOutputStateTextBox.Name = "m_ctlOutputStateTextBox";
            this.m_ctlOutputStateTextBox.ReadOnly = true;
            this.m_ctlOutputStateTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_ctlOutputStateTextBox.TabIndex = 5;
            // 
            // m_ctlPanelNameTextBox
            // 
            this.m_ctlPanelNameTextBox.Enabled = false;
            this.m_ctlPanelNameTextBox.Location = new System.Drawing.Point(107, 55);
            this.m_ctlPanelNameTextBox.Name = "m_ctlPanelNameTextBox";
            this.m_ctlPanelNameTextBox.ReadOnly = true;
            this.m_ctlPanelNameTextBox.Size = new System.Drawing.Size(287, 20);
            this.m_ctlPanelNameTextBox.TabIndex = 3;
            // 
            // m_ctlOutputNumberTextBox
            // 
            this.m_ctlOutputNumberTextBox.Enabled = false;
            this.m_ctlOutputNumberTextBox.Location = new System.Drawing.Point(107, 22);
            this.m_ctlOutputNumberTextBox.Name = "m_ctlOutputNumberTextBox";
            this.m_ctlOutputNumberTextBox.ReadOnly = true;
            this.m_ctlOutputNumberTextBox.Size = new System.Drawing.Size(100, 20);
            this.m_ctlOutputNumberTextBox.TabIndex = 1;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // m_ctlTriggersTab
            // 
            this.m_ctlTriggersTab.Location = new System.Drawing.Point(4, 22);
            this.m_ctlTriggersTab.Name = "m_ctlTriggersTab";
            this.m_ctlTriggersTab.Padding = new System.Windows.Forms.Padding(3);
            this.m_ctlTriggersTab.Size = new System.Drawing.Size(465, 417);
            this.m_ctlTriggersTab.TabIndex = 3;
            this.m_ctlTriggersTab.Text = "Triggers";
            this.m_ctlTriggersTab.UseVisualStyleBackColor = true;
            //// 
            // m_ctlGeneralTab
            ////           
            this.m_ctlGeneralTab.Controls.Add(groupBox1);
            this.m_ctlGeneralTab.Location = new System.Drawing.Point(4, 22);
            this.m_ctlGeneralTab.Name = "m_ctlGeneralTab";
            this.m_ctlGeneralTab.Padding = new System.Windows.Forms.Padding(3);
            this.m_ctlGeneralTab.Size = new System.Drawing.Size(465, 417);
            this.m_ctlGeneralTab.TabIndex = 0;
            this.m_ctlGeneralTab.Text = "General";
            this.m_ctlGeneralTab.UseVisualStyleBackColor = true;
            //// 
            // m_ctlOutputTabControl
            ////           
            this.m_ctlOutputTabControl.Controls.Add(this.m_ctlGeneralTab);
            this.m_ctlOutputTabControl.Controls.Add(this.m_ctlTriggersTab);
            this.m_ctlOutputTabControl.Location = new System.Drawing.Point(6, 1);
            this.m_ctlOutputTabControl.Name = "m_ctlOutputTabControl";
            this.m_ctlOutputTabControl.SelectedIndex = 0;
            this.m_ctlOutputTabControl.Size = new System.Drawing.Size(473, 443);
            this.m_ctlOutputTabControl.TabIndex = 0;
            ////
            // this
            ////
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ctlOutputTabControl);
            this.Name = "IxdalinIntrusionOutputEditor";
            this.Size = new System.Drawing.Size(486, 452);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.m_ctlGeneralTab.ResumeLayout(false);
            this.m_ctlOutputTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.outputBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
