/*
 * Shows a checkable list of cameras and returns the user's choice to an IxdalinVideoServerEditor.
 * The form runs in one of two modes, fixed at construction: import new cameras or delete missing
 * ones. The caller fills the list through AddCameraToListView, which records each camera with a
 * false selected flag. In import mode that record goes into a dictionary keyed by Number, and in
 * delete mode it is appended to m_lstInvalidCameras. On Load the mode either rewrites the title,
 * prompt and button text or hides one column, and the action button sends the checked entries and
 * their count back to the server editor.
 */
using Ixdalin.NextGenConnectedProgram.Video.Object;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixdalin.NextGenConnectedProgram.Video.Client
{
    public class IxdalinVideoCameraImportEditor : Form
    {
        private IxdalinVideoServerEditor m_IxdalinVideoServerEditor;
        /// <summary>
        /// Import-mode store keyed by the camera's Number, which is also written to the row's
        /// subitem 2 so a checked row can find its entry; the bool becomes true when that row is
        /// checked.
        /// </summary>
        private Dictionary<int, Tuple<IIxdalinVideoCamera, bool>> m_dicIxdalinVideoCamera;
        /// <summary>
        /// Delete-mode store with one entry per row, in the same order as the list view, so a row's
        /// position is its index here.
        /// </summary>
        public List<Tuple<IIxdalinVideoCamera, bool>> m_lstInvalidCameras;
        /// <summary>
        /// Set once in the constructor; picks delete mode over import mode for adding rows, for
        /// Load and for the action button.
        /// </summary>
        private bool m_bDeleteCameras;
        private IContainer components;
        private ListView m_ctlImportedCameraListView;
        private ColumnHeader columnHeaderCameraIpAddress;
        private ColumnHeader columnHeaderCameraName;
        private Button m_ctlSelectAllBtn;
        private Button m_ctlDeselectAllBtn;
        private Button m_ctlImportCamerasBtn;
        private Button m_ctlCancelBtn;
        private Label label_DetectedCameras;
        private ColumnHeader columnHeaderVideoInput;
        private ColumnHeader columnHeaderCameraNumber;

        /// <summary>
        /// Exceptions here, including any from InitializeComponent, are logged and not rethrown.
        /// </summary>
        public IxdalinVideoCameraImportEditor(IxdalinVideoServerEditor ixdalinVideoServerEditor, bool bDeleteCameras)
        {
            try
            {
                this.m_IxdalinVideoServerEditor = ixdalinVideoServerEditor;
                this.m_dicIxdalinVideoCamera = new Dictionary<int, Tuple<IIxdalinVideoCamera, bool>>();
                this.m_lstInvalidCameras = new List<Tuple<IIxdalinVideoCamera, bool>>();
                this.m_bDeleteCameras = bDeleteCameras;
                this.InitializeComponent();
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in IxdalinVideoCameraImportEditor(). Exception: [{0}]", ex.Message);
            }
        }

        private void m_ctlSelectAllBtn_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem listViewItem in this.m_ctlImportedCameraListView.Items)
                    listViewItem.Checked = true;
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in m_ctlSelectAllBtn_Click(). Exception: [{0}]", ex.Message);
            }
        }

        private void m_ctlDeselectAllBtn_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem listViewItem in this.m_ctlImportedCameraListView.Items)
                    listViewItem.Checked = false;
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in m_ctlDeselectAllBtn_Click(). Exception: [{0}]", ex.Message);
            }
        }

        /// <summary>
        /// Walks the rows in order, and index counts every row so it stays aligned with
        /// m_lstInvalidCameras. For example, in delete mode with three rows where the second and
        /// third are checked, entries 1 and 2 become true and nInvalidCount is 2. The server editor
        /// receives the results and count before the selection check runs, and the form closes only
        /// when at least one row was checked.
        /// </summary>
        private void m_ctlImportCamerasBtn_Click(object sender, EventArgs e)
        {
            try
            {
                int index = 0;
                int nInvalidCount = 0;
                int nValidCount = 0;
                bool bSelected = false;
                foreach (ListViewItem listViewItem in this.m_ctlImportedCameraListView.Items)
                {
                    if (this.m_bDeleteCameras)
                    {
                        if (listViewItem.Checked)
                        {
                            // Tuples are immutable, so the entry is replaced with a new one that
                            // keeps the camera and sets the flag.
                            this.m_lstInvalidCameras[index] = new Tuple<IIxdalinVideoCamera, bool>(this.m_lstInvalidCameras[index].Item1, true);
                            ++nInvalidCount;
                            bSelected = true;
                        }
                    }
                    else if (listViewItem.Checked)
                    {
                        // Subitem 2 holds the Number written by AddCameraToListView, and it can
                        // still be read even when Load has shrunk that column to zero width.
                        int nNumber = int.Parse(listViewItem.SubItems[2].Text);
                        Tuple<IIxdalinVideoCamera, bool> tuple = null;
                        this.m_dicIxdalinVideoCamera.TryGetValue(nNumber, out tuple);
                        this.m_dicIxdalinVideoCamera[nNumber] = new Tuple<IIxdalinVideoCamera, bool>(tuple.Item1, true);
                        ++nValidCount;
                        bSelected = true;
                    }
                    ++index;
                }
                if (this.m_bDeleteCameras)
                {
                    this.m_IxdalinVideoServerEditor.DeleteUserSelectedInvalidCameras(this.m_lstInvalidCameras);
                    this.m_IxdalinVideoServerEditor.SetSelectedInvalidCameraTotalCount(nInvalidCount);
                }
                else
                {
                    this.m_IxdalinVideoServerEditor.ImportUserSelectedCameras(this.m_dicIxdalinVideoCamera);
                    this.m_IxdalinVideoServerEditor.SetSelectedValidCameraCount(nValidCount);
                }
                if (!bSelected)
                {
                    MessageBox.Show("Atleast one camera must be selected.", "Camera Selection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in m_ctlImportCamerasBtn_Click(). Exception: [{0}]", ex.Message);
            }
        }

        private void m_ctlCancelBtn_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in m_ctlCancelBtn_Click(). Exception: [{0}]", ex.Message);
            }
        }

        /// <summary>
        /// Adds a row with IP address, CameraNumber, Number and Name as subitems 0 to 3, then
        /// records the camera as unselected in the store for the current mode. The row is added
        /// first, so if the store add throws, for example on a Number already in the dictionary,
        /// the row stays and the exception is only logged.
        /// </summary>
        public void AddCameraToListView(IIxdalinVideoCamera ixdalinVideoCamera)
        {
            try
            {
                ListViewItem listViewItem = this.m_ctlImportedCameraListView.Items.Add(ixdalinVideoCamera.IxdalinCameraIPAddress);
                listViewItem.SubItems.Add(ixdalinVideoCamera.CameraNumber.ToString());
                listViewItem.SubItems.Add(ixdalinVideoCamera.Number.ToString());
                listViewItem.SubItems.Add(ixdalinVideoCamera.Name);
                if (this.m_bDeleteCameras)
                    this.m_lstInvalidCameras.Add(new Tuple<IIxdalinVideoCamera, bool>(ixdalinVideoCamera, false));
                else
                    this.m_dicIxdalinVideoCamera.Add(ixdalinVideoCamera.Number, new Tuple<IIxdalinVideoCamera, bool>(ixdalinVideoCamera, false));
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in AddCameraToListView(). Exception: [{0}]", ex.Message);
            }
        }

        public int GetListViewCount()
        {
            return this.m_ctlImportedCameraListView.Items.Count;
        }

        /// <summary>
        /// In delete mode, replaces the prompt, button caption and title set by
        /// InitializeComponent. In import mode, keeps them and sets column 2, which shows Number,
        /// to zero width.
        /// </summary>
        private void IxdalinVideoCameraImportEditor_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bDeleteCameras)
                {
                    this.label_DetectedCameras.Text = "The cameras below were found in CCURE system but not existing in recorder" + Environment.NewLine + Environment.NewLine + "To remove cameras from CCURE system, select the cameras and click on 'Delete Cameras'. Clicking 'Cancel' will retain missing cameras in CCURE";
                    this.m_ctlImportCamerasBtn.Text = "Delete Cameras ";
                    this.Text = "Missing Cameras Found";
                }
                else
                    this.m_ctlImportedCameraListView.Columns[2].Width = 0;
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in IxdalinVideoCameraImportEditor_Load(). Exception: [{0}]", ex.Message);
            }
        }

        /// <summary>
        /// Disposes designer components only on explicit disposal, then lets the base form release
        /// its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(IxdalinVideoCameraImportEditor));
            this.m_ctlImportedCameraListView = new ListView();
            this.columnHeaderCameraIpAddress = new ColumnHeader();
            this.columnHeaderVideoInput = new ColumnHeader();
            this.columnHeaderCameraNumber = new ColumnHeader();
            this.columnHeaderCameraName = new ColumnHeader();
            this.m_ctlSelectAllBtn = new Button();
            this.m_ctlDeselectAllBtn = new Button();
            this.m_ctlImportCamerasBtn = new Button();
            this.m_ctlCancelBtn = new Button();
            this.label_DetectedCameras = new Label();
            this.SuspendLayout();
            this.m_ctlImportedCameraListView.CheckBoxes = true;
            this.m_ctlImportedCameraListView.Columns.AddRange(new ColumnHeader[]
            {
                this.columnHeaderCameraIpAddress,
                this.columnHeaderVideoInput,
                this.columnHeaderCameraNumber,
                this.columnHeaderCameraName
            });
            this.m_ctlImportedCameraListView.Location = new System.Drawing.Point(12, 59);
            this.m_ctlImportedCameraListView.Name = "m_ctlImportedCameraListView";
            this.m_ctlImportedCameraListView.Size = new Size(740, 376);
            this.m_ctlImportedCameraListView.TabIndex = 0;
            this.m_ctlImportedCameraListView.UseCompatibleStateImageBehavior = false;
            this.m_ctlImportedCameraListView.View = View.Details;
            this.columnHeaderCameraIpAddress.Text = "Camera IP Address";
            this.columnHeaderCameraIpAddress.Width = 118;
            this.columnHeaderVideoInput.Text = "Video Channel Input";
            this.columnHeaderVideoInput.Width = 110;
            this.columnHeaderCameraNumber.Text = "Camera Number";
            this.columnHeaderCameraNumber.Width = 89;
            this.columnHeaderCameraName.Text = "Camera Name";
            this.columnHeaderCameraName.Width = 419;
            this.m_ctlSelectAllBtn.Location = new System.Drawing.Point(12, 446);
            this.m_ctlSelectAllBtn.Name = "m_ctlSelectAllBtn";
            this.m_ctlSelectAllBtn.Size = new Size(75, 23);
            this.m_ctlSelectAllBtn.TabIndex = 1;
            this.m_ctlSelectAllBtn.Text = "Select All";
            this.m_ctlSelectAllBtn.UseVisualStyleBackColor = true;
            this.m_ctlSelectAllBtn.Click += new EventHandler(this.m_ctlSelectAllBtn_Click);
            this.m_ctlDeselectAllBtn.Location = new System.Drawing.Point(94, 446);
            this.m_ctlDeselectAllBtn.Name = "m_ctlDeselectAllBtn";
            this.m_ctlDeselectAllBtn.Size = new Size(93, 23);
            this.m_ctlDeselectAllBtn.TabIndex = 2;
            this.m_ctlDeselectAllBtn.Text = "De-Select All";
            this.m_ctlDeselectAllBtn.UseVisualStyleBackColor = true;
            this.m_ctlDeselectAllBtn.Click += new EventHandler(this.m_ctlDeselectAllBtn_Click);
            this.m_ctlImportCamerasBtn.Location = new System.Drawing.Point(520, 446);
            this.m_ctlImportCamerasBtn.Name = "m_ctlImportCamerasBtn";
            this.m_ctlImportCamerasBtn.Size = new Size(151, 23);
            this.m_ctlImportCamerasBtn.TabIndex = 3;
            this.m_ctlImportCamerasBtn.Text = "Add Cameras ";
            this.m_ctlImportCamerasBtn.UseVisualStyleBackColor = true;
            this.m_ctlImportCamerasBtn.Click += new EventHandler(this.m_ctlImportCamerasBtn_Click);
            this.m_ctlCancelBtn.Location = new System.Drawing.Point(677, 446);
            this.m_ctlCancelBtn.Name = "m_ctlCancelBtn";
            this.m_ctlCancelBtn.Size = new Size(75, 23);
            this.m_ctlCancelBtn.TabIndex = 4;
            this.m_ctlCancelBtn.Text = "Cancel";
            this.m_ctlCancelBtn.UseVisualStyleBackColor = true;
            this.m_ctlCancelBtn.Click += new EventHandler(this.m_ctlCancelBtn_Click);
            this.label_DetectedCameras.AutoSize = true;
            this.label_DetectedCameras.Location = new System.Drawing.Point(12, 9);
            this.label_DetectedCameras.Name = "label_DetectedCameras";
            this.label_DetectedCameras.Size = new Size(711, 39);
            this.label_DetectedCameras.TabIndex = 5;
            this.label_DetectedCameras.Text = componentResourceManager.GetString("label_DetectedCameras.Text");
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(760, 476);
            this.Controls.Add(this.label_DetectedCameras);
            this.Controls.Add(this.m_ctlCancelBtn);
            this.Controls.Add(this.m_ctlImportCamerasBtn);
            this.Controls.Add(this.m_ctlDeselectAllBtn);
            this.Controls.Add(this.m_ctlSelectAllBtn);
            this.Controls.Add(this.m_ctlImportedCameraListView);
            this.Name = "IxdalinVideoCameraImportEditor";
            this.Text = "New Cameras Found";
            this.Load += new EventHandler(this.IxdalinVideoCameraImportEditor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
