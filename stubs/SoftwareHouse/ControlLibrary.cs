// Stand-in for the host framework (SoftwareHouse.*): the client's control library - the host's
// WinForms controls, and ActionControl, the Triggers tab of an editor.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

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

    public class CheckBox : System.Windows.Forms.CheckBox
    {
    }

    public class ComboBox : System.Windows.Forms.ComboBox
    {
    }

    /// <summary>
    /// The Triggers tab: rules of the object being edited, each running a configured action when
    /// a watched property of the object changes.
    /// </summary>
    public class ActionControl : UserControl
    {
        private readonly List<Type> m_lstActionTypes = new List<Type>();

        public bool EnablePropertyValueColumns { get; set; }

        public bool EnableScheduleColumn { get; set; }

        public bool Resettable { get; set; }

        public IDataServiceObject DataObject { get; set; }

        /// <summary>The properties of the object a rule may watch.</summary>
        public List<string> ValidProperties { get; set; } = new List<string>();

        /// <summary>The action types the operator may choose.</summary>
        public IReadOnlyList<Type> ActionTypes => m_lstActionTypes;

        public void AddActionConstraint(Type oActionType, bool bAllowed)
        {
            if (bAllowed && !m_lstActionTypes.Contains(oActionType))
            {
                m_lstActionTypes.Add(oActionType);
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
    }
}
