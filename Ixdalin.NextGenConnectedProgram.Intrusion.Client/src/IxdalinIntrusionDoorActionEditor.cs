/*
 * Lets the user pick an intrusion panel, one of its doors and an action type, and writes each
 * choice straight into the door action executor handed to the constructor. At construction the
 * panel list is filled from every panel the client-server connection returns, and any saved names
 * are shown. Choosing a panel resolves the panel object by name, then loads the doors whose
 * PanelID matches it and refills the door list. Choosing a door reloads that collection and copies
 * the matching door's details into the executor. The handlers share m_oPanel and
 * m_oDoorCollection, and every method logs its begin and end and logs any exception as fatal
 * instead of rethrowing it.
 */
using Ixdalin.NextGenConnectedProgram.Intrusion.Client.Properties;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;

using SoftwareHouse.NextGen.Common.SecurityObjects;
using SoftwareHouse.NextGen.Common.SecurityObjectDefinitions;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Client
{
    public partial class IxdalinIntrusionDoorActionEditor : UserControl
    {
        /// <summary>
        /// Executor that every selection is written into; only the constructor taking an executor
        /// sets it.
        /// </summary>
        private IxdalinIntrusionDoorActionExecutor m_oDoorActionExecutor;
        /// <summary>
        /// Panel resolved from the panel box's text by InitPanelObject; the door lookup filters on
        /// its ObjectID.
        /// </summary>
        private IxdalinIntrusionPanel m_oPanel;
        /// <summary>
        /// Doors of the last panel that was resolved; null while no panel is resolved.
        /// </summary>
        private IDataServiceCollection m_oDoorCollection;


        /// <summary>
        /// Only builds the controls: no executor is attached and no lists are loaded.
        /// </summary>
        public IxdalinIntrusionDoorActionEditor()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            try
            {
                //
                // Required for Windows Form Designer support
                //

                InitializeComponent();
            }

            catch (Exception e)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, e.Message), e);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        public IxdalinIntrusionDoorActionEditor(Ixdalin.NextGenConnectedProgram.Intrusion.Object.IxdalinIntrusionDoorActionExecutor oActionExecutor)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            try
            {
                m_oDoorActionExecutor = oActionExecutor;
                // Records the configuration class's full type name on the executor before any
                // controls exist.
                m_oDoorActionExecutor.ConfigurationType = typeof(IxdalinIntrusionDoorActionConfiguration).FullName;

                //
                // Required for Windows Form Designer support
                //

                InitializeComponent();

                // The saved names are shown as text while the item lists are still empty, so the
                // boxes display the stored choice before any items are loaded.
                cmbBoxPanels.Text = oActionExecutor.PanelName;
                cmbBoxDoors.Text = oActionExecutor.DoorName;
                cmbBoxDoorActionType.Text = oActionExecutor.ActionType;

                // An empty filter with no arguments asks for all panels; only their names go into
                // the list. If the result is not an IDataServiceCollection, the list stays empty.
                IDataServiceCollection Panels = ClientServerConnection.Instance.FindCollection(typeof(Ixdalin.NextGenConnectedProgram.Intrusion.Object.IxdalinIntrusionPanel), "", new object[0]) as IDataServiceCollection;
                if (Panels != null)
                {
                    foreach (DataServiceObject data in Panels)
                    {
                        IIxdalinIntrusionPanel panel = (IIxdalinIntrusionPanel)data;
                        cmbBoxPanels.Items.Add(panel.Name);
                    }
                }

                // The door box starts disabled; it is enabled and filled only when both a panel
                // and a door were saved. With a saved panel "A" and no saved door, it stays
                // disabled and empty until a panel is chosen.
                if (cmbBoxPanels.Text != "" && cmbBoxDoors.Text != "")
                {
                    cmbBoxDoors.Enabled = true;

                    // Order matters: InitDoorCollection filters on m_oPanel and finds no doors
                    // while it is null.
                    InitPanelObject();
                    InitDoorCollection();

                    if (m_oDoorCollection != null)
                    {
                        foreach (DataServiceObject data in m_oDoorCollection)
                        {
                            IIxdalinIntrusionDoor door = (IIxdalinIntrusionDoor)data;
                            cmbBoxDoors.Items.Add(door.Name);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, e.Message), e);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Rebuilds the door list for the newly chosen panel and points the executor at that panel
        /// with no door selected.
        /// </summary>
        private void cmbBoxPanels_SelectedIndexChanged(object sender, EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            try
            {
                cmbBoxDoors.Enabled = true;
                // Clearing text and items first keeps doors of the previous panel from staying
                // selectable.
                cmbBoxDoors.Text = "";

                if (cmbBoxDoors.Items.Count > 0)
                    cmbBoxDoors.Items.Clear();

                InitPanelObject();
                InitDoorCollection();

                if (m_oDoorCollection != null)
                {
                    foreach (DataServiceObject data in m_oDoorCollection)
                    {
                        IIxdalinIntrusionDoor door = (IIxdalinIntrusionDoor)data;
                        cmbBoxDoors.Items.Add(door.Name);
                    }
                }

                // The previous panel's target is cleared until one of the new panel is chosen.
                m_oDoorActionExecutor.DoorName = "";
                m_oDoorActionExecutor.DoorObjectID = 0;
                m_oDoorActionExecutor.DoorNumber = 0;
                // If no panel matched the name, m_oPanel is null and this throws; the catch logs
                // it, leaving the door fields already reset but PanelID and PanelName unchanged.
                m_oDoorActionExecutor.PanelID = m_oPanel.ObjectID;
                m_oDoorActionExecutor.PanelName = cmbBoxPanels.Text;
            }

            catch (Exception exception)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exception.Message), exception);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Copies the chosen door's details into the executor, re-querying the doors of the current
        /// m_oPanel rather than trusting the cached collection.
        /// </summary>
        private void cmbBoxDoors_SelectedIndexChanged(object sender, EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            try
            {
                InitDoorCollection();

                if (m_oDoorCollection != null)
                {
                    foreach (DataServiceObject data in m_oDoorCollection)
                    {
                        IIxdalinIntrusionDoor door = (IIxdalinIntrusionDoor)data;

                        // Matching is by name and the first match wins. If no item is selected,
                        // SelectedItem is null, the call throws, and the catch leaves the executor
                        // unchanged.
                        if (cmbBoxDoors.SelectedItem.ToString() == door.Name)
                        {
                            // The box's text equals the matched name here, since the match was
                            // made on the selected item.
                            m_oDoorActionExecutor.DoorName = cmbBoxDoors.Text;
                            m_oDoorActionExecutor.DoorObjectID = door.ObjectID;
                            m_oDoorActionExecutor.DoorNumber = door.DoorNumber;
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exception.Message), exception);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Stores the action type exactly as displayed, so choosing "Terminate Unlock Mode" stores
        /// that full string.
        /// </summary>
        private void cmbBoxDoorActionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            try
            {
                m_oDoorActionExecutor.ActionType = cmbBoxDoorActionType.Text;
            }
            catch (Exception exception)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exception.Message), exception);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Looks up the panel by its exact name. m_oPanel becomes null when no panel object is
        /// returned or the lookup throws.
        /// </summary>
        private void InitPanelObject()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            try
            {
                // The single ? placeholder is filled from aoArgs, here the panel box's current
                // text.
                String strFilter = "Name = ?";
                object[] aoArgs = new object[1] { cmbBoxPanels.Text };
                // The as cast leaves m_oPanel null when the returned object is not an
                // IxdalinIntrusionPanel.
                m_oPanel = ClientServerConnection.Instance.FindObject(typeof(Ixdalin.NextGenConnectedProgram.Intrusion.Object.IxdalinIntrusionPanel), strFilter, aoArgs) as IxdalinIntrusionPanel;
            }
            catch (Exception e)
            {
                // Reset here so a panel resolved earlier is not used after a failed lookup.
                m_oPanel = null;
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, e.Message), e);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

        /// <summary>
        /// Leaves no collection while m_oPanel is null.
        /// </summary>
        private void InitDoorCollection()
        {
            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_BEGIN));

            try
            {
                // Cleared first, so when no panel is resolved or the lookup throws, callers see
                // null rather than the previous panel's doors.
                m_oDoorCollection = null;
                if (m_oPanel != null)
                {
                    String strFilter = "PanelID = ?";
                    object[] aoArgs = new object[1] { m_oPanel.ObjectID };
                    // The as cast leaves the collection null when the result is not an
                    // IDataServiceCollection; callers check for null before looping.
                    m_oDoorCollection = ClientServerConnection.Instance.FindCollection(typeof(Ixdalin.NextGenConnectedProgram.Intrusion.Object.IxdalinIntrusionDoor), strFilter, aoArgs) as IDataServiceCollection;
                }
            }
            catch (Exception e)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, e.Message), e);
            }

            IxdalinIntrusionLogger.Logger.Debug(string.Format(CultureInfo.InvariantCulture, Resources.STR_METHOD_END));
        }

    }
}
