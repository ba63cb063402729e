// Stand-in for the host system: the host's editor form. It shows a component's edit control
// under the host's own name, description and maintenance-mode controls, and saves the object
// the way the host does: the editor's Saving may stop the save, then the object is persisted.
using System;
using System.Drawing;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using LibraryTextBox = SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;

namespace Host
{
    public class EditorForm : Form
    {
        private readonly DataServiceObject m_oObject;

        public EditorForm(IClientComponent oComponent, DataServiceObject oObject)
        {
            m_oObject = oObject;
            Editor = ClientComponentsManager.GetEditUI(oComponent);
            var oBehavior = (Editor as IClientComponentControlBuilder)?.Behavior ?? new ClientComponentFormBehavior();
            Text = oBehavior.Title ?? oObject.GetType().Name;
            Width = 820;
            Height = 640;

            NameBox = new LibraryTextBox { Name = "nameTextBox", Text = oObject["Name"] as string ?? "", Location = new Point(90, 8), Width = 300 };
            DescriptionBox = new LibraryTextBox { Name = "descriptionTextBox", Text = oObject["Description"] as string ?? "", Location = new Point(90, 34), Width = 500 };
            MaintenanceBox = new CheckBox
            {
                // The editor fills the box from its object and copies it back when saving.
                Name = "checkBoxMaintenanceMode", Text = "Maintenance Mode", Location = new Point(420, 8), Width = 160,
                Visible = oBehavior.ShowMaintenanceMode,
            };
            var oSave = new Button { Name = "buttonSave", Text = "Save", Location = new Point(600, 6) };
            var oCancel = new Button { Name = "buttonCancel", Text = "Cancel", Location = new Point(690, 6) };
            oSave.Click += (s, e) => { if (Save()) { Close(); } };
            oCancel.Click += (s, e) => Cancel();
            Controls.Add(new Label { Text = "Name", Location = new Point(8, 11), Width = 80 });
            Controls.Add(new Label { Text = "Description", Location = new Point(8, 37), Width = 80 });
            Controls.AddRange(new Control[] { NameBox, DescriptionBox, MaintenanceBox, oSave, oCancel });

            if (Editor is IClientComponentControlEvents oEvents)
            {
                oEvents.DataObject = oObject;
            }
            if (Editor != null)
            {
                var oPanel = new Panel { Location = new Point(0, 64), Size = new Size(ClientSize.Width, ClientSize.Height - 64), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
                Editor.Dock = DockStyle.Fill;
                oPanel.Controls.Add(Editor);
                Controls.Add(oPanel);
            }
        }

        public Control Editor { get; }

        /// <summary>Once the editor has loaded its lists, the bound values are shown again in them.</summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            (Editor as IClientComponentControlBuilder)?.ComponentBindingSource?.ResetBindings(false);
        }

        public TextBox NameBox { get; }

        public TextBox DescriptionBox { get; }

        public CheckBox MaintenanceBox { get; }

        /// <summary>Saves the object; false when the editor stopped the save or the store refused it.</summary>
        public bool Save()
        {
            // Leaving the editor validates its controls and writes their bound values back.
            ValidateChildren();
            (Editor as IClientComponentControlBuilder)?.ComponentBindingSource?.EndEdit();
            if (m_oObject.GetType().GetProperty("Name")?.CanWrite == true)
            {
                m_oObject["Name"] = NameBox.Text;
            }
            if (m_oObject.GetType().GetProperty("Description")?.CanWrite == true)
            {
                m_oObject["Description"] = DescriptionBox.Text;
            }
            var oArgs = new SaveObjectEventArgs(m_oObject);
            var oEvents = Editor as IClientComponentControlEvents;
            oEvents?.Saving(this, oArgs);
            if (oArgs.CancelArgs.Cancel || oArgs.SaveOption == SaveOption.Cancel || oArgs.SaveOption == SaveOption.DoNotSaveObject)
            {
                return false;
            }
            var oResult = ClientServerConnection.Instance.PersistObject(m_oObject, null);
            if (oResult.Fault != null)
            {
                MessageBox.Show(this, oResult.Fault.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            oEvents?.Saved(this, oArgs);
            Saved = true;
            return true;
        }

        public bool Saved { get; private set; }

        public void Cancel()
        {
            (Editor as IClientComponentControlEvents)?.Canceled(this, EventArgs.Empty);
            Close();
        }
    }
}
