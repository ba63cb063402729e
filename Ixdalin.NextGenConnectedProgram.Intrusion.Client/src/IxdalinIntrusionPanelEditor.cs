/*
 * Hosts an editor for one intrusion panel record: it loads the panel's stored areas, points, doors
 * and outputs into four sorted dictionaries keyed by entity number, pairs each entry with an
 * in-use flag, and shows them in checkbox grids whose clicks rewrite those flags. The Synchronize
 * button opens an SDK session. Its message-bus handlers add newly reported entities with the flag
 * off, copy names and states, and track pending replies in a waiting dictionary. A thread timer
 * ends each sync, either 60 s after the last event that restarts it or at once when nothing is
 * pending. It then tears down the session and redraws the grids. On save, every dictionary entry
 * is created, renamed or deleted in the database according to its flag, and then the panel's
 * connection fields and encoded password are written.
 */
#region Using Directives

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ixdalin.Core.Enumerations;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using Ixdalin.Security.Sdk;
using Ixdalin.Security.Sdk.Dtos;
using Ixdalin.Security.Sdk.Enumerations;
using Ixdalin.Security.Sdk.Interfaces;
using Ixdalin.Security.Sdk.Messages;
using Ixdalin.TransportProvider;
using SoftwareHouse.CrossFire.Client.Actions;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using ActionControl = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControl;
using Button = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button;
using IDataServiceCollection = SoftwareHouse.CrossFire.Common.DataServiceLayer.IDataServiceCollection;
using NumericUpDown = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown;
using TextBox = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;
using Timer = System.Threading.Timer;

