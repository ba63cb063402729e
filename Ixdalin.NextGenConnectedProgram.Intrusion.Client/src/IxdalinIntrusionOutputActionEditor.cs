/*
 * Lets a user pick a panel, one of that panel's outputs and an On or Off action, writing each
 * choice straight into the executor given to the constructor. The constructor fills the panel list
 * with all panels from ClientServerConnection. When the executor already names both a panel and an
 * output, it resolves that panel by name and loads its outputs. A panel change looks up the panel
 * object first and then its outputs, because the output query uses the ObjectID held in m_oPanel.
 * The handlers share m_oPanel and m_oOutputCollection, so the output handler works against
 * whichever panel was looked up last.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    /// <summary>
    /// Ixdalin Intrusion Output Action Editor
    /// </summary>
    public class IxdalinIntrusionOutputActionEditor : System.Windows.Forms.UserControl
    {
        #region Attributes

        /// <summary>
        /// Every handler writes into this instance directly, and nothing is copied back at save
        /// time.
        /// </summary>
        private IxdalinIntrusionOutputActionExecutor m_oOutputActionExecutor;
        /// <summary>
        /// Panel last resolved by name. It is null when the name matched nothing or the lookup
        /// failed.
        /// </summary>
        private IxdalinIntrusionPanel m_oPanel = null;
        /// <summary>
        /// Outputs belonging to m_oPanel. It is reset to null at the start of each
        /// InitOutputCollection call.
        /// </summary>
        private IDataServiceCollection m_oOutputCollection = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabCtrlIxdalinOutputAction;
        private System.Windows.Forms.TabPage tabPageIxdalinOutputUserAction;
        private System.Windows.Forms.Label lbl_Panel;
        private System.Windows.Forms.TabPage tabPageIxdalinOutputUserActionType;
        private System.Windows.Forms.ComboBox cmbBoxPanels;
        private System.Windows.Forms.ComboBox cmbBoxOutputs;
        private System.Windows.Forms.Label lbl_Output;
        private System.Windows.Forms.Label lbl_ActionType;
        private System.Windows.Forms.ComboBox cmbBoxOutputActionType;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds only the controls. With no executor, the selection handlers' writes throw, and
        /// their catch blocks log the exception.
        /// </summary>
        public IxdalinIntrusionOutputActionEditor()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {
                InitializeComponent();
            }
            catch (Exception oEx)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oEx.Message), oEx);
            }
            
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        public IxdalinIntrusionOutputActionEditor(IxdalinIntrusionOutputActionExecutor oActionExecutor)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {
                m_oOutputActionExecutor = oActionExecutor;

                // Stamped here too, so an executor passed in from elsewhere carries the same type
                // name that the configuration sets.
                m_oOutputActionExecutor.ConfigurationType = typeof(IxdalinIntrusionOutputActionConfiguration).FullName;

                InitializeComponent();

                // The texts are set before any list items are added, so the saved names still show
                // even if they are not in the lists loaded below.
                this.cmbBoxPanels.Text = oActionExecutor.PanelName;
                this.cmbBoxOutputs.Text = oActionExecutor.OutputName;
                this.cmbBoxOutputActionType.Text = oActionExecutor.ActionType;

                //Get the panel list in this system
                IDataServiceCollection oPanelCollection = (ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionPanel), "") as IDataServiceCollection);
                // The empty filter asks for every panel. A null result leaves the panel list
                // empty.
                if (oPanelCollection != null)
                {
                    foreach (DataServiceObject oDataServiceObject in oPanelCollection)
                    {
                        IIxdalinIntrusionPanel oPanel = (IIxdalinIntrusionPanel)oDataServiceObject;
                        cmbBoxPanels.Items.Add(oPanel.Name);                       
                    }
                }

                // Example: a saved PanelName of "P1" with an empty OutputName skips this block.
                // The output list then stays disabled and empty until a panel is picked.
                if( this.cmbBoxPanels.Text != "" && this.cmbBoxOutputs.Text != "")
                {
                    cmbBoxOutputs.Enabled = true;
                    // Panel first, then outputs, because InitOutputCollection reads m_oPanel.
                    InitPanelObject();
                    InitOutputCollection();
                    if (m_oOutputCollection != null)
                    {
                        foreach (DataServiceObject oDataServiceObject in m_oOutputCollection)
                        {
                            IIxdalinIntrusionOutput oIxdalinIntrusionOutput = (IIxdalinIntrusionOutput)oDataServiceObject;
                            cmbBoxOutputs.Items.Add(oIxdalinIntrusionOutput.Name);
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oEx.Message), oEx);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        #endregion

        #region Events
        
        /// <summary>
        /// Occurs when the Panel combobox selection has changed
        /// </summary>
        /// <param name="sender">Parameter not used</param>
        /// <param name="e">Parameter not used</param>
        private void cmbBoxPanels_SelectedIndexChanged(object sender, EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {
                // Enabled here because the designer creates the output list disabled.
                cmbBoxOutputs.Enabled = true;
                cmbBoxOutputs.Text = "";
                if (cmbBoxOutputs.Items.Count > 0)
                {
                    cmbBoxOutputs.Items.Clear();
                }
                InitPanelObject();
                // If the name matched no panel, the collection stays null and the output list is
                // left empty.
                InitOutputCollection();
                if (m_oOutputCollection != null)
                {
                    foreach (DataServiceObject oDataServiceObject in m_oOutputCollection)
                    {
                        IIxdalinIntrusionOutput oIxdalinIntrusionOutput = (IIxdalinIntrusionOutput)oDataServiceObject;
                        cmbBoxOutputs.Items.Add(oIxdalinIntrusionOutput.Name);
                    }
                }
                // The previous panel's target is cleared until one of the new panel is chosen.
                m_oOutputActionExecutor.OutputName = "";
                m_oOutputActionExecutor.OutputObjectID = 0;
                m_oOutputActionExecutor.OutputNumber = 0;
                // PanelID is written before PanelName. If no panel matched the name, m_oPanel is
                // null and this line throws, so neither changes and they stay a oDataServiceObject.
                m_oOutputActionExecutor.PanelID = m_oPanel.ObjectID;
                m_oOutputActionExecutor.PanelName = cmbBoxPanels.Text;
            }
            catch (Exception oEx)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oEx.Message), oEx);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }
        
        private void cmbBoxOutputs_SelectedIndexChanged(object sender, EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {
                // Re-queries the outputs for m_oPanel rather than reusing the loaded list. It
                // takes the first output whose name equals the selection, so with duplicate names
                // the earlier one wins.
                InitOutputCollection();
                if (m_oOutputCollection != null)
                {
                    foreach (DataServiceObject oDataServiceObject in m_oOutputCollection)
                    {
                        IIxdalinIntrusionOutput oIxdalinIntrusionOutput = (IIxdalinIntrusionOutput)oDataServiceObject;
                        // If nothing is selected, SelectedItem is null and this throws. The catch
                        // logs it, and the executor keeps its previous output.
                        if (this.cmbBoxOutputs.SelectedItem.ToString() == oIxdalinIntrusionOutput.Name)
                        {
                            m_oOutputActionExecutor.OutputName = cmbBoxOutputs.Text;
                            m_oOutputActionExecutor.OutputObjectID = oIxdalinIntrusionOutput.ObjectID;
                            m_oOutputActionExecutor.OutputNumber = oIxdalinIntrusionOutput.OutputNumber;
                            break;
                        }
                    }                        
                }                
            }
            catch (Exception oEx)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oEx.Message), oEx);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Occurs when the output action type combobox selection has changed
        /// </summary>
        /// <param name="sender">Parameter not used</param>
        /// <param name="e">Parameter not used</param>
        private void cmbBoxOutputActionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {
                // Copies the chosen text, "On" or "Off" from the designer's list, without mapping
                // it to any other value.
                m_oOutputActionExecutor.ActionType = cmbBoxOutputActionType.Text;
            }
            catch (Exception oEx)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oEx.Message), oEx);
            }
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method to initialize the IxdalinIntrusionPanel object
        /// </summary>
        private void InitPanelObject()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {
                //Find Panel Object
                string sPanelQuery = "Name = ?";
                // The panel name goes in as a query parameter rather than being built into the
                // query text.
                object[] paramPanel = { cmbBoxPanels.Text };
                // Null when no panel has that name or the lookup throws.
                m_oPanel = ClientServerConnection.Instance.FindObject(typeof(IxdalinIntrusionPanel), sPanelQuery, paramPanel) as IxdalinIntrusionPanel;
            }
            catch (Exception oEx)
            {
                m_oPanel = null;
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oEx.Message), oEx);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Method to Initialize the output type collection
        /// </summary>
        private void InitOutputCollection()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));
            try
            {
                //Get the output list in this system according to the panel objectID
                m_oOutputCollection = null;
                // Because the collection is reset first, a missing panel or a failed query leaves
                // null instead of the previous panel's outputs.
                if (m_oPanel != null)
                {
                    string sOutputQuery = "PanelID = ?";
                    object[] paramOutput = { m_oPanel.ObjectID };
                    m_oOutputCollection = ClientServerConnection.Instance.FindCollection(typeof(IxdalinIntrusionOutput), sOutputQuery, paramOutput) as IDataServiceCollection;
                }
            }
            catch (Exception oEx)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, oEx.Message), oEx);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }
        
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose. base.Dispose then disposes the
            // child controls added to Controls in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.tabCtrlIxdalinOutputAction = new System.Windows.Forms.TabControl();
            this.tabPageIxdalinOutputUserAction = new System.Windows.Forms.TabPage();
            this.cmbBoxOutputs = new System.Windows.Forms.ComboBox();
            this.lbl_Output = new System.Windows.Forms.Label();
            this.cmbBoxPanels = new System.Windows.Forms.ComboBox();
            this.lbl_Panel = new System.Windows.Forms.Label();
            this.tabPageIxdalinOutputUserActionType = new System.Windows.Forms.TabPage();
            this.cmbBoxOutputActionType = new System.Windows.Forms.ComboBox();
            this.lbl_ActionType = new System.Windows.Forms.Label();
            this.tabCtrlIxdalinOutputAction.SuspendLayout();
            this.tabPageIxdalinOutputUserAction.SuspendLayout();
            this.tabPageIxdalinOutputUserActionType.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrlIxdalinOutputAction
            // 
            this.tabCtrlIxdalinOutputAction.Controls.Add(this.tabPageIxdalinOutputUserAction);
            this.tabCtrlIxdalinOutputAction.Controls.Add(this.tabPageIxdalinOutputUserActionType);
            this.tabCtrlIxdalinOutputAction.Location = new System.Drawing.Point(3, 3);
            this.tabCtrlIxdalinOutputAction.Name = "tabCtrlIxdalinOutputAction";
            this.tabCtrlIxdalinOutputAction.SelectedIndex = 0;
            this.tabCtrlIxdalinOutputAction.Size = new System.Drawing.Size(653, 222);
            this.tabCtrlIxdalinOutputAction.TabIndex = 0;
            // 
            // tabPageIxdalinOutputUserAction
            // 
            this.tabPageIxdalinOutputUserAction.Controls.Add(this.cmbBoxOutputs);
            this.tabPageIxdalinOutputUserAction.Controls.Add(this.lbl_Output);
            this.tabPageIxdalinOutputUserAction.Controls.Add(this.cmbBoxPanels);
            this.tabPageIxdalinOutputUserAction.Controls.Add(this.lbl_Panel);
            this.tabPageIxdalinOutputUserAction.Location = new System.Drawing.Point(4, 22);
            this.tabPageIxdalinOutputUserAction.Name = "tabPageIxdalinOutputUserAction";
            this.tabPageIxdalinOutputUserAction.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIxdalinOutputUserAction.Size = new System.Drawing.Size(645, 196);
            this.tabPageIxdalinOutputUserAction.TabIndex = 0;
            this.tabPageIxdalinOutputUserAction.Text = "Output";
            this.tabPageIxdalinOutputUserAction.UseVisualStyleBackColor = true;
            // 
            // cmbBoxOutputs
            // 
            this.cmbBoxOutputs.Enabled = false;
            this.cmbBoxOutputs.FormattingEnabled = true;
            this.cmbBoxOutputs.Location = new System.Drawing.Point(57, 65);
            this.cmbBoxOutputs.Name = "cmbBoxOutputs";
            this.cmbBoxOutputs.Size = new System.Drawing.Size(191, 21);
            this.cmbBoxOutputs.TabIndex = 3;
            this.cmbBoxOutputs.SelectedIndexChanged += new System.EventHandler(this.cmbBoxOutputs_SelectedIndexChanged);
            // 
            // lbl_Output
            // 
            this.lbl_Output.AutoSize = true;
            this.lbl_Output.Location = new System.Drawing.Point(9, 65);
            this.lbl_Output.Name = "lbl_Output";
            this.lbl_Output.Size = new System.Drawing.Size(42, 13);
            this.lbl_Output.TabIndex = 2;
            this.lbl_Output.Text = "Output:";
            // 
            // cmbBoxPanels
            // 
            this.cmbBoxPanels.FormattingEnabled = true;
            this.cmbBoxPanels.Location = new System.Drawing.Point(57, 30);
            this.cmbBoxPanels.Name = "cmbBoxPanels";
            this.cmbBoxPanels.Size = new System.Drawing.Size(191, 21);
            this.cmbBoxPanels.TabIndex = 1;
            this.cmbBoxPanels.SelectedIndexChanged += new System.EventHandler(this.cmbBoxPanels_SelectedIndexChanged);
            // 
            // lbl_Panel
            // 
            this.lbl_Panel.AutoSize = true;
            this.lbl_Panel.Location = new System.Drawing.Point(14, 33);
            this.lbl_Panel.Name = "lbl_Panel";
            this.lbl_Panel.Size = new System.Drawing.Size(37, 13);
            this.lbl_Panel.TabIndex = 0;
            this.lbl_Panel.Text = "Panel:";
            // 
            // tabPageIxdalinOutputUserActionType
            // 
            this.tabPageIxdalinOutputUserActionType.Controls.Add(this.cmbBoxOutputActionType);
            this.tabPageIxdalinOutputUserActionType.Controls.Add(this.lbl_ActionType);
            this.tabPageIxdalinOutputUserActionType.Location = new System.Drawing.Point(4, 22);
            this.tabPageIxdalinOutputUserActionType.Name = "tabPageIxdalinOutputUserActionType";
            this.tabPageIxdalinOutputUserActionType.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIxdalinOutputUserActionType.Size = new System.Drawing.Size(645, 196);
            this.tabPageIxdalinOutputUserActionType.TabIndex = 1;
            this.tabPageIxdalinOutputUserActionType.Text = "Action";
            this.tabPageIxdalinOutputUserActionType.UseVisualStyleBackColor = true;
            // 
            // cmbBoxOutputActionType
            // 
            this.cmbBoxOutputActionType.FormattingEnabled = true;
            this.cmbBoxOutputActionType.Items.AddRange(new object[] {
            "On",
            "Off"});
            this.cmbBoxOutputActionType.Location = new System.Drawing.Point(80, 24);
            this.cmbBoxOutputActionType.Name = "cmbBoxOutputActionType";
            this.cmbBoxOutputActionType.Size = new System.Drawing.Size(191, 21);
            this.cmbBoxOutputActionType.TabIndex = 1;
            this.cmbBoxOutputActionType.SelectedIndexChanged += new System.EventHandler(this.cmbBoxOutputActionType_SelectedIndexChanged);
            // 
            // lbl_ActionType
            // 
            this.lbl_ActionType.AutoSize = true;
            this.lbl_ActionType.Location = new System.Drawing.Point(10, 28);
            this.lbl_ActionType.Name = "lbl_ActionType";
            this.lbl_ActionType.Size = new System.Drawing.Size(64, 13);
            this.lbl_ActionType.TabIndex = 0;
            this.lbl_ActionType.Text = "ActionType:";
            // 
            // IxdalinIntrusionOutputActionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabCtrlIxdalinOutputAction);
            this.Name = "IxdalinIntrusionOutputActionEditor";
            this.Size = new System.Drawing.Size(666, 235);
            this.tabCtrlIxdalinOutputAction.ResumeLayout(false);
            this.tabPageIxdalinOutputUserAction.ResumeLayout(false);
            this.tabPageIxdalinOutputUserAction.PerformLayout();
            this.tabPageIxdalinOutputUserActionType.ResumeLayout(false);
            this.tabPageIxdalinOutputUserActionType.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
