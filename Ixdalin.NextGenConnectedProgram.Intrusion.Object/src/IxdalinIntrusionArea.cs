namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using Ixdalin.NextGenConnectedProgram.Intrusion.Object.Properties;
    using Ixdalin.Security.Sdk.Enumerations;
    using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
    using SoftwareHouse.CrossFire.Common.Core;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;
    using SoftwareHouse.CrossFire.Common.Objects;
    using SoftwareHouse.CrossFire.Common.Shared;
    using SoftwareHouse.NextGen.Common.SecurityObjects;
    using PlatformValues = SoftwareHouse.CrossFire.Common.ObjectDefinitions.PlatformValues;

    /// <summary>
    /// Class IxdalinIntrusionArea
    /// </summary>
    [Guid("e044a23d-c4b4-421b-9f0c-9d5cfd1065f6")]
    [PersistentClass("IxdalinIntrusionArea", false)]
    [ClassDescription(typeof(IxdalinIntrusionArea), "IxdalinIntrusionAreaDescription")]
    [UserSelectable(UserSelectableParams.None)]
    [DefaultSelectionColumns("Name, Description")]
    [DataContract(Namespace = "Ixdalin.NextGenConnectedProgram.Intrusion.Object")]
    public class IxdalinIntrusionArea : DataServiceObject, SoftwareHouse.CrossFire.Common.Core.IHardwareObject, IIxdalinIntrusionArea
    {
        /// <summary>
        /// Gets or sets the computed parent object id value
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllowCreate | NoAuditDetailAttributeOptions.AllowUpdate)]
        [PropertyCacheEnabled("PanelID")]
        public int ParentObjectID
        {
            // ParentObjectID is another name for PanelID. Setting it changes the panel and that
            // part of the primary key.
            get { return this.PanelID; }
            set { this.PanelID = value; }
        }

        /// <summary>
        /// Gets or sets the computed parent object type
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllowCreate | NoAuditDetailAttributeOptions.AllowUpdate)]
        [PropertyCacheEnabled("PanelID")]
        public Type ParentObjectType
        {
            get
            {
                // Load PanelValue before calling Computation so PropertyCacheEnabled can be fired
                int panelID = this.PanelID;
                // The parent type is always the panel class, whatever the PanelID value.
                return typeof(IxdalinIntrusionPanel);
            }
            // The setter ignores its value, because the parent type is fixed.
            set { return; }
        }

        /// <summary>
        /// Validates the object.
        /// </summary>
        protected override void Validate()
        {
            try
            {
                // Only a new area with no panel yet picks up its panel from the aggregate. A
                // PanelID of zero or less, including the Int32.MinValue that PanelID returns when
                // unset, counts as no panel. An area that already has a PanelID, or one that is no
                // longer in the Add state, keeps its value even when it is inside a different
                // panel aggregate.
                if (this.PanelID <= 0 && this.State == ObjectState.Add
                    && this.Aggregate is IIxdalinIntrusionPanel)
                {
                    // This cast is safe because the condition above has already checked that
                    // Aggregate is an IIxdalinIntrusionPanel.
                    this.PanelID = ((IIxdalinIntrusionPanel)this.Aggregate).ObjectID;
                }

                // The controller class type is written on every validation, not only on add. A
                // stored value that differs from this class name is overwritten with the full name
                // of IxdalinIntrusionArea.
                this["ControllerClassType"] = typeof(IxdalinIntrusionArea).FullName;
            }
            catch (Exception exc)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exc.Message), exc);
            }
            finally
            {
                // The base validation runs even when the assignments above throw. That exception
                // is logged as fatal and not rethrown, so the caller sees only what the base
                // validation reports.
                base.Validate();
            }
        }

        /// <summary>
        /// which copies the data from the instance on which the method is called to the specified IDataServiceObject.
        /// </summary>
        /// <param name="oNewArea">data service object, the copying data of this instance will be done upon.</param>
        public override void CopyTo(IDataServiceObject oNewArea)
        {
            try
            {
                // A null target, or a target that is not a IxdalinIntrusionArea, falls through to
                // the ArgumentException below.
                IxdalinIntrusionArea ixdalinIntrusionArea = oNewArea as IxdalinIntrusionArea;
                if (null != ixdalinIntrusionArea)
                {
                    // Only the fields listed here and the state images are copied by this
                    // override. The fire, gas, burglary and personal emergency flags, GUID,
                    // LastModifiedTime and LastModifiedByID are not copied here. Any of those that
                    // the base copy does not handle keep the target's own values.
                    ixdalinIntrusionArea.Name = this.Name;
                    ixdalinIntrusionArea.Description = this.Description;
                    ixdalinIntrusionArea.Enabled = this.Enabled;
                    ixdalinIntrusionArea.PanelID = this.PanelID;
                    ixdalinIntrusionArea.AreaNumber = this.AreaNumber;
                    ixdalinIntrusionArea.AlarmCount = this.AlarmCount;
                    ixdalinIntrusionArea.ArmState = this.ArmState;
                    ixdalinIntrusionArea.IsReadyToArm = this.IsReadyToArm;
                    ixdalinIntrusionArea.CommandID = this.CommandID;
                    ixdalinIntrusionArea.MaintenanceMode = this.MaintenanceMode;
                    ObjectUtils.CopyStateImages(this, ixdalinIntrusionArea);
                }
                else
                {
                    // The surrounding catch logs this exception and does not rethrow it, so a
                    // wrong target type never reaches the caller. The base copy in the finally
                    // block still runs against that target.
                    throw new ArgumentException("CopyTo of IxdalinIntrusionArea Object did not get an IxdalinIntrusionArea Object passed in.");
                }
            }
            catch (Exception exc)
            {
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exc.Message), exc);
            }
            finally
            {
                // The base copy runs after the area fields, and it also runs when the copy above
                // failed or was skipped.
                base.CopyTo(oNewArea);
            }
        }

        /// <summary>
        /// Clean the container for entering to maintenance mode view.
        /// </summary>
        public void CleanContainerforMaintenanceModeView()
        {
            return;
        }
        /// <summary>
        /// Creates the container only.
        /// </summary>
        /// <param name="loadContainer">if set to <c>true</c> the container is to be initialized.</param>
        protected override void Initialize(bool loadContainer)
        {
            // Action items are looked up only when the container is requested and the object has a
            // key. An unsaved area with a null key goes straight to the base initialization.
            if (loadContainer && (this.ObjectKey != null))
            {
                try
                {
                    // Action items are attached by the source object's id together with its full
                    // class name. Both values must match, so items of another class that share the
                    // same numeric id are never picked up.
                    string where = "SourceID = ? and SourceType = ?";
                    // The first value of the object identifier is used as the source id. This
                    // assumes that value is the one action items store in SourceID.
                    object[] parameters = new object[] { ((ObjectIdentifier)this.ObjectKey).Values[0], this.ObjectKey.ClassType.FullName };
                    CollectionCriteria criteria = new CollectionCriteria(typeof(ActionItem), where, parameters);
                    // The query goes directly rather than through a remote proxy.
                    criteria.RemoteProxyOption = RemoteProxyOption.Direct;

                    IDataServiceCollection actionItems = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;
                    if (null != actionItems)
                    {
                        // disable fetching data with enumeration
                        actionItems.LoadContainerOnEnumeration = false;
                        foreach (DataServiceObject dataServiceObject in actionItems)
                        {
                            // Every item in the collection is expected to be an ActionItem,
                            // because the criteria were built for typeof(ActionItem). Any other
                            // object here would throw an InvalidCastException, which neither catch
                            // block below handles.
                            ActionItem actionItem = (ActionItem)dataServiceObject;
                            this.Container.Add(actionItem);
                        }

                        // The collection is disposed once its items have been moved into this
                        // container. If the loop throws, this line is skipped.
                        actionItems.Dispose();
                    }
                }
                catch (ArgumentException excep)
                {
                    IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, excep.Message), excep);
                    // When an ArgumentException or a DataServiceException is raised, it is logged
                    // and base.Initialize still runs below. Any other exception type propagates
                    // to the caller.
                }
                catch (DataServiceException excep)
                {
                    IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, excep.Message), excep);
                }
            }

            base.Initialize(loadContainer);
        }

        #region Generated Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="IxdalinIntrusionArea" /> class.</summary>
        public IxdalinIntrusionArea() : base() { }
        /// <summary>
        /// Gets  the key generated for instances of this class.
        /// </summary>
        /// <value>The object ID.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionAreaObjectIDToolTipText")]
        [PersistentProperty("ObjectID", DbType.Int32, IsIndex = false, PrimaryKey = true, AutoGenerated = true)]
        [UserSelectable(UserSelectableParams.None)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual System.Int32 ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                if(value != null)
                {
                    return (System.Int32)value;
                }
                // Int32.MinValue marks an id that has not been assigned. It is outside any real
                // generated key, and callers such as Validate rely on a value of zero or less
                // meaning unset.
                return System.Int32.MinValue;
            }
        } // ObjectID

        /// <summary>
        /// Gets or sets the date and time when an object was last modified. Returned value is in UTC.
        /// </summary>
        /// <value>The date and time when an object was last modified.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionAreaLastModifiedTimeToolTipText")]
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc )]
        [UserSelectable(UserSelectableParams.None)]
        public virtual System.DateTime LastModifiedTime
        {
            get 
            {
                object value = this["LastModifiedTime"];
                if(value != null)
                {
                    return (System.DateTime)value;
                }
                // An unset timestamp reads as the platform minimum date, not as null.
                return PlatformValues.MinDate;
            }
            set 
            { 
                // The value is converted to UTC before it is stored. A DateTime whose Kind is
                // Unspecified is treated as local time by ToUniversalTime, so it is shifted by the
                // machine's offset.
                this["LastModifiedTime"] = value.ToUniversalTime(); 
            }
        } // LastModifiedTime

        /// <summary>
        /// Gets or sets the ID of the user who last modified this item.
        /// </summary>
        /// <value>The ID of the user who last modified this item.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionAreaLastModifiedByIDToolTipText")]
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.None)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual System.Int32 LastModifiedByID
        {
            get 
            {
                object value = this["LastModifiedByID"];
                if(value != null)
                {
                    return (System.Int32)value;
                }
                return System.Int32.MinValue;
            }
            set 
            { 
                this["LastModifiedByID"] = value; 
            }
        } // LastModifiedByID


        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        /// <value>The Name.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionAreaNameToolTipText")]
        [PersistentProperty("Name", DbType.String, Size = 50, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.None)]
        public virtual System.String Name
        {
            get 
            {
                object value = this["Name"];
                if(value != null)
                {
                    return (System.String)value;
                }
                return String.Empty;
            }
            set 
            { 
                this["Name"] = value; 
            }
        } // Name

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        /// <value>The Description.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionAreaDescriptionToolTipText")]
        [PersistentProperty("Description", DbType.String, Size = 50, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.None)]
        public virtual System.String Description
        {
            get 
            {
                object value = this["Description"];
                if(value != null)
                {
                    return (System.String)value;
                }
                return String.Empty;
            }
            set 
            { 
                this["Description"] = value; 
            }
        } // Description

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionAreaGUIDToolTipText")]
        [PersistentProperty("GUID", DbType.Guid, IsIndex = false, AutoGenerated = true)]
        [UserSelectable(UserSelectableParams.None)]
        public virtual System.Guid GUID
        {
            get 
            {
                object value = this["GUID"];
                if(value != null)
                {
                    return (System.Guid)value;
                }
                return new Guid("00000000000000000000000000000000");
            }
            set 
            { 
                this["GUID"] = value; 
            }
        } // GUID

        /// <summary>
        /// Gets or sets the PanelID.
        /// </summary>
        /// <value>The PanelID.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionAreaPanelIDToolTipText")]
        [PersistentProperty("PanelID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
        [UserSelectable(UserSelectableParams.None)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual System.Int32 PanelID
        {
            // PanelID and ObjectID together form the primary key. Changing PanelID, directly or
            // through ParentObjectID, changes the area's key.
            get
            {
                object value = this["PanelID"];
                if (value != null)
                {
                    return (System.Int32)value;
                }
                // An unset panel reads as Int32.MinValue. Validate treats that as no panel and
                // fills it in from the aggregate.
                return System.Int32.MinValue;
            }
            set
            {
                this["PanelID"] = value;
            }
        } // PanelID

        /// <summary>
        /// Gets or sets the AreaNumber.
        /// </summary>
        /// <value>The AreaNumber.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionAreaNumberToolTipText")]
        [PersistentProperty("AreaNumber", DbType.Int32, IsIndex = false)]
        [UserSelectable(UserSelectableParams.None)]
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        public virtual System.Int32 AreaNumber
        {
            get
            {
                object value = this["AreaNumber"];
                if (value != null)
                {
                    return (System.Int32)value;
                }
                // An unset area number reads as Int32.MinValue, not zero.
                return System.Int32.MinValue;
            }
            set
            {
                this["AreaNumber"] = value;
            }
        } // AreaNumber

        /// <summary>
        /// Gets or sets the AlarmCount.
        /// </summary>
        /// <value>The AlarmCount.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionAreaCountToolTipText")]
        [PersistentProperty("AlarmCount", DbType.Int32, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.None)]
        public virtual System.Int32 AlarmCount
        {
            get
            {
                object value = this["AlarmCount"];
                if (value != null)
                {
                    return (System.Int32)value;
                }
                // A null alarm count reads as Int32.MinValue rather than zero. A sum or comparison
                // should check for that value first.
                return System.Int32.MinValue;
            }
            set
            {
                this["AlarmCount"] = value;
            }
        } // AlarmCount

        /// <summary>
        /// Gets or sets the ArmState.
        /// </summary>
        /// <value>The ArmState.</value>
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllowCreate | NoAuditDetailAttributeOptions.AllowUpdate)]
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionArmStateToolTipText")]
        [PersistentProperty("ArmState", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Naming)]
        public virtual AreaArmingStates ArmState
        {
            get
            {
                object value = this["ArmState"];
                if (value != null)
                {
                    return (AreaArmingStates)value;
                }
                // A null stored state reads as Unknown, which MonitorState maps to NotSet.
                return AreaArmingStates.Unknown;
            }
            set
            {
                this["ArmState"] = value;
            }
        } // ArmState

        /// <summary>
        /// Gets or sets the IsReadyToArm.
        /// </summary>
        /// <value>The IsReadyToArm.</value>
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllowCreate | NoAuditDetailAttributeOptions.AllowUpdate)]
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionAreaIsReadyToArmToolTipText")]
        [PersistentProperty("IsReadyToArm", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Naming)]
        public virtual System.Boolean IsReadyToArm
        {
            get
            {
                object value = this["IsReadyToArm"];
                // A null value reads as false, the same as the column default.
                return value != null && (System.Boolean)value;
            }
            set
            {
                this["IsReadyToArm"] = value;
            }
        } // IsReadyToArm

        /// <summary>
        /// Gets or sets the Enabled.
        /// </summary>
        /// <value>The Enabled.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionAreaEnabledToolTipText")]
        [PersistentProperty("Enabled", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual System.Boolean Enabled
        {
            get
            {
                object value = this["Enabled"];
                if (value != null)
                {
                    return (System.Boolean)value;
                }
                return false;
            }
            set
            {
                this["Enabled"] = value;
            }
        } // Enabled

        /// <summary>
        /// Gets or sets the CommandID.
        /// </summary>
        /// <value>The CommandID.</value>
        [Configurable(ConfigurableParams.Unique)]
        [PersistentProperty("CommandID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ControlIntegerRangeValidation(0, Int32.MaxValue)]
        public virtual System.Int32 CommandID
        {
            get
            {
                object value = this["CommandID"];
                if (value != null)
                {
                    return (System.Int32)value;
                }
                // An unset CommandID reads as Int32.MinValue. That value is below the validated
                // range of 0 to Int32.MaxValue, so it cannot be written back unchanged.
                return System.Int32.MinValue;
            }
            set
            {
                this["CommandID"] = value;
            }
        } // CommandID

        /// <summary>
        /// Gets or sets the MaintenanceMode.
        /// </summary>
        /// <value>The MaintenanceMode.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionAreaMaintenanceModeToolTipText")]
        [PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Naming)]
        public virtual System.Boolean MaintenanceMode
        {
            get
            {
                object value = this["MaintenanceMode"];
                // A null value reads as false, so an area whose maintenance mode was never stored
                // is reported as not in maintenance mode.
                return value != null && (System.Boolean)value;
            }
            set
            {
                this["MaintenanceMode"] = value;
            }
        } // MaintenanceMode

        /// <summary>
        /// Gets monitor state
        /// </summary>
        /// <value>Get monitor state </value>
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllowCreate | NoAuditDetailAttributeOptions.AllowUpdate)]
        [MonitorState]
        [PropertyCacheEnabled("ArmState")]
        public AreaArmingMonitorState MonitorState
        {
            get
            {
                // Any arming state without a case below, including values added to
                // AreaArmingStates later, leaves the monitor state as NotSet.
                AreaArmingMonitorState monitorState = AreaArmingMonitorState.NotSet;
                // The monitor state is derived only from ArmState, which is why it is cached
                // against ArmState. The readiness, maintenance and alarm flags never affect it.
                switch (this.ArmState)
                {
                    case AreaArmingStates.AllOnEntryDelay:
                        monitorState = AreaArmingMonitorState.AllOnEntryDelay;
                        break;
                    case AreaArmingStates.AllOnExitDelay:
                        monitorState = AreaArmingMonitorState.AllOnExitDelay;
                        break;
                    case AreaArmingStates.AllOnInstantArmed:
                        monitorState = AreaArmingMonitorState.AllOnInstantArmed;
                        break;
                    case AreaArmingStates.AreaDisabled:
                        monitorState = AreaArmingMonitorState.AreaDisabled;
                        break;
                    case AreaArmingStates.AreaOn:
                        monitorState = AreaArmingMonitorState.AreaOn;
                        break;
                    case AreaArmingStates.Disarmed:
                        monitorState = AreaArmingMonitorState.Disarmed;
                        break;
                    // Unknown is mapped to NotSet explicitly, although the initial value would
                    // give the same result.
                    case AreaArmingStates.Unknown:
                        monitorState = AreaArmingMonitorState.NotSet;
                        break;
                    case AreaArmingStates.PartOnDelay:
                        monitorState = AreaArmingMonitorState.PartOnDelay;
                        break;
                    case AreaArmingStates.PartOnEntryDelay:
                        monitorState = AreaArmingMonitorState.PartOnEntryDelay;
                        break;
                    case AreaArmingStates.PartOnExitDelay:
                        monitorState = AreaArmingMonitorState.PartOnExitDelay;
                        break;
                    case AreaArmingStates.PartOnInstant:
                        monitorState = AreaArmingMonitorState.PartOnInstant;
                        break;
                }

                return monitorState;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the area has a burglary trouble.
        /// </summary>
        /// <value>A value indicating whether the area has a burglary trouble.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionBurglaryTroubleToolTipText")]
        [PersistentProperty("BurglaryTrouble", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Naming)]
        public virtual bool BurglaryTrouble
        {
            get
            {
                object value = this["BurglaryTrouble"];
                // This null check, repeated in every flag below, makes a missing value read as
                // false, which matches the column default.
                return value != null && (bool)value;
            }

            set
            {
                this["BurglaryTrouble"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the area has a burglary supervisory condition.
        /// </summary>
        /// <value>A value indicating whether the area has a burglary supervisory condition.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionBurglarySupervisoryToolTipText")]
        [PersistentProperty("BurglarySupervisory", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Naming)]
        public virtual bool BurglarySupervisory
        {
            get
            {
                object value = this["BurglarySupervisory"];
                return value != null && (bool)value;
            }

            set
            {
                this["BurglarySupervisory"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the area has a gas trouble.
        /// </summary>
        /// <value>A value indicating whether the area has a gas trouble.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionGasTroubleToolTipText")]
        [PersistentProperty("GasTrouble", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Naming)]
        public virtual bool GasTrouble
        {
            get
            {
                object value = this["GasTrouble"];
                return value != null && (bool)value;
            }

            set
            {
                this["GasTrouble"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the area has a gas supervisory condition.
        /// </summary>
        /// <value>A value indicating whether the area has a gas supervisory condition.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionGasSupervisoryToolTipText")]
        [PersistentProperty("GasSupervisory", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Naming)]
        public virtual bool GasSupervisory
        {
            get
            {
                object value = this["GasSupervisory"];
                return value != null && (bool)value;
            }

            set
            {
                this["GasSupervisory"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the area has a fire trouble.
        /// </summary>
        /// <value>A value indicating whether the area has a fire trouble.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionFireTroubleToolTipText")]
        [PersistentProperty("FireTrouble", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Naming)]
        public virtual bool FireTrouble
        {
            get
            {
                object value = this["FireTrouble"];
                return value != null && (bool)value;
            }

            set
            {
                this["FireTrouble"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the area has a fire supervisory condition.
        /// </summary>
        /// <value>A value indicating whether the area has a fire supervisory condition.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionFireSupervisoryToolTipText")]
        [PersistentProperty("FireSupervisory", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Naming)]
        public virtual bool FireSupervisory
        {
            get
            {
                object value = this["FireSupervisory"];
                return value != null && (bool)value;
            }

            set
            {
                this["FireSupervisory"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the area has a burglary alarm.
        /// </summary>
        /// <value>A value indicating whether the area has a burglary alarm.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionBurglaryAlarmToolTipText")]
        [PersistentProperty("BurglaryAlarm", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Naming)]
        public virtual bool BurglaryAlarm
        {
            get
            {
                object value = this["BurglaryAlarm"];
                return value != null && (bool)value;
            }

            set
            {
                this["BurglaryAlarm"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the area has a personal emergency.
        /// </summary>
        /// <value>A value indicating whether the area has a personal emergency.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionPersonalEmergencyToolTipText")]
        [PersistentProperty("PersonalEmergency", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Naming)]
        public virtual bool PersonalEmergency
        {
            get
            {
                object value = this["PersonalEmergency"];
                return value != null && (bool)value;
            }

            set
            {
                this["PersonalEmergency"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the area has a gas alarm.
        /// </summary>
        /// <value>A value indicating whether the area has a gas alarm.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionGasAlarmToolTipText")]
        [PersistentProperty("GasAlarm", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Naming)]
        public virtual bool GasAlarm
        {
            get
            {
                object value = this["GasAlarm"];
                return value != null && (bool)value;
            }

            set
            {
                this["GasAlarm"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the area has a fire alarm.
        /// </summary>
        /// <value>A value indicating whether the area has a fire alarm.</value>
        [ToolTipText(typeof(IxdalinIntrusionArea), "IxdalinIntrusionFireAlarmToolTipText")]
        [PersistentProperty("FireAlarm", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Naming)]
        public virtual bool FireAlarm
        {
            get
            {
                object value = this["FireAlarm"];
                return value != null && (bool)value;
            }

            set
            {
                this["FireAlarm"] = value;
            }
        }

        #endregion
    }
}