#endregion

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    public class IxdalinIntrusionPanelEditor : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        #region Variables

        /// <summary>
        /// Timeout in milliseconds (60 s). It is used as both the due time and the period of the
        /// sync watchdog timer, so a sync ends 60 s after the last event that restarts the timer.
        /// </summary>
        private const int DEFAULT_CONNECTION_TIMEOUT = 60000;

        private IContainer m_oComponents;

        /// <summary>
        /// Every message-bus handler that records progress passes this value to
        /// m_oConnectionTimer.Change. Each event therefore pushes the end of the sync out by
        /// another full interval rather than by the time left.
        /// </summary>
        private int m_nConnectionTimeout = DEFAULT_CONNECTION_TIMEOUT;
        /// <summary>
        /// Looked up by name on the host form in OnLoad. Saving copies its Checked state into the
        /// panel's MaintenanceMode.
        /// </summary>
        private CheckBox m_ctlMaintenanceModeCheckBox;
        /// <summary>
        /// Static, so one lock object is shared by every editor instance in the process. Only the
        /// PointAreaChanged and EntityTextChanged handlers take it.
        /// </summary>
        private static object m_oWaitingLock = new object(); 
        /// <summary>
        /// OnLoad adds "OnlineStatus" to this list and hands the list to the trigger control as its
        /// set of valid properties.
        /// </summary>
        private List<string> _triggerPropertyList = new List<string>();
		/// <summary>
		/// IP address as stored when the editor loaded. The Validating handler skips all checks
		/// while the text still equals it, so a panel's own unchanged address is not reported as a
		/// duplicate of itself.
		/// </summary>
		private string m_strDbPanelIP = "";

		/// <summary>
		/// Areas keyed by area number. Item2 is the in-use flag: entries loaded from the database
		/// start true, and entries first reported by a sync start false. Tuples are immutable, so
		/// every flag change replaces the whole tuple. Sorted keys make the grids list areas in
		/// ascending number order.
		/// </summary>
		private readonly SortedDictionary<int, Tuple<IxdalinIntrusionArea, bool>> m_dicAreas = new SortedDictionary<int, Tuple<IxdalinIntrusionArea, bool>>();
		/// <summary>
		/// Points keyed by point number, with the same in-use flag as areas. Each point's
		/// AreaNumber decides which area's selection shows it in the points grid, and which area
		/// checkbox cascades onto its flag.
		/// </summary>
		private readonly SortedDictionary<int, Tuple<IxdalinIntrusionPoint, bool>> m_dicPoints = new SortedDictionary<int, Tuple<IxdalinIntrusionPoint, bool>>();
		/// <summary>
		/// Doors keyed by door number, flagged the same way. Each door is listed in its own grid
		/// and saved independently of areas.
		/// </summary>
		private readonly SortedDictionary<int,  Tuple<IxdalinIntrusionDoor, bool>> m_dicDoors = new SortedDictionary<int, Tuple<IxdalinIntrusionDoor, bool>>();
		/// <summary>
		/// Outputs keyed by output number, flagged the same way. IsOn is the only state a sync
		/// records for an output.
		/// </summary>
		private readonly SortedDictionary<int, Tuple<IxdalinIntrusionOutput, bool>> m_dicOutputs = new SortedDictionary<int, Tuple<IxdalinIntrusionOutput, bool>>();
        #endregion

        #region Constructor

        /// <summary>
        /// Builds the waiting dictionary before the designer controls, so both exist before any
        /// handler can run. Any exception is logged and not rethrown, so the host can still receive
        /// a partly built control.
        /// </summary>
        public IxdalinIntrusionPanelEditor()
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {

                // Key is (label type, entity number). An entry means a reply for that entity is
                // still expected. Areas, doors and outputs wait only for their label. A point
                // waits for both its label and its area change: the first of these sets the value
                // to true, and the second removes the entry.
                m_dicWaitingEntities = new ConcurrentDictionary<Tuple<EntityTextTypes, int>,bool>();
                InitializeComponent();
                
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }
        #endregion

        #region Designer Generated Code

        /// <summary>
        /// Disposes both component containers and the sync watchdog timer.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing && (m_oComponents != null))
            {
                m_oComponents.Dispose();
            }
            if (bDisposing && (components != null))
            {
                components.Dispose();
            }
            // The timer is created only by the first click on Synchronize, so an editor closed
            // without syncing has none to dispose.
            if (bDisposing && (m_oConnectionTimer != null))
            {
                m_oConnectionTimer.Dispose();
            }
            base.Dispose(bDisposing);
        }

        /// <summary>
        /// Designer layout with four tabs: General, Entities, Outputs and Triggers. Every entity
        /// grid is read-only and has columns in the order checkbox (0), number (1), name (2), and
        /// the event handlers below index cells by those positions. The port spinner accepts
        /// 1000–65535 with 7700 preset, and the IP box takes at most 15 characters. The binding
        /// source ties Type, IpAddress, Port, FirmwareVersion, BatteryState and PowerState to the
        /// bound panel object.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.GroupBox groupBox2;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.Label lblPanelType;
            System.Windows.Forms.Label lblPanelIpAddress;
            System.Windows.Forms.Label lblPanelUsername;
            System.Windows.Forms.Label lblPanelPort;
            System.Windows.Forms.Label lblPanelPassword;
            System.Windows.Forms.GroupBox grpBoxPanelFeaturesAndStatus;
            System.Windows.Forms.Label lbl_PowerSupplyStatus;
            System.Windows.Forms.Label lblAutoProtocolVersion;
            System.Windows.Forms.Label lbl_FirmwareVersion;
            System.Windows.Forms.Label lblBatteryStatus;
            System.Windows.Forms.GroupBox groupBox1;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_ctlDoorsDataGrid = new System.Windows.Forms.DataGridView();
            this.DoorInUse = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DoorNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DoorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ctlPointsDataGrid = new System.Windows.Forms.DataGridView();
            this.PointCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PointNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PointNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ctlAreasDataGrid = new System.Windows.Forms.DataGridView();
            this.SelectAllAreaChkboxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AreaNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AreaName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ctlIncludeNamesCheckBox = new System.Windows.Forms.CheckBox();
            this.m_ctlPanelInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.m_ctlFirmwareVersionTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.panelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_ctlProtocolVersionTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlBatteryStateTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlPowerStateTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlConnectionProgressBar = new System.Windows.Forms.ProgressBar();
            this.m_ctlConnectionStateLabel = new System.Windows.Forms.Label();
            this.m_ctlSyncButton = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Button();
            this.m_ctlConnectionStateTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlPanelCapabilitiesDataGrid = new System.Windows.Forms.DataGridView();
            this.ColumnPanelFeatures = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMaxSupportedNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnActualNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ctlPanelConnectionParametersGroupBox = new System.Windows.Forms.GroupBox();
            this.m_ctlPanelTypeComboBox = new System.Windows.Forms.ComboBox();
            this.m_ctlPanelUsernameTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlPanelIpAddressTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.m_ctlPanelPort = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.m_ctlPanelPasswordTextBox = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.m_ctlPanelTriggersTab = new System.Windows.Forms.TabPage();
            this.tabPanelOutputsPage = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_ctlOutputsDataGrid = new System.Windows.Forms.DataGridView();
            this.OutputsCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OutputNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputStatusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ctlPanelEntitiesTab = new System.Windows.Forms.TabPage();
            this.m_ctlPanelGeneralTab = new System.Windows.Forms.TabPage();
            this.tabControl_Panel = new System.Windows.Forms.TabControl();
            groupBox2 = new System.Windows.Forms.GroupBox();
            lblPanelType = new System.Windows.Forms.Label();
            lblPanelIpAddress = new System.Windows.Forms.Label();
            lblPanelUsername = new System.Windows.Forms.Label();
            lblPanelPort = new System.Windows.Forms.Label();
            lblPanelPassword = new System.Windows.Forms.Label();
            grpBoxPanelFeaturesAndStatus = new System.Windows.Forms.GroupBox();
            lbl_PowerSupplyStatus = new System.Windows.Forms.Label();
            lblAutoProtocolVersion = new System.Windows.Forms.Label();
            lbl_FirmwareVersion = new System.Windows.Forms.Label();
            lblBatteryStatus = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlDoorsDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlPointsDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlAreasDataGrid)).BeginInit();
            grpBoxPanelFeaturesAndStatus.SuspendLayout();
            this.m_ctlPanelInfoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBindingSource)).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlPanelCapabilitiesDataGrid)).BeginInit();
            this.m_ctlPanelConnectionParametersGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlPanelPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tabPanelOutputsPage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlOutputsDataGrid)).BeginInit();
            this.m_ctlPanelEntitiesTab.SuspendLayout();
            this.m_ctlPanelGeneralTab.SuspendLayout();
            this.tabControl_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(this.m_ctlDoorsDataGrid);
            groupBox2.Controls.Add(this.m_ctlPointsDataGrid);
            groupBox2.Controls.Add(this.m_ctlAreasDataGrid);
            groupBox2.Location = new System.Drawing.Point(6, 6);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(503, 509);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Panel Entities";
            // 
            // m_ctlDoorsDataGrid
            // 
            this.m_ctlDoorsDataGrid.AllowUserToAddRows = false;
            this.m_ctlDoorsDataGrid.AllowUserToDeleteRows = false;
            this.m_ctlDoorsDataGrid.AllowUserToResizeColumns = false;
            this.m_ctlDoorsDataGrid.AllowUserToResizeRows = false;
            this.m_ctlDoorsDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.m_ctlDoorsDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.m_ctlDoorsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_ctlDoorsDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DoorInUse,
            this.DoorNumber,
            this.DoorName});
            this.m_ctlDoorsDataGrid.Location = new System.Drawing.Point(6, 325);
            this.m_ctlDoorsDataGrid.Name = "m_ctlDoorsDataGrid";
            this.m_ctlDoorsDataGrid.ReadOnly = true;
            this.m_ctlDoorsDataGrid.RowHeadersVisible = false;
            this.m_ctlDoorsDataGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_ctlDoorsDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_ctlDoorsDataGrid.Size = new System.Drawing.Size(242, 178);
            this.m_ctlDoorsDataGrid.TabIndex = 2;
            this.m_ctlDoorsDataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_ctlDoorsDataGrid_CellContentClick);
            this.m_ctlDoorsDataGrid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_ctlDoorsDataGrid_CellMouseDoubleClick);
            this.m_ctlDoorsDataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_ctlDoorsDataGrid_CellValueChanged);
            this.m_ctlDoorsDataGrid.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_ctlDoorsDataGrid_ColumnHeaderMouseDoubleClick);
            // 
            // DoorInUse
            // 
            this.DoorInUse.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DoorInUse.HeaderText = "Door";
            this.DoorInUse.Name = "DoorInUse";
            this.DoorInUse.ReadOnly = true;
            this.DoorInUse.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DoorInUse.Width = 36;
            // 
            // DoorNumber
            // 
            this.DoorNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DoorNumber.DefaultCellStyle = dataGridViewCellStyle1;
            this.DoorNumber.HeaderText = "Number";
            this.DoorNumber.MaxInputLength = 32;
            this.DoorNumber.Name = "DoorNumber";
            this.DoorNumber.ReadOnly = true;
            this.DoorNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DoorNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DoorNumber.Width = 50;
            // 
            // DoorName
            // 
            this.DoorName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DoorName.HeaderText = "Name";
            this.DoorName.MaxInputLength = 32;
            this.DoorName.Name = "DoorName";
            this.DoorName.ReadOnly = true;
            this.DoorName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DoorName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_ctlPointsDataGrid
            // 
            this.m_ctlPointsDataGrid.AllowUserToAddRows = false;
            this.m_ctlPointsDataGrid.AllowUserToDeleteRows = false;
            this.m_ctlPointsDataGrid.AllowUserToResizeColumns = false;
            this.m_ctlPointsDataGrid.AllowUserToResizeRows = false;
            this.m_ctlPointsDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.m_ctlPointsDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.m_ctlPointsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_ctlPointsDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PointCheckBoxColumn,
            this.PointNumberColumn,
            this.PointNameColumn});
            this.m_ctlPointsDataGrid.Location = new System.Drawing.Point(255, 19);
            this.m_ctlPointsDataGrid.MultiSelect = false;
            this.m_ctlPointsDataGrid.Name = "m_ctlPointsDataGrid";
            this.m_ctlPointsDataGrid.ReadOnly = true;
            this.m_ctlPointsDataGrid.RowHeadersVisible = false;
            this.m_ctlPointsDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_ctlPointsDataGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_ctlPointsDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_ctlPointsDataGrid.Size = new System.Drawing.Size(242, 484);
            this.m_ctlPointsDataGrid.TabIndex = 1;
            this.m_ctlPointsDataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_ctlPointsDataGrid_CellContentClick);
            this.m_ctlPointsDataGrid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_ctlPointsDataGrid_CellMouseDoubleClick);
            this.m_ctlPointsDataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_ctlPointsDataGrid_CellValueChanged);
            this.m_ctlPointsDataGrid.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_ctlPointsDataGrid_ColumnHeaderMouseDoubleClick);
            // 
            // PointCheckBoxColumn
            // 
            this.PointCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.PointCheckBoxColumn.HeaderText = "Point";
            this.PointCheckBoxColumn.Name = "PointCheckBoxColumn";
            this.PointCheckBoxColumn.ReadOnly = true;
            this.PointCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PointCheckBoxColumn.Width = 37;
            // 
            // PointNumberColumn
            // 
            this.PointNumberColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PointNumberColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.PointNumberColumn.HeaderText = "Number";
            this.PointNumberColumn.MaxInputLength = 32;
            this.PointNumberColumn.Name = "PointNumberColumn";
            this.PointNumberColumn.ReadOnly = true;
            this.PointNumberColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PointNumberColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PointNumberColumn.Width = 50;
            // 
            // PointNameColumn
            // 
            this.PointNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PointNameColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.PointNameColumn.HeaderText = "Name";
            this.PointNameColumn.MaxInputLength = 32;
            this.PointNameColumn.Name = "PointNameColumn";
            this.PointNameColumn.ReadOnly = true;
            this.PointNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PointNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_ctlAreasDataGrid
            // 
            this.m_ctlAreasDataGrid.AllowUserToAddRows = false;
            this.m_ctlAreasDataGrid.AllowUserToDeleteRows = false;
            this.m_ctlAreasDataGrid.AllowUserToResizeColumns = false;
            this.m_ctlAreasDataGrid.AllowUserToResizeRows = false;
            this.m_ctlAreasDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.m_ctlAreasDataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_ctlAreasDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.m_ctlAreasDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_ctlAreasDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectAllAreaChkboxColumn,
            this.AreaNumber,
            this.AreaName});
            this.m_ctlAreasDataGrid.Location = new System.Drawing.Point(6, 19);
            this.m_ctlAreasDataGrid.MultiSelect = false;
            this.m_ctlAreasDataGrid.Name = "m_ctlAreasDataGrid";
            this.m_ctlAreasDataGrid.ReadOnly = true;
            this.m_ctlAreasDataGrid.RowHeadersVisible = false;
            this.m_ctlAreasDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_ctlAreasDataGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_ctlAreasDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_ctlAreasDataGrid.Size = new System.Drawing.Size(242, 300);
            this.m_ctlAreasDataGrid.TabIndex = 0;
            this.m_ctlAreasDataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_ctlAreasDataGrid_CellContentClick);
            this.m_ctlAreasDataGrid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_ctlAreasDataGrid_CellMouseDoubleClick);
            this.m_ctlAreasDataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_ctlAreasDataGrid_CellValueChanged);
            this.m_ctlAreasDataGrid.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_ctlAreasDataGrid_ColumnHeaderMouseDoubleClick);
            this.m_ctlAreasDataGrid.SelectionChanged += new System.EventHandler(this.m_ctlAreasDataGrid_SelectionChanged);
            // 
            // SelectAllAreaChkboxColumn
            // 
            this.SelectAllAreaChkboxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.SelectAllAreaChkboxColumn.HeaderText = "Area";
            this.SelectAllAreaChkboxColumn.Name = "SelectAllAreaChkboxColumn";
            this.SelectAllAreaChkboxColumn.ReadOnly = true;
            this.SelectAllAreaChkboxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectAllAreaChkboxColumn.Width = 35;
            // 
            // AreaNumber
            // 
            this.AreaNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.AreaNumber.DefaultCellStyle = dataGridViewCellStyle5;
            this.AreaNumber.HeaderText = "Number";
            this.AreaNumber.MaxInputLength = 32;
            this.AreaNumber.Name = "AreaNumber";
            this.AreaNumber.ReadOnly = true;
            this.AreaNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AreaNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AreaNumber.Width = 50;
            // 
            // AreaName
            // 
            this.AreaName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.AreaName.DefaultCellStyle = dataGridViewCellStyle6;
            this.AreaName.HeaderText = "Name";
            this.AreaName.MaxInputLength = 32;
            this.AreaName.Name = "AreaName";
            this.AreaName.ReadOnly = true;
            this.AreaName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.AreaName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblPanelType
            // 
            lblPanelType.Location = new System.Drawing.Point(6, 30);
            lblPanelType.Name = "lblPanelType";
            lblPanelType.Size = new System.Drawing.Size(65, 15);
            lblPanelType.TabIndex = 11;
            lblPanelType.Text = "Panel Type:";
            lblPanelType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPanelIpAddress
            // 
            lblPanelIpAddress.Location = new System.Drawing.Point(6, 60);
            lblPanelIpAddress.Name = "lblPanelIpAddress";
            lblPanelIpAddress.Size = new System.Drawing.Size(65, 15);
            lblPanelIpAddress.TabIndex = 0;
            lblPanelIpAddress.Text = "IP Address:";
            lblPanelIpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPanelUsername
            // 
            lblPanelUsername.Location = new System.Drawing.Point(6, 120);
            lblPanelUsername.Name = "lblPanelUsername";
            lblPanelUsername.Size = new System.Drawing.Size(65, 15);
            lblPanelUsername.TabIndex = 2;
            lblPanelUsername.Text = "User Name:";
            lblPanelUsername.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPanelPort
            // 
            lblPanelPort.Location = new System.Drawing.Point(6, 90);
            lblPanelPort.Name = "lblPanelPort";
            lblPanelPort.Size = new System.Drawing.Size(65, 15);
            lblPanelPort.TabIndex = 6;
            lblPanelPort.Text = "Port:";
            lblPanelPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPanelPassword
            // 
            lblPanelPassword.Location = new System.Drawing.Point(6, 150);
            lblPanelPassword.Name = "lblPanelPassword";
            lblPanelPassword.Size = new System.Drawing.Size(65, 15);
            lblPanelPassword.TabIndex = 4;
            lblPanelPassword.Text = "Password:";
            lblPanelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpBoxPanelFeaturesAndStatus
            // 
            grpBoxPanelFeaturesAndStatus.Controls.Add(this.m_ctlIncludeNamesCheckBox);
            grpBoxPanelFeaturesAndStatus.Controls.Add(this.m_ctlPanelInfoGroupBox);
            grpBoxPanelFeaturesAndStatus.Controls.Add(this.m_ctlConnectionProgressBar);
            grpBoxPanelFeaturesAndStatus.Controls.Add(this.m_ctlConnectionStateLabel);
            grpBoxPanelFeaturesAndStatus.Controls.Add(this.m_ctlSyncButton);
            grpBoxPanelFeaturesAndStatus.Controls.Add(this.m_ctlConnectionStateTextBox);
            grpBoxPanelFeaturesAndStatus.Location = new System.Drawing.Point(3, 192);
            grpBoxPanelFeaturesAndStatus.Name = "grpBoxPanelFeaturesAndStatus";
            grpBoxPanelFeaturesAndStatus.Size = new System.Drawing.Size(506, 170);
            grpBoxPanelFeaturesAndStatus.TabIndex = 34;
            grpBoxPanelFeaturesAndStatus.TabStop = false;
            grpBoxPanelFeaturesAndStatus.Text = "Data Synchronization";
            // 
            // m_ctlIncludeNamesCheckBox
            // 
            this.m_ctlIncludeNamesCheckBox.AutoSize = true;
            this.m_ctlIncludeNamesCheckBox.Location = new System.Drawing.Point(9, 30);
            this.m_ctlIncludeNamesCheckBox.Name = "m_ctlIncludeNamesCheckBox";
            this.m_ctlIncludeNamesCheckBox.Size = new System.Drawing.Size(120, 17);
            this.m_ctlIncludeNamesCheckBox.TabIndex = 36;
            this.m_ctlIncludeNamesCheckBox.Text = "Import Entity Names";
            this.m_ctlIncludeNamesCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_ctlPanelInfoGroupBox
            // 
            this.m_ctlPanelInfoGroupBox.Controls.Add(this.m_ctlFirmwareVersionTextBox);
            this.m_ctlPanelInfoGroupBox.Controls.Add(lbl_PowerSupplyStatus);
            this.m_ctlPanelInfoGroupBox.Controls.Add(this.m_ctlProtocolVersionTextBox);
            this.m_ctlPanelInfoGroupBox.Controls.Add(this.m_ctlBatteryStateTextBox);
            this.m_ctlPanelInfoGroupBox.Controls.Add(lblBatteryStatus);
            this.m_ctlPanelInfoGroupBox.Controls.Add(lblAutoProtocolVersion);
            this.m_ctlPanelInfoGroupBox.Controls.Add(lbl_FirmwareVersion);
            this.m_ctlPanelInfoGroupBox.Controls.Add(this.m_ctlPowerStateTextBox);
            this.m_ctlPanelInfoGroupBox.Location = new System.Drawing.Point(6, 84);
            this.m_ctlPanelInfoGroupBox.Name = "m_ctlPanelInfoGroupBox";
            this.m_ctlPanelInfoGroupBox.Size = new System.Drawing.Size(494, 80);
            this.m_ctlPanelInfoGroupBox.TabIndex = 35;
            this.m_ctlPanelInfoGroupBox.TabStop = false;
            this.m_ctlPanelInfoGroupBox.Text = "Panel Info";
            this.m_ctlPanelInfoGroupBox.Visible = false;
            // 
            // m_ctlFirmwareVersionTextBox
            // 
            this.m_ctlFirmwareVersionTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.panelBindingSource, "FirmwareVersion", true));
            this.m_ctlFirmwareVersionTextBox.Enabled = false;
            this.m_ctlFirmwareVersionTextBox.Location = new System.Drawing.Point(334, 50);
            this.m_ctlFirmwareVersionTextBox.Name = "m_ctlFirmwareVersionTextBox";
            this.m_ctlFirmwareVersionTextBox.ReadOnly = true;
            this.m_ctlFirmwareVersionTextBox.Size = new System.Drawing.Size(80, 20);
            this.m_ctlFirmwareVersionTextBox.TabIndex = 32;
            this.m_ctlFirmwareVersionTextBox.Text = "Unknown";
            // 
            // lbl_PowerSupplyStatus
            // 
            lbl_PowerSupplyStatus.Location = new System.Drawing.Point(10, 52);
            lbl_PowerSupplyStatus.Name = "lbl_PowerSupplyStatus";
            lbl_PowerSupplyStatus.Size = new System.Drawing.Size(85, 15);
            lbl_PowerSupplyStatus.TabIndex = 25;
            lbl_PowerSupplyStatus.Text = "Power State:";
            lbl_PowerSupplyStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlProtocolVersionTextBox
            // 
            this.m_ctlProtocolVersionTextBox.Enabled = false;
            this.m_ctlProtocolVersionTextBox.Location = new System.Drawing.Point(334, 19);
            this.m_ctlProtocolVersionTextBox.Name = "m_ctlProtocolVersionTextBox";
            this.m_ctlProtocolVersionTextBox.ReadOnly = true;
            this.m_ctlProtocolVersionTextBox.Size = new System.Drawing.Size(80, 20);
            this.m_ctlProtocolVersionTextBox.TabIndex = 33;
            this.m_ctlProtocolVersionTextBox.Text = "Unknown";
            // 
            // m_ctlBatteryStateTextBox
            // 
            this.m_ctlBatteryStateTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.panelBindingSource, "BatteryState", true));
            this.m_ctlBatteryStateTextBox.Enabled = false;
            this.m_ctlBatteryStateTextBox.Location = new System.Drawing.Point(101, 19);
            this.m_ctlBatteryStateTextBox.Name = "m_ctlBatteryStateTextBox";
            this.m_ctlBatteryStateTextBox.ReadOnly = true;
            this.m_ctlBatteryStateTextBox.Size = new System.Drawing.Size(80, 20);
            this.m_ctlBatteryStateTextBox.TabIndex = 30;
            this.m_ctlBatteryStateTextBox.Text = "Unknown";
            // 
            // lblAutoProtocolVersion
            // 
            lblAutoProtocolVersion.Location = new System.Drawing.Point(218, 21);
            lblAutoProtocolVersion.Name = "lblAutoProtocolVersion";
            lblAutoProtocolVersion.Size = new System.Drawing.Size(110, 15);
            lblAutoProtocolVersion.TabIndex = 27;
            lblAutoProtocolVersion.Text = "Automation Protocol:";
            lblAutoProtocolVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_FirmwareVersion
            // 
            lbl_FirmwareVersion.Location = new System.Drawing.Point(273, 52);
            lbl_FirmwareVersion.Name = "lbl_FirmwareVersion";
            lbl_FirmwareVersion.Size = new System.Drawing.Size(55, 15);
            lbl_FirmwareVersion.TabIndex = 26;
            lbl_FirmwareVersion.Text = "Firmware:";
            lbl_FirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBatteryStatus
            // 
            lblBatteryStatus.Location = new System.Drawing.Point(10, 21);
            lblBatteryStatus.Name = "lblBatteryStatus";
            lblBatteryStatus.Size = new System.Drawing.Size(85, 15);
            lblBatteryStatus.TabIndex = 24;
            lblBatteryStatus.Text = "Battery State:";
            lblBatteryStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ctlPowerStateTextBox
            // 
            this.m_ctlPowerStateTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.panelBindingSource, "PowerState", true));
            this.m_ctlPowerStateTextBox.Enabled = false;
            this.m_ctlPowerStateTextBox.Location = new System.Drawing.Point(101, 50);
            this.m_ctlPowerStateTextBox.Name = "m_ctlPowerStateTextBox";
            this.m_ctlPowerStateTextBox.ReadOnly = true;
            this.m_ctlPowerStateTextBox.Size = new System.Drawing.Size(80, 20);
            this.m_ctlPowerStateTextBox.TabIndex = 31;
            this.m_ctlPowerStateTextBox.Text = "Unknown";
            // 
            // m_ctlConnectionProgressBar
            // 
            this.m_ctlConnectionProgressBar.Location = new System.Drawing.Point(9, 58);
            this.m_ctlConnectionProgressBar.Name = "m_ctlConnectionProgressBar";
            this.m_ctlConnectionProgressBar.Size = new System.Drawing.Size(491, 20);
            this.m_ctlConnectionProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.m_ctlConnectionProgressBar.TabIndex = 34;
            this.m_ctlConnectionProgressBar.Visible = false;
            // 
            // m_ctlConnectionStateLabel
            // 
            this.m_ctlConnectionStateLabel.Location = new System.Drawing.Point(244, 30);
            this.m_ctlConnectionStateLabel.Name = "m_ctlConnectionStateLabel";
            this.m_ctlConnectionStateLabel.Size = new System.Drawing.Size(95, 15);
            this.m_ctlConnectionStateLabel.TabIndex = 28;
            this.m_ctlConnectionStateLabel.Text = "Connection State:";
            this.m_ctlConnectionStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_ctlConnectionStateLabel.Visible = false;
            // 
            // m_ctlSyncButton
            // 
            this.m_ctlSyncButton.Location = new System.Drawing.Point(136, 26);
            this.m_ctlSyncButton.Name = "m_ctlSyncButton";
            this.m_ctlSyncButton.Size = new System.Drawing.Size(75, 22);
            this.m_ctlSyncButton.TabIndex = 8;
            this.m_ctlSyncButton.Text = "Synchronize";
            this.m_ctlSyncButton.UseVisualStyleBackColor = true;
            this.m_ctlSyncButton.Click += new System.EventHandler(this.SyncButton_Click);
            // 
            // m_ctlConnectionStateTextBox
            // 
            this.m_ctlConnectionStateTextBox.Enabled = false;
            this.m_ctlConnectionStateTextBox.Location = new System.Drawing.Point(346, 28);
            this.m_ctlConnectionStateTextBox.Name = "m_ctlConnectionStateTextBox";
            this.m_ctlConnectionStateTextBox.ReadOnly = true;
            this.m_ctlConnectionStateTextBox.Size = new System.Drawing.Size(152, 20);
            this.m_ctlConnectionStateTextBox.TabIndex = 29;
            this.m_ctlConnectionStateTextBox.Text = "Disconnected";
            this.m_ctlConnectionStateTextBox.Visible = false;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.m_ctlPanelCapabilitiesDataGrid);
            groupBox1.Location = new System.Drawing.Point(219, 6);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(290, 180);
            groupBox1.TabIndex = 35;
            groupBox1.TabStop = false;
            groupBox1.Text = "Panel Capabilities";
            // 
            // m_ctlPanelCapabilitiesDataGrid
            // 
            this.m_ctlPanelCapabilitiesDataGrid.AllowUserToAddRows = false;
            this.m_ctlPanelCapabilitiesDataGrid.AllowUserToDeleteRows = false;
            this.m_ctlPanelCapabilitiesDataGrid.AllowUserToResizeColumns = false;
            this.m_ctlPanelCapabilitiesDataGrid.AllowUserToResizeRows = false;
            this.m_ctlPanelCapabilitiesDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_ctlPanelCapabilitiesDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.m_ctlPanelCapabilitiesDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_ctlPanelCapabilitiesDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnPanelFeatures,
            this.ColumnMaxSupportedNum,
            this.ColumnActualNum});
            this.m_ctlPanelCapabilitiesDataGrid.Enabled = false;
            this.m_ctlPanelCapabilitiesDataGrid.Location = new System.Drawing.Point(6, 19);
            this.m_ctlPanelCapabilitiesDataGrid.MultiSelect = false;
            this.m_ctlPanelCapabilitiesDataGrid.Name = "m_ctlPanelCapabilitiesDataGrid";
            this.m_ctlPanelCapabilitiesDataGrid.ReadOnly = true;
            this.m_ctlPanelCapabilitiesDataGrid.RowHeadersVisible = false;
            this.m_ctlPanelCapabilitiesDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.m_ctlPanelCapabilitiesDataGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_ctlPanelCapabilitiesDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_ctlPanelCapabilitiesDataGrid.Size = new System.Drawing.Size(280, 155);
            this.m_ctlPanelCapabilitiesDataGrid.TabIndex = 11;
            this.m_ctlPanelCapabilitiesDataGrid.TabStop = false;
            // 
            // ColumnPanelFeatures
            // 
            this.ColumnPanelFeatures.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColumnPanelFeatures.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColumnPanelFeatures.HeaderText = "Feature";
            this.ColumnPanelFeatures.MaxInputLength = 32;
            this.ColumnPanelFeatures.Name = "ColumnPanelFeatures";
            this.ColumnPanelFeatures.ReadOnly = true;
            this.ColumnPanelFeatures.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnPanelFeatures.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnMaxSupportedNum
            // 
            this.ColumnMaxSupportedNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnMaxSupportedNum.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColumnMaxSupportedNum.HeaderText = "Maximum";
            this.ColumnMaxSupportedNum.MaxInputLength = 32;
            this.ColumnMaxSupportedNum.Name = "ColumnMaxSupportedNum";
            this.ColumnMaxSupportedNum.ReadOnly = true;
            this.ColumnMaxSupportedNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnMaxSupportedNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnMaxSupportedNum.Width = 57;
            // 
            // ColumnActualNum
            // 
            this.ColumnActualNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnActualNum.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColumnActualNum.HeaderText = "Actual";
            this.ColumnActualNum.MaxInputLength = 32;
            this.ColumnActualNum.Name = "ColumnActualNum";
            this.ColumnActualNum.ReadOnly = true;
            this.ColumnActualNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnActualNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnActualNum.Width = 43;
            // 
            // m_ctlPanelConnectionParametersGroupBox
            // 
            this.m_ctlPanelConnectionParametersGroupBox.Controls.Add(this.m_ctlPanelTypeComboBox);
            this.m_ctlPanelConnectionParametersGroupBox.Controls.Add(lblPanelType);
            this.m_ctlPanelConnectionParametersGroupBox.Controls.Add(this.m_ctlPanelUsernameTextBox);
            this.m_ctlPanelConnectionParametersGroupBox.Controls.Add(lblPanelIpAddress);
            this.m_ctlPanelConnectionParametersGroupBox.Controls.Add(this.m_ctlPanelIpAddressTextBox);
            this.m_ctlPanelConnectionParametersGroupBox.Controls.Add(this.m_ctlPanelPort);
            this.m_ctlPanelConnectionParametersGroupBox.Controls.Add(lblPanelUsername);
            this.m_ctlPanelConnectionParametersGroupBox.Controls.Add(lblPanelPort);
            this.m_ctlPanelConnectionParametersGroupBox.Controls.Add(lblPanelPassword);
            this.m_ctlPanelConnectionParametersGroupBox.Controls.Add(this.m_ctlPanelPasswordTextBox);
            this.m_ctlPanelConnectionParametersGroupBox.Location = new System.Drawing.Point(3, 6);
            this.m_ctlPanelConnectionParametersGroupBox.Name = "m_ctlPanelConnectionParametersGroupBox";
            this.m_ctlPanelConnectionParametersGroupBox.Size = new System.Drawing.Size(210, 180);
            this.m_ctlPanelConnectionParametersGroupBox.TabIndex = 10;
            this.m_ctlPanelConnectionParametersGroupBox.TabStop = false;
            this.m_ctlPanelConnectionParametersGroupBox.Text = "Connection Parameters";
            // 
            // m_ctlPanelTypeComboBox
            // 
            this.m_ctlPanelTypeComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.panelBindingSource, "Type", true));
            this.m_ctlPanelTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ctlPanelTypeComboBox.FormattingEnabled = true;
            this.m_ctlPanelTypeComboBox.Location = new System.Drawing.Point(77, 28);
            this.m_ctlPanelTypeComboBox.Name = "m_ctlPanelTypeComboBox";
            this.m_ctlPanelTypeComboBox.Size = new System.Drawing.Size(110, 21);
            this.m_ctlPanelTypeComboBox.TabIndex = 12;
            this.m_ctlPanelTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.PanelType_SelectedIndexChanged);
            // 
            // m_ctlPanelUsernameTextBox
            // 
            this.m_ctlPanelUsernameTextBox.Enabled = false;
            this.m_ctlPanelUsernameTextBox.Location = new System.Drawing.Point(77, 118);
            this.m_ctlPanelUsernameTextBox.Name = "m_ctlPanelUsernameTextBox";
            this.m_ctlPanelUsernameTextBox.ReadOnly = true;
            this.m_ctlPanelUsernameTextBox.Size = new System.Drawing.Size(110, 20);
            this.m_ctlPanelUsernameTextBox.TabIndex = 3;
            this.m_ctlPanelUsernameTextBox.Text = "Automation";
            // 
            // m_ctlPanelIpAddressTextBox
            // 
            this.m_ctlPanelIpAddressTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.panelBindingSource, "IpAddress", true));
            this.m_ctlPanelIpAddressTextBox.Location = new System.Drawing.Point(77, 58);
            this.m_ctlPanelIpAddressTextBox.MaxLength = 15;
            this.m_ctlPanelIpAddressTextBox.Name = "m_ctlPanelIpAddressTextBox";
            this.m_ctlPanelIpAddressTextBox.Size = new System.Drawing.Size(110, 20);
            this.m_ctlPanelIpAddressTextBox.TabIndex = 1;
            this.m_ctlPanelIpAddressTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.m_ctlPanelIpAddressTextBox_Validating);
            // 
            // m_ctlPanelPort
            // 
            this.m_ctlPanelPort.ControlChanged = true;
            this.m_ctlPanelPort.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.panelBindingSource, "Port", true));
            this.m_ctlPanelPort.Location = new System.Drawing.Point(77, 89);
            this.m_ctlPanelPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.m_ctlPanelPort.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_ctlPanelPort.Name = "m_ctlPanelPort";
            this.m_ctlPanelPort.Size = new System.Drawing.Size(110, 20);
            this.m_ctlPanelPort.TabIndex = 7;
            this.m_ctlPanelPort.Value = new decimal(new int[] {
            7700,
            0,
            0,
            0});
            // 
            // m_ctlPanelPasswordTextBox
            // 
            this.m_ctlPanelPasswordTextBox.Location = new System.Drawing.Point(77, 148);
            this.m_ctlPanelPasswordTextBox.Name = "m_ctlPanelPasswordTextBox";
            this.m_ctlPanelPasswordTextBox.Size = new System.Drawing.Size(110, 20);
            this.m_ctlPanelPasswordTextBox.TabIndex = 5;
            this.m_ctlPanelPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // m_ctlPanelTriggersTab
            // 
            this.m_ctlPanelTriggersTab.Location = new System.Drawing.Point(4, 22);
            this.m_ctlPanelTriggersTab.Name = "m_ctlPanelTriggersTab";
            this.m_ctlPanelTriggersTab.Padding = new System.Windows.Forms.Padding(3);
            this.m_ctlPanelTriggersTab.Size = new System.Drawing.Size(515, 521);
            this.m_ctlPanelTriggersTab.TabIndex = 7;
            this.m_ctlPanelTriggersTab.Text = "Triggers";
            this.m_ctlPanelTriggersTab.UseVisualStyleBackColor = true;
            // 
            // tabPanelOutputsPage
            // 
            this.tabPanelOutputsPage.Controls.Add(this.groupBox3);
            this.tabPanelOutputsPage.Location = new System.Drawing.Point(4, 22);
            this.tabPanelOutputsPage.Name = "tabPanelOutputsPage";
            this.tabPanelOutputsPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPanelOutputsPage.Size = new System.Drawing.Size(515, 521);
            this.tabPanelOutputsPage.TabIndex = 4;
            this.tabPanelOutputsPage.Text = "Outputs";
            this.tabPanelOutputsPage.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_ctlOutputsDataGrid);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(503, 509);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Panel Outputs";
            // 
            // m_ctlOutputsDataGrid
            // 
            this.m_ctlOutputsDataGrid.AllowUserToAddRows = false;
            this.m_ctlOutputsDataGrid.AllowUserToDeleteRows = false;
            this.m_ctlOutputsDataGrid.AllowUserToResizeColumns = false;
            this.m_ctlOutputsDataGrid.AllowUserToResizeRows = false;
            this.m_ctlOutputsDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_ctlOutputsDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.m_ctlOutputsDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_ctlOutputsDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OutputsCheckBoxColumn,
            this.OutputNumberColumn,
            this.OutputStatusColumn});
            this.m_ctlOutputsDataGrid.Location = new System.Drawing.Point(6, 19);
            this.m_ctlOutputsDataGrid.MultiSelect = false;
            this.m_ctlOutputsDataGrid.Name = "m_ctlOutputsDataGrid";
            this.m_ctlOutputsDataGrid.ReadOnly = true;
            this.m_ctlOutputsDataGrid.RowHeadersVisible = false;
            this.m_ctlOutputsDataGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_ctlOutputsDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_ctlOutputsDataGrid.Size = new System.Drawing.Size(491, 484);
            this.m_ctlOutputsDataGrid.TabIndex = 0;
            this.m_ctlOutputsDataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_ctlOutputsDataGrid_CellContentClick);
            this.m_ctlOutputsDataGrid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_ctlOutputsDataGrid_CellMouseDoubleClick);
            this.m_ctlOutputsDataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_ctlOutputsDataGrid_CellValueChanged);
            this.m_ctlOutputsDataGrid.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_ctlOutputsDataGrid_ColumnHeaderMouseDoubleClick);
            // 
            // OutputsCheckBoxColumn
            // 
            this.OutputsCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.OutputsCheckBoxColumn.HeaderText = "Output";
            this.OutputsCheckBoxColumn.Name = "OutputsCheckBoxColumn";
            this.OutputsCheckBoxColumn.ReadOnly = true;
            this.OutputsCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OutputsCheckBoxColumn.Width = 45;
            // 
            // OutputNumberColumn
            // 
            this.OutputNumberColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.OutputNumberColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.OutputNumberColumn.HeaderText = "Number";
            this.OutputNumberColumn.MaxInputLength = 32;
            this.OutputNumberColumn.Name = "OutputNumberColumn";
            this.OutputNumberColumn.ReadOnly = true;
            this.OutputNumberColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OutputNumberColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OutputNumberColumn.Width = 50;
            // 
            // OutputStatusColumn
            // 
            this.OutputStatusColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OutputStatusColumn.HeaderText = "Name";
            this.OutputStatusColumn.MaxInputLength = 32;
            this.OutputStatusColumn.Name = "OutputStatusColumn";
            this.OutputStatusColumn.ReadOnly = true;
            this.OutputStatusColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OutputStatusColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_ctlPanelEntitiesTab
            // 
            this.m_ctlPanelEntitiesTab.Controls.Add(groupBox2);
            this.m_ctlPanelEntitiesTab.Location = new System.Drawing.Point(4, 22);
            this.m_ctlPanelEntitiesTab.Name = "m_ctlPanelEntitiesTab";
            this.m_ctlPanelEntitiesTab.Padding = new System.Windows.Forms.Padding(3);
            this.m_ctlPanelEntitiesTab.Size = new System.Drawing.Size(515, 521);
            this.m_ctlPanelEntitiesTab.TabIndex = 1;
            this.m_ctlPanelEntitiesTab.Text = "Entities";
            this.m_ctlPanelEntitiesTab.UseVisualStyleBackColor = true;
            // 
            // m_ctlPanelGeneralTab
            // 
            this.m_ctlPanelGeneralTab.Controls.Add(groupBox1);
            this.m_ctlPanelGeneralTab.Controls.Add(grpBoxPanelFeaturesAndStatus);
            this.m_ctlPanelGeneralTab.Controls.Add(this.m_ctlPanelConnectionParametersGroupBox);
            this.m_ctlPanelGeneralTab.Location = new System.Drawing.Point(4, 22);
            this.m_ctlPanelGeneralTab.Name = "m_ctlPanelGeneralTab";
            this.m_ctlPanelGeneralTab.Padding = new System.Windows.Forms.Padding(3);
            this.m_ctlPanelGeneralTab.Size = new System.Drawing.Size(515, 521);
            this.m_ctlPanelGeneralTab.TabIndex = 0;
            this.m_ctlPanelGeneralTab.Text = "General";
            this.m_ctlPanelGeneralTab.UseVisualStyleBackColor = true;
            // 
            // tabControl_Panel
            // 
            this.tabControl_Panel.Controls.Add(this.m_ctlPanelGeneralTab);
            this.tabControl_Panel.Controls.Add(this.m_ctlPanelEntitiesTab);
            this.tabControl_Panel.Controls.Add(this.tabPanelOutputsPage);
            this.tabControl_Panel.Controls.Add(this.m_ctlPanelTriggersTab);
            this.tabControl_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Panel.Location = new System.Drawing.Point(0, 0);
            this.tabControl_Panel.Name = "tabControl_Panel";
            this.tabControl_Panel.SelectedIndex = 0;
            this.tabControl_Panel.Size = new System.Drawing.Size(523, 547);
            this.tabControl_Panel.TabIndex = 0;
            // 
            // IxdalinIntrusionPanelEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Panel);
            this.Name = "IxdalinIntrusionPanelEditor";
            this.Size = new System.Drawing.Size(523, 547);
            groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlDoorsDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlPointsDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlAreasDataGrid)).EndInit();
            grpBoxPanelFeaturesAndStatus.ResumeLayout(false);
            grpBoxPanelFeaturesAndStatus.PerformLayout();
            this.m_ctlPanelInfoGroupBox.ResumeLayout(false);
            this.m_ctlPanelInfoGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBindingSource)).EndInit();
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlPanelCapabilitiesDataGrid)).EndInit();
            this.m_ctlPanelConnectionParametersGroupBox.ResumeLayout(false);
            this.m_ctlPanelConnectionParametersGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlPanelPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tabPanelOutputsPage.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlOutputsDataGrid)).EndInit();
            this.m_ctlPanelEntitiesTab.ResumeLayout(false);
            this.m_ctlPanelGeneralTab.ResumeLayout(false);
            this.tabControl_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region IClientComponentControlBuilder

        /// <summary>
        /// Returns a new behaviour object on every read. It turns on resizing, the toolbar, the
        /// default controls, partitions and the maintenance-mode option, and turns off
        /// Save-and-New.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                return new ClientComponentFormBehavior
                    {
                        Sizable = true,
                        ShowDefaultControls = true,
                        ShowToolBar = true,
                        ShowSaveAndNew = false,
                        PartitionEnabled = true,
                        ShowMaintenanceMode = true,
                        Title = "Radionix (Ixdalin) Intrusion Panel Editor"
                    };
            }
        }

        /// <summary>
        /// The setter casts with as, so a value that is not an intrusion panel leaves m_oPanel null
        /// while the binding source still receives the raw value. The getter returns the cast
        /// panel.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get { return m_oPanel; }
            set
            {
                m_oPanel = value as IxdalinIntrusionPanel;
                panelBindingSource.DataSource = value;
            }
        }
        #endregion

        #region IClientComponentControlEvents

        /// <summary>
        /// Closing without saving drops any live SDK session through Disconnect.
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {
            Disconnect();
        }

        /// <summary>
        /// After a successful save the SDK session is torn down the same way as on cancel.
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
            Disconnect();
        }

        /// <summary>
        /// Runs before the host persists the panel. Pending invalid input cancels the save first.
        /// The four entity dictionaries are then reconciled with the database, and the panel fields
        /// and password are copied from the controls last. Any exception cancels the save.
        /// </summary>
        public void Saving(object oNotInUse, SaveObjectEventArgs oArgs)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                //Check if there is any invalid data.
                if (m_bInvalidData)
                {
                    oArgs.CancelArgs.Cancel = true;
                    // The flag is cleared after it blocks one save. A second save attempt goes
                    // ahead unless the IP Validating handler raises the flag again.
                    m_bInvalidData = false;
                    return;
                }

				//Update CCure DB for Areas.
                foreach (Tuple<IxdalinIntrusionArea,bool> tuple in m_dicAreas.Values )
                {
                    // The two placeholders are bound in order from osArgs, to the panel's ObjectID
                    // and then the area number. They locate this panel's stored row for the area,
                    // if it has one.
                    string sWhere = "PanelID = ? AND AreaNumber = ?";
                    object[] osArgs = new object[] { m_oPanel.ObjectID, tuple.Item1.AreaNumber};
                   IxdalinIntrusionArea ixdalinIntrusionArea  = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionArea), sWhere, osArgs) as IxdalinIntrusionArea;
				   // Four cases. In use and not stored: create a new area. In use and stored:
				   // rename and persist. Not in use and stored: delete. Not in use and not stored:
				   // nothing. For example, area 3 found by a sync and left unchecked has no stored
				   // row, so nothing is written.
				   if (tuple.Item2)
                    {
                        if (ixdalinIntrusionArea == null)
                        {
                            // The new area is added to the panel's Container instead of being
                            // persisted here directly.
                            IxdalinIntrusionArea oArea = ClientServerConnection.Instance.CreateObject(typeof(IxdalinIntrusionArea)) as IxdalinIntrusionArea;
                            oArea.Enabled = tuple.Item1.Enabled;
                            oArea.AreaNumber = tuple.Item1.AreaNumber;
                            oArea.CommandID = tuple.Item1.CommandID;
							oArea.MaintenanceMode = tuple.Item1.MaintenanceMode;
                            // An empty name falls back to a generated one. For example, area 5
                            // with no label from the panel is saved as "Area 5".
                            oArea.Name = (tuple.Item1.Name.Length > 0)? tuple.Item1.Name:  ("Area " + oArea.AreaNumber);
							m_oPanel.Container.Add(oArea);
                        }
                        else
                        {
                            // For an existing row only the name is refreshed. Enabled, CommandID
                            // and maintenance mode keep their stored values.
                            ixdalinIntrusionArea.Name = (tuple.Item1.Name.Length > 0) ? tuple.Item1.Name : ("Area " +  tuple.Item1.AreaNumber);
                            // PersistAnObject only logs server failures, so a failed rename does
                            // not stop the remaining entities or the panel save.
                            PersistAnObject(ixdalinIntrusionArea);
                        }
                    }
                    else
                    {
                        if (ixdalinIntrusionArea != null)
                        {
                            // Deletion happens immediately by object key, ahead of the panel save.
                            // Unchecking an area also unchecked its points in the grid handler, so
                            // the points loop below deletes their stored rows too.
                            ClientServerConnection.Instance.DeleteObject(ixdalinIntrusionArea.ObjectKey);
                        }
                    }
                }

                //Update CCure DB for Points.
                foreach (Tuple<IxdalinIntrusionPoint,bool> tuple in m_dicPoints.Values)
                {
                    // Same lookup as for areas, keyed by point number within this panel.
                    string sWhere = "PanelID = ? AND PointNumber = ?";
                    object[] osArgs = new object[] { m_oPanel.ObjectID , tuple.Item1.PointNumber};
                    IxdalinIntrusionPoint oPoint = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPoint), sWhere, osArgs) as IxdalinIntrusionPoint;
					// Same four-way decision as for areas, driven by the point's own flag.
					if (tuple.Item2)
					{
                        if (oPoint == null)
                        {
                            IxdalinIntrusionPoint oNewPoint = ClientServerConnection.Instance.CreateObject(typeof(IxdalinIntrusionPoint)) as IxdalinIntrusionPoint;
                            oNewPoint.Enabled = tuple.Item1.Enabled;
                            // A new point keeps the area number last reported by the sync's
                            // PointAreaChanged event.
                            oNewPoint.AreaNumber = tuple.Item1.AreaNumber;
                            oNewPoint.PointNumber = tuple.Item1.PointNumber;
                            oNewPoint.CommandID = tuple.Item1.CommandID;
							oNewPoint.MaintenanceMode = tuple.Item1.MaintenanceMode;
							// Fallback name for an unlabelled point, for example "Point 12".
							oNewPoint.Name = (tuple.Item1.Name.Length > 0)? tuple.Item1.Name: ("Point " + oNewPoint.PointNumber);
							m_oPanel.Container.Add(oNewPoint);
						}
						else
						{
                            oPoint.Name = (tuple.Item1.Name.Length > 0) ? tuple.Item1.Name : ("Point " + tuple.Item1.PointNumber);
                            // Only the name is refreshed on an existing point. Its stored area
                            // number is not updated here.
                            PersistAnObject(oPoint);
                        }
					}
					else
					{
						if (oPoint != null)
						{
							ClientServerConnection.Instance.DeleteObject(oPoint.ObjectKey);
						}
					}
				}

                //Update CCure DB for Doors.
                foreach (Tuple<IxdalinIntrusionDoor,bool> tuple in m_dicDoors.Values)
                {
                    // Same lookup keyed by door number within this panel.
                    string sWhere = "PanelID = ? AND DoorNumber = ?";
                    object[] osArgs = new object[] { m_oPanel.ObjectID, tuple.Item1.DoorNumber };
                    IxdalinIntrusionDoor oDoor = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionDoor), sWhere, osArgs) as IxdalinIntrusionDoor;
                    if (tuple.Item2)
                    {
                        if (oDoor == null)
                        {
                            IxdalinIntrusionDoor oNewDoor = ClientServerConnection.Instance.CreateObject(typeof(IxdalinIntrusionDoor)) as IxdalinIntrusionDoor;

                            oNewDoor.Enabled = tuple.Item1.Enabled;
                            oNewDoor.DoorNumber = tuple.Item1.DoorNumber;
                            // PointNumber on a door is copied from the entity as received. Its
                            // meaning is defined by IxdalinIntrusionDoor.
                            oNewDoor.PointNumber = tuple.Item1.PointNumber;
                            oNewDoor.CommandID = tuple.Item1.CommandID;
                            oNewDoor.MaintenanceMode = tuple.Item1.MaintenanceMode;
                            // Fallback name for an unlabelled door, for example "Door 2".
                            oNewDoor.Name = (tuple.Item1.Name.Length > 0)? tuple.Item1.Name: ("Door " + oNewDoor.DoorNumber);
                            m_oPanel.Container.Add(oNewDoor);
                        }
                        else
                        {
                            oDoor.Name = (tuple.Item1.Name.Length > 0) ? tuple.Item1.Name : ("Door " + tuple.Item1.DoorNumber);
                            PersistAnObject(oDoor);
                        }
                    }
                    else
                    {
                        if (oDoor != null)
                        {
                            ClientServerConnection.Instance.DeleteObject(oDoor.ObjectKey);
                        }
                    }
                }

 
				//Update CCure DB for outputs
                foreach (Tuple<IxdalinIntrusionOutput,bool> tuple in m_dicOutputs.Values)
                {
                    // Same lookup keyed by output number within this panel.
                    string sWhere = "PanelID = ? AND OutputNumber = ?";
                    object[] osArgs = new object[] { m_oPanel.ObjectID, tuple.Item1.OutputNumber };
                    IxdalinIntrusionOutput oOutput = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionOutput), sWhere, osArgs) as IxdalinIntrusionOutput;


                    if (tuple.Item2)
                    {
                        if (oOutput == null)
                        {
                            IxdalinIntrusionOutput oNewOutput = ClientServerConnection.Instance.CreateObject(typeof(IxdalinIntrusionOutput)) as IxdalinIntrusionOutput;
                            oNewOutput.Enabled = tuple.Item1.Enabled;
                            oNewOutput.OutputNumber = tuple.Item1.OutputNumber;
                            oNewOutput.CommandID = tuple.Item1.CommandID;
                            oNewOutput.MaintenanceMode = tuple.Item1.MaintenanceMode;
                            oNewOutput.Name = (tuple.Item1.Name.Length > 0)? tuple.Item1.Name: ("Output " + oNewOutput.OutputNumber);
                            // The on/off state reported by the sync is stored only when an output
                            // is created. Existing outputs keep their stored IsOn.
                            oNewOutput.IsOn = tuple.Item1.IsOn;
                            m_oPanel.Container.Add(oNewOutput);
                        }
                        else
                        {
                            oOutput.Name = (tuple.Item1.Name.Length > 0) ? tuple.Item1.Name : ("Output " + tuple.Item1.OutputNumber);
                            PersistAnObject(oOutput);
                        }
                    }
                    else
                    {
                        if (oOutput != null)
                        {
                            ClientServerConnection.Instance.DeleteObject(oOutput.ObjectKey);
                        }
                    }
                }
					
					// The connection fields are taken from the controls rather than through the
					// binding source. Port is cast from the spinner's decimal, which is limited to
					// 1000–65535.
					m_oPanel.Type = m_ctlPanelTypeComboBox.Text;
                m_oPanel.IpAddress = m_ctlPanelIpAddressTextBox.Text;
                m_oPanel.Port = (int)m_ctlPanelPort.Value;
                m_oPanel.UserName = m_ctlPanelUsernameTextBox.Text;
                m_oPanel.MaintenanceMode = m_ctlMaintenanceModeCheckBox.Checked;
                //reset value, new maintenance mode state already saved to panel
                m_oPanel.CommandID = (int)IxdalinIntrusionPanelCommandType.None;
				
				//For security reason, Panel password should be in BytesArray.
				Byte[] byPassword = null;
                
                // An empty password box leaves byPassword null, so the panel stores null rather
                // than an empty array. OnLoad treats null and empty alike.
                if (m_ctlPanelPasswordTextBox.Text.Length > 0)
                {
                    char[] cPassword = m_ctlPanelPasswordTextBox.Text.ToCharArray();
                    // UTF-16 big-endian uses two bytes per character in the basic plane: "ab"
                    // becomes 00 61 00 62. OnLoad decodes with the same encoding, so the two must
                    // change together.
                    Encoder oEncoder = Encoding.BigEndianUnicode.GetEncoder();
                    // The byte count is taken from the same encoder with flush set to true, so the
                    // array exactly fits what GetBytes writes.
                    byPassword = new Byte[oEncoder.GetByteCount(cPassword, 0, cPassword.Length, true)];
                    oEncoder.GetBytes(cPassword, 0, cPassword.Length, byPassword, 0, true);
                }

                m_oPanel.Password = byPassword;

            }
            catch (Exception oError)
            {
                // A panel left partly updated is not saved.
                oArgs.CancelArgs.Cancel = true;
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }


        #endregion

        #region Private Functions

        /// <summary>
        /// Ends the SDK session only when both an id above zero and a manager exist. It then drops
        /// the manager and resets the id to 0, so the next sync builds a new manager and session
        /// from scratch.
        /// </summary>
        private void Disconnect()
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture, Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                //Disconnect the authentication session.
                if ((m_nSessionID > 0) && (m_oSessionManager != null))
                {
                    // Disconnecting comes before destroying, so the connection is closed while the
                    // session id is still valid.
                    m_oSessionManager.DisconnectSession(m_nSessionID);
                    m_oSessionManager.DestroySession(m_nSessionID);
                }
                m_oSessionManager = null;
                m_nSessionID = 0;
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            finally
            {
                IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
            }
        }

        /// <summary>
        /// Requires DataObject to have been set, because the panel is dereferenced immediately.
        /// Steps in order: remember the stored IP, decode the password, load the four entity
        /// collections, fill the type list, draw the grids, set up name import, build the trigger
        /// tab, then apply maintenance-mode rights. Any exception skips the remaining steps and is
        /// logged.
        /// </summary>
        protected override void OnLoad(EventArgs oArgs)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
				// Saved before the user can edit the box, for the IP Validating handler's
				// unchanged-address shortcut.
				m_strDbPanelIP = m_oPanel.IpAddress;

                //Decode Password
                if ((m_oPanel.Password != null) && (m_oPanel.Password.Length > 0))
                {
                    // The reverse of the encoding in Saving: big-endian UTF-16 bytes back to
                    // characters, with the char count computed first so the array fits exactly.
                    Decoder oDecoder = Encoding.BigEndianUnicode.GetDecoder();
                    Char[] cPassword = new Char[oDecoder.GetCharCount(m_oPanel.Password, 0, m_oPanel.Password.Length, true)];
                    oDecoder.GetChars(m_oPanel.Password, 0, m_oPanel.Password.Length, cPassword, 0, true);
                    m_ctlPanelPasswordTextBox.Text = new String(cPassword);

                }

                // One filter reused for all four entity types. The same osArgs array carries the
                // panel's ObjectID each time.
                string sWhere = "PanelID = ?";
                object[] osArgs = new object[] {  m_oPanel.ObjectID };
                IDataServiceCollection oCollection = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionArea), sWhere, osArgs) as IDataServiceCollection;
                if ((oCollection != null) && (oCollection.Count > 0))
                {
                    foreach (var oTempArea in oCollection)
                    {
                        IxdalinIntrusionArea oArea = oTempArea as IxdalinIntrusionArea;
						// Stored entities enter with the flag true, so Saving renames them rather
						// than creating duplicates. Dictionary.Add rejects a second entity with
						// the same number.
						m_dicAreas.Add(oArea.AreaNumber, new Tuple<IxdalinIntrusionArea, bool>(oArea, true));
                    }
                }

                oCollection = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionPoint), sWhere, osArgs) as IDataServiceCollection;
                if ((oCollection != null) && (oCollection.Count > 0))
                {
                    foreach (var oTempPoint in oCollection)
                    {
                        IxdalinIntrusionPoint oPoint = oTempPoint as IxdalinIntrusionPoint;
						m_dicPoints.Add(oPoint.PointNumber, new Tuple<IxdalinIntrusionPoint, bool>(oPoint, true));
					}
				}

                m_ctlDoorsDataGrid.Rows.Clear();
                oCollection = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionDoor), sWhere, osArgs) as IDataServiceCollection;
                if ((oCollection != null) && (oCollection.Count > 0))
                {
                    foreach (var oTempDoor in oCollection)
                    {
                        IxdalinIntrusionDoor oDoor = oTempDoor as IxdalinIntrusionDoor;
						m_dicDoors.Add(oDoor.DoorNumber, new Tuple<IxdalinIntrusionDoor, bool>(oDoor,true));
                    }
                }

                m_ctlOutputsDataGrid.Rows.Clear();
                oCollection = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionOutput), sWhere, osArgs) as IDataServiceCollection;
                if ((oCollection != null) && (oCollection.Count > 0))
                {
                    foreach (var oTempOutput in oCollection)
                    {
                        IxdalinIntrusionOutput oOutput = oTempOutput as IxdalinIntrusionOutput;
						m_dicOutputs.Add(oOutput.OutputNumber, new Tuple<IxdalinIntrusionOutput, bool>(oOutput, true)); 
					}
                }

                //Populate Panel Type
                m_ctlPanelTypeComboBox.Items.AddRange(new object[] {ProductIds.B8512.ToString(),
                                                                    ProductIds.B5512.ToString(),
                                                                    ProductIds.B4512.ToString(),
                                                                    ProductIds.B3512,
                                                                    ProductIds.B3510.ToString(),
                                                                    ProductIds.B8103.ToString()});

                // Fills the area, door and output grids from the dictionaries and selects row 0 in
                // each. Selecting the area row raises SelectionChanged, which draws the points
                // grid for that area.
                RedrawAreaDoorOutputGrids();

				//Do not allow to override existing rows
				if ((m_dicAreas.Count > 0)  || (m_dicDoors.Count> 0)
				  || (m_dicOutputs.Count > 0)  ||  (m_dicPoints.Count > 0) )
                 {
                     // The panel already has stored entities, so name import starts unchecked and
                     // a sync keeps any existing non-empty name. The user can still tick it.
                     m_ctlIncludeNamesCheckBox.Checked = false;
                 }
                 else
                 {
                     // A panel with nothing stored imports every label and cannot opt out.
                     // ConnectionTimerTick re-enables the box after a successful sync.
                     m_ctlIncludeNamesCheckBox.Checked = true;
                     m_ctlIncludeNamesCheckBox.Enabled = false;
                 }

                 // The trigger control is built only once per editor. It is bound to the same
                 // DataObject and limited to the five action types listed.
                 if (_triggers == null)
                 {
 					 _triggers = new ActionControl();
                     _triggers.Dock = DockStyle.Fill;
                     _triggers.EnablePropertyValueColumns = true;
                     _triggers.EnableScheduleColumn = true;
                     _triggers.Resettable = false;
                     _triggers.DataObject = DataObject;
                    
                    //List of actions to whitelist in this component
                    _triggers.AddActionConstraint(typeof(ActivateEvent), true);
                    _triggers.AddActionConstraint(typeof(IxdalinIntrusionAreaActionConfiguration), true);
                    _triggers.AddActionConstraint(typeof(IxdalinIntrusionPointActionConfiguration), true);
                    _triggers.AddActionConstraint(typeof(IxdalinIntrusionDoorActionConfiguration), true);
                    _triggers.AddActionConstraint(typeof(IxdalinIntrusionOutputActionConfiguration), true);

 					 
                    m_ctlPanelTriggersTab.Controls.Add(_triggers);
                }

                // The trigger control gets this list as its valid properties, so OnlineStatus is
                // the property it offers.
                _triggerPropertyList.Add("OnlineStatus");
				_triggers.ValidProperties = _triggerPropertyList;


                // Disable the Maintenance checkbox if the current operator rights do not allow them to change Maintenance Mode
                IClientComponent theComponent = ClientComponentsManager.GetComponent(m_oPanel.ClassType);
                // The component's runtime type name is the key used in the operator-rights checks
                // below.
                string strComponentName = theComponent.GetType().ToString();

                // The operator needs both the maintenance-on and maintenance-off rights for this
                // panel to edit the checkbox. Lacking either one disables it.
                if ((ClientComponentsManager.TheCurrentOperator.CanDo(strComponentName, MaintenanceModeOnExecutor.MenuID, m_oPanel.ObjectKey))
                    && (ClientComponentsManager.TheCurrentOperator.CanDo(strComponentName, MaintenanceModeOffExecutor.MenuID, m_oPanel.ObjectKey)))
                {
                    m_ctlMaintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                    if (m_ctlMaintenanceModeCheckBox != null)
                    {
                        MaintenanceModeUtilities.EnableCheckBox(m_ctlMaintenanceModeCheckBox);
                        // The checkbox is found by control name on the parent form and shows the
                        // stored state of the panel.
                        m_ctlMaintenanceModeCheckBox.Checked = m_oPanel.MaintenanceMode;
                    }

                }
                else
                {
                    m_ctlMaintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
                    // Without both rights the checkbox is disabled but still shows the stored
                    // state, so Saving writes back that same value.
                    MaintenanceModeUtilities.DisableCheckBox(m_ctlMaintenanceModeCheckBox);
                    if (m_ctlMaintenanceModeCheckBox != null)
                    {
                        m_ctlMaintenanceModeCheckBox.Checked = m_oPanel.MaintenanceMode;
                    }
                }
            }

            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));

        }


        /// <summary>
        /// Rebuilds the area, door and output grids from the dictionaries in ascending key order.
        /// Each row is [in-use flag, number, name]. The same nSelectedRowIndex is selected in every
        /// non-empty grid.
        /// </summary>
        private void RedrawAreaDoorOutputGrids(int nSelectedRowIndex = 0 )
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {

                // All three grids are cleared before refilling, so a redraw after a sync shows
                // stored and newly reported entities together with no duplicate rows.
                m_ctlAreasDataGrid.Rows.Clear();
                m_ctlOutputsDataGrid.Rows.Clear();
                m_ctlDoorsDataGrid.Rows.Clear();


                foreach (Tuple<IxdalinIntrusionArea,bool> tuple in m_dicAreas.Values)
				{
                    m_ctlAreasDataGrid.Rows.Add(new object[] { tuple.Item2,tuple.Item1.AreaNumber , tuple.Item1.Name});
                }
                if (m_ctlAreasDataGrid.Rows.Count > 0)
                {
                    // Selecting an area row raises SelectionChanged, which redraws the points grid
                    // for that area.
                    m_ctlAreasDataGrid.Rows[nSelectedRowIndex].Selected = true;
                }


                foreach (Tuple<IxdalinIntrusionDoor,bool> tuple in m_dicDoors.Values)
                {
                    m_ctlDoorsDataGrid.Rows.Add(new object[] { tuple.Item2, tuple.Item1.DoorNumber, tuple.Item1.Name});
				}
                // The doors grid is disabled first and re-enabled only if it received rows, so an
                // empty grid stays greyed out.
                m_ctlDoorsDataGrid.Enabled = false;
				if (m_ctlDoorsDataGrid.Rows.Count > 0)
				{
					m_ctlDoorsDataGrid.Rows[nSelectedRowIndex].Selected = true;
                    m_ctlDoorsDataGrid.Enabled = true;

                }

				foreach (Tuple<IxdalinIntrusionOutput,bool> tuple in m_dicOutputs.Values)
				{
                    m_ctlOutputsDataGrid.Rows.Add(new object[] {tuple.Item2, tuple.Item1.OutputNumber, tuple.Item1.Name});
				}
				if (m_ctlOutputsDataGrid.Rows.Count > 0)
				{
					m_ctlOutputsDataGrid.Rows[nSelectedRowIndex].Selected = true;
				}
			}
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }

		/// <summary>
		/// Lists only points whose AreaNumber equals nAreaNumber. The grid is enabled only when
		/// that area is in use. For example, selecting unchecked area 2 shows its points greyed out
		/// with no selection, so their flags cannot be edited there.
		/// </summary>
		private void RedrawPointsGrid(int nAreaNumber, bool bIsAreaInUse, int nSelectedRowIndex = 0)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                m_ctlPointsDataGrid.Rows.Clear();

                foreach (Tuple<IxdalinIntrusionPoint,bool> tuple in m_dicPoints.Values)
                {
					if (tuple.Item1.AreaNumber == nAreaNumber)
					{
                        m_ctlPointsDataGrid.Rows.Add( new object[] { tuple.Item2,tuple.Item1.PointNumber, tuple.Item1.Name});
					}
				}

				//If the Area is in used, the points grid should be enabled.
				if (bIsAreaInUse)
				{
					m_ctlPointsDataGrid.Enabled = true;
					// The index is checked against the row count before selecting, so an area with
					// no points simply shows an empty grid.
					if (m_ctlPointsDataGrid.Rows.Count > nSelectedRowIndex)
					{ 
						m_ctlPointsDataGrid.Rows[nSelectedRowIndex].Selected = true;

					}
				}
				else
				{
                    //Use "foreach" to de-select.
                    foreach (var element in m_ctlPointsDataGrid.SelectedRows)
                    {
                        (element as DataGridViewRow).Selected = false;
                    }
					// The grid is disabled only after any selected rows are deselected, so no
					// highlighted row remains on the greyed grid.
					m_ctlPointsDataGrid.Enabled = false;
				}

            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }



        #endregion


        #region Private Event Handler

        /// <summary>
        /// The progress bar's visibility is the "sync running" state. The first click shows the
        /// state controls, marks the panel Connecting, locks the connection fields, arms the
        /// watchdog and starts connecting. A click while running acts as Cancel.
        /// </summary>
        private void SyncButton_Click(object sender, EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if (!m_ctlConnectionProgressBar.Visible)
                {
                    m_ctlConnectionStateLabel.Visible = true;
                    m_ctlConnectionStateTextBox.Visible = true;
                    m_ctlConnectionProgressBar.Visible = true;
                    m_ctlConnectionProgressBar.Minimum = 0;
                    m_ctlConnectionProgressBar.Maximum = 100;
                    m_ctlConnectionProgressBar.MarqueeAnimationSpeed = 5;
                    // Connecting is the marker ConnectionTimerTick tests. If no Connected or
                    // failure event replaces it before the timer fires, the tick reports that the
                    // panel could not be reached.
                    m_oPanel.ConnectionState = PanelConnectionState.Connecting.ToString();
                    m_ctlPanelConnectionParametersGroupBox.Enabled = false;

                    m_ctlConnectionStateTextBox.Text = m_oPanel.ConnectionState;
                    m_ctlSyncButton.Text = "Cancel";

					// Pending replies left from an earlier run are discarded, so they cannot keep
					// the new run's timer alive.
					m_dicWaitingEntities.Clear();

					if (m_oConnectionTimer == null)
					{
                        // The first tick is due 60 s from now, with a 60 s period. The tick stops
                        // the timer as its first step, so the period does not cause a second tick
                        // by itself.
                        m_oConnectionTimer = new Timer(ConnectionTimerTick, null, m_nConnectionTimeout, m_nConnectionTimeout);

                    }
                    else
                    {
                        m_oConnectionTimer.Change(m_nConnectionTimeout, m_nConnectionTimeout);
                    }

                    // This is an async void call. It returns at its first await, so the click
                    // handler finishes while the connection proceeds, and its exceptions are
                    // logged inside it.
                    InitiatePanelConnection();

                }
                else
                {
                    // Cancel path: the session is dropped and the state is set to Disconnected.
                    // Change(0, Infinite) then runs the tick once immediately, which restores the
                    // controls. Because the state is Disconnected, the tick neither disconnects
                    // again nor shows a failure message.
                    Disconnect();
                    m_oPanel.ConnectionState = PanelConnectionState.Disconnected.ToString();
                    m_oConnectionTimer.Change(0, Timeout.Infinite);
                }
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            finally
            {
                IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
            }
        }


        /// <summary>
        /// Creates the SessionManager on demand, with a transport factory and AES crypto. It
        /// creates an SDK session when the id is 0. If that session is not connected, it subscribes
        /// to bus events and awaits an automation connection for four event types. Success and
        /// failure are reported through the bus, not through a return value.
        /// </summary>
        private async void InitiatePanelConnection()
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                // create the session manager and automation manager if they do not exist
                if (m_oSessionManager == null)
                {
                    m_oSessionManager = new SessionManager(new TransportProviderFactory(), new Ixdalin.Cryptography.AesCrypto());
                    if (m_oSessionManager == null)
                    {
                        throw new NullReferenceException("Failed to create a new Session Manager.");
                    }
                    IxdalinIntrusionLogger.Logger.InfoFormat("The new Session Manager has been successfully created");
                }
                //when starting a new application session
                if (m_nSessionID == 0)
                {
                    // ProductId is parsed from the panel's Type string. Enum.Parse throws for text
                    // that is not a ProductIds name, such as an empty Type. The catch logs it, the
                    // state stays Connecting, and the watchdog later shows "Unable to connect".
                    SdkProfile sdkProfile = new SdkProfile
                    {
                        ProductId = (ProductIds)Enum.Parse(typeof(ProductIds), m_oPanel.Type),
                        Mode2ConnectionUser = Mode2ConnectionUsers.Installer,
                        PanelIpAddress = m_ctlPanelIpAddressTextBox.Text,
                        PanelPort = (int)m_ctlPanelPort.Value,
                        ConnectionPasscode = m_ctlPanelPasswordTextBox.Text,
                    };
                    // The IP, port and passcode come straight from the controls, so a sync uses
                    // what is typed on screen even before it is saved.
                    m_nSessionID = m_oSessionManager.InitializeSession(sdkProfile, null);
                    IxdalinIntrusionLogger.Logger.InfoFormat("Created a new Session ID [{0}] for Panel [IP = {1}].", m_nSessionID,
                                                sdkProfile.PanelIpAddress);
                }

                //when connecting to a panel with a new session ID
                if (!m_oSessionManager.IsSessionConnected(m_nSessionID) )
                {
                    // Subscriptions are made before ConnectAutomationSession is awaited, so the
                    // connected or failed event raised during connection already has a handler.
                    this.RegisterForMessageBusEvents();

                    //register for panel event results
                    List<RequestedEvent> requestedEvents = new List<RequestedEvent>
                    {
                        new RequestedEvent
                            {
                                // All four requested event streams use the same settings: a 15 s
                                // interval and 60 s of metadata retrieval.
                                PanelEvent = PanelEvents.DoorState, IntervalInSeconds = 15, MetadataRetrievalSeconds = 60
                            },
                        new RequestedEvent
                            {
                                PanelEvent = PanelEvents.OutputState, IntervalInSeconds = 15, MetadataRetrievalSeconds = 60
                            },
                        new RequestedEvent
                            {
                                PanelEvent = PanelEvents.AreaDynamics, IntervalInSeconds = 15, MetadataRetrievalSeconds = 60
                            },
                        new RequestedEvent
                            {
                                PanelEvent = PanelEvents.PointState, IntervalInSeconds = 15, MetadataRetrievalSeconds = 60
                            }
                    };
                    // The await hands control back to the UI. Everything after the connection
                    // arrives through the handlers registered above.
                    await m_oSessionManager.ConnectAutomationSession(m_nSessionID, requestedEvents, false);
                }
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }



        /// <summary>
        /// Each filter lambda reads the m_nSessionID field when an event arrives, not the value at
        /// subscription time. Once Disconnect resets the id to 0, events carrying the old id no
        /// longer pass. Every handler that records progress restarts the watchdog.
        /// </summary>
        private void RegisterForMessageBusEvents()
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {

                m_oSessionManager.MessageBus
                    .GetEvent<SessionConnectedEvent>()
                    .Where(x => x.SessionId == m_nSessionID)
                    .Subscribe(y =>
                    {
                        // The state is set and the timer restarted on the bus thread. Only the
                        // text boxes are updated through Invoke, which blocks this handler until
                        // the UI thread has run the update.
                        m_oPanel.ConnectionState = PanelConnectionState.Connected.ToString();
                        m_oConnectionTimer.Change(m_nConnectionTimeout, m_nConnectionTimeout);

                        if (InvokeRequired)
                        {
                            if (m_oPanel != null)
                            {
                                // A connected event with no firmware version still marks the panel
                                // Connected and restarts the timer, but leaves the info boxes
                                // unchanged.
                                if (y.PanelFirmwareVersion != null)
                                {
                                    m_ctlPanelGeneralTab.Invoke(new MethodInvoker(() =>
                                    {
                                        // Firmware shows as VersionNumber.Revision, for example 3
                                        // and 5 give "3.5". The protocol shows as
                                        // Major.Minor.Micro, for example "2.1.0".
                                        m_ctlFirmwareVersionTextBox.Text = (y.PanelFirmwareVersion.VersionNumber +
                                                                             "." + y.PanelFirmwareVersion.Revision);

                                        m_ctlProtocolVersionTextBox.Text = string.Format("{0}.{1}.{2}",
                                                                     y.AutomationProtocolVersion.Major,
                                                                     y.AutomationProtocolVersion.Minor,
                                                                     y.AutomationProtocolVersion.Micro);

                                        m_ctlConnectionStateTextBox.Text = m_oPanel.ConnectionState;


                                        m_ctlConnectionStateTextBox.Invalidate();
                                    }));
                                }
                            }
                        }

                    });

                m_oSessionManager.MessageBus
                        .GetEvent<SessionConnectFailedEvent>()
                        .Where(x => x.SessionId == m_nSessionID)
                        .Subscribe(y =>
                        {
                            // Connect failure
                            m_oPanel.ConnectionState = PanelConnectionState.ConnectionFailed.ToString();

							if (m_oConnectionTimer != null)
							{
								m_oConnectionTimer.Change(0, Timeout.Infinite);
							}

							if (InvokeRequired)
                            {
                                m_ctlPanelGeneralTab.Invoke(new MethodInvoker(() =>
                                {
                                    IxdalinIntrusionLogger.Logger.Error(y.Exception.Message);
                                    MessageBox.Show(y.Exception.Message, "Connection Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }));
                            }
                        });

                m_oSessionManager.MessageBus
                    .GetEvent<PowerStateChangedEvent>()
                    .Where(x => x.SessionId == m_nSessionID)
                    .Subscribe(y =>
                    {
                        if (m_oPanel != null)
                        {
                            // The power state is stored and the timer restarted only when the
                            // state text actually changes. A repeated identical report extends
                            // nothing.
                            if (m_oPanel.PowerState != y.NewPowerState.ToString())
                            {
                                m_oPanel.PowerState = y.NewPowerState.ToString();
                                m_oConnectionTimer.Change(m_nConnectionTimeout, m_nConnectionTimeout);

                                if (InvokeRequired)
                                {
                                    m_ctlPowerStateTextBox.Invoke(new MethodInvoker(() =>
                                    {
                                        m_ctlPowerStateTextBox.Text = m_oPanel.PowerState;

                                    }));
                                    
                                }
                            }
                        }                            
                    });

                m_oSessionManager.MessageBus
                    .GetEvent<BatteryStateChangedEvent>()
                    .Where(x => x.SessionId == m_nSessionID)
                    .Subscribe(y =>
                    {
                        if (m_oPanel != null)
                        {
                            // Same change-only rule as power state. The bound battery text box is
                            // refreshed on the UI thread.
                            if (m_oPanel.BatteryState != y.NewBatteryState.ToString())
                            {
                                m_oPanel.BatteryState = y.NewBatteryState.ToString();
                                m_oConnectionTimer.Change(m_nConnectionTimeout, m_nConnectionTimeout);
                                if (InvokeRequired)
                                {
                                    m_ctlBatteryStateTextBox.Invoke(new MethodInvoker(() =>
                                    {
                                        m_ctlBatteryStateTextBox.Text = m_oPanel.BatteryState;

                                    }));
                                }
                            }
                        }
                    });

                m_oSessionManager.MessageBus
                    .GetEvent<AreaAddedEvent>()
                    .Where(x => x.SessionId == m_nSessionID)
                    .Subscribe(y =>
                    {
 						// An area number not yet known gets a placeholder that is enabled, not in
 						// maintenance, has no pending command, and has the in-use flag false. It
 						// shows unchecked and is written by Saving only if the user ticks it.
 						// Known areas keep their flag and name.
 						if (!m_dicAreas.ContainsKey(y.AreaNumber))
						{
                            IxdalinIntrusionArea tempoArea = new IxdalinIntrusionArea();
                            tempoArea.AreaNumber = y.AreaNumber;
                            tempoArea.CommandID = (int)IxdalinIntrusionPanelCommandType.None;
                            tempoArea.Enabled = true;
                            tempoArea.MaintenanceMode = false;

                            m_dicAreas.Add(y.AreaNumber, new Tuple<IxdalinIntrusionArea, bool>(tempoArea, false));
						}

						// The alarm count, arm state and ready-to-arm status are refreshed for new
						// and known areas alike.
						m_dicAreas[y.AreaNumber].Item1.AlarmCount = y.NewAlarmList.Count;
						m_dicAreas[y.AreaNumber].Item1.ArmState = y.NewAreaArmState;
						m_dicAreas[y.AreaNumber].Item1.IsReadyToArm = y.NewReadyToArm;
						// TryAdd leaves an existing entry unchanged, so a repeated AreaAdded for
						// the same area does not reset a wait that is already pending.
						m_dicWaitingEntities.TryAdd(new Tuple<EntityTextTypes, int>(EntityTextTypes.AreaLabel, y.AreaNumber), false);
						m_oConnectionTimer.Change(m_nConnectionTimeout, m_nConnectionTimeout);
                    });


                m_oSessionManager.MessageBus
                    .GetEvent<PointAddedEvent>()
                    .Where(x => x.SessionId == m_nSessionID)
                    .Subscribe(y =>
                    {
 
						// New points start unchecked like new areas. Their AreaNumber is filled in
						// later by PointAreaChanged.
						if (!m_dicPoints.ContainsKey(y.PointNumber))
						{
                            IxdalinIntrusionPoint tempoPoint = new IxdalinIntrusionPoint();
                            tempoPoint.PointNumber = y.PointNumber;
                            tempoPoint.CommandID = (int)IxdalinIntrusionPanelCommandType.None;
                            tempoPoint.Enabled = true;
                            tempoPoint.MaintenanceMode = false;

                            m_dicPoints.Add(y.PointNumber, new Tuple<IxdalinIntrusionPoint, bool>(tempoPoint, false));

						}
						m_dicPoints[y.PointNumber].Item1.PointState = y.PointStatus;
						m_dicPoints[y.PointNumber].Item1.PointFaultState = y.PointFaultState;
						// The point's wait entry starts at false, meaning neither its label nor
						// its area change has arrived yet.
						m_dicWaitingEntities.TryAdd(new Tuple<EntityTextTypes, int>(EntityTextTypes.PointLabel, y.PointNumber), false);
						m_oConnectionTimer.Change(m_nConnectionTimeout, m_nConnectionTimeout);
                    });

                // This handler and the label handler take m_oWaitingLock so that the check-then-set
                // on the point's waiting flag cannot interleave. Otherwise both could see false and
                // the entry would never be removed.
                m_oSessionManager.MessageBus
                    .GetEvent<PointAreaChangedEvent>()
                    .Where(x => x.SessionId == m_nSessionID)
                    .Subscribe(y =>
                    {
                        try
                        {
                            // The shared lock is taken inside try, so the finally block below
                            // releases it on every path once it has been entered.
                            Monitor.Enter(m_oWaitingLock );
							if (m_dicPoints.ContainsKey(y.PointNumber))
							{
								// This sets which area's grid lists the point and which area
								// checkbox cascades onto its flag.
								m_dicPoints[y.PointNumber].Item1.AreaNumber = y.NewAreaNumber;
								Tuple<EntityTextTypes, int> tuple = new Tuple<EntityTextTypes, int>(EntityTextTypes.PointLabel, y.PointNumber);


								// The first of the two expected replies turns false into true, and
								// the second removes the entry. For example, label first sets
								// true, then area change removes. A point with no entry or no
								// dictionary row skips this and only reaches the timer step.
								if (m_dicWaitingEntities.ContainsKey(tuple))
								{
	                                bool bDump;
									if (m_dicWaitingEntities[tuple])
									{
										m_dicWaitingEntities.TryRemove(tuple,out bDump);
									}
									else
									{
										m_dicWaitingEntities[tuple] = true;
									}

								}
						   }

							// While replies are pending the watchdog is pushed out 60 s. When the
							// dictionary is empty, Change(0, Infinite) fires the tick at once and
							// ends the sync without waiting. For example, after the last of 2 area
							// labels and 3 point pairs arrives, the count reaches 0 and the sync
							// finishes.
							if (m_dicWaitingEntities.Count > 0)
							{
								m_oConnectionTimer.Change(m_nConnectionTimeout, m_nConnectionTimeout);
							}
							else
							{
								m_oConnectionTimer.Change(0, Timeout.Infinite);
							}
						}
						catch (Exception oError)
						{
		                    IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
		                        Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
		                        oError.Message), oError);
						}
						finally
						{
							// The lock is released only if this thread holds it: Monitor.Exit
							// without ownership would throw.
							if (Monitor.IsEntered(m_oWaitingLock))
							{
								Monitor.Exit(m_oWaitingLock);
							}
						}

                    });

                m_oSessionManager.MessageBus
                    .GetEvent<DoorAddedEvent>()
                    .Where(x => x.SessionId == m_nSessionID)
                    .Subscribe(y =>
                    {
						// New doors start unchecked. DoorMode is refreshed whether or not the door
						// was already known.
						if (!m_dicDoors.ContainsKey(y.DoorNumber))
						{
                            IxdalinIntrusionDoor tempoDoor = new IxdalinIntrusionDoor();
                            tempoDoor.DoorNumber = y.DoorNumber;
                            tempoDoor.CommandID = (int)IxdalinIntrusionPanelCommandType.None;
                            tempoDoor.Enabled = true;
                            tempoDoor.MaintenanceMode = false;

                            m_dicDoors.Add(y.DoorNumber, new Tuple<IxdalinIntrusionDoor, bool>(tempoDoor, false));
						}
						m_dicDoors[y.DoorNumber].Item1.DoorMode = y.DoorMode;
						// A door waits only for its label, which the DoorLabel case removes in one
						// step.
						m_dicWaitingEntities.TryAdd(new Tuple<EntityTextTypes, int>(EntityTextTypes.DoorLabel, y.DoorNumber), false);
						m_oConnectionTimer.Change(m_nConnectionTimeout, m_nConnectionTimeout);
                    });


                m_oSessionManager.MessageBus
                    .GetEvent<OutputAddedEvent>()
                    .Where(x => x.SessionId == m_nSessionID)
                    .Subscribe(y =>
                    {

						// New outputs start unchecked. IsOn is refreshed on every report, but
						// Saving stores it only for newly created outputs.
						if (!m_dicOutputs.ContainsKey(y.OutputNumber))
						{
                            IxdalinIntrusionOutput tempoOutput = new IxdalinIntrusionOutput();
                            tempoOutput.OutputNumber = y.OutputNumber;
                            tempoOutput.CommandID = (int)IxdalinIntrusionPanelCommandType.None;
                            tempoOutput.Enabled = true;
                            tempoOutput.MaintenanceMode = false;

                            m_dicOutputs.Add(y.OutputNumber, new Tuple<IxdalinIntrusionOutput, bool>(tempoOutput, false));
						}
						m_dicOutputs[y.OutputNumber].Item1.IsOn = y.IsOn;
						// An output waits only for its label, like a door.
						m_dicWaitingEntities.TryAdd(new Tuple<EntityTextTypes, int>(EntityTextTypes.OutputLabel, y.OutputNumber), false);
						m_oConnectionTimer.Change(m_nConnectionTimeout, m_nConnectionTimeout);
                    });

                m_oSessionManager.MessageBus
                    .GetEvent<EntityTextChangedEvent>()
                    .Where(x => x.SessionId == m_nSessionID)
                    .Subscribe(y =>
                    {
						try
						{
							// The same lock as PointAreaChanged, so the two handlers cannot both
							// read a point's flag as false and leave its entry behind.
							Monitor.Enter(m_oWaitingLock);
							bool bDump = false;
							switch(y.EntityTextTypes)
							{
								case EntityTextTypes.AreaLabel:
									if (m_dicAreas.ContainsKey(y.EntityNumber))
									{
										// The panel's label replaces the name only if the current
										// name is empty or import is ticked. For example, a stored
										// "Lobby" stays when unticked and is overwritten when
										// ticked.
										if ((m_dicAreas[y.EntityNumber].Item1.Name.Length == 0) || (m_ctlIncludeNamesCheckBox.Checked))
										{
											m_dicAreas[y.EntityNumber].Item1.Name = y.EntityText;
										}
									}

									// The wait is cleared even for an area missing from the
									// dictionary, so an unexpected label cannot hold the sync
									// open.
									m_dicWaitingEntities.TryRemove(new Tuple<EntityTextTypes, int>(EntityTextTypes.AreaLabel, y.EntityNumber), out bDump);
									break;

				              	case EntityTextTypes.PointLabel:
									if (m_dicPoints.ContainsKey(y.EntityNumber))
									{
										if ((m_dicPoints[y.EntityNumber].Item1.Name.Length == 0) || (m_ctlIncludeNamesCheckBox.Checked))
										{
											m_dicPoints[y.EntityNumber].Item1.Name = y.EntityText;
										}
									}

									// The same two-step handshake as PointAreaChanged, applied
									// from the label side.
									Tuple<EntityTextTypes, int> pointTuple = new Tuple<EntityTextTypes, int>(EntityTextTypes.PointLabel, y.EntityNumber);

									if (m_dicWaitingEntities.ContainsKey(pointTuple))
									{
										if (m_dicWaitingEntities[pointTuple])
										{
											m_dicWaitingEntities.TryRemove(pointTuple, out bDump);
										}
										else
										{
											m_dicWaitingEntities[pointTuple] = true;
										}

									}

									break;

								case EntityTextTypes.DoorLabel:
									if (m_dicDoors.ContainsKey(y.EntityNumber))
									{
										if ((m_dicDoors[y.EntityNumber].Item1.Name.Length == 0) || (m_ctlIncludeNamesCheckBox.Checked))
										{
											m_dicDoors[y.EntityNumber].Item1.Name = y.EntityText;
										}
									}
									// A door label completes that door's wait in one step.
									m_dicWaitingEntities.TryRemove(new Tuple<EntityTextTypes, int>(EntityTextTypes.DoorLabel, y.EntityNumber), out bDump);
		 							break;

					            case EntityTextTypes.OutputLabel:
									if (m_dicOutputs.ContainsKey(y.EntityNumber))
									{
										if ((m_dicOutputs[y.EntityNumber].Item1.Name.Length == 0) || (m_ctlIncludeNamesCheckBox.Checked))
										{
											m_dicOutputs[y.EntityNumber].Item1.Name = y.EntityText;
										}
									}

									// An output label completes that output's wait in one step.
									m_dicWaitingEntities.TryRemove(new Tuple<EntityTextTypes, int>(EntityTextTypes.OutputLabel, y.EntityNumber), out bDump);
									break;
							}

							// The same end-of-sync rule as PointAreaChanged: the timer restarts
							// while anything is pending and fires now when nothing is.
							if (m_dicWaitingEntities.Count > 0)
							{
								m_oConnectionTimer.Change(m_nConnectionTimeout, m_nConnectionTimeout);
							}
							else
							{
								m_oConnectionTimer.Change(0, Timeout.Infinite);
							}
						}
						catch (Exception oError)
						{
	                    IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
	                        Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
	                        oError.Message), oError);
						}
						finally
						{
							if (Monitor.IsEntered(m_oWaitingLock))
							{
								Monitor.Exit(m_oWaitingLock);
							}
						}
                    });

            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Runs on a timer thread, either when the watchdog lapses or when a handler fires it at
        /// once. The timer is stopped first so no second tick follows. The UI work is marshalled
        /// through the General tab's Invoke.
        /// </summary>
        private void ConnectionTimerTick(object oNotInUse)
        {
            m_oConnectionTimer.Change(Timeout.Infinite, Timeout.Infinite);
            if (InvokeRequired)
            {
                m_ctlPanelGeneralTab.Invoke(new MethodInvoker(() =>
                    {
                        // Any state other than Disconnected still holds a live session, so it is
                        // torn down before the result is shown. This includes Connected,
                        // Connecting and ConnectionFailed.
                        if (m_oPanel.ConnectionState != PanelConnectionState.Disconnected.ToString())
                        {
                            Disconnect();
                        }

                        if (m_oPanel.ConnectionState == PanelConnectionState.Connected.ToString())
                        {
							// Fills the Actual column (index 2). Rows are addressed by
							// PanelFeature values, which assume the row order Areas, Cameras,
							// Doors, Outputs, Points built in PanelType_SelectedIndexChanged.
							// Counts include unchecked entities, so 2 stored areas plus 1 new area
							// show 3.
							m_ctlPanelCapabilitiesDataGrid.Rows[(int) PanelFeature.Area].Cells[2].Value = m_dicAreas.Count;
							m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Camera].Cells[2].Value = "";
							m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Door].Cells[2].Value = m_dicDoors.Count;
							m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Output].Cells[2].Value = m_dicOutputs.Count;
							m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Point].Cells[2].Value = m_dicPoints.Count;

							m_ctlPanelInfoGroupBox.Visible = true;
							// Name import becomes editable after a successful sync, including for
							// a new panel where OnLoad had disabled it.
							m_ctlIncludeNamesCheckBox.Enabled = true;
						}
                        // The text box shows the state from this run just before it is hidden and
                        // the state is reset below.
                        m_ctlConnectionStateTextBox.Text = m_oPanel.ConnectionState;
						m_ctlPanelConnectionParametersGroupBox.Enabled = true;
                        m_ctlConnectionProgressBar.Visible = false;
						m_ctlConnectionStateLabel.Visible = false;
						m_ctlConnectionStateTextBox.Visible =false ;
						m_ctlSyncButton.Text = "Syncronize";

                        //When Receives from Connected, It means Data Sync Success, 
                        //Other state no matter it's time out or communication error are considered as failed.
						if (m_oPanel.ConnectionState == PanelConnectionState.Connecting.ToString())
						{
							MessageBox.Show("Unable to connect to the panel.", "Connection Failure", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}


						// The state is reset so the next Synchronize click starts from
						// Disconnected, and later ticks skip Disconnect.
						m_oPanel.ConnectionState = PanelConnectionState.Disconnected.ToString();

						// The redraw selects row 0 and now includes the entities found by the
						// sync, unchecked, for the user to pick before saving.
						RedrawAreaDoorOutputGrids();


					}));
            }
        }

        /// <summary>
        /// Parses the selected item into a ProductIds value, creates the five feature rows on first
        /// use, and fills the Maximum column for that model. For example, B5512 gives 8 areas, 8
        /// cameras, 8 doors, 99 outputs and 99 points. An unlisted model throws, is logged, and
        /// leaves the panel Type unchanged.
        /// </summary>
        private void PanelType_SelectedIndexChanged(object oSender, EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                string strSelected = (oSender as ComboBox).SelectedItem.ToString();

                //data switch for the panel features
                ProductIds ePanelId = (ProductIds)Enum.Parse(typeof(ProductIds), strSelected);

                IxdalinIntrusionLogger.Logger.DebugFormat("New panel type [{0}] was selected", strSelected);

                // The rows are created once, in the order that PanelFeature values index, so later
                // selections only overwrite the Maximum cells.
                if (m_ctlPanelCapabilitiesDataGrid.Rows.Count == 0)
                {
                    m_ctlPanelCapabilitiesDataGrid.Rows.Add(new object[] {"Number of Areas"});
                    m_ctlPanelCapabilitiesDataGrid.Rows.Add(new object[] {"Number of Cameras"});
                    m_ctlPanelCapabilitiesDataGrid.Rows.Add(new object[] {"Number of Doors"});
                    m_ctlPanelCapabilitiesDataGrid.Rows.Add(new object[] {"Number of Outputs"});
                    m_ctlPanelCapabilitiesDataGrid.Rows.Add(new object[] {"Number of Points"});
                }

                switch (ePanelId)
                {
                    case ProductIds.B8512:
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Area].Cells[1].Value = 32;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Camera].Cells[1].Value = 16;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Door].Cells[1].Value = 32;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Output].Cells[1].Value = 599;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Point].Cells[1].Value = 599;
                        break;

                    case ProductIds.B5512:
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Area].Cells[1].Value = 8;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Camera].Cells[1].Value = 8;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Door].Cells[1].Value = 8;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Output].Cells[1].Value = 99;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Point].Cells[1].Value = 99;
                        break;

                    case ProductIds.B4512:
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Area].Cells[1].Value = 6;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Camera].Cells[1].Value = 6;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Door].Cells[1].Value = 4;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Output].Cells[1].Value = 91;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Point].Cells[1].Value = 96;
                        break;

                    case ProductIds.B3512:
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Area].Cells[1].Value = 4;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Camera].Cells[1].Value = 4;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Door].Cells[1].Value = 0;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Output].Cells[1].Value = 43;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Point].Cells[1].Value = 48;
                        break;

                    case ProductIds.B3510:
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Area].Cells[1].Value = 2;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Camera].Cells[1].Value = 2;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Door].Cells[1].Value = 0;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Output].Cells[1].Value = 27;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Point].Cells[1].Value = 28;
                        break;

                    case ProductIds.B8103:
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Area].Cells[1].Value = 1;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Camera].Cells[1].Value = 0;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Door].Cells[1].Value = 0;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Output].Cells[1].Value = 3;
                        m_ctlPanelCapabilitiesDataGrid.Rows[(int)PanelFeature.Point].Cells[1].Value = 8;
                        break;

                    // Reached by a name that parses as ProductIds but has no capacity row here.
                    default:
                        throw (new ArgumentOutOfRangeException(String.Format("Selected panel type [{0}] is not supported", strSelected)));
                }

                //Do not allow the override of the background color, fixed as "Highlight".
                foreach (DataGridViewRow oRow in m_ctlPanelCapabilitiesDataGrid.SelectedRows)
                {
                    if (oRow != null) oRow.Selected = false;
                }

				// The enum's canonical name is written back, so the stored Type always matches
				// what the connect step later parses.
				m_oPanel.Type = ePanelId.ToString();
			}
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));

        }

        /// <summary>
        /// Sends the object to the server, with an optional operator that defaults to null. Faults
        /// and exceptions in the ServerResult are only logged and the caller is not told, so Saving
        /// carries on with the next entity.
        /// </summary>
        private void PersistAnObject(object oToBePersist, object oOperator = null)
        {
            try
            {
                ServerResult oServerResult;

                oServerResult = ClientServerConnection.Instance.PersistObject(oToBePersist, oOperator);

                if (null != oServerResult.Fault)
                {
                    IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation has failed, error code [{0}] and description [{1}]",
                                    oServerResult.Fault.FaultCode, oServerResult.Fault.Message);
                }

                if (null != oServerResult.Exception)
                {
                    IxdalinIntrusionLogger.Logger.ErrorFormat("PersistObject operation threw exception: code [{0}] and description [{1}]",
                                    oServerResult.Exception.HResult, oServerResult.Exception.Message);
                }

            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
        }

		private void m_ctlAreasDataGrid_SelectionChanged(object oNotInUse, EventArgs eNotInUse)
		{
			IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
			try
			{
			    // The Cells.Count check ensures the number column exists before column 1 is read
			    // as the area number and column 0 as its in-use flag.
			    if ((m_ctlAreasDataGrid.SelectedRows.Count > 0) && (m_ctlAreasDataGrid.SelectedRows[0].Cells.Count > 1)) 
                {
                    int nAreaNo = (int)m_ctlAreasDataGrid.SelectedRows[0].Cells[1].Value;
					RedrawPointsGrid(nAreaNo,(bool)m_ctlAreasDataGrid.SelectedRows[0].Cells[0].Value);
				}
			}
			catch (Exception oError)
			{
				IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
					Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
					oError.Message), oError);
			}
			IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
				Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
		}

		/// <summary>
		/// Double-clicking the checkbox header sets every row to the opposite of row 0. For
		/// example, [true, false, true] gives all false. Each write raises CellValueChanged, which
		/// updates the area flags and cascades to their points.
		/// </summary>
		private void m_ctlAreasDataGrid_ColumnHeaderMouseDoubleClick(object oNotInUse, DataGridViewCellMouseEventArgs oArgs)
		{
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if ((oArgs.ColumnIndex == 0) && (m_ctlAreasDataGrid.Rows.Count > 0))
                {
					//This can prevent the showing of "blue cell" caused by "SelectAll".
					if (m_ctlAreasDataGrid.CurrentCell.ColumnIndex == oArgs.ColumnIndex)
					{
						if (m_ctlAreasDataGrid.SelectedCells.Count > 1)
						{
							m_ctlAreasDataGrid.CurrentCell = m_ctlAreasDataGrid.SelectedCells[1];
						}
					}

                    // Row 0 decides the new value, so mixed rows all end up as the inverse of the
                    // first row.
                    bool bAllChecked = !(bool)m_ctlAreasDataGrid.Rows[0].Cells[oArgs.ColumnIndex].Value;
                    foreach (var oRow in m_ctlAreasDataGrid.Rows)
                    {
                        (oRow as DataGridViewRow).Cells[oArgs.ColumnIndex].Value = bAllChecked;
                    }
                    // The checkbox column is repainted so every toggled value shows at once.
                    m_ctlAreasDataGrid.InvalidateColumn(oArgs.ColumnIndex);
				}
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }

		/// <summary>
		/// Copies the area's new checkbox value into its dictionary tuple. It then gives every
		/// point in that area the same flag, and redraws the points grid if this area is selected.
		/// For example, unchecking area 4 with points 10 and 11 sets both to false, and Saving
		/// deletes their stored rows.
		/// </summary>
		private void m_ctlAreasDataGrid_CellValueChanged(object oNotInUse, DataGridViewCellEventArgs oArgs)
		{
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if ((oArgs.ColumnIndex == 0) && (m_ctlAreasDataGrid.Rows.Count > 0))
                {
                    bool bSelected = m_ctlAreasDataGrid.Rows[oArgs.RowIndex].Selected;
                    bool bValue = (bool)m_ctlAreasDataGrid.Rows[oArgs.RowIndex].Cells[oArgs.ColumnIndex].Value;
                    int nAreaNo = (int)m_ctlAreasDataGrid.Rows[oArgs.RowIndex].Cells[1].Value;
					m_dicAreas[nAreaNo] = new Tuple<IxdalinIntrusionArea, bool>(m_dicAreas[nAreaNo].Item1, bValue);
					
					// Point numbers are collected first and updated afterwards, because setting a
					// SortedDictionary entry while enumerating its Values invalidates the
					// enumeration.
					List<int> pointsUnderArea = new List<int>();

					foreach (Tuple<IxdalinIntrusionPoint,bool> tuple in m_dicPoints.Values)
					{
						if (tuple.Item1.AreaNumber == nAreaNo)
						{
							pointsUnderArea.Add(tuple.Item1.PointNumber);
						}
					}
					foreach (int point in pointsUnderArea)
					{
						m_dicPoints[point] = new Tuple<IxdalinIntrusionPoint, bool>(m_dicPoints[point].Item1,bValue);
					}

		  			if (bSelected)
					{
						// Points are redrawn only for the selected row, since the points grid
						// shows only the selected area.
						RedrawPointsGrid(nAreaNo, bValue);
					}
                 }
               }
             catch (Exception oError)
             {
                 IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                     Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                     oError.Message), oError);
             }
             IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                 Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
         }

        /// <summary>
        /// The grid is read-only, so a checkbox click does not toggle itself. This toggles it in
        /// code, only on the selected row, and the write raises CellValueChanged.
        /// </summary>
        private void m_ctlAreasDataGrid_CellContentClick(object oNotInUse, DataGridViewCellEventArgs oArgs)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if ((oArgs.ColumnIndex == 0) && (m_ctlAreasDataGrid.SelectedRows[0].Cells[0].RowIndex == oArgs.RowIndex))
                {
                    bool bValue = !(bool)m_ctlAreasDataGrid.Rows[oArgs.RowIndex].Cells[oArgs.ColumnIndex].Value;
                    m_ctlAreasDataGrid.Rows[oArgs.RowIndex].Cells[oArgs.ColumnIndex].Value = bValue;
                }
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Double-clicking any cell of the selected row toggles its in-use checkbox, by the same
        /// path as a checkbox click.
        /// </summary>
        private void m_ctlAreasDataGrid_CellMouseDoubleClick(object oNotInUse, DataGridViewCellMouseEventArgs oArgs)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if (m_ctlAreasDataGrid.SelectedRows[0].Cells[0].RowIndex == oArgs.RowIndex)
                {
                    bool bValue = !(bool)m_ctlAreasDataGrid.Rows[oArgs.RowIndex].Cells[0].Value;
          			m_ctlAreasDataGrid.Rows[oArgs.RowIndex].Cells[0].Value = bValue;
              }
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }
        /// <summary>
        /// Same click-to-toggle as the areas grid, restricted to the selected output row.
        /// </summary>
        private void m_ctlOutputsDataGrid_CellContentClick(object oNotInUse, DataGridViewCellEventArgs oArgs)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if ((oArgs.ColumnIndex == 0) && (m_ctlOutputsDataGrid.SelectedRows[0].Cells[0].RowIndex == oArgs.RowIndex))
                {
                    bool bValue = !(bool)m_ctlOutputsDataGrid.Rows[oArgs.RowIndex].Cells[oArgs.ColumnIndex].Value;
                    m_ctlOutputsDataGrid.Rows[oArgs.RowIndex].Cells[oArgs.ColumnIndex].Value = bValue;
                }
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }
        /// <summary>
        /// Header double-click toggles every output to the opposite of row 0. Each write reaches
        /// CellValueChanged and updates the output flags one by one.
        /// </summary>
        private void m_ctlOutputsDataGrid_ColumnHeaderMouseDoubleClick(object oNotInUse, DataGridViewCellMouseEventArgs oArgs)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if ((oArgs.ColumnIndex == 0) && (m_ctlOutputsDataGrid.Rows.Count > 0))
                {
					//This can prevent the showing of "blue cell" caused by "SelectAll".
					if (m_ctlOutputsDataGrid.CurrentCell.ColumnIndex == oArgs.ColumnIndex)
					{
						if (m_ctlOutputsDataGrid.SelectedCells.Count > 1)
						{
							m_ctlOutputsDataGrid.CurrentCell = m_ctlOutputsDataGrid.SelectedCells[1];
						}
					}

					bool bAllChecked = !(bool)m_ctlOutputsDataGrid.Rows[0].Cells[oArgs.ColumnIndex].Value;
                    foreach (var oRow in m_ctlOutputsDataGrid.Rows)
                    {
                        (oRow as DataGridViewRow).Cells[oArgs.ColumnIndex].Value = bAllChecked;
                    }
                    m_ctlOutputsDataGrid.InvalidateColumn(oArgs.ColumnIndex);
				}
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }

		/// <summary>
		/// Double-clicking the selected output row toggles its checkbox, like a checkbox click.
		/// </summary>
		private void m_ctlOutputsDataGrid_CellMouseDoubleClick(object oNotInUse, DataGridViewCellMouseEventArgs oArgs)
		{
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if (m_ctlOutputsDataGrid.SelectedRows[0].Cells[0].RowIndex == oArgs.RowIndex)
                {
                    bool bValue = !(bool)m_ctlOutputsDataGrid.Rows[oArgs.RowIndex].Cells[0].Value;
					m_ctlOutputsDataGrid.Rows[oArgs.RowIndex].Cells[0].Value = bValue;
             }
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }
		/// <summary>
		/// Updates only the output's own flag. Outputs have no dependants to cascade to.
		/// </summary>
		private void m_ctlOutputsDataGrid_CellValueChanged(object oNotInUse, DataGridViewCellEventArgs oArgs)
		{
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if ((oArgs.ColumnIndex == 0) && (m_ctlOutputsDataGrid.Rows.Count > 0))
                {
					bool bValue = (bool)m_ctlOutputsDataGrid.Rows[oArgs.RowIndex].Cells[oArgs.ColumnIndex].Value;
					int nOutputNo = (int)m_ctlOutputsDataGrid.Rows[oArgs.RowIndex].Cells[1].Value;
					m_dicOutputs[nOutputNo]= new Tuple<IxdalinIntrusionOutput, bool>(m_dicOutputs[nOutputNo].Item1, bValue);
				}
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }

		/// <summary>
		/// Same click-to-toggle for points. While the owning area is unchecked, RedrawPointsGrid
		/// keeps this grid disabled.
		/// </summary>
		private void m_ctlPointsDataGrid_CellContentClick(object oNotInUse, DataGridViewCellEventArgs oArgs)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if ((oArgs.ColumnIndex == 0) && (m_ctlPointsDataGrid.SelectedRows[0].Cells[0].RowIndex == oArgs.RowIndex))
                {
                    bool bValue = !(bool)m_ctlPointsDataGrid.Rows[oArgs.RowIndex].Cells[oArgs.ColumnIndex].Value;
                    m_ctlPointsDataGrid.Rows[oArgs.RowIndex].Cells[oArgs.ColumnIndex].Value = bValue;
                }
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));

      }
		/// <summary>
		/// Header double-click sets all listed points, which are only those of the selected area,
		/// to the opposite of the first point's value.
		/// </summary>
		private void m_ctlPointsDataGrid_ColumnHeaderMouseDoubleClick(object oNotInUse, DataGridViewCellMouseEventArgs oArgs)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if ((oArgs.ColumnIndex == 0) && (m_ctlPointsDataGrid.Rows.Count > 0))
                {

					//This can prevent the showing of "blue cell" caused by "SelectAll".
					if (m_ctlPointsDataGrid.CurrentCell.ColumnIndex == oArgs.ColumnIndex)
					{
						if (m_ctlPointsDataGrid.SelectedCells.Count > 1)
						{
							m_ctlPointsDataGrid.CurrentCell = m_ctlPointsDataGrid.SelectedCells[1];
						}
					}

					bool bAllChecked = !(bool)m_ctlPointsDataGrid.Rows[0].Cells[oArgs.ColumnIndex].Value;
                    foreach (var oRow in m_ctlPointsDataGrid.Rows)
                    {
                        (oRow as DataGridViewRow).Cells[oArgs.ColumnIndex].Value = bAllChecked;
                    }
                    m_ctlPointsDataGrid.InvalidateColumn(oArgs.ColumnIndex);
				}
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));

      }

        /// <summary>
        /// Double-clicking the selected point row toggles its checkbox.
        /// </summary>
        private void m_ctlPointsDataGrid_CellMouseDoubleClick(object oNotInUse, DataGridViewCellMouseEventArgs oArgs)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if (m_ctlPointsDataGrid.SelectedRows[0].Cells[0].RowIndex == oArgs.RowIndex)
                {
                    bool bValue = !(bool)m_ctlPointsDataGrid.Rows[oArgs.RowIndex].Cells[0].Value;
                    m_ctlPointsDataGrid.Rows[oArgs.RowIndex].Cells[0].Value = bValue;
             }
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }
        /// <summary>
        /// Changes only this point's flag. The area's flag is untouched, so a single point can be
        /// dropped from an area that stays in use.
        /// </summary>
        private void m_ctlPointsDataGrid_CellValueChanged(object oNotInUse, DataGridViewCellEventArgs oArgs)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if ((oArgs.ColumnIndex == 0) && (m_ctlPointsDataGrid.Rows.Count > 0))
                {
					bool bValue = (bool)m_ctlPointsDataGrid.Rows[oArgs.RowIndex].Cells[oArgs.ColumnIndex].Value;
					int nPointNo = (int)m_ctlPointsDataGrid.Rows[oArgs.RowIndex].Cells[1].Value;
					m_dicPoints[nPointNo] = new Tuple<IxdalinIntrusionPoint, bool>(m_dicPoints[nPointNo].Item1,bValue);
                    }
                }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Same click-to-toggle for doors, restricted to the selected door row.
        /// </summary>
        private void m_ctlDoorsDataGrid_CellContentClick(object oNotInUse, DataGridViewCellEventArgs oArgs)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if ((oArgs.ColumnIndex == 0) && (m_ctlDoorsDataGrid.SelectedRows[0].Cells[0].RowIndex == oArgs.RowIndex))
                {
                    bool bValue = !(bool)m_ctlDoorsDataGrid.Rows[oArgs.RowIndex].Cells[oArgs.ColumnIndex].Value;
                    m_ctlDoorsDataGrid.Rows[oArgs.RowIndex].Cells[oArgs.ColumnIndex].Value = bValue;
                }
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }
        /// <summary>
        /// Double-clicking the selected door row toggles its checkbox.
        /// </summary>
        private void m_ctlDoorsDataGrid_CellMouseDoubleClick(object oNotInUse, DataGridViewCellMouseEventArgs oArgs)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if (m_ctlDoorsDataGrid.SelectedRows[0].Cells[0].RowIndex == oArgs.RowIndex)
                {
                    bool bValue = !(bool)m_ctlDoorsDataGrid.Rows[oArgs.RowIndex].Cells[0].Value;
                    m_ctlDoorsDataGrid.Rows[oArgs.RowIndex].Cells[0].Value = bValue;
             }
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }
		/// <summary>
		/// Updates only the door's own flag, which Saving reads to create, rename or delete it.
		/// </summary>
		private void m_ctlDoorsDataGrid_CellValueChanged(object oNotInUse, DataGridViewCellEventArgs oArgs)
		{
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                if ((oArgs.ColumnIndex == 0) && (m_ctlDoorsDataGrid.Rows.Count > 0))
                {
					bool bValue = (bool)m_ctlDoorsDataGrid.Rows[oArgs.RowIndex].Cells[oArgs.ColumnIndex].Value;
					int nDoorNo = (int)m_ctlDoorsDataGrid.Rows[oArgs.RowIndex].Cells[1].Value;
					m_dicDoors[nDoorNo]= new Tuple<IxdalinIntrusionDoor, bool>(m_dicDoors[nDoorNo].Item1, bValue); 
				}
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }
        /// <summary>
        /// Header double-click sets all doors to the opposite of the first door's value, one
        /// CellValueChanged per row.
        /// </summary>
        private void m_ctlDoorsDataGrid_ColumnHeaderMouseDoubleClick(object oNotInUse, DataGridViewCellMouseEventArgs oArgs)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));

            try
            {
                if ((oArgs.ColumnIndex == 0) && (m_ctlDoorsDataGrid.Rows.Count > 0))
                {
					//This can prevent the showing of "blue cell" caused by "SelectAll".
					if (m_ctlDoorsDataGrid.CurrentCell.ColumnIndex == oArgs.ColumnIndex)
					{
						if (m_ctlDoorsDataGrid.SelectedCells.Count > 1)
						{
							m_ctlDoorsDataGrid.CurrentCell = m_ctlDoorsDataGrid.SelectedCells[1];
						}
					}


					bool bAllChecked = !(bool)m_ctlDoorsDataGrid.Rows[0].Cells[oArgs.ColumnIndex].Value;
                    foreach (var oRow in m_ctlDoorsDataGrid.Rows)
                    {
                        (oRow as DataGridViewRow).Cells[oArgs.ColumnIndex].Value = bAllChecked;
                    }
                    m_ctlDoorsDataGrid.InvalidateColumn(oArgs.ColumnIndex);
				}
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));
        }
        

        private void m_ctlPanelIpAddressTextBox_Validating(object oNotInUse, CancelEventArgs oArgs)
        {
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_BEGIN));
            try
            {
				// A flag from an earlier invalid entry is cleared; the checks below set it again.
				m_bInvalidData = false;
				if (m_strDbPanelIP == m_ctlPanelIpAddressTextBox.Text)
				{
					return;
				}

                // Focus is allowed to leave even on bad input. The invalid flag blocks the save
                // instead of trapping the cursor in the box.
                oArgs.Cancel = false;
				
				//Check if IP address is valid
				//Error provider must be cleared and then flag is turned on
				bool bIp = false;
				// Empty text leaves bIp false, so a blank address counts as invalid.
				if (m_ctlPanelIpAddressTextBox.Text.Length > 0)
				{
					string[] decimals = m_ctlPanelIpAddressTextBox.Text.Split('.');
					if (decimals.Length == 4)
					{
						byte byResult;
						bIp = decimals.All(r => byte.TryParse(r, out byResult));
					}
				}
				if (bIp)
				{
					errorProvider1.SetError(m_ctlPanelIpAddressTextBox, "");
				}
				else
				{
					m_bInvalidData = true;
					errorProvider1.SetError(m_ctlPanelIpAddressTextBox, "The IP Address is invalid.");
					return;
				}


				//Check if IP address already exists
				IDataServiceCollection oCCurePanels = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionPanel), "",new object[] { }) as IDataServiceCollection;
				if (oCCurePanels != null)
				{
					foreach (IIxdalinIntrusionPanel oPanel in oCCurePanels)
						{
							if (oPanel.IpAddress == m_ctlPanelIpAddressTextBox.Text)
							{
								m_bInvalidData = true;
								errorProvider1.SetError(m_ctlPanelIpAddressTextBox,  "A Panel with this IP Address already exists in CCURE system. Please re-enter the IP Address.");
							}
						}
				}
            }
            catch (Exception oError)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture,
                    Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_GENERIC_EXCEPTION,
                    oError.Message), oError);
            }
            IxdalinIntrusionLogger.Logger.Debug(String.Format(CultureInfo.InvariantCulture,
                Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties.Resources.STR_METHOD_END));

        }
        #endregion

        #region Variable declarations

        /// <summary>
        /// The panel being edited, set through DataObject. OnLoad, Saving and every sync handler
        /// dereference it.
        /// </summary>
        private IxdalinIntrusionPanel m_oPanel;
        /// <summary>
        /// Created on demand by InitiatePanelConnection and set back to null by Disconnect.
        /// </summary>
        private SessionManager m_oSessionManager;
        private IContainer components;
        private TabControl tabControl_Panel;
        private TabPage m_ctlPanelGeneralTab;
        private TabPage m_ctlPanelEntitiesTab;
        private DataGridView m_ctlPanelCapabilitiesDataGrid;
        private DataGridView m_ctlPointsDataGrid;
        private DataGridView m_ctlAreasDataGrid;
        private ProgressBar m_ctlConnectionProgressBar;
        private TabPage tabPanelOutputsPage;
        private DataGridView m_ctlOutputsDataGrid;
        private TextBox m_ctlProtocolVersionTextBox;
        private TextBox m_ctlFirmwareVersionTextBox;
        private Button m_ctlSyncButton;
        private TextBox m_ctlConnectionStateTextBox;
        private TextBox m_ctlPowerStateTextBox;
        private TextBox m_ctlBatteryStateTextBox;
        private ComboBox m_ctlPanelTypeComboBox;
        private TextBox m_ctlPanelUsernameTextBox;
        private TextBox m_ctlPanelIpAddressTextBox;
        private NumericUpDown m_ctlPanelPort;
        private TextBox m_ctlPanelPasswordTextBox;
        private TabPage m_ctlPanelTriggersTab;
        private GroupBox m_ctlPanelInfoGroupBox;
        private GroupBox m_ctlPanelConnectionParametersGroupBox;
        private ActionControl _triggers;
        private DataGridViewCheckBoxColumn OutputsCheckBoxColumn;
        private DataGridViewTextBoxColumn OutputNumberColumn;
        private DataGridViewTextBoxColumn OutputStatusColumn;
        private ToolTip toolTip1;
        private GroupBox groupBox3;
        /// <summary>
        /// Zero means no SDK session. InitiatePanelConnection sets it and Disconnect resets it, and
        /// the bus filters compare events against its current value.
        /// </summary>
        private int m_nSessionID;
		private ErrorProvider errorProvider1;
        /// <summary>
        /// Set by the IP Validating handler and read once by Saving, which cancels the save and
        /// clears it.
        /// </summary>
        private bool m_bInvalidData;
        private DataGridViewTextBoxColumn ColumnPanelFeatures;
        private DataGridViewTextBoxColumn ColumnMaxSupportedNum;
        private DataGridViewTextBoxColumn ColumnActualNum;
        private HelpProvider helpProvider1;
        private CheckBox m_ctlIncludeNamesCheckBox;
		private DataGridViewCheckBoxColumn PointCheckBoxColumn;
		private DataGridViewTextBoxColumn PointNumberColumn;
		private DataGridViewTextBoxColumn PointNameColumn;
		/// <summary>
		/// The sync watchdog. Handlers restart it to extend a sync or fire it at once to end one,
		/// and its callback restores the UI.
		/// </summary>
		private Timer m_oConnectionTimer;
        private Label m_ctlConnectionStateLabel;
        private BindingSource panelBindingSource;
        private DataGridView m_ctlDoorsDataGrid;
		private DataGridViewCheckBoxColumn SelectAllAreaChkboxColumn;
		private DataGridViewTextBoxColumn AreaNumber;
		private DataGridViewTextBoxColumn AreaName;
		private ConcurrentDictionary<Tuple<EntityTextTypes,int>,bool> m_dicWaitingEntities;
        private DataGridViewCheckBoxColumn DoorInUse;
        private DataGridViewTextBoxColumn DoorNumber;
        private DataGridViewTextBoxColumn DoorName;
        #endregion


        #region ISupportedCommonTabs Members

        /// <summary>
        /// Gives the host the editor's own tab control, the one holding the General, Entities,
        /// Outputs and Triggers tabs.
        /// </summary>
        public System.Windows.Forms.TabControl CrossfireControlTabControl
        {
            get
            {
                return tabControl_Panel;
            }
        }

        /// <summary>
        /// Returns a new array with one state-images page on every read.
        /// </summary>
        public ICommonTab[] CommonTabs
        {
            get
            {
                return new ICommonTab[]
                { 
                    new StateImagesPage()
                };
            }
        }

        #endregion


        #region IClientComponentControlBuilder Members

        public string HelpKeyWord
        {
            get { return String.Empty; }
        }

        public string HelpNameSpace
        {
            get { return @"MainHelp.chm"; }
        }

        /// <summary>
        /// The same binding source that the DataObject setter points at the panel, shared with the
        /// host.
        /// </summary>
        public System.Windows.Forms.BindingSource ComponentBindingSource 
        {
            get { return panelBindingSource; }
        }

        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get { return errorProvider1; }
        }

        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get { return helpProvider1; }
        }

        public System.Windows.Forms.ToolTip ComponentToolTip
        {
            get { return toolTip1; }
        }
        #endregion        
    }
}
