/*
 * Edits one video camera object inside the client components framework. DataObject must be set
 * before OnLoad runs; OnLoad then fills the controls from the camera and its recorder's name, and
 * sets up the host form's maintenance mode check box according to the operator's rights. Saving
 * copies the control values back onto the camera before the host saves it. Behavior, the provider
 * properties and CommonTabs tell the host how to frame the editor. Each of these steps catches and
 * logs its own exceptions, so none of them reach the host.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ixdalin.NextGenConnectedProgram.Video.Object;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using NumericUpDown = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown;
using TextBox = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;

namespace Ixdalin.NextGenConnectedProgram.Video.Client
{
    /// <summary>
    /// Editor of an Ixdalin video camera: its address, the recorder's channel, its number and its
    /// maintenance mode.
    /// </summary>
    public class IxdalinVideoCameraEditor : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Camera object
        /// </summary>
        private IxdalinVideoCamera m_oCamera = null;
        /// <summary>
        /// CheckBox for maintenance mode
        /// </summary>
        private CheckBox m_ctlMaintenanceModeCheckBox = null;

        #region Events
        /// <summary>
        /// Actions when the camera editor is canceled.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The EventArgs.</param>
        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Actions before the camera editor is saved: the fields and the maintenance mode are
        /// copied onto the camera. Name and description come from the host form.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The SaveObjectEventArgs.</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            try
            {
                // The address is copied as typed. The only limit here is the text box's MaxLength
                // of 50.
                m_oCamera.IxdalinCameraIPAddress = m_ctlCameraIpAddressTextBox.Text;
                // The video input channel control maps to CameraNumber, while the camera number
                // control maps to Number. The Maximum of int.MaxValue set in InitializeComponent
                // keeps this cast to int in range.
                m_oCamera.CameraNumber = (int)m_ctlVideoInputChannelNumericUpDown.Value;
                m_oCamera.Number = (int)m_ctlCameraNumberNumericUpDown.Value;

                // Save the Maintenance Mode.
                m_oCamera.MaintenanceMode = m_ctlMaintenanceModeCheckBox.Checked;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the host goes on saving. If OnLoad
                // found no check box, the maintenance mode line throws and ends up here, but the
                // three values above have already been copied.
                IxdalinVideoLogger.Logger.ErrorFormat("Error in Saving(). Exception: [{0}]", ex.Message);
            }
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
        /// Handles the Load event of the camera editor: shows the recorder's name and the camera's
        /// fields, and enables the host form's maintenance mode check box when the operator may
        /// turn maintenance mode both on and off.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // If DataObject was never set, m_oCamera is null. The first use below then throws, and
            // the exception is logged, leaving every field empty.
            try
            {
                // The recorder is looked up by the camera's ServerID; if none matches, its name
                // stays empty.
                IxdalinVideoServer oServer = ClientServerConnection.Instance.FindObject(typeof(IxdalinVideoServer),
                    "ObjectID = ?", new object[] { m_oCamera.ServerID }) as IxdalinVideoServer;
                if (oServer != null)
                {
                    m_ctlServerNameTextBox.Text = oServer.Name;
                }

                m_ctlCameraIpAddressTextBox.Text = m_oCamera.IxdalinCameraIPAddress;
                // Negative stored values show as 0, so a camera with CameraNumber -1 opens with 0
                // in the channel field.
                m_ctlVideoInputChannelNumericUpDown.Value = Math.Max(0, m_oCamera.CameraNumber);
                m_ctlCameraNumberNumericUpDown.Value = Math.Max(0, m_oCamera.Number);

                // Get the Behavior for MaintenanceMode on/off
                IClientComponent clientComponent = ClientComponentsManager.GetComponent(m_oCamera.ClassType);
                // Rights are checked per menu command, keyed by the component's type name, the
                // menu id and this camera's ObjectKey.
                string strMaintModeOnExecutorID = MaintenanceModeOnExecutor.MenuID;
                string strMaintModeOffExecutorID = MaintenanceModeOffExecutor.MenuID;
                // The operator must hold both the on and the off right. Holding only one of them
                // leads to the disabled branch.
                if (ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(),
                    strMaintModeOnExecutorID, m_oCamera.ObjectKey) &&
                    ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(),
                    strMaintModeOffExecutorID, m_oCamera.ObjectKey))
                {
                    // The maintenance mode check box belongs to the host form and is found by its
                    // name.
                    m_ctlMaintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                    // The check box is looked up by name among the parent form's direct controls,
                    // so the lookup may give null.
                    if (m_ctlMaintenanceModeCheckBox != null)
                    {
                        MaintenanceModeUtilities.EnableCheckBox(m_ctlMaintenanceModeCheckBox);
                        m_ctlMaintenanceModeCheckBox.Checked = m_oCamera.MaintenanceMode;
                    }
                }
                else
                {
                    // Without both rights, the check box is disabled but still shows the camera's
                    // stored mode.
                    m_ctlMaintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                    MaintenanceModeUtilities.DisableCheckBox(m_ctlMaintenanceModeCheckBox);
                    if (m_ctlMaintenanceModeCheckBox != null)
                    {
                        m_ctlMaintenanceModeCheckBox.Checked = m_oCamera.MaintenanceMode;
                    }
                }
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in OnLoad(). Exception: [{0}]", ex.Message);
            }
            // This runs after the fields are filled, even when an exception was logged, so Load
            // handlers see the filled controls.
            base.OnLoad(e);
        }

        #region Properties

        /// <summary>
        /// Gets the behavior of this camera editor.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // Each get builds a new behavior object, so changing the returned object does not
                // affect later calls.
                ClientComponentFormBehavior oBehavior = new ClientComponentFormBehavior();
                oBehavior.Sizable = true;
                oBehavior.ShowDefaultControls = true;
                oBehavior.ShowToolBar = true;
                oBehavior.ShowSaveAndNew = false;
                oBehavior.PartitionEnabled = true;
                oBehavior.ShowMaintenanceMode = true;
                oBehavior.Title = "Ixdalin Video Camera Editor";
                return oBehavior;
            }
        }

        /// <summary>
        /// Gets or sets the camera data object
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return m_oCamera; }
            set
            {
                // An object that is not an IxdalinVideoCamera leaves m_oCamera null, while the
                // binding source is still given the object.
                m_oCamera = value as IxdalinVideoCamera;
                cameraBindingSource.DataSource = value;
            }
        }

        /// <summary>
        /// Gets the DataBinding Source for the camera
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get { return cameraBindingSource; }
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
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the help file name
        /// </summary>
        public string HelpNameSpace
        {
            // The help file name the host uses for this editor.
            get { return "MainHelp.chm"; }
        }

        /// <summary>
        /// Gets supported dynamic common tabs: the state images page.
        /// </summary>
        public ICommonTab[] CommonTabs
        {
            get
            {
                // A new state images page is created on every call.
                return new ICommonTab[] {
                    new StateImagesPage()
                };
            }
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
                // components stays null only if InitializeComponent failed before creating it.
                if (bIsDisposing && components != null)
                {
                    components.Dispose();
                }
                // This is inside the try, so if disposing the container throws, the base dispose
                // is skipped and the exception is logged.
                base.Dispose(bIsDisposing);
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in Dispose(). Exception: [{0}]", ex.Message);
            }
        }
        #endregion Dispose

        #region InitializeComponent
        /// <summary>
        /// The labels are locals that live only as children of the group box. Only the recorder
        /// name box is read-only and disabled, because OnLoad fills it from the recorder.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.cameraBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_ctlCameraGroupBox = new System.Windows.Forms.GroupBox();
            this.m_ctlServerNameTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlCameraIpAddressTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlVideoInputChannelNumericUpDown = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.m_ctlCameraNumberNumericUpDown = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            System.Windows.Forms.Label lblServerName = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblCameraIpAddress = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblVideoInputChannel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblCameraNumber = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlVideoInputChannelNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlCameraNumberNumericUpDown)).BeginInit();
            this.m_ctlCameraGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lblServerName
            // 
            lblServerName.Location = new System.Drawing.Point(6, 25);
            lblServerName.Name = "lblServerName";
            lblServerName.Size = new System.Drawing.Size(115, 15);
            lblServerName.TabIndex = 0;
            lblServerName.Text = "Recorder Name:";
            lblServerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlServerNameTextBox
            // 
            this.m_ctlServerNameTextBox.Enabled = false;
            this.m_ctlServerNameTextBox.Location = new System.Drawing.Point(127, 23);
            this.m_ctlServerNameTextBox.Name = "m_ctlServerNameTextBox";
            this.m_ctlServerNameTextBox.ReadOnly = true;
            this.m_ctlServerNameTextBox.Size = new System.Drawing.Size(297, 20);
            this.m_ctlServerNameTextBox.TabIndex = 1;
            // 
            // lblCameraIpAddress
            // 
            lblCameraIpAddress.Location = new System.Drawing.Point(6, 51);
            lblCameraIpAddress.Name = "lblCameraIpAddress";
            lblCameraIpAddress.Size = new System.Drawing.Size(115, 15);
            lblCameraIpAddress.TabIndex = 2;
            lblCameraIpAddress.Text = "Camera IP Address:";
            lblCameraIpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlCameraIpAddressTextBox
            // 
            this.m_ctlCameraIpAddressTextBox.Location = new System.Drawing.Point(127, 49);
            this.m_ctlCameraIpAddressTextBox.MaxLength = 50;
            this.m_ctlCameraIpAddressTextBox.Name = "m_ctlCameraIpAddressTextBox";
            this.m_ctlCameraIpAddressTextBox.Size = new System.Drawing.Size(200, 20);
            this.m_ctlCameraIpAddressTextBox.TabIndex = 3;
            // 
            // lblVideoInputChannel
            // 
            lblVideoInputChannel.Location = new System.Drawing.Point(6, 77);
            lblVideoInputChannel.Name = "lblVideoInputChannel";
            lblVideoInputChannel.Size = new System.Drawing.Size(115, 15);
            lblVideoInputChannel.TabIndex = 4;
            lblVideoInputChannel.Text = "Video Input Channel:";
            lblVideoInputChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlVideoInputChannelNumericUpDown
            // 
            this.m_ctlVideoInputChannelNumericUpDown.ControlChanged = true;
            this.m_ctlVideoInputChannelNumericUpDown.Location = new System.Drawing.Point(127, 75);
            this.m_ctlVideoInputChannelNumericUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.m_ctlVideoInputChannelNumericUpDown.Name = "m_ctlVideoInputChannelNumericUpDown";
            this.m_ctlVideoInputChannelNumericUpDown.Size = new System.Drawing.Size(100, 20);
            this.m_ctlVideoInputChannelNumericUpDown.TabIndex = 5;
            // 
            // lblCameraNumber
            // 
            lblCameraNumber.Location = new System.Drawing.Point(6, 103);
            lblCameraNumber.Name = "lblCameraNumber";
            lblCameraNumber.Size = new System.Drawing.Size(115, 15);
            lblCameraNumber.TabIndex = 6;
            lblCameraNumber.Text = "Camera Number:";
            lblCameraNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlCameraNumberNumericUpDown
            // 
            this.m_ctlCameraNumberNumericUpDown.ControlChanged = true;
            this.m_ctlCameraNumberNumericUpDown.Location = new System.Drawing.Point(127, 101);
            this.m_ctlCameraNumberNumericUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.m_ctlCameraNumberNumericUpDown.Name = "m_ctlCameraNumberNumericUpDown";
            this.m_ctlCameraNumberNumericUpDown.Size = new System.Drawing.Size(100, 20);
            this.m_ctlCameraNumberNumericUpDown.TabIndex = 7;
            // 
            // m_ctlCameraGroupBox
            // 
            this.m_ctlCameraGroupBox.Controls.Add(lblServerName);
            this.m_ctlCameraGroupBox.Controls.Add(this.m_ctlServerNameTextBox);
            this.m_ctlCameraGroupBox.Controls.Add(lblCameraIpAddress);
            this.m_ctlCameraGroupBox.Controls.Add(this.m_ctlCameraIpAddressTextBox);
            this.m_ctlCameraGroupBox.Controls.Add(lblVideoInputChannel);
            this.m_ctlCameraGroupBox.Controls.Add(this.m_ctlVideoInputChannelNumericUpDown);
            this.m_ctlCameraGroupBox.Controls.Add(lblCameraNumber);
            this.m_ctlCameraGroupBox.Controls.Add(this.m_ctlCameraNumberNumericUpDown);
            this.m_ctlCameraGroupBox.Location = new System.Drawing.Point(6, 6);
            this.m_ctlCameraGroupBox.Name = "m_ctlCameraGroupBox";
            this.m_ctlCameraGroupBox.Size = new System.Drawing.Size(470, 135);
            this.m_ctlCameraGroupBox.TabIndex = 0;
            this.m_ctlCameraGroupBox.TabStop = false;
            this.m_ctlCameraGroupBox.Text = "Camera Info";
            // 
            // IxdalinVideoCameraEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ctlCameraGroupBox);
            this.Name = "IxdalinVideoCameraEditor";
            this.Size = new System.Drawing.Size(483, 463);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlVideoInputChannelNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlCameraNumberNumericUpDown)).EndInit();
            this.m_ctlCameraGroupBox.ResumeLayout(false);
            this.m_ctlCameraGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public IxdalinVideoCameraEditor()
        {
            // A failure in InitializeComponent is logged, and the control is still constructed,
            // possibly without all its controls.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in IxdalinVideoCameraEditor(). Exception: [{0}]", ex.Message);
            }
        }
        #endregion Constructor

        #region ClassLevelDeclarations
        /// <summary>
        /// The tool tip, error provider and binding source are created in this container, so
        /// Dispose releases them through it. helpProvider1 is not added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        private ErrorProvider errorProvider1;
        private HelpProvider helpProvider1;
        /// <summary>
        /// DataObject sets this binding source's DataSource, and the host reads it back through
        /// ComponentBindingSource.
        /// </summary>
        private BindingSource cameraBindingSource;
        private GroupBox m_ctlCameraGroupBox;
        private TextBox m_ctlServerNameTextBox;
        private TextBox m_ctlCameraIpAddressTextBox;
        /// <summary>
        /// The Value of this control is saved to the camera's CameraNumber.
        /// </summary>
        private NumericUpDown m_ctlVideoInputChannelNumericUpDown;
        /// <summary>
        /// The Value of this control is saved to the camera's Number.
        /// </summary>
        private NumericUpDown m_ctlCameraNumberNumericUpDown;
        #endregion ClassLevelDeclarations
    }
}
