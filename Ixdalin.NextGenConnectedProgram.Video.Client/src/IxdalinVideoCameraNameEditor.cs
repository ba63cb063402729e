/*
 * Lists cameras with checkboxes, showing an existing name and a new name side by side, and sends
 * the user's choice to an IxdalinVideoServerEditor. The caller adds rows with
 * AddCameraNamesToListView, which appends each camera to m_lstCameraNames with a false flag in the
 * same order as the rows. The update button sets the flag of each checked row's entry to true,
 * then passes the whole list and the checked count to UpdateSelectedCameraNames and closes. If
 * nothing is checked, it shows a message and the form stays open.
 */
using Ixdalin.NextGenConnectedProgram.Video.Object;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixdalin.NextGenConnectedProgram.Video.Client
{
    public class IxdalinVideoCameraNameEditor : Form
    {
        private IxdalinVideoServerEditor m_oIxdalinVideoServerEditor;
        /// <summary>
        /// One entry per row, in list view order, so a row's position indexes its entry; the bool
        /// marks whether the row was chosen for update.
        /// </summary>
        public List<Tuple<IIxdalinVideoCamera, bool>> m_lstCameraNames;
        private IContainer components;
        private Label label_DetectedCameraNames;
        private ListView m_ctlCameraNamesListView;
        private ColumnHeader columnHeaderCameraIpAddress;
        private ColumnHeader columnHeaderVideoInputChannel;
        private ColumnHeader columnHeaderCameraNumber;
        private ColumnHeader columnHeaderExistingCameraName;
        private ColumnHeader columnHeaderNewCameraName;
        private Button m_ctlSelectAllNamesBtn;
        private Button m_ctlDeSelectAllNamesBtn;
        private Button m_ctlUpdateCameraNamesBtn;
        private Button m_ctlCancelUpdateCameraNamesBtn;

        /// <summary>
        /// Exceptions during setup are logged and not rethrown.
        /// </summary>
        public IxdalinVideoCameraNameEditor(IxdalinVideoServerEditor ixdalinVideoServerEditor)
        {
            try
            {
                this.m_oIxdalinVideoServerEditor = ixdalinVideoServerEditor;
                this.m_lstCameraNames = new List<Tuple<IIxdalinVideoCamera, bool>>();
                this.InitializeComponent();
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in IxdalinVideoCameraNameEditor(). Exception: [{0}]", ex.Message);
            }
        }

        private void m_ctlSelectAllNamesBtn_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem listViewItem in this.m_ctlCameraNamesListView.Items)
                    listViewItem.Checked = true;
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in m_ctlSelectAllNamesBtn_Click() while updating camera names. Exception: [{0}]", ex.Message);
            }
        }

        private void m_ctlDeSelectAllNamesBtn_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem listViewItem in this.m_ctlCameraNamesListView.Items)
                    listViewItem.Checked = false;
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in m_ctlDeSelectAllNamesBtn_Click() while updating camera names. Exception: [{0}]", ex.Message);
            }
        }

        /// <summary>
        /// index counts every row, checked or not, so it stays aligned with m_lstCameraNames. For
        /// example, with four rows where only the first and last are checked, entries 0 and 3 are
        /// replaced with true copies and nCount is 2. The server editor is called only when at
        /// least one row is checked.
        /// </summary>
        private void m_ctlUpdateCameraNamesBtn_Click(object sender, EventArgs e)
        {
            try
            {
                int index = 0;
                int nCount = 0;
                bool bSelected = false;
                foreach (ListViewItem listViewItem in this.m_ctlCameraNamesListView.Items)
                {
                    if (listViewItem.Checked)
                    {
                        // Tuples are immutable, so a new one carries the same camera with the flag
                        // set.
                        this.m_lstCameraNames[index] = new Tuple<IIxdalinVideoCamera, bool>(this.m_lstCameraNames[index].Item1, true);
                        ++nCount;
                        bSelected = true;
                    }
                    ++index;
                }
                if (bSelected)
                {
                    this.m_oIxdalinVideoServerEditor.UpdateSelectedCameraNames(this.m_lstCameraNames, nCount);
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Atleast one camera must be selected.", "Camera Name Selection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in m_ctlUpdateCameraNamesBtn_Click() while updating camera names. Exception: [{0}]", ex.Message);
            }
        }

        private void m_ctlCancelUpdateCameraNamesBtn_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in m_ctlCancelUpdateCameraNamesBtn_Click(). Exception: [{0}]", ex.Message);
            }
        }

        /// <summary>
        /// Subitems are IP address, CameraNumber, Number, the caller's existing name and the
        /// camera's Name, matching the five columns in order. The row is added before the list
        /// entry, and both must be added for row positions to keep matching list indexes.
        /// </summary>
        public void AddCameraNamesToListView(IIxdalinVideoCamera ixdalinVideoCamera, string strExistingCameraName)
        {
            try
            {
                ListViewItem listViewItem = this.m_ctlCameraNamesListView.Items.Add(ixdalinVideoCamera.IxdalinCameraIPAddress);
                listViewItem.SubItems.Add(ixdalinVideoCamera.CameraNumber.ToString());
                listViewItem.SubItems.Add(ixdalinVideoCamera.Number.ToString());
                listViewItem.SubItems.Add(strExistingCameraName);
                listViewItem.SubItems.Add(ixdalinVideoCamera.Name);
                this.m_lstCameraNames.Add(new Tuple<IIxdalinVideoCamera, bool>(ixdalinVideoCamera, false));
            }
            catch (Exception ex)
            {
                IxdalinVideoLogger.Logger.ErrorFormat("Error in AddCameraNamesToListView(). Exception: [{0}]", ex.Message);
            }
        }

        /// <summary>
        /// Number of rows added so far, each normally matched by one entry in m_lstCameraNames.
        /// </summary>
        public int GetListViewCount()
        {
            return this.m_ctlCameraNamesListView.Items.Count;
        }

        /// <summary>
        /// Disposes designer components only on explicit disposal, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(IxdalinVideoCameraNameEditor));
            this.label_DetectedCameraNames = new Label();
            this.m_ctlCameraNamesListView = new ListView();
            this.columnHeaderCameraIpAddress = new ColumnHeader();
            this.columnHeaderVideoInputChannel = new ColumnHeader();
            this.columnHeaderCameraNumber = new ColumnHeader();
            this.columnHeaderExistingCameraName = new ColumnHeader();
            this.columnHeaderNewCameraName = new ColumnHeader();
            this.m_ctlSelectAllNamesBtn = new Button();
            this.m_ctlDeSelectAllNamesBtn = new Button();
            this.m_ctlUpdateCameraNamesBtn = new Button();
            this.m_ctlCancelUpdateCameraNamesBtn = new Button();
            this.SuspendLayout();
            this.label_DetectedCameraNames.AutoSize = true;
            this.label_DetectedCameraNames.Location = new System.Drawing.Point(12, 18);
            this.label_DetectedCameraNames.Name = "label_DetectedCameraNames";
            this.label_DetectedCameraNames.Size = new Size(586, 39);
            this.label_DetectedCameraNames.TabIndex = 0;
            this.label_DetectedCameraNames.Text = componentResourceManager.GetString("label_DetectedCameraNames.Text");
            this.m_ctlCameraNamesListView.CheckBoxes = true;
            this.m_ctlCameraNamesListView.Columns.AddRange(new ColumnHeader[]
            {
                this.columnHeaderCameraIpAddress,
                this.columnHeaderVideoInputChannel,
                this.columnHeaderCameraNumber,
                this.columnHeaderExistingCameraName,
                this.columnHeaderNewCameraName
            });
            this.m_ctlCameraNamesListView.Location = new System.Drawing.Point(15, 80);
            this.m_ctlCameraNamesListView.Name = "m_ctlCameraNamesListView";
            this.m_ctlCameraNamesListView.Size = new Size(972, 366);
            this.m_ctlCameraNamesListView.TabIndex = 1;
            this.m_ctlCameraNamesListView.UseCompatibleStateImageBehavior = false;
            this.m_ctlCameraNamesListView.View = View.Details;
            this.columnHeaderCameraIpAddress.Text = "Came IP Address";
            this.columnHeaderCameraIpAddress.Width = 130;
            this.columnHeaderVideoInputChannel.Text = "Video Input Channel";
            this.columnHeaderVideoInputChannel.Width = 110;
            this.columnHeaderCameraNumber.Text = "Camera Number";
            this.columnHeaderCameraNumber.Width = 89;
            this.columnHeaderExistingCameraName.Text = "Camera Name in CCURE System";
            this.columnHeaderExistingCameraName.Width = 316;
            this.columnHeaderNewCameraName.Text = "Camera Name in Recording System";
            this.columnHeaderNewCameraName.Width = 316;
            this.m_ctlSelectAllNamesBtn.Location = new System.Drawing.Point(15, 456);
            this.m_ctlSelectAllNamesBtn.Name = "m_ctlSelectAllNamesBtn";
            this.m_ctlSelectAllNamesBtn.Size = new Size(75, 23);
            this.m_ctlSelectAllNamesBtn.TabIndex = 2;
            this.m_ctlSelectAllNamesBtn.Text = "Select All";
            this.m_ctlSelectAllNamesBtn.UseVisualStyleBackColor = true;
            this.m_ctlSelectAllNamesBtn.Click += new EventHandler(this.m_ctlSelectAllNamesBtn_Click);
            this.m_ctlDeSelectAllNamesBtn.Location = new System.Drawing.Point(101, 456);
            this.m_ctlDeSelectAllNamesBtn.Name = "m_ctlDeSelectAllNamesBtn";
            this.m_ctlDeSelectAllNamesBtn.Size = new Size(83, 23);
            this.m_ctlDeSelectAllNamesBtn.TabIndex = 3;
            this.m_ctlDeSelectAllNamesBtn.Text = "De-Select All";
            this.m_ctlDeSelectAllNamesBtn.UseVisualStyleBackColor = true;
            this.m_ctlDeSelectAllNamesBtn.Click += new EventHandler(this.m_ctlDeSelectAllNamesBtn_Click);
            this.m_ctlUpdateCameraNamesBtn.Location = new System.Drawing.Point(760, 456);
            this.m_ctlUpdateCameraNamesBtn.Name = "m_ctlUpdateCameraNamesBtn";
            this.m_ctlUpdateCameraNamesBtn.Size = new Size(142, 23);
            this.m_ctlUpdateCameraNamesBtn.TabIndex = 4;
            this.m_ctlUpdateCameraNamesBtn.Text = "Update Camera Names";
            this.m_ctlUpdateCameraNamesBtn.UseVisualStyleBackColor = true;
            this.m_ctlUpdateCameraNamesBtn.Click += new EventHandler(this.m_ctlUpdateCameraNamesBtn_Click);
            this.m_ctlCancelUpdateCameraNamesBtn.Location = new System.Drawing.Point(912, 456);
            this.m_ctlCancelUpdateCameraNamesBtn.Name = "m_ctlCancelUpdateCameraNamesBtn";
            this.m_ctlCancelUpdateCameraNamesBtn.Size = new Size(75, 23);
            this.m_ctlCancelUpdateCameraNamesBtn.TabIndex = 5;
            this.m_ctlCancelUpdateCameraNamesBtn.Text = "Cancel";
            this.m_ctlCancelUpdateCameraNamesBtn.UseVisualStyleBackColor = true;
            this.m_ctlCancelUpdateCameraNamesBtn.Click += new EventHandler(this.m_ctlCancelUpdateCameraNamesBtn_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1003, 488);
            this.Controls.Add(this.m_ctlCancelUpdateCameraNamesBtn);
            this.Controls.Add(this.m_ctlUpdateCameraNamesBtn);
            this.Controls.Add(this.m_ctlDeSelectAllNamesBtn);
            this.Controls.Add(this.m_ctlSelectAllNamesBtn);
            this.Controls.Add(this.m_ctlCameraNamesListView);
            this.Controls.Add(this.label_DetectedCameraNames);
            this.Name = "IxdalinVideoCameraNameEditor";
            this.Text = "Update Camera Names";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
