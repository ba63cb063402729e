// Stand-in for the host framework (SoftwareHouse.*): the client's control library - the host's
// WinForms controls, and ActionControl, the Triggers tab of an editor.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Interfaces;
using SoftwareHouse.CrossFire.Common.Objects;

namespace SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    public class TextBox : System.Windows.Forms.TextBox
    {
    }

    public class Button : System.Windows.Forms.Button
    {
    }

    public class NumericUpDown : System.Windows.Forms.NumericUpDown
    {
        /// <summary>Whether the host marks the editor changed when the value changes.</summary>
        public bool ControlChanged { get; set; }
    }

    /// <summary>
    /// The Triggers tab: rules of the object being edited, each running a configured action when
    /// a watched property of the object changes. A rule is an ActionItem in the object's
    /// container, saved with the object.
    /// </summary>
    public class ActionControl : UserControl
    {
        private readonly List<Type> m_lstActionTypes = new List<Type>();
        private readonly ListView m_oRules = new ListView { Name = "listViewRules", View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };
        private readonly System.Windows.Forms.ComboBox m_oActionType = new System.Windows.Forms.ComboBox { Name = "comboBoxActionType", DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        private readonly System.Windows.Forms.ComboBox m_oProperty = new System.Windows.Forms.ComboBox { Name = "comboBoxProperty", DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private List<string> m_lstValidProperties = new List<string>();
        private IDataServiceObject m_oDataObject;

        public ActionControl()
        {
            m_oRules.Columns.Add("When changed", 120);
            m_oRules.Columns.Add("Action", 520);
            var oAdd = new System.Windows.Forms.Button { Name = "buttonAddRule", Text = "Add..." };
            oAdd.Click += (s, e) => AddWithDialog();
            var oBar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            oBar.Controls.AddRange(new Control[] { m_oProperty, m_oActionType, oAdd });
            Controls.Add(m_oRules);
            Controls.Add(oBar);
        }

        public bool EnablePropertyValueColumns { get; set; }

        public bool EnableScheduleColumn { get; set; }

        public bool Resettable { get; set; }

        public IDataServiceObject DataObject
        {
            get => m_oDataObject;
            set
            {
                m_oDataObject = value;
                ShowRules();
            }
        }

        /// <summary>The properties of the object a rule may watch.</summary>
        public List<string> ValidProperties
        {
            get => m_lstValidProperties;
            set
            {
                m_lstValidProperties = value ?? new List<string>();
                m_oProperty.Items.Clear();
                m_oProperty.Items.AddRange(m_lstValidProperties.Cast<object>().ToArray());
            }
        }

        /// <summary>The action types the operator may choose.</summary>
        public IReadOnlyList<Type> ActionTypes => m_lstActionTypes;

        public void AddActionConstraint(Type oActionType, bool bAllowed)
        {
            if (bAllowed && !m_lstActionTypes.Contains(oActionType))
            {
                m_lstActionTypes.Add(oActionType);
                m_oActionType.Items.Add(oActionType.Name);
            }
        }

        public void AddActionConstraint(Type oActionType, bool bAllowed, object oTarget, object[] arrParameters)
        {
            AddActionConstraint(oActionType, bAllowed);
        }

        public void AddActionConstraint(Type oActionType, bool bAllowed, object oTarget, object[] arrParameters, bool bDefault)
        {
            AddActionConstraint(oActionType, bAllowed);
        }

        /// <summary>A new configuration of an allowed action type, whose Editor the operator fills in.</summary>
        public IActionConfiguration BeginAction(Type oActionType)
        {
            if (!m_lstActionTypes.Contains(oActionType))
            {
                throw new ArgumentException(oActionType.Name + " is not an action of this object.");
            }
            return Activator.CreateInstance(oActionType, true) as IActionConfiguration;
        }

        /// <summary>
        /// Stores the configured action as a rule on the watched property; false when the
        /// configuration refuses to save or the property may not be watched.
        /// </summary>
        public bool EndAction(IActionConfiguration oConfiguration, string strProperty)
        {
            if (oConfiguration == null || !m_lstValidProperties.Contains(strProperty) || !oConfiguration.Saving())
            {
                return false;
            }
            ((DataServiceObject)m_oDataObject).Container.Add(new ActionItem { TriggerProperty = strProperty, Executor = oConfiguration.ActionObject });
            ShowRules();
            return true;
        }

        private void AddWithDialog()
        {
            if (m_oActionType.SelectedIndex < 0 || m_oProperty.SelectedIndex < 0)
            {
                MessageBox.Show(this, "Choose the property to watch and the action.", "Triggers");
                return;
            }
            var oConfiguration = BeginAction(m_lstActionTypes[m_oActionType.SelectedIndex]);
            if (oConfiguration == null)
            {
                MessageBox.Show(this, "This action is not available in this host.", "Triggers");
                return;
            }
            using (var oDialog = new Form { Text = m_oActionType.Text, Width = 520, Height = 360 })
            {
                var oOk = new System.Windows.Forms.Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                oConfiguration.Editor.Dock = DockStyle.Fill;
                oDialog.Controls.Add(oConfiguration.Editor);
                oDialog.Controls.Add(oOk);
                oDialog.AcceptButton = oOk;
                if (oDialog.ShowDialog(this) == DialogResult.OK)
                {
                    oDialog.Controls.Remove(oConfiguration.Editor);
                    EndAction(oConfiguration, (string)m_oProperty.SelectedItem);
                }
            }
        }

        private void ShowRules()
        {
            m_oRules.Items.Clear();
            if (m_oDataObject is DataServiceObject oObject)
            {
                foreach (var oItem in oObject.Container.OfType<ActionItem>())
                {
                    var strDetails = (oItem.Executor as SoftwareHouse.CrossFire.Common.Interfaces.IActionExecutor)?.GetType().GetProperty("Details")?.GetValue(oItem.Executor) as string;
                    m_oRules.Items.Add(new ListViewItem(new[] { oItem.TriggerProperty, strDetails ?? oItem.Executor?.GetType().Name }));
                }
            }
        }
    }
}
