/*
 * A WinForms user control lets an operator pick an intrusion panel, one of that panel's areas, one
 * of that area's points, and a bypass or unbypass action. Each choice is written straight onto the
 * point-action executor passed to the constructor. The lists come from ClientServerConnection
 * queries that must run in order. InitPanelObject resolves the panel by name. InitAreaCollection
 * and InitAreaObject then need that panel's ObjectID, and InitPointCollection needs both the panel
 * and the area's AreaNumber. The panel, area and collection fields are shared between these
 * helpers and the selection handlers, and each helper and handler logs failures as fatal instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;

using SoftwareHouse.NextGen.Common.SecurityObjects;

using SoftwareHouse.CrossFire.Common.Utility;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.BusinessLayer;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;

using SoftwareHouse.NextGen.Client.ClientComponents;

using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using SoftwareHouse.NextGen.Common.SecurityObjectDefinitions;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    /// <summary>
    /// The combo boxes cascade. Choosing a panel enables the area box and disables the point box
    /// until an area is chosen.
    /// </summary>
    public class IxdalinIntrusionPointActionEditor : UserControl
    {
        /// <summary>
        /// Receives the editor's output: the handlers write names, IDs and numbers onto it. It is
        /// set only by the constructor that takes an executor.
        /// </summary>
        private IxdalinIntrusionPointActionExecutor m_oPointActionExecutor = null;
        /// <summary>
        /// Resolved by InitPanelObject from the panel combo's text. It is null when the lookup
        /// finds no IxdalinIntrusionPanel or throws.
        /// </summary>
        private IxdalinIntrusionPanel m_oPanel = null;
        /// <summary>
        /// Resolved by InitAreaObject. Unlike the other fields, it is not reset before a lookup, so
        /// when no panel is resolved it keeps the area found last.
        /// </summary>
        private IxdalinIntrusionArea m_oArea = null;

        /// <summary>
        /// The current panel's areas. InitAreaCollection sets it to null on every call before
        /// querying.
        /// </summary>
        private IDataServiceCollection m_oAreaCollection = null;
        /// <summary>
        /// Points filtered by panel ID and area number. InitPointCollection sets it to null on
        /// every call before querying.
        /// </summary>
        private IDataServiceCollection m_oPointCollection = null;

        private System.ComponentModel.IContainer components = null;
        private TabControl tabCtrlIxdalinPointAction;
        private TabPage tabPageIxdalinPoint;
        private ComboBox cmbBoxPanels;
        private Label lbl_Panel;
        private TabPage tabPageIxdalinPointActionType;
        private Label lbl_Name;
        private Label lbl_Point;
        private ComboBox cmbBoxPoints;
        private ComboBox cmbBoxAreas;
        private ComboBox cmbBoxPointActionType;
        private Label lbl_PointActionType;

        /// <summary>
        /// Builds only the layout: no lists are loaded and no executor is attached.
        /// </summary>
        public IxdalinIntrusionPointActionEditor()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                this.InitializeComponent();
            }
            catch (Exception oException) {
                // A failure while building the layout is only logged, leaving the control partly
                // built.
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oException.Message), oException); 
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Loads an existing configuration. The executor's saved names become the combo texts, the
        /// panel list is filled, and when panel, area and point names are all present, the area and
        /// point lists are loaded as well.
        /// </summary>
        public IxdalinIntrusionPointActionEditor(IxdalinIntrusionPointActionExecutor oPointExecutor)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                this.m_oPointActionExecutor = oPointExecutor;
                // Set before the layout is built, so the configuration type is already recorded
                // even if InitializeComponent throws.
                this.m_oPointActionExecutor.ConfigurationType = typeof(IxdalinIntrusionPointActionConfiguration).FullName;

                this.InitializeComponent();

                // The lists are still empty here, so these texts match no item and no
                // SelectedIndexChanged handler fires. Those handlers would otherwise clear the
                // names just read from the executor.
                this.cmbBoxPanels.Text = oPointExecutor.PanelName;
                this.cmbBoxAreas.Text = oPointExecutor.AreaName;
                this.cmbBoxPoints.Text = oPointExecutor.PointName;
                this.cmbBoxPointActionType.Text = oPointExecutor.ActionType;

                // No criteria and no values, so every panel is fetched. If the result is not an
                // IDataServiceCollection, the panel list stays empty.
                if (ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionPanel), "", new object[0]) is IDataServiceCollection oPanelCollection)
                {
                    foreach (DataServiceObject oDataServiceObject in oPanelCollection)
                    {
                        IIxdalinIntrusionPanel oPanelObject = (IIxdalinIntrusionPanel)oDataServiceObject;
                        this.cmbBoxPanels.Items.Add(oPanelObject.Name);
                    }
                }
                // All three names are needed. For example, an executor with only a panel name
                // saved gets the panel list, while the area and point boxes stay disabled and
                // empty.
                if (this.cmbBoxPanels.Text != "" && this.cmbBoxAreas.Text != "" && this.cmbBoxPoints.Text != "") 
                {
                    this.cmbBoxAreas.Enabled = true;
                    this.cmbBoxPoints.Enabled = true;

                    // The panel must be resolved first, because the area query filters on its
                    // ObjectID.
                    this.InitPanelObject();
                    this.InitAreaCollection();

                    if (this.m_oAreaCollection != null)
                    {
                        foreach (DataServiceObject oDataServiceObject in this.m_oAreaCollection)
                        {
                            // A collection item that is not an IIxdalinIntrusionArea throws here,
                            // and the catch below logs it.
                            IIxdalinIntrusionArea oIxdalinIntrusionArea = (IIxdalinIntrusionArea)oDataServiceObject;
                            this.cmbBoxAreas.Items.Add(oIxdalinIntrusionArea.Name);
                        }

                        // InitAreaObject reads cmbBoxAreas.Text, which still holds the saved area
                        // name, so the saved area resolves without any item being selected.
                        this.InitAreaObject();
                        this.InitPointCollection();

                        if (this.m_oPointCollection != null)
                        {
                            foreach (DataServiceObject oDataServiceObject in this.m_oPointCollection)
                            {
                                IIxdalinIntrusionPoint oIxdalinIntrusionPoint = (IIxdalinIntrusionPoint)oDataServiceObject;
                                this.cmbBoxPoints.Items.Add(oIxdalinIntrusionPoint.Name);
                            }
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Reloads the areas and points of the newly chosen panel and resets the executor's area
        /// and point.
        /// </summary>
        private void cmbBoxPanels_SelectedIndexChanged(object sender, EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                // The point box stays disabled until an area is picked, because no area is chosen
                // yet for the new panel.
                this.cmbBoxAreas.Enabled = true;
                this.cmbBoxPoints.Enabled = false;

                // Both lists are emptied so that names belonging to the old panel can no longer be
                // picked.
                this.cmbBoxAreas.Text = "";
                if (this.cmbBoxAreas.Items.Count > 0)
                {
                    this.cmbBoxAreas.Items.Clear();
                }
                this.cmbBoxPoints.Text = "";
                if (this.cmbBoxPoints.Items.Count > 0)
                {
                    this.cmbBoxPoints.Items.Clear();
                }

                // Resolving the panel again also changes m_oPanel, which the area and point
                // handlers rely on later.
                this.InitPanelObject();
                this.InitAreaCollection();
                if (this.m_oAreaCollection != null)
                {
                    foreach (DataServiceObject oDataServiceObject in this.m_oAreaCollection)
                    {
                        IIxdalinIntrusionArea oIxdalinIntrusionArea = (IIxdalinIntrusionArea)oDataServiceObject;
                        this.cmbBoxAreas.Items.Add(oIxdalinIntrusionArea.Name);
                    }

                    // The area text was cleared above, so this lookup uses the cleared text rather
                    // than an area the operator chose.
                    this.InitAreaObject();
                    this.InitPointCollection();
                    if (this.m_oPointCollection != null)
                    {
                        foreach (DataServiceObject oDataServiceObject in this.m_oPointCollection)
                        {
                            IIxdalinIntrusionPoint oIxdalinIntrusionPoint = (IIxdalinIntrusionPoint)oDataServiceObject;
                            this.cmbBoxPoints.Items.Add(oIxdalinIntrusionPoint.Name);
                        }
                    }
                }

                // The previous panel's target is cleared until one of the new panel is chosen.
                this.m_oPointActionExecutor.AreaName = "";
                // The point's ID and number are reset together with its name, so they never
                // describe a point of another panel.
                this.m_oPointActionExecutor.PointName = "";
                this.m_oPointActionExecutor.PointObjectID = 0;
                this.m_oPointActionExecutor.PointNumber = 0;
                // The panel is recorded on the executor only after its areas and points have been
                // reloaded, the ID first: without a panel neither changes.
                this.m_oPointActionExecutor.PanelID = this.m_oPanel.ObjectID;
                this.m_oPointActionExecutor.PanelName = this.cmbBoxPanels.Text;
            }
            catch (Exception oException)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Records the chosen area's name and reloads its points. The panel is not looked up again;
        /// the m_oPanel resolved by the last panel selection is used.
        /// </summary>
        private void cmbBoxAreas_SelectedIndexChanged(object sender, EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));
            try
            { 
                this.cmbBoxPoints.Enabled = true;
                this.cmbBoxPoints.Text = "";

                if (this.cmbBoxPoints.Items.Count > 0)
                {
                    this.cmbBoxPoints.Items.Clear();
                }

                // The areas are queried again so the selected name can be checked against the
                // current panel's areas.
                this.InitAreaCollection();
                if (this.m_oAreaCollection != null)
                {
                    foreach (DataServiceObject oDataServiceObject in this.m_oAreaCollection)
                    {
                        IIxdalinIntrusionArea oIxdalinIntrusionArea = (IIxdalinIntrusionArea)oDataServiceObject;
                        // AreaName is copied only when the selected name appears in the fresh
                        // query. A name missing from it leaves AreaName as it was.
                        if (this.cmbBoxAreas.SelectedItem.ToString() == oIxdalinIntrusionArea.Name)
                        {
                            this.m_oPointActionExecutor.AreaName = this.cmbBoxAreas.Text;
                            break;
                        }
                    }

                    // m_oArea must be resolved before InitPointCollection, which needs its
                    // AreaNumber.
                    this.InitAreaObject();
                    this.InitPointCollection();
                    if (this.m_oPointCollection != null)
                    {
                        foreach (DataServiceObject oDataServiceObject in this.m_oPointCollection)
                        {
                            IIxdalinIntrusionPoint oIxdalinIntrusionPoint = (IIxdalinIntrusionPoint)oDataServiceObject;
                            this.cmbBoxPoints.Items.Add(oIxdalinIntrusionPoint.Name);
                        }
                    }
                }

                // The previous area's point is cleared until one of the new area is chosen.
                this.m_oPointActionExecutor.PointName = "";
                this.m_oPointActionExecutor.PointObjectID = 0;
                this.m_oPointActionExecutor.PointNumber = 0;
            }
            catch (Exception oException)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Looks the chosen point up again by name in a fresh point query. Its name, ObjectID and
        /// PointNumber are then copied to the executor together.
        /// </summary>
        private void cmbBoxPoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                // Uses the m_oPanel and m_oArea left by the last panel and area selections, so the
                // points searched are those of the area shown.
                this.InitPointCollection();
                if (this.m_oPointCollection != null)
                {
                    foreach (DataServiceObject oDataServiceObject in this.m_oPointCollection)
                    {
                        IIxdalinIntrusionPoint oIxdalinIntrusionPoint = (IIxdalinIntrusionPoint)oDataServiceObject;
                        // If no point matches, the executor keeps the cleared point values set by
                        // the area or panel handler.
                        if (this.cmbBoxPoints.SelectedItem.ToString() == oIxdalinIntrusionPoint.Name)
                        {
                            this.m_oPointActionExecutor.PointName = this.cmbBoxPoints.Text;
                            this.m_oPointActionExecutor.PointObjectID = oIxdalinIntrusionPoint.ObjectID;
                            this.m_oPointActionExecutor.PointNumber = oIxdalinIntrusionPoint.PointNumber;
                            // The first match wins. If several points of one area share a name,
                            // the first in collection order is recorded.
                            break; 
                        }
                    }
                }
            }
            catch (Exception oException)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
        }

        /// <summary>
        /// The action is stored as the displayed text, for example "Bypass" or "Unbypass" from the
        /// designer list.
        /// </summary>
        private void cmbBoxPointActionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));
            try
            {
                this.m_oPointActionExecutor.ActionType = this.cmbBoxPointActionType.Text;
            }
            catch (Exception oException)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
        }
        /// <summary>
        /// Finds a panel whose Name equals the panel combo's text. The result of the "as" cast is
        /// null when nothing is found or the object is of another type.
        /// </summary>
        private void InitPanelObject() 
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));

            try
            {
                string strCriteria = "Name = ?";
                object[] aValues = new object[1] { this.cmbBoxPanels.Text };
                this.m_oPanel = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPanel), strCriteria, aValues) as IxdalinIntrusionPanel;
            }
            catch (Exception oException)
            {
                // Reset on failure so that the later helpers skip their queries instead of reusing
                // an earlier panel.
                this.m_oPanel = null;
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Fills m_oAreaCollection with the areas whose PanelID is the resolved panel's ObjectID.
        /// </summary>
        private void InitAreaCollection()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));

            try 
            {
                // Without a resolved panel the query is skipped and no areas are listed.
                this.m_oAreaCollection = null;
                if (this.m_oPanel != null)
                {
                    string strCriteria = "PanelID = ? ";
                    object[] aValues = new object[1] { this.m_oPanel.ObjectID };
                    this.m_oAreaCollection = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionArea), strCriteria, aValues) as IDataServiceCollection;
                }
            }
            catch (Exception oException)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Resolves the area by panel ID and name together, so an area with the same name on
        /// another panel is not picked.
        /// </summary>
        private void InitAreaObject()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));

            try
            {
                // Without a panel the lookup is skipped and m_oArea is left unchanged.
                if (this.m_oPanel != null)
                {
                    string strCriteria = "PanelID = ? AND Name = ?";
                    object[] aValues = new object[2] { this.m_oPanel.ObjectID, this.cmbBoxAreas.Text };
                    this.m_oArea = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionArea), strCriteria, aValues) as IxdalinIntrusionArea;
                }
            }
            catch (Exception oException)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Fills m_oPointCollection with the current area's points.
        /// </summary>
        private void InitPointCollection()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_BEGIN));

            try
            {
                // Both parents must be resolved; otherwise no points are listed.
                this.m_oPointCollection = null;
                if (this.m_oPanel != null && this.m_oArea != null)
                {
                    string strCriteria = "PanelID = ? AND AreaNumber = ?";
                    // Points are matched by the area's AreaNumber, not by its ObjectID. For
                    // example, panel ObjectID 12 and AreaNumber 3 give PanelID = 12 AND AreaNumber
                    // = 3.
                    object[] aValues = new object[2] { this.m_oPanel.ObjectID, this.m_oArea.AreaNumber };
                    this.m_oPointCollection = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionPoint), strCriteria, aValues) as IDataServiceCollection;
                }
            }
            catch (Exception oException)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_GENERIC_EXCEPTION, oException.Message), oException);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Properties.Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Disposes the designer container when disposing is true and the container exists, then
        /// lets the base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a "Point" tab with the panel, area and point combos, with the area and point
        /// combos starting disabled. It also builds an "Action" tab whose combo is preloaded with
        /// two actions, and wires all four SelectedIndexChanged handlers. The constructors
        /// therefore call it before setting any combo text.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabCtrlIxdalinPointAction = new System.Windows.Forms.TabControl();
            this.tabPageIxdalinPoint = new System.Windows.Forms.TabPage();
            this.lbl_Point = new System.Windows.Forms.Label();
            this.cmbBoxPoints = new System.Windows.Forms.ComboBox();
            this.cmbBoxAreas = new System.Windows.Forms.ComboBox();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.cmbBoxPanels = new System.Windows.Forms.ComboBox();
            this.lbl_Panel = new System.Windows.Forms.Label();
            this.tabPageIxdalinPointActionType = new System.Windows.Forms.TabPage();
            this.cmbBoxPointActionType = new System.Windows.Forms.ComboBox();
            this.lbl_PointActionType = new System.Windows.Forms.Label();
            this.tabCtrlIxdalinPointAction.SuspendLayout();
            this.tabPageIxdalinPoint.SuspendLayout();
            this.tabPageIxdalinPointActionType.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrlIxdalinPointAction
            // 
            this.tabCtrlIxdalinPointAction.Controls.Add(this.tabPageIxdalinPoint);
            this.tabCtrlIxdalinPointAction.Controls.Add(this.tabPageIxdalinPointActionType);
            this.tabCtrlIxdalinPointAction.Location = new System.Drawing.Point(5, 5);
            this.tabCtrlIxdalinPointAction.Name = "tabCtrlIxdalinPointAction";
            this.tabCtrlIxdalinPointAction.SelectedIndex = 0;
            this.tabCtrlIxdalinPointAction.Size = new System.Drawing.Size(653, 222);
            this.tabCtrlIxdalinPointAction.TabIndex = 0;
            // 
            // tabPageIxdalinPoint
            // 
            this.tabPageIxdalinPoint.Controls.Add(this.lbl_Point);
            this.tabPageIxdalinPoint.Controls.Add(this.cmbBoxPoints);
            this.tabPageIxdalinPoint.Controls.Add(this.cmbBoxAreas);
            this.tabPageIxdalinPoint.Controls.Add(this.lbl_Name);
            this.tabPageIxdalinPoint.Controls.Add(this.cmbBoxPanels);
            this.tabPageIxdalinPoint.Controls.Add(this.lbl_Panel);
            this.tabPageIxdalinPoint.Location = new System.Drawing.Point(4, 22);
            this.tabPageIxdalinPoint.Name = "tabPageIxdalinPoint";
            this.tabPageIxdalinPoint.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIxdalinPoint.Size = new System.Drawing.Size(645, 196);
            this.tabPageIxdalinPoint.TabIndex = 0;
            this.tabPageIxdalinPoint.Text = "Point";
            this.tabPageIxdalinPoint.UseVisualStyleBackColor = true;
            // 
            // lbl_Point
            // 
            this.lbl_Point.AutoSize = true;
            this.lbl_Point.Location = new System.Drawing.Point(58, 92);
            this.lbl_Point.Name = "lbl_Point";
            this.lbl_Point.Size = new System.Drawing.Size(34, 13);
            this.lbl_Point.TabIndex = 5;
            this.lbl_Point.Text = "Point:";
            // 
            // cmbBoxPoints
            // 
            this.cmbBoxPoints.Enabled = false;
            this.cmbBoxPoints.FormattingEnabled = true;
            this.cmbBoxPoints.Location = new System.Drawing.Point(98, 89);
            this.cmbBoxPoints.Name = "cmbBoxPoints";
            this.cmbBoxPoints.Size = new System.Drawing.Size(195, 21);
            this.cmbBoxPoints.TabIndex = 4;
            this.cmbBoxPoints.SelectedIndexChanged += new System.EventHandler(this.cmbBoxPoints_SelectedIndexChanged);
            // 
            // cmbBoxAreas
            // 
            this.cmbBoxAreas.Enabled = false;
            this.cmbBoxAreas.FormattingEnabled = true;
            this.cmbBoxAreas.Location = new System.Drawing.Point(98, 56);
            this.cmbBoxAreas.Name = "cmbBoxAreas";
            this.cmbBoxAreas.Size = new System.Drawing.Size(195, 21);
            this.cmbBoxAreas.TabIndex = 3;
            this.cmbBoxAreas.SelectedIndexChanged += new System.EventHandler(this.cmbBoxAreas_SelectedIndexChanged);
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Location = new System.Drawing.Point(60, 59);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(32, 13);
            this.lbl_Name.TabIndex = 2;
            this.lbl_Name.Text = "Area:";
            // 
            // cmbBoxPanels
            // 
            this.cmbBoxPanels.FormattingEnabled = true;
            this.cmbBoxPanels.Location = new System.Drawing.Point(98, 23);
            this.cmbBoxPanels.Name = "cmbBoxPanels";
            this.cmbBoxPanels.Size = new System.Drawing.Size(195, 21);
            this.cmbBoxPanels.TabIndex = 1;
            this.cmbBoxPanels.SelectedIndexChanged += new System.EventHandler(this.cmbBoxPanels_SelectedIndexChanged);
            // 
            // lbl_Panel
            // 
            this.lbl_Panel.AutoSize = true;
            this.lbl_Panel.Location = new System.Drawing.Point(55, 26);
            this.lbl_Panel.Name = "lbl_Panel";
            this.lbl_Panel.Size = new System.Drawing.Size(37, 13);
            this.lbl_Panel.TabIndex = 0;
            this.lbl_Panel.Text = "Panel:";
            // 
            // tabPageIxdalinPointActionType
            // 
            this.tabPageIxdalinPointActionType.Controls.Add(this.cmbBoxPointActionType);
            this.tabPageIxdalinPointActionType.Controls.Add(this.lbl_PointActionType);
            this.tabPageIxdalinPointActionType.Location = new System.Drawing.Point(4, 22);
            this.tabPageIxdalinPointActionType.Name = "tabPageIxdalinPointActionType";
            this.tabPageIxdalinPointActionType.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIxdalinPointActionType.Size = new System.Drawing.Size(645, 196);
            this.tabPageIxdalinPointActionType.TabIndex = 1;
            this.tabPageIxdalinPointActionType.Text = "Action";
            this.tabPageIxdalinPointActionType.UseVisualStyleBackColor = true;
            // 
            // cmbBoxPointActionType
            // 
            this.cmbBoxPointActionType.FormattingEnabled = true;
            this.cmbBoxPointActionType.Items.AddRange(new object[] {
            "Bypass",
            "Unbypass"});
            this.cmbBoxPointActionType.Location = new System.Drawing.Point(83, 32);
            this.cmbBoxPointActionType.Name = "cmbBoxPointActionType";
            this.cmbBoxPointActionType.Size = new System.Drawing.Size(191, 21);
            this.cmbBoxPointActionType.TabIndex = 1;
            this.cmbBoxPointActionType.SelectedIndexChanged += new System.EventHandler(this.cmbBoxPointActionType_SelectedIndexChanged);
            // 
            // lbl_PointActionType
            // 
            this.lbl_PointActionType.AutoSize = true;
            this.lbl_PointActionType.Location = new System.Drawing.Point(10, 35);
            this.lbl_PointActionType.Name = "lbl_PointActionType";
            this.lbl_PointActionType.Size = new System.Drawing.Size(67, 13);
            this.lbl_PointActionType.TabIndex = 0;
            this.lbl_PointActionType.Text = "Action Type:";
            // 
            // IxdalinIntrusionPointActionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabCtrlIxdalinPointAction);
            this.Name = "IxdalinIntrusionPointActionEditor";
            this.Size = new System.Drawing.Size(667, 235);
            this.tabCtrlIxdalinPointAction.ResumeLayout(false);
            this.tabPageIxdalinPoint.ResumeLayout(false);
            this.tabPageIxdalinPoint.PerformLayout();
            this.tabPageIxdalinPointActionType.ResumeLayout(false);
            this.tabPageIxdalinPointActionType.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
