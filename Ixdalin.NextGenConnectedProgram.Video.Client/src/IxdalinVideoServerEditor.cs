using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ixdalin.IppIntegratorLib;
using Ixdalin.NextGenConnectedProgram.Video.Object;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using Button = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button;
using NumericUpDown = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown;
using TextBox = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;

namespace Ixdalin.NextGenConnectedProgram.Video.Client
{
    /// <summary>
    /// Editor of an Ixdalin video server (recorder): its address, port and credentials, and its
    /// cameras. Synchronize reads the recorder's cameras through the recorder's COM server and
    /// hands the differences to the camera import and rename dialogs, which call back into this
    /// editor to create, delete and rename the ticked cameras.
    /// </summary>
    public class IxdalinVideoServerEditor : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Asset type of the recorder itself in the configuration calls; its properties are set
        /// on asset id 0.
        /// </summary>
        private const uint IPP_ASSET_TYPE_RECORDER = 0;
        /// <summary>
        /// Asset type of the recorder's cameras (video sources) in the configuration calls.
        /// </summary>
        private const uint IPP_ASSET_TYPE_CAMERA = 1;

        /// <summary>
        /// Recorder object
        /// </summary>
        private IxdalinVideoServer m_oServer = null;
        /// <summary>
        /// Counts of the cameras ticked in the last synchronization's dialogs, for its summary.
        /// Cancelled dialogs leave them at 0.
        /// </summary>
        private int m_nSelectedValidCameraCount = 0;
        private int m_nSelectedInvalidCameraTotalCount = 0;
        private int m_nSelectedCameraNameCount = 0;

