/*
 * Provides the control for choosing the panel, area and action of an area action, writing each
 * choice straight into the executor it was given. The constructor shows the executor's stored
 * names and fills the panel list from the panel collection the server connection returns. It fills
 * the area list only when both a panel and an area are already stored. Choosing a panel looks it
 * up by name into m_oPanel, loads its areas into m_oAreaCollection and resets the stored area.
 * Choosing an area rereads that collection to copy the area's ID and number. Constructors,
 * handlers and lookups log their start and end and log exceptions as fatal without rethrowing.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    public class IxdalinIntrusionAreaActionEditor : UserControl
    {
        /// <summary>
        /// The executor shared with the configuration; writing to it is the only way choices made
        /// here leave this control.
        /// </summary>
        private IxdalinIntrusionAreaActionExecutor m_oAreaActionExecutor;
        /// <summary>
        /// Panel whose name matches the panel box text; area lookups filter on its ObjectID.
        /// </summary>
        private IxdalinIntrusionPanel m_oPanel;
        /// <summary>
        /// Areas belonging to m_oPanel, or null when there is no panel or the lookup failed.
        /// </summary>
        private IDataServiceCollection m_oAreaCollection;
        private System.ComponentModel.IContainer components;
        private ComboBox cmbBoxPanels;
        private ComboBox cmbBoxAreaActionType;
        private Label lbl_ActionType;
        private TabControl tabCtrlIxdalinAreaAction;
        private TabPage tabPageIxdalinAreaUserAction;
        private TabPage tabPageIxdalinAreaUserActionType;
        private ComboBox cmbBoxAreas;
        private Label lbl_Area;
        private Label lbl_Panel;

        /// <summary>
        /// Builds the controls only; no executor is attached and neither list is filled.
        /// </summary>
        public IxdalinIntrusionAreaActionEditor()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_BEGIN));
            try
            {
                InitializeComponent();
            }
            catch (Exception exception)
            {
                IxdalinIntrusionLogger.Logger.Fatal(
                    string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION,
                        exception.Message),
                    exception);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_END));
        }

        public IxdalinIntrusionAreaActionEditor(IxdalinIntrusionAreaActionExecutor oActionExecutor)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_BEGIN));
            try
            {
                m_oAreaActionExecutor = oActionExecutor;
                m_oAreaActionExecutor.ConfigurationType = typeof(IxdalinIntrusionAreaActionConfiguration).FullName;
                InitializeComponent();
                // The texts are set while the lists are still empty, so no item matches and
                // SelectedIndexChanged does not fire; otherwise the panel handler would run and
                // clear the stored area.
                cmbBoxPanels.Text = oActionExecutor.PanelName;
                cmbBoxAreas.Text = oActionExecutor.AreaName;
                cmbBoxAreaActionType.Text = oActionExecutor.ActionType;
                // The panel list is filled only when the result is an IDataServiceCollection; any
                // other result leaves it empty.
                if (ClientServerConnection.Instance
                    .FindCollection(
                        typeof(IxdalinIntrusionPanel), "", new object[0])
                    is IDataServiceCollection collection)
                {
                    foreach (IIxdalinIntrusionPanel ixdalinIntrusionPanel in
                             collection)
                    {
                        cmbBoxPanels.Items.Add(ixdalinIntrusionPanel.Name);
                    }
                }

                // Areas are loaded only when both names are stored. With a stored panel but no
                // area, the area box stays disabled until a panel is picked. InitPanelObject
                // relies on the panel text set above.
                if (cmbBoxPanels.Text != "" && cmbBoxAreas.Text != "")
                {
                    // The designer creates the area box disabled; it is enabled here and whenever
                    // a panel is picked.
                    cmbBoxAreas.Enabled = true;
                    InitPanelObject();
                    InitAreaCollection();
                    if (m_oAreaCollection != null)
                    {
                        foreach (IIxdalinIntrusionArea ixdalinIntrusionArea in
                                 m_oAreaCollection)
                        {
                            cmbBoxAreas.Items.Add(ixdalinIntrusionArea.Name);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                IxdalinIntrusionLogger.Logger.Fatal(
                    string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION,
                        exception.Message), exception);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Runs when a panel is picked: it rebuilds the area list for that panel and records the
        /// panel in the executor.
        /// </summary>
        private void cmbBox_Panels_SelectedIndexChanged(object sender, EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_BEGIN));
            try
            {
                cmbBoxAreas.Enabled = true;
                // Text and items are cleared so names from the previous panel cannot be picked for
                // the new one.
                cmbBoxAreas.Text = "";
                if (cmbBoxAreas.Items.Count > 0)
                {
                    cmbBoxAreas.Items.Clear();
                }

                // Order matters: InitAreaCollection filters on m_oPanel.ObjectID, so the panel
                // must be looked up first or areas would be listed for the previous panel.
                InitPanelObject();
                InitAreaCollection();
                if (m_oAreaCollection != null)
                {
                    foreach (IIxdalinIntrusionArea ixdalinIntrusionArea in
                             m_oAreaCollection)
                    {
                        cmbBoxAreas.Items.Add(ixdalinIntrusionArea.Name);
                    }
                }

                // The previous panel's target is cleared until one of the new panel is chosen.
                m_oAreaActionExecutor.AreaName = "";
                m_oAreaActionExecutor.AreaObjectID = 0;
                m_oAreaActionExecutor.AreaNumber = 0;
                // m_oPanel is null when no panel has this name or the lookup failed. The exception
                // is then caught below before PanelName is written, so the name and ID stay a pair.
                m_oAreaActionExecutor.PanelID = m_oPanel.ObjectID;
                m_oAreaActionExecutor.PanelName = cmbBoxPanels.Text;
            }
            catch (Exception exception)
            {
                IxdalinIntrusionLogger.Logger.Fatal(
                    string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION,
                        exception.Message), exception);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Rereads the areas of m_oPanel and copies the first area whose name equals the selected
        /// item. With duplicate names the first one wins; with no match the executor keeps its
        /// previous area.
        /// </summary>
        private void cmbBoxAreas_SelectedIndexChanged(object sender, EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_BEGIN));
            // Called outside the try because InitAreaCollection catches and logs its own
            // exceptions.
            InitAreaCollection();
            try
            {
                if (m_oAreaCollection != null)
                {
                    foreach (IIxdalinIntrusionArea ixdalinIntrusionArea in
                             m_oAreaCollection)
                    {
                        if (cmbBoxAreas.SelectedItem.ToString() != ixdalinIntrusionArea.Name)
                        {
                            continue;
                        }

                        // After a pick, Text equals the selected item, so the stored name matches
                        // the compared name.
                        m_oAreaActionExecutor.AreaName = cmbBoxAreas.Text;
                        m_oAreaActionExecutor.AreaObjectID = ixdalinIntrusionArea.ObjectID;
                        m_oAreaActionExecutor.AreaNumber = ixdalinIntrusionArea.AreaNumber;
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                IxdalinIntrusionLogger.Logger.Fatal(
                    string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION,
                        exception.Message), exception);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_END));
        }


        /// <summary>
        /// The action type is stored only when an item is picked; text typed into the box without
        /// picking is not written to the executor.
        /// </summary>
        private void cmbBoxActionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_BEGIN));
            try
            {
                m_oAreaActionExecutor.ActionType = cmbBoxAreaActionType.Text;
            }
            catch (Exception exception)
            {
                IxdalinIntrusionLogger.Logger.Fatal(
                    string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION,
                        exception.Message), exception);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_END));
        }

        private void InitPanelObject()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_BEGIN));
            try
            {
                // The ? placeholder is bound to the panel name from the parameter array rather
                // than spliced into the clause.
                var szWhereClause = "Name = ?";
                var oSearchObjectIds = new object[1] { cmbBoxPanels.Text };
                // A result that is not an IxdalinIntrusionPanel leaves m_oPanel null.
                m_oPanel = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPanel),
                        szWhereClause, oSearchObjectIds) as
                    IxdalinIntrusionPanel;
            }
            catch (Exception exception)
            {
                // Reset so that, after a failed lookup, the previous panel is not reused for area
                // queries.
                m_oPanel = null;
                IxdalinIntrusionLogger.Logger.Fatal(
                    string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION,
                        exception.Message), exception);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_END));
        }

        private void InitAreaCollection()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_BEGIN));
            try
            {
                // Without a panel, no areas are listed.
                m_oAreaCollection = null;
                if (m_oPanel != null)
                {
                    // Selects only the areas whose PanelID equals the current panel's ObjectID.
                    var szWhereClause = "PanelID = ?";
                    var oSearchObjectIds = new object[1] { m_oPanel.ObjectID };
                    m_oAreaCollection =
                        ClientServerConnection.Instance.FindCollection(
                            typeof(IxdalinIntrusionArea), szWhereClause,
                            oSearchObjectIds) as
                            IDataServiceCollection;
                }
            }
            catch (Exception exception)
            {
                IxdalinIntrusionLogger.Logger.Fatal(
                    string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION,
                        exception.Message), exception);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture,
                Resources.STR_METHOD_END));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // Base disposal also disposes the contained tab control and its child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// These properties read the live box texts, not the executor, so typed text that was never
        /// picked shows here but not in the executor.
        /// </summary>
        public string PanelName => cmbBoxPanels.Text;

        public string AreaName => cmbBoxAreas.Text;

        public string ActionType => cmbBoxAreaActionType.Text;

        /// <summary>
        /// Returns -1 when no action is selected; otherwise it indexes the fixed action list built
        /// in InitializeComponent.
        /// </summary>
        public int ActionTypeSelectedIndex => cmbBoxAreaActionType.SelectedIndex;

        /// <summary>
        /// Builds two tabs, Area with the panel and area boxes and Action with the action box. The
        /// handlers are wired here, before the constructor sets any texts. The action list is fixed
        /// in code with twelve entries, and its order defines ActionTypeSelectedIndex.
        /// </summary>
        private void InitializeComponent()
        {
            tabCtrlIxdalinAreaAction = new TabControl();
            tabPageIxdalinAreaUserAction = new TabPage();
            cmbBoxAreas = new ComboBox();
            lbl_Area = new Label();
            cmbBoxPanels = new ComboBox();
            lbl_Panel = new Label();
            tabPageIxdalinAreaUserActionType = new TabPage();
            cmbBoxAreaActionType = new ComboBox();
            lbl_ActionType = new Label();
            tabCtrlIxdalinAreaAction.SuspendLayout();
            tabPageIxdalinAreaUserAction.SuspendLayout();
            tabPageIxdalinAreaUserActionType.SuspendLayout();
            SuspendLayout();
            // 
            // tabCtrlIxdalinAreaAction
            // 
            tabCtrlIxdalinAreaAction.Controls.Add(tabPageIxdalinAreaUserAction);
            tabCtrlIxdalinAreaAction.Controls.Add(tabPageIxdalinAreaUserActionType);
            tabCtrlIxdalinAreaAction.Location = new System.Drawing.Point(6, 4);
            tabCtrlIxdalinAreaAction.Name = "tabCtrlIxdalinAreaAction";
            tabCtrlIxdalinAreaAction.SelectedIndex = 0;
            tabCtrlIxdalinAreaAction.Size = new System.Drawing.Size(653, 222);
            tabCtrlIxdalinAreaAction.TabIndex = 0;
            // 
            // tabPageIxdalinAreaUserAction
            // 
            tabPageIxdalinAreaUserAction.Controls.Add(cmbBoxAreas);
            tabPageIxdalinAreaUserAction.Controls.Add(lbl_Area);
            tabPageIxdalinAreaUserAction.Controls.Add(cmbBoxPanels);
            tabPageIxdalinAreaUserAction.Controls.Add(lbl_Panel);
            tabPageIxdalinAreaUserAction.Location = new System.Drawing.Point(4, 22);
            tabPageIxdalinAreaUserAction.Name = "tabPageIxdalinAreaUserAction";
            tabPageIxdalinAreaUserAction.Padding = new Padding(3);
            tabPageIxdalinAreaUserAction.Size = new System.Drawing.Size(645, 196);
            tabPageIxdalinAreaUserAction.TabIndex = 0;
            tabPageIxdalinAreaUserAction.Text = "Area";
            tabPageIxdalinAreaUserAction.UseVisualStyleBackColor = true;
            // 
            // cmbBoxAreas
            // 
            cmbBoxAreas.Enabled = false;
            cmbBoxAreas.FormattingEnabled = true;
            cmbBoxAreas.Location = new System.Drawing.Point(51, 68);
            cmbBoxAreas.Name = "cmbBoxAreas";
            cmbBoxAreas.Size = new System.Drawing.Size(195, 21);
            cmbBoxAreas.TabIndex = 3;
            cmbBoxAreas.SelectedIndexChanged += cmbBoxAreas_SelectedIndexChanged;
            // 
            // lbl_Area
            // 
            lbl_Area.AutoSize = true;
            lbl_Area.Location = new System.Drawing.Point(10, 68);
            lbl_Area.Name = "lbl_Area";
            lbl_Area.Size = new System.Drawing.Size(32, 13);
            lbl_Area.TabIndex = 2;
            lbl_Area.Text = "Area:";
            // 
            // cmbBoxPanels
            // 
            cmbBoxPanels.FormattingEnabled = true;
            cmbBoxPanels.Location = new System.Drawing.Point(51, 33);
            cmbBoxPanels.Name = "cmbBoxPanels";
            cmbBoxPanels.Size = new System.Drawing.Size(195, 21);
            cmbBoxPanels.TabIndex = 1;
            cmbBoxPanels.SelectedIndexChanged += cmbBox_Panels_SelectedIndexChanged;
            // 
            // lbl_Panel
            // 
            lbl_Panel.AutoSize = true;
            lbl_Panel.Location = new System.Drawing.Point(8, 36);
            lbl_Panel.Name = "lbl_Panel";
            lbl_Panel.Size = new System.Drawing.Size(37, 13);
            lbl_Panel.TabIndex = 0;
            lbl_Panel.Text = "Panel:";
            // 
            // tabPageIxdalinAreaUserActionType
            // 
            tabPageIxdalinAreaUserActionType.Controls.Add(cmbBoxAreaActionType);
            tabPageIxdalinAreaUserActionType.Controls.Add(lbl_ActionType);
            tabPageIxdalinAreaUserActionType.Location = new System.Drawing.Point(4, 22);
            tabPageIxdalinAreaUserActionType.Name = "tabPageIxdalinAreaUserActionType";
            tabPageIxdalinAreaUserActionType.Padding = new Padding(3);
            tabPageIxdalinAreaUserActionType.Size = new System.Drawing.Size(645, 196);
            tabPageIxdalinAreaUserActionType.TabIndex = 1;
            tabPageIxdalinAreaUserActionType.Text = "Action";
            tabPageIxdalinAreaUserActionType.UseVisualStyleBackColor = true;
            // 
            // cmbBoxAreaActionType
            // 
            cmbBoxAreaActionType.FormattingEnabled = true;
            cmbBoxAreaActionType.Items.AddRange(new object[]
                { "Disarm", "All on Instant", "All on Delay", "Part on Instant", "Part on Delay", "Force All on Delay", "Force All on Instant", "Force Part on Delay", "Force Part on Instant", "Activate Bells", "Silence Bells", "Reset Sensors" });
            cmbBoxAreaActionType.Location = new System.Drawing.Point(83, 32);
            cmbBoxAreaActionType.Name = "cmbBoxAreaActionType";
            cmbBoxAreaActionType.Size = new System.Drawing.Size(195, 21);
            cmbBoxAreaActionType.TabIndex = 1;
            cmbBoxAreaActionType.SelectedIndexChanged += cmbBoxActionType_SelectedIndexChanged;
            // 
            // lbl_ActionType
            // 
            lbl_ActionType.AutoSize = true;
            lbl_ActionType.Location = new System.Drawing.Point(10, 35);
            lbl_ActionType.Name = "lbl_ActionType";
            lbl_ActionType.Size = new System.Drawing.Size(67, 13);
            lbl_ActionType.TabIndex = 0;
            lbl_ActionType.Text = "Action Type:";
            // 
            // IxdalinIntrusionAreaActionEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tabCtrlIxdalinAreaAction);
            Name = "IxdalinIntrusionAreaActionEditor";
            Size = new System.Drawing.Size(669, 235);
            tabCtrlIxdalinAreaAction.ResumeLayout(false);
            tabPageIxdalinAreaUserAction.ResumeLayout(false);
            tabPageIxdalinAreaUserAction.PerformLayout();
            tabPageIxdalinAreaUserActionType.ResumeLayout(false);
            tabPageIxdalinAreaUserActionType.PerformLayout();
            ResumeLayout(false);
        }
    }
}
