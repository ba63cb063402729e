/*
 * Defines a persisted intrusion output that belongs to an intrusion panel through PanelID. Parent
 * lookups go through ParentObjectID and ParentObjectType, which map onto PanelID and the panel
 * type. Validate fills PanelID from the owning panel on insert and records the controller class
 * before the base validation runs. CopyTo duplicates the output's settings onto another output,
 * and Initialize loads the action items whose source is this output into its container ahead of
 * the base initialization.
 */
using System;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.CrossFire.Common.Shared.Attributes;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using SoftwareHouse.CrossFire.Common.Objects;
using System.Collections.Generic;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object.Properties;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    [PersistentClass("IxdalinIntrusionOutput", false)]
    [ClassDescription(typeof(IxdalinIntrusionOutput), "IxdalinIntrusionOutputDescription")]
    [UserSelectable]
    [DefaultSelectionColumns("Name, Description")]
    [DataContract(Namespace = "Ixdalin.NextGenConnectedProgram.Intrusion.Object")]
    [Guid("e95162a4-8a2a-4c7b-aa54-1f06d76af43f")]
    public partial class IxdalinIntrusionOutput : DataServiceObject, IHardwareObject, IIxdalinIntrusionOutput
    {
        /// <summary>
        /// Alias for PanelID: reading or writing it reads or writes PanelID, so an output's parent
        /// ID is its panel ID.
        /// </summary>
        [PropertyCacheEnabled("PanelID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AlwaysNoDiff|NoAuditDetailAttributeOptions.AlwaysNoDiffAuditDetails)]
        public int ParentObjectID
        {
            get { return this.PanelID; }
            set { this.PanelID = value; }
        }

        /// <summary>
        /// Always reports the panel type, and the setter ignores any assigned value, so the parent
        /// type cannot be changed.
        /// </summary>
        [PropertyCacheEnabled("PanelID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AlwaysNoDiff | NoAuditDetailAttributeOptions.AlwaysNoDiffAuditDetails)]
        public Type ParentObjectType
        {
            get
            {
                int nPanelID = this.PanelID;
                return typeof(IxdalinIntrusionPanel);
            }
            set
            {
                //do nothing
            }
        }

        protected override void Validate()
        {
            try
            {
                // Takes the panel's ObjectID only for a new output, with no panel set yet, that is
                // being added under a panel. Example: inserting with PanelID 0 under a panel whose
                // ObjectID is 7 sets PanelID to 7, while an existing PanelID of 3 is kept.
                if (PanelID <= 0 && this.State == ObjectState.Inserting && this.Aggregate is IIxdalinIntrusionPanel)
                {
                    PanelID = ((IIxdalinIntrusionPanel)this.Aggregate).ObjectID;
                }

                // Overwritten on every validation with the full name of this class, whatever value
                // it held before.
                this["ControllerClassType"] = typeof(IxdalinIntrusionOutput).FullName;
            
            }
            catch (Exception ex)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }
            finally
            {
                // Placed in finally, so the base validation runs even when the steps above throw
                // and are logged.
                base.Validate();
            }  

        }

        public override void CopyTo(IDataServiceObject oNewOutput)
        {
            try
            {
                IxdalinIntrusionOutput newOutput = oNewOutput as IxdalinIntrusionOutput;
                if (newOutput != null)
                {
                    newOutput.Name = this.Name;
                    newOutput.Description = this.Description;
                    newOutput.Enabled = this.Enabled;
                    newOutput.PanelID = this.PanelID;
                    newOutput.OutputNumber = this.OutputNumber;
                    newOutput.IsOn = this.IsOn;
                    newOutput.CommandID = this.CommandID;
                    newOutput.MaintenanceMode = this.MaintenanceMode;
                    ObjectUtils.CopyStateImages(this,newOutput);
                }
                else
                {
                    // Caught by the handler below and only logged, so a wrong target type does not
                    // reach the caller, and base.CopyTo still runs.
                    throw new ArgumentException("CopyTo of IxdalinIntrusionOutput Object did not get an IxdalinIntrusionOutput Object passed in.");
                }
            }
            catch (Exception ex)
            {
                IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
            }
            finally
            {
                base.CopyTo(oNewOutput);
            }
        }

        public void CleanContainerforMaintenanceModeView()
        {
                       
        }

        protected override void Initialize(bool loadContainer)
        {
            if (loadContainer && this.ObjectKey != null)
            {
                try
                {

                    string sWhereClause = "SourceID = ? and SourceType = ?";
                    // The first key value is cast to int as the source ID and paired with this
                    // class's full name, so only action items sourced from this exact object type
                    // and ID match.
                    object[] whereValues = { (int)((ObjectIdentifier)this.ObjectKey).Values[0], this.ObjectKey.ClassType.FullName };
                    CollectionCriteria criteria = new CollectionCriteria(typeof(ActionItem), sWhereClause, whereValues);
                    criteria.RemoteProxyOption = RemoteProxyOption.Client;
                    IDataServiceCollection actionCollection = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;

                    if (actionCollection != null)
                    {
                        actionCollection.LoadContainerOnEnumeration = false;

                        // Each matching item is added to this object's container; the collection
                        // is disposed only after the loop completes.
                        foreach (ActionItem actionItem in actionCollection)
                            this.Container.Add(actionItem);

                        actionCollection.Dispose();
                    }
                }
                catch (ArgumentException ex)
                {
                    IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
                    // On these errors base.Initialize still runs below; any other exception
                    // propagates out of this method.
                }
                catch (DataServiceException ex)
                {
                    IxdalinIntrusionLogger.Logger.Fatal(String.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, ex.Message), ex);
                }
            }

            // Runs after the action items are loaded, whether or not loadContainer was set or any
            // load took place.
            base.Initialize(loadContainer);
        }
    }
}