        #region Events
        /// <summary>
        /// Actions when the recorder editor is canceled.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The EventArgs.</param>
        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Actions before the recorder editor is saved: the connection fields are copied onto the
        /// recorder. Name and description come from the host form.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The SaveObjectEventArgs.</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            try
            {
                m_oServer.IpAddress = m_ctlIpAddressTextBox.Text;
                m_oServer.Port = (int)m_ctlPortNumericUpDown.Value;
                m_oServer.UserName = m_ctlUserNameTextBox.Text;
                // The recorder takes its password in plain text (ptPasswordDecrypted), so it is
                // stored as typed.
                m_oServer.Password = m_ctlPasswordTextBox.Text;
            }
            catch (Exception ex)
            {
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
        /// Fills the connection fields from the recorder and lists its cameras.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                m_ctlIpAddressTextBox.Text = m_oServer.IpAddress;
                // An unset port reads as Int32.MinValue; the box then shows its minimum.
                m_ctlPortNumericUpDown.Value = Math.Max(m_ctlPortNumericUpDown.Minimum, Math.Min(m_ctlPortNumericUpDown.Maximum, m_oServer.Port));
                m_ctlUserNameTextBox.Text = m_oServer.UserName;
                m_ctlPasswordTextBox.Text = m_oServer.Password;
                RefreshCameraList();
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in OnLoad(). Exception: [{0}]", ex.Message);
            }
            base.OnLoad(e);
        }

        #region Synchronization

        /// <summary>
        /// Reads the recorder's cameras and shows the dialogs for what differs from the stored
        /// cameras. When the recorder cannot be reached, says so and stops.
        /// </summary>
        private void m_ctlSyncButton_Click(object sender, EventArgs e)
        {
            List<IIxdalinVideoCamera> lstRecorderCameras = null;
            try
            {
                lstRecorderCameras = ReadRecorderCameras(m_ctlIpAddressTextBox.Text, (int)m_ctlPortNumericUpDown.Value,
                    m_ctlUserNameTextBox.Text, m_ctlPasswordTextBox.Text);
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in m_ctlSyncButton_Click() while reading the recorder's cameras. Exception: [{0}]", ex.Message);
                MessageBox.Show("The recorder at " + m_ctlIpAddressTextBox.Text + " could not be reached." + Environment.NewLine + ex.Message,
                    "Camera Synchronization", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            try
            {
                CompareWithStoredCameras(lstRecorderCameras);
                RefreshCameraList();
                MessageBox.Show(string.Format("Camera synchronization is complete: {0} camera(s) added, {1} deleted, {2} renamed.",
                    m_nSelectedValidCameraCount, m_nSelectedInvalidCameraTotalCount, m_nSelectedCameraNameCount),
                    "Camera Synchronization", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in m_ctlSyncButton_Click(). Exception: [{0}]", ex.Message);
            }
        }

        /// <summary>
        /// Asks the recorder's COM server for a manager of the recorder and sets the recorder's
        /// address and credentials on it, then connects it. ReturnManager with the same id gives
        /// it back.
        /// </summary>
        internal static IppRecorderManager RequestRecorderManager(IppRecorderProvider oRecorderProvider, string strRecorderId,
            string strIpAddress, int nPort, string strUserName, string strPassword)
        {
            IppRecorderManager oRecorderManager = oRecorderProvider.RequestManager(strRecorderId);
            IIppRecorderManagerConfiguration oConfiguration = (IIppRecorderManagerConfiguration)oRecorderManager;
            oConfiguration.SetProperty(0, IPP_ASSET_TYPE_RECORDER, EIppPropertyType.ptDeviceIp, strIpAddress);
            oConfiguration.SetProperty(0, IPP_ASSET_TYPE_RECORDER, EIppPropertyType.ptPort, nPort);
            oConfiguration.SetProperty(0, IPP_ASSET_TYPE_RECORDER, EIppPropertyType.ptUsername, strUserName);
            oConfiguration.SetProperty(0, IPP_ASSET_TYPE_RECORDER, EIppPropertyType.ptPasswordDecrypted, strPassword);
            oRecorderManager.Execute(EIppActionType.atConnect, null);
            return oRecorderManager;
        }

        /// <summary>
        /// The recorder's cameras: one camera per camera asset, with the name, address and channel
        /// the recorder reports for it. Throws when the recorder cannot be reached.
        /// </summary>
        private List<IIxdalinVideoCamera> ReadRecorderCameras(string strIpAddress, int nPort, string strUserName, string strPassword)
        {
            List<IIxdalinVideoCamera> lstRecorderCameras = new List<IIxdalinVideoCamera>();
            IppRecorderProvider oRecorderProvider = null;
            IppRecorderManager oRecorderManager = null;
            // The recorder is known to the COM server by its address.
            string strRecorderId = strIpAddress;
            try
            {
                oRecorderProvider = new IppRecorderProvider();
                oRecorderManager = RequestRecorderManager(oRecorderProvider, strRecorderId, strIpAddress, nPort, strUserName, strPassword);
                IIppRecorderManagerConfiguration oConfiguration = (IIppRecorderManagerConfiguration)oRecorderManager;
                uint[] arrAssetIDs = oConfiguration.GetAssetIDs(IPP_ASSET_TYPE_CAMERA);
                foreach (uint nAssetID in arrAssetIDs ?? new uint[0])
                {
                    IxdalinVideoCamera oCamera = ClientServerConnection.Instance.CreateObject(typeof(IxdalinVideoCamera)) as IxdalinVideoCamera;
                    oCamera.Name = Convert.ToString(oConfiguration.GetProperty(nAssetID, IPP_ASSET_TYPE_CAMERA, EIppPropertyType.ptName));
                    oCamera.IxdalinCameraIPAddress = Convert.ToString(oConfiguration.GetProperty(nAssetID, IPP_ASSET_TYPE_CAMERA, EIppPropertyType.ptDeviceIp));
                    // The channel is the video source the recorder records the camera on.
                    oCamera.CameraNumber = Convert.ToInt32(oConfiguration.GetProperty(nAssetID, IPP_ASSET_TYPE_CAMERA, EIppPropertyType.ptSourceId));
                    lstRecorderCameras.Add(oCamera);
                }
                oRecorderManager.Execute(EIppActionType.atDisconnect, null);
            }
            finally
            {
                // The manager goes back to the provider before both references are released.
                if (oRecorderManager != null)
                {
                    oRecorderProvider.ReturnManager(strRecorderId);
                    Marshal.ReleaseComObject(oRecorderManager);
                }
                if (oRecorderProvider != null)
                {
                    Marshal.ReleaseComObject(oRecorderProvider);
                }
            }
            return lstRecorderCameras;
        }

        /// <summary>
        /// Matches the recorder's cameras with the stored ones by channel (CameraNumber): cameras
        /// only the recorder has go to the import dialog in add mode, stored cameras the recorder
        /// no longer has to it in delete mode, and cameras whose names differ to the name dialog.
        /// Each dialog is shown only when it has rows.
        /// </summary>
        private void CompareWithStoredCameras(List<IIxdalinVideoCamera> lstRecorderCameras)
        {
            List<IxdalinVideoCamera> lstStoredCameras = GetStoredCameras();
            m_nSelectedValidCameraCount = 0;
            m_nSelectedInvalidCameraTotalCount = 0;
            m_nSelectedCameraNameCount = 0;
            // New cameras are numbered after the highest number in use, so Number stays unique
            // among the recorder's cameras.
            int nNextNumber = lstStoredCameras.Count > 0 ? Math.Max(0, lstStoredCameras.Max(c => c.Number)) + 1 : 1;

            using (IxdalinVideoCameraImportEditor oAddDialog = new IxdalinVideoCameraImportEditor(this, false))
            using (IxdalinVideoCameraImportEditor oDeleteDialog = new IxdalinVideoCameraImportEditor(this, true))
            using (IxdalinVideoCameraNameEditor oNameDialog = new IxdalinVideoCameraNameEditor(this))
            {
                foreach (IIxdalinVideoCamera oRecorderCamera in lstRecorderCameras)
                {
                    IxdalinVideoCamera oStoredCamera = lstStoredCameras.FirstOrDefault(c => c.CameraNumber == oRecorderCamera.CameraNumber);
                    if (oStoredCamera == null)
                    {
                        oRecorderCamera.Number = nNextNumber++;
                        oAddDialog.AddCameraToListView(oRecorderCamera);
                    }
                    else if (oStoredCamera.Name != oRecorderCamera.Name)
                    {
                        // The recorder's camera stands for the stored one under the stored
                        // number and carries the recorder's name.
                        oRecorderCamera.Number = oStoredCamera.Number;
                        oNameDialog.AddCameraNamesToListView(oRecorderCamera, oStoredCamera.Name);
                    }
                }
                foreach (IxdalinVideoCamera oStoredCamera in lstStoredCameras)
                {
                    if (!lstRecorderCameras.Any(c => c.CameraNumber == oStoredCamera.CameraNumber))
                    {
                        oDeleteDialog.AddCameraToListView(oStoredCamera);
                    }
                }

                if (oAddDialog.GetListViewCount() > 0)
                {
                    oAddDialog.ShowDialog(this);
                }
                if (oDeleteDialog.GetListViewCount() > 0)
                {
                    oDeleteDialog.ShowDialog(this);
                }
                if (oNameDialog.GetListViewCount() > 0)
                {
                    oNameDialog.ShowDialog(this);
                }
            }
        }

        #endregion Synchronization

        #region Dialog callbacks

        /// <summary>
        /// Creates the cameras ticked in the import dialog (add mode) under the recorder.
        /// </summary>
        /// <param name="dicIxdalinVideoCamera">The dialog's cameras by Number, each with its ticked flag.</param>
        public void ImportUserSelectedCameras(Dictionary<int, Tuple<IIxdalinVideoCamera, bool>> dicIxdalinVideoCamera)
        {
            try
            {
                foreach (Tuple<IIxdalinVideoCamera, bool> tuple in dicIxdalinVideoCamera.Values)
                {
                    if (!tuple.Item2)
                    {
                        continue;
                    }
                    IxdalinVideoCamera oNewCamera = ClientServerConnection.Instance.CreateObject(typeof(IxdalinVideoCamera)) as IxdalinVideoCamera;
                    oNewCamera.Name = tuple.Item1.Name;
                    oNewCamera.IxdalinCameraIPAddress = tuple.Item1.IxdalinCameraIPAddress;
                    oNewCamera.CameraNumber = tuple.Item1.CameraNumber;
                    oNewCamera.Number = tuple.Item1.Number;
                    oNewCamera.Enabled = true;
                    PersistRecorderCamera(oNewCamera);
                }
                RefreshCameraList();
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in ImportUserSelectedCameras(). Exception: [{0}]", ex.Message);
            }
        }

        /// <summary>
        /// Takes the number of cameras ticked in the import dialog (add mode).
        /// </summary>
        public void SetSelectedValidCameraCount(int nCount)
        {
            m_nSelectedValidCameraCount = nCount;
        }

        /// <summary>
        /// Deletes the stored cameras ticked in the import dialog (delete mode).
        /// </summary>
        /// <param name="lstInvalidCameras">The dialog's cameras in row order, each with its ticked flag.</param>
        public void DeleteUserSelectedInvalidCameras(List<Tuple<IIxdalinVideoCamera, bool>> lstInvalidCameras)
        {
            try
            {
                foreach (Tuple<IIxdalinVideoCamera, bool> tuple in lstInvalidCameras)
                {
                    if (!tuple.Item2)
                    {
                        continue;
                    }
                    IxdalinVideoCamera oCamera = FindRecorderCamera(tuple.Item1.Number);
                    if (oCamera == null)
                    {
                        continue;
                    }
                    if (oCamera.ObjectKey != null)
                    {
                        ServerResult oServerResult = ClientServerConnection.Instance.DeleteObject(oCamera.ObjectKey);
                        if (null != oServerResult.Fault)
                        {
                            IxdalinVideoLogger.Logger.ErrorFormat("DeleteObject operation has failed, error code [{0}] and description [{1}]",
                                oServerResult.Fault.FaultCode, oServerResult.Fault.Message);
                        }
                    }
                    else
                    {
                        // A camera not saved yet waits in the new recorder's container.
                        m_oServer.Container.Remove(oCamera);
                    }
                }
                RefreshCameraList();
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in DeleteUserSelectedInvalidCameras(). Exception: [{0}]", ex.Message);
            }
        }

        /// <summary>
        /// Takes the number of cameras ticked in the import dialog (delete mode).
        /// </summary>
        public void SetSelectedInvalidCameraTotalCount(int nCount)
        {
            m_nSelectedInvalidCameraTotalCount = nCount;
        }

        /// <summary>
        /// Gives the stored cameras ticked in the name dialog the recorder's names.
        /// </summary>
        /// <param name="lstCameraNames">The dialog's cameras (with the recorder's names) in row order, each with its ticked flag.</param>
        /// <param name="nCount">The number of ticked cameras.</param>
        public void UpdateSelectedCameraNames(List<Tuple<IIxdalinVideoCamera, bool>> lstCameraNames, int nCount)
        {
            try
            {
                m_nSelectedCameraNameCount = nCount;
                foreach (Tuple<IIxdalinVideoCamera, bool> tuple in lstCameraNames)
                {
                    if (!tuple.Item2)
                    {
                        continue;
                    }
                    IxdalinVideoCamera oCamera = FindRecorderCamera(tuple.Item1.Number);
                    if (oCamera != null)
                    {
                        oCamera.Name = tuple.Item1.Name;
                        PersistRecorderCamera(oCamera);
                    }
                }
                RefreshCameraList();
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in UpdateSelectedCameraNames(). Exception: [{0}]", ex.Message);
            }
        }

        #endregion Dialog callbacks

        #region Private Functions

        /// <summary>
        /// The recorder's cameras: the stored ones of a saved recorder, or those waiting in the
        /// container of a recorder not saved yet.
        /// </summary>
        private List<IxdalinVideoCamera> GetStoredCameras()
        {
            if (m_oServer.ObjectKey == null)
            {
                return m_oServer.Container.OfType<IxdalinVideoCamera>().ToList();
            }
            IDataServiceCollection oCameras = ClientServerConnection.Instance.FindCollection(typeof(IxdalinVideoCamera),
                "ServerID = ?", new object[] { m_oServer.ObjectID }) as IDataServiceCollection;
            return oCameras == null ? new List<IxdalinVideoCamera>() : oCameras.OfType<IxdalinVideoCamera>().ToList();
        }

        /// <summary>
        /// The recorder's camera with the number given (the dialogs' key), or null.
        /// </summary>
        private IxdalinVideoCamera FindRecorderCamera(int nNumber)
        {
            return GetStoredCameras().FirstOrDefault(c => c.Number == nNumber);
        }

        /// <summary>
        /// Stores a camera under a saved recorder (ServerID). A recorder not saved yet keeps it in
        /// its container; the camera is then saved with the recorder, taking its ServerID from it.
        /// </summary>
        private void PersistRecorderCamera(IxdalinVideoCamera oCamera)
        {
            if (m_oServer.ObjectKey == null)
            {
                if (!m_oServer.Container.Contains(oCamera))
                {
                    m_oServer.Container.Add(oCamera);
                }
                return;
            }
            oCamera.ServerID = m_oServer.ObjectID;
            ServerResult oServerResult = ClientServerConnection.Instance.PersistObject(oCamera, null);
            if (null != oServerResult.Fault)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("PersistObject operation has failed, error code [{0}] and description [{1}]",
                    oServerResult.Fault.FaultCode, oServerResult.Fault.Message);
            }
        }

        /// <summary>
        /// Lists the recorder's cameras by number.
        /// </summary>
        private void RefreshCameraList()
        {
            m_ctlCamerasListView.Items.Clear();
            foreach (IxdalinVideoCamera oCamera in GetStoredCameras().OrderBy(c => c.Number))
            {
                ListViewItem listViewItem = m_ctlCamerasListView.Items.Add(oCamera.IxdalinCameraIPAddress);
                listViewItem.SubItems.Add(oCamera.CameraNumber.ToString());
                listViewItem.SubItems.Add(oCamera.Number.ToString());
                listViewItem.SubItems.Add(oCamera.Name);
            }
        }

        #endregion Private Functions

        #region Properties

        /// <summary>
        /// Gets the behavior of this recorder editor.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior oBehavior = new ClientComponentFormBehavior();
                oBehavior.Sizable = true;
                oBehavior.ShowDefaultControls = true;
                oBehavior.ShowToolBar = true;
                oBehavior.ShowSaveAndNew = false;
                oBehavior.PartitionEnabled = true;
                oBehavior.ShowMaintenanceMode = false;
                oBehavior.Title = "Ixdalin Video Server Editor";
                return oBehavior;
            }
        }

        /// <summary>
        /// Gets or sets the recorder data object
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return m_oServer; }
            set
            {
                m_oServer = value as IxdalinVideoServer;
                serverBindingSource.DataSource = value;
            }
        }

        /// <summary>
        /// Gets the DataBinding Source for the recorder
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get { return serverBindingSource; }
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
            get { return "MainHelp.chm"; }
        }

        /// <summary>
        /// Gets supported dynamic common tabs: the state images page.
        /// </summary>
        public ICommonTab[] CommonTabs
        {
            get
            {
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
                if (bIsDisposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(bIsDisposing);
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in Dispose(). Exception: [{0}]", ex.Message);
            }
        }
        #endregion Dispose

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.serverBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_ctlConnectionGroupBox = new System.Windows.Forms.GroupBox();
            this.m_ctlIpAddressTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlPortNumericUpDown = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.m_ctlUserNameTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlPasswordTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlSyncButton = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button();
            this.m_ctlCamerasGroupBox = new System.Windows.Forms.GroupBox();
            this.m_ctlCamerasListView = new System.Windows.Forms.ListView();
            this.columnHeaderCameraIpAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderVideoInput = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCameraNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCameraName = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.Label lblIpAddress = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblPort = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblUserName = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblPassword = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlPortNumericUpDown)).BeginInit();
            this.m_ctlConnectionGroupBox.SuspendLayout();
            this.m_ctlCamerasGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lblIpAddress
            // 
            lblIpAddress.Location = new System.Drawing.Point(6, 25);
            lblIpAddress.Name = "lblIpAddress";
            lblIpAddress.Size = new System.Drawing.Size(85, 15);
            lblIpAddress.TabIndex = 0;
            lblIpAddress.Text = "IP Address:";
            lblIpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlIpAddressTextBox
            // 
            this.m_ctlIpAddressTextBox.Location = new System.Drawing.Point(97, 23);
            this.m_ctlIpAddressTextBox.MaxLength = 50;
            this.m_ctlIpAddressTextBox.Name = "m_ctlIpAddressTextBox";
            this.m_ctlIpAddressTextBox.Size = new System.Drawing.Size(200, 20);
            this.m_ctlIpAddressTextBox.TabIndex = 1;
            // 
            // lblPort
            // 
            lblPort.Location = new System.Drawing.Point(6, 51);
            lblPort.Name = "lblPort";
            lblPort.Size = new System.Drawing.Size(85, 15);
            lblPort.TabIndex = 2;
            lblPort.Text = "Port:";
            lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlPortNumericUpDown
            // 
            this.m_ctlPortNumericUpDown.ControlChanged = true;
            this.m_ctlPortNumericUpDown.Location = new System.Drawing.Point(97, 49);
            this.m_ctlPortNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.m_ctlPortNumericUpDown.Name = "m_ctlPortNumericUpDown";
            this.m_ctlPortNumericUpDown.Size = new System.Drawing.Size(80, 20);
            this.m_ctlPortNumericUpDown.TabIndex = 3;
            // 
            // lblUserName
            // 
            lblUserName.Location = new System.Drawing.Point(6, 77);
            lblUserName.Name = "lblUserName";
            lblUserName.Size = new System.Drawing.Size(85, 15);
            lblUserName.TabIndex = 4;
            lblUserName.Text = "User Name:";
            lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlUserNameTextBox
            // 
            this.m_ctlUserNameTextBox.Location = new System.Drawing.Point(97, 75);
            this.m_ctlUserNameTextBox.MaxLength = 50;
            this.m_ctlUserNameTextBox.Name = "m_ctlUserNameTextBox";
            this.m_ctlUserNameTextBox.Size = new System.Drawing.Size(200, 20);
            this.m_ctlUserNameTextBox.TabIndex = 5;
            // 
            // lblPassword
            // 
            lblPassword.Location = new System.Drawing.Point(6, 103);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(85, 15);
            lblPassword.TabIndex = 6;
            lblPassword.Text = "Password:";
            lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlPasswordTextBox
            // 
            this.m_ctlPasswordTextBox.Location = new System.Drawing.Point(97, 101);
            this.m_ctlPasswordTextBox.MaxLength = 255;
            this.m_ctlPasswordTextBox.Name = "m_ctlPasswordTextBox";
            this.m_ctlPasswordTextBox.Size = new System.Drawing.Size(200, 20);
            this.m_ctlPasswordTextBox.TabIndex = 7;
            this.m_ctlPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // m_ctlSyncButton
            // 
            this.m_ctlSyncButton.Location = new System.Drawing.Point(314, 99);
            this.m_ctlSyncButton.Name = "m_ctlSyncButton";
            this.m_ctlSyncButton.Size = new System.Drawing.Size(140, 23);
            this.m_ctlSyncButton.TabIndex = 8;
            this.m_ctlSyncButton.Text = "Synchronize Cameras";
            this.m_ctlSyncButton.UseVisualStyleBackColor = true;
            this.m_ctlSyncButton.Click += new System.EventHandler(this.m_ctlSyncButton_Click);
            // 
            // m_ctlConnectionGroupBox
            // 
            this.m_ctlConnectionGroupBox.Controls.Add(lblIpAddress);
            this.m_ctlConnectionGroupBox.Controls.Add(this.m_ctlIpAddressTextBox);
            this.m_ctlConnectionGroupBox.Controls.Add(lblPort);
            this.m_ctlConnectionGroupBox.Controls.Add(this.m_ctlPortNumericUpDown);
            this.m_ctlConnectionGroupBox.Controls.Add(lblUserName);
            this.m_ctlConnectionGroupBox.Controls.Add(this.m_ctlUserNameTextBox);
            this.m_ctlConnectionGroupBox.Controls.Add(lblPassword);
            this.m_ctlConnectionGroupBox.Controls.Add(this.m_ctlPasswordTextBox);
            this.m_ctlConnectionGroupBox.Controls.Add(this.m_ctlSyncButton);
            this.m_ctlConnectionGroupBox.Location = new System.Drawing.Point(6, 6);
            this.m_ctlConnectionGroupBox.Name = "m_ctlConnectionGroupBox";
            this.m_ctlConnectionGroupBox.Size = new System.Drawing.Size(470, 135);
            this.m_ctlConnectionGroupBox.TabIndex = 0;
            this.m_ctlConnectionGroupBox.TabStop = false;
            this.m_ctlConnectionGroupBox.Text = "Recorder Connection";
            // 
            // m_ctlCamerasListView
            // 
            this.m_ctlCamerasListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCameraIpAddress,
            this.columnHeaderVideoInput,
            this.columnHeaderCameraNumber,
            this.columnHeaderCameraName});
            this.m_ctlCamerasListView.FullRowSelect = true;
            this.m_ctlCamerasListView.Location = new System.Drawing.Point(6, 19);
            this.m_ctlCamerasListView.Name = "m_ctlCamerasListView";
            this.m_ctlCamerasListView.Size = new System.Drawing.Size(458, 280);
            this.m_ctlCamerasListView.TabIndex = 0;
            this.m_ctlCamerasListView.UseCompatibleStateImageBehavior = false;
            this.m_ctlCamerasListView.View = System.Windows.Forms.View.Details;
            this.columnHeaderCameraIpAddress.Text = "Camera IP Address";
            this.columnHeaderCameraIpAddress.Width = 118;
            this.columnHeaderVideoInput.Text = "Video Channel Input";
            this.columnHeaderVideoInput.Width = 110;
            this.columnHeaderCameraNumber.Text = "Camera Number";
            this.columnHeaderCameraNumber.Width = 89;
            this.columnHeaderCameraName.Text = "Camera Name";
            this.columnHeaderCameraName.Width = 135;
            // 
            // m_ctlCamerasGroupBox
            // 
            this.m_ctlCamerasGroupBox.Controls.Add(this.m_ctlCamerasListView);
            this.m_ctlCamerasGroupBox.Location = new System.Drawing.Point(6, 147);
            this.m_ctlCamerasGroupBox.Name = "m_ctlCamerasGroupBox";
            this.m_ctlCamerasGroupBox.Size = new System.Drawing.Size(470, 305);
            this.m_ctlCamerasGroupBox.TabIndex = 1;
            this.m_ctlCamerasGroupBox.TabStop = false;
            this.m_ctlCamerasGroupBox.Text = "Cameras";
            // 
            // IxdalinVideoServerEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ctlConnectionGroupBox);
            this.Controls.Add(this.m_ctlCamerasGroupBox);
            this.Name = "IxdalinVideoServerEditor";
            this.Size = new System.Drawing.Size(483, 463);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlPortNumericUpDown)).EndInit();
            this.m_ctlConnectionGroupBox.ResumeLayout(false);
            this.m_ctlConnectionGroupBox.PerformLayout();
            this.m_ctlCamerasGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public IxdalinVideoServerEditor()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in IxdalinVideoServerEditor(). Exception: [{0}]", ex.Message);
            }
        }
        #endregion Constructor

        #region ClassLevelDeclarations
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        private ErrorProvider errorProvider1;
        private HelpProvider helpProvider1;
        private BindingSource serverBindingSource;
        private GroupBox m_ctlConnectionGroupBox;
        private TextBox m_ctlIpAddressTextBox;
        private NumericUpDown m_ctlPortNumericUpDown;
        private TextBox m_ctlUserNameTextBox;
        private TextBox m_ctlPasswordTextBox;
        private Button m_ctlSyncButton;
        private GroupBox m_ctlCamerasGroupBox;
        private ListView m_ctlCamerasListView;
        private ColumnHeader columnHeaderCameraIpAddress;
        private ColumnHeader columnHeaderVideoInput;
        private ColumnHeader columnHeaderCameraNumber;
        private ColumnHeader columnHeaderCameraName;
        #endregion ClassLevelDeclarations
    }
}
