using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ixdalin.IppIntegratorLib;
using Ixdalin.NextGenConnectedProgram.Video.Object;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace Ixdalin.NextGenConnectedProgram.Video.Client
{
    /// <summary>
    /// Shows a camera's live video: a player of the recorder's COM server plays the camera's
    /// channel in this control's video window. The player and the recorder manager are given back
    /// and released when the control is disposed.
    /// </summary>
    public class IxdalinVideoCameraViewer : UserControl, IClientComponentControlEvents
    {
        /// <summary>
        /// Camera object
        /// </summary>
        private IxdalinVideoCamera m_oCamera = null;
        private IppRecorderProvider m_oRecorderProvider = null;
        private IppRecorderManager m_oRecorderManager = null;
        private IIppPlayerManager m_oPlayerManager = null;
        /// <summary>
        /// The recorder id the manager was requested under; ReturnManager takes the same.
        /// </summary>
        private string m_strRecorderId = null;
        /// <summary>
        /// The player id RequestPlayerManager gave; InitializePlayerManager and
        /// ReturnPlayerManager take it.
        /// </summary>
        private int m_nPlayerId = 0;

        #region Events
        /// <summary>
        /// Gets or sets the camera data object
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return m_oCamera; }
            set { m_oCamera = value as IxdalinVideoCamera; }
        }

        /// <summary>
        /// Nothing is saved from the viewer.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Nothing is saved from the viewer.
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Nothing is saved from the viewer.
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {
        }
        #endregion Events

        /// <summary>
        /// Starts the live video of the camera's channel in the video window once the window
        /// exists. When the player cannot be started, the status label says so.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                m_ctlStatusLabel.Text = "Camera '" + m_oCamera.Name + "', channel " + m_oCamera.CameraNumber;
                IxdalinVideoServer oServer = ClientServerConnection.Instance.FindObject(typeof(IxdalinVideoServer),
                    "ObjectID = ?", new object[] { m_oCamera.ServerID }) as IxdalinVideoServer;
                if (oServer == null)
                {
                    m_ctlStatusLabel.Text = "Live video is not available: the camera's recorder was not found.";
                    return;
                }

                m_strRecorderId = oServer.IpAddress;
                m_oRecorderProvider = new IppRecorderProvider();
                m_oRecorderManager = IxdalinVideoServerEditor.RequestRecorderManager(m_oRecorderProvider, m_strRecorderId,
                    oServer.IpAddress, oServer.Port, oServer.UserName, oServer.Password);
                m_oPlayerManager = m_oRecorderManager.RequestPlayerManager(ref m_nPlayerId);
                m_oRecorderManager.InitializePlayerManager(m_nPlayerId, (uint)m_oCamera.CameraNumber, EIppPlayerUsage.epuLive);
                // The player draws into the video panel's window.
                m_oPlayerManager.CreatePlayerInstance(m_nPlayerId, (uint)m_ctlVideoPanel.Handle.ToInt64());
                SetPlayerWindowPos();
                m_oPlayerManager.Execute(EIppActionType.atPlay, 0);
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in IxdalinVideoCameraViewer OnLoad() while starting live video. Exception: [{0}]", ex.Message);
                m_ctlStatusLabel.Text = "Live video is not available: " + ex.Message;
            }
        }

        /// <summary>
        /// Keeps the player's picture the size of the video panel.
        /// </summary>
        private void m_ctlVideoPanel_Resize(object sender, EventArgs e)
        {
            try
            {
                SetPlayerWindowPos();
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in m_ctlVideoPanel_Resize(). Exception: [{0}]", ex.Message);
            }
        }

        private void SetPlayerWindowPos()
        {
            if (m_oPlayerManager == null)
            {
                return;
            }
            tagRECT rcWindow = new tagRECT();
            rcWindow.left = 0;
            rcWindow.top = 0;
            rcWindow.right = m_ctlVideoPanel.ClientSize.Width;
            rcWindow.bottom = m_ctlVideoPanel.ClientSize.Height;
            m_oPlayerManager.SetPlayerWindowPos(ref rcWindow);
        }

        /// <summary>
        /// Stops and releases the player, gives the player and the recorder manager back, and
        /// releases the COM references.
        /// </summary>
        private void ReleasePlayer()
        {
            try
            {
                if (m_oPlayerManager != null)
                {
                    m_oPlayerManager.Execute(EIppActionType.atStop, 0);
                    m_oPlayerManager.ReleasePlayerInstance();
                    m_oRecorderManager.ReturnPlayerManager(m_nPlayerId);
                    Marshal.ReleaseComObject(m_oPlayerManager);
                }
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in ReleasePlayer() while releasing the player. Exception: [{0}]", ex.Message);
            }
            try
            {
                if (m_oRecorderManager != null)
                {
                    m_oRecorderManager.Execute(EIppActionType.atDisconnect, null);
                    m_oRecorderProvider.ReturnManager(m_strRecorderId);
                    Marshal.ReleaseComObject(m_oRecorderManager);
                }
                if (m_oRecorderProvider != null)
                {
                    Marshal.ReleaseComObject(m_oRecorderProvider);
                }
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in ReleasePlayer() while releasing the recorder manager. Exception: [{0}]", ex.Message);
            }
            m_oPlayerManager = null;
            m_oRecorderManager = null;
            m_oRecorderProvider = null;
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used; the player first.
        /// </summary>
        /// <param name="bIsDisposing">If disposing is true, managed resources should be disposed.</param>
        protected override void Dispose(bool bIsDisposing)
        {
            try
            {
                if (bIsDisposing)
                {
                    ReleasePlayer();
                }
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
            this.m_ctlStatusLabel = new System.Windows.Forms.Label();
            this.m_ctlVideoPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // m_ctlStatusLabel
            // 
            this.m_ctlStatusLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_ctlStatusLabel.Name = "m_ctlStatusLabel";
            this.m_ctlStatusLabel.Size = new System.Drawing.Size(640, 23);
            this.m_ctlStatusLabel.TabIndex = 0;
            this.m_ctlStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ctlVideoPanel
            // 
            this.m_ctlVideoPanel.BackColor = System.Drawing.Color.Black;
            this.m_ctlVideoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlVideoPanel.Name = "m_ctlVideoPanel";
            this.m_ctlVideoPanel.TabIndex = 1;
            this.m_ctlVideoPanel.Resize += new System.EventHandler(this.m_ctlVideoPanel_Resize);
            // 
            // IxdalinVideoCameraViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ctlVideoPanel);
            this.Controls.Add(this.m_ctlStatusLabel);
            this.Name = "IxdalinVideoCameraViewer";
            this.Size = new System.Drawing.Size(640, 503);
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public IxdalinVideoCameraViewer()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in IxdalinVideoCameraViewer(). Exception: [{0}]", ex.Message);
            }
        }
        #endregion Constructor

        #region ClassLevelDeclarations
        private System.ComponentModel.IContainer components = null;
        private Label m_ctlStatusLabel;
        private Panel m_ctlVideoPanel;
        #endregion ClassLevelDeclarations
    }
}
