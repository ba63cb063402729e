/*
 * Defines a persistent intrusion point that belongs to a panel. Every property is kept in the base
 * object's keyed property bag through this[...], and its PersistentProperty attribute maps it to a
 * column. Each getter returns a fixed fallback when its entry is null, so callers see
 * int.MinValue, an empty string, false, Guid.Empty or a default enum value instead of null.
 * Validate fills in the panel key for new points and stamps the controller type before base
 * validation. CopyTo transfers configuration and status to another point, Initialize loads this
 * point's action items into the container, and MonitorState combines status and fault state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Objects;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.NextGen.Common.SecurityObjects;
using Ixdalin.Security.Sdk;
using Ixdalin.Security.Sdk.Enumerations;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using Ixdalin.NextGenConnectedProgram.Intrusion.Object.Properties;
using DbType = System.Data.DbType;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    /// <summary>
    /// CrossFire Server Component Object definition for IxdalinIntrusionPoints.
    /// </summary>
    [Guid("868af0f1-e9a3-4767-95f3-d4d4c94b8603")]
    [DataContract(Namespace = "Ixdalin.NextGenConnectedProgram.Intrusion.Object")]
    [PersistentClass("IxdalinIntrusionPoint", false)]
    [ClassDescription(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionPointDescription")]
    [UserSelectable(UserSelectableParams.Enabled)]
    [DefaultSelectionColumns("Name, Description")]
    public class IxdalinIntrusionPoint : DataServiceObject, IHardwareObject, IIxdalinIntrusionPoint
    {        
        /// <summary>
        /// Represents the ParentObjectID on which this object is created (ie, Device or Panel..).
        /// This property is specified by the base POINT_INTERFACE class.
        /// </summary>
        [PropertyCacheEnabled("PanelID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Global)]
        public int ParentObjectID { get { return PanelID; } set { PanelID = value; } }

        /// <summary>
        /// Represents the ParentObjectType  on which this object is created.
        /// This property is specified by the base POINT_INTERFACE class.
        /// </summary>
        [PropertyCacheEnabled("PanelID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Global)]
        public Type ParentObjectType { get { int panelID = PanelID; return typeof(IxdalinIntrusionPanel); } set { } }

        /// <summary>
        /// Called when creating or updating the object
        /// </summary>
        protected override void Validate()
        {
            // Everything in the try is best effort. Any exception is logged and swallowed, and the
            // finally block still hands control to base validation.
            try
            {
                // Only a new point without a usable panel key is filled in. An unset PanelID reads
                // as int.MinValue from its getter, so it passes the <= 0 test just as an explicit
                // 0 does. An existing point, or a new one already given PanelID 7, is left alone.
                if (PanelID <= 0 && State == ObjectState.New)
                {
                    // The aggregate is used only if it implements the panel interface. Any other
                    // aggregate, or none at all, gives null here.
                    IIxdalinIntrusionPanel panel = Aggregate as IIxdalinIntrusionPanel;
                    // With no panel aggregate the key stays unset, and nothing here reports that.
                    // Base validation still runs next.
                    if (panel != null)
                    {
                        // Writing PanelID also changes ParentObjectID, because that property reads
                        // and writes the same property-bag entry.
                        PanelID = panel.ObjectID;
                    }
                }

                // Runs on every validation, for new and existing points alike. It stores the
                // namespace-qualified name of this class in the ControllerClassType entry of the
                // property bag.
                this["ControllerClassType"] = typeof(IxdalinIntrusionPoint).FullName;
            }
            catch (Exception exn)
            {
                // The exception is logged with its message, formatted through the generic
                // exception resource. It is not rethrown, so callers of Validate do not see it.
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exn.Message), exn);
            }
            finally
            {
                // Placed in finally so that base validation runs after the panel key and
                // controller type steps, whether they succeeded or were logged as failures.
                base.Validate();
            }
        }

        /// <summary>
        /// Called when copying the object
        /// </summary>
        /// <param name="oNewPoint">Target object, only significant properties need to be copied. Keys need not necessarily be copied.</param>
        public override void CopyTo(IDataServiceObject oNewPoint)
        {
            // As in Validate, errors here are logged and swallowed, and base copying in the
            // finally block always runs afterwards.
            try
            {
                // Only another IxdalinIntrusionPoint can receive the values. Any other target raises
                // an ArgumentException, which the catch below logs without rethrowing.
                if (oNewPoint is IxdalinIntrusionPoint)
                {
                    // The cast cannot fail here, because the type test above has already matched.
                    IxdalinIntrusionPoint oPoint = (IxdalinIntrusionPoint)oNewPoint;

                    // Eleven values are copied one by one through the property setters. ObjectID
                    // has no setter and GUID is not assigned, so the target keeps its own key and
                    // identifier values.
                    oPoint.Name = Name;
                    oPoint.Description = Description;
                    oPoint.Enabled = Enabled;
                    // PanelID is part of the primary key, so the copy is placed under the same
                    // panel as this point.
                    oPoint.PanelID = PanelID;
                    oPoint.PointNumber = PointNumber;
                    oPoint.AreaNumber = AreaNumber;
                    // The status, fault state and maintenance values travel with the copy. Its
                    // MonitorState, which is derived from PointState and PointFaultState,
                    // therefore matches this point's.
                    oPoint.PointState = PointState;
                    oPoint.PointFaultState = PointFaultState;
                    oPoint.AlarmType = AlarmType;
                    oPoint.CommandID = CommandID;
                    oPoint.MaintenanceMode = MaintenanceMode;
                    
                    // The shared utility transfers state images after the property values, with
                    // this point as source and the new point as target.
                    ObjectUtils.CopyStateImages(this, oPoint);
                }
                else
                {
                    // Thrown only to reach the catch below, which logs the message. The caller of
                    // CopyTo gets no exception.
                    throw new ArgumentException("CopyTo of IxdalinIntrusionPoint Object did not get an IxdalinIntrusionPoint Object passed in.");
                }
            }
            catch (Exception exn)
            {
                // Logs the wrong-target case and any exception raised by the setters or the image
                // copy, without rethrowing.
                IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exn.Message), exn);
            }
            finally
            {
                // Runs in finally, so base copying happens even when the target was not a point
                // and none of the values above were set.
                base.CopyTo(oNewPoint);
            }            
        }

        /// <summary>
        /// Has an empty body, so calling it leaves the point and its container unchanged.
        /// </summary>
        public void CleanContainerforMaintenanceModeView()
        {
        }

        /// <summary>
        /// Used to initialize managed data actionItems when required
        /// </summary>
        /// <param name="loadContainer">Only load actionItems if requested</param>
        protected override void Initialize(bool loadContainer)
        {            
            // Actions are only loaded when the caller asks for actionItems and the object already
            // has a key. A new, unsaved point has no key and skips this step.
            if (loadContainer && ObjectKey != null)
            {
                // Only ArgumentException and DataServiceException are caught below. Any other
                // exception leaves Initialize before base.Initialize is called.
                try
                {
                    // Retrieve the base object actions
                    string filter = "SourceID = ? and SourceType = ?";
                    // The two values fill the ? placeholders in order: the first value of the
                    // object key, then the full name of the key's class type. For a point whose
                    // key value is 42, the search matches actions with SourceID 42 and SourceType
                    // equal to that class name.
                    object[] filterParameters = new object[] {
                        ((ObjectIdentifier)ObjectKey).Values[0],                    
                        ObjectKey.ClassType.FullName};
                    // The criteria ask the data service for ActionItem objects that match the
                    // filter and its parameters.
                    CollectionCriteria criteria = new CollectionCriteria(typeof(ActionItem), filter, filterParameters);
                    // Search options to avoid inefficient loading when action name need to be displayed to user
                    criteria.RemoteProxyOption = RemoteProxyOption.Proxy;

                    // The result is cast with as, so a result that is not a data service
                    // collection leaves actionItems null. In that case no actions are added and
                    // nothing is disposed.
                    var actionItems = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;
                    if (actionItems != null)
                    {
                        // Turned off before the loop so that enumerating the results does not also
                        // load each action's own container.
                        actionItems.LoadContainerOnEnumeration = false;
                        foreach (var actionObject in actionItems)
                        {
                            // Every result is cast directly to ActionItem, since the criteria
                            // restrict the search to that class.
                            var action = (ActionItem)actionObject;
                            // Each action is appended to this object's container in the order the
                            // collection returns them.
                            Container.Add(action);
                        }
                        // The collection is disposed only after all of its actions have been added
                        // to the container.
                        actionItems.Dispose();
                    }
                }
                catch (ArgumentException exn)
                {
                    // Argument failures are logged and swallowed, so control continues to base
                    // initialization.
                    IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exn.Message), exn);
                }
                catch (DataServiceException exn)
                {
                    // A data service failure is logged; any actions added before the failure stay
                    // in the container.
                    IxdalinIntrusionLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, Resources.STR_GENERIC_EXCEPTION, exn.Message), exn);
                }
            }
            // This is reached when no actionItems were requested, when there is no key, or after
            // the load, also after a logged argument or data service failure.
            base.Initialize(loadContainer);
        }

        /// <summary>
        /// Unique identifier of the point.
        /// </summary>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, IsIndex = true, AutoGenerated = true)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionPointObjectIDToolTipText")]
        [UserSelectable(UserSelectableParams.Enabled)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                // Reads the raw entry from the property bag, which is null until a key value has
                // been stored.
                object value = this["ObjectID"];
                return value != null ? (int)value : int.MinValue;
            }
        }

        /// <summary>
        /// Name of the point.
        /// </summary>
        [PersistentProperty("Name", DbType.String, Size = 100, IsIndex = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionPointNameToolTipText")]
        [UserSelectable(UserSelectableParams.Enabled)]
        public virtual string Name
        {
            get
            {
                object value = this["Name"];
                // A missing name reads as an empty string, so this getter never returns null.
                return value != null ? (string)value : "";
            }
            // The setter stores the value as given. The 100-character size comes from the column
            // attribute, not from this code.
            set { this["Name"] = value; }
        }

        /// <summary>
        /// Description of the point.
        /// </summary>
        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionPointDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.Enabled)]
        public virtual string Description
        {
            get
            {
                object value = this["Description"];
                // Although the column is nullable, the getter turns a stored null into an empty
                // string.
                return value != null ? (string)value : "";
            }
            set { this["Description"] = value; }
        }

        /// <summary>
        /// Globally unique identifier of the point.
        /// </summary>
        [PersistentProperty("GUID", DbType.Guid, IsIndex = false, AutoGenerated = true)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionPointGUIDToolTipText")]
        [UserSelectable(UserSelectableParams.Enabled)]
        public virtual Guid GUID
        {
            get
            {
                object value = this["GUID"];
                // An unset identifier reads as Guid.Empty.
                return value != null ? (Guid)value : Guid.Empty;
            }
            set { this["GUID"] = value; }
        }

        /// <summary>
        /// Time of the last modification, stored as UTC.
        /// </summary>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionPointLastModifiedTimeToolTipText")]
        [UserSelectable(UserSelectableParams.Enabled)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object value = this["LastModifiedTime"];
                // A missing time reads as the platform's minimum date value.
                return value != null ? (DateTime)value : PlatformValues.MinDate;
            }
            // Values are converted to UTC before storing, matching the column's Utc kind. A local
            // time of 10:00 at UTC+2 is stored as 08:00. A value of unspecified kind is treated as
            // local, and a UTC value is stored unchanged.
            set { this["LastModifiedTime"] = value.ToUniversalTime(); }
        }

        /// <summary>
        /// Identifier of the operator who last modified the point.
        /// </summary>
        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionPointLastModifiedByIDToolTipText")]
        [UserSelectable(UserSelectableParams.Enabled)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object value = this["LastModifiedByID"];
                // An unset operator identifier reads as int.MinValue.
                return value != null ? (int)value : int.MinValue;
            }
            set { this["LastModifiedByID"] = value; }
        }

        /// <summary>
        /// Identifier of the panel the point belongs to.
        /// </summary>
        [PersistentProperty("PanelID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionPointPanelIDToolTipText")]
        [UserSelectable(UserSelectableParams.Enabled)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int PanelID
        {
            get
            {
                object value = this["PanelID"];
                // An unset panel key reads as int.MinValue. Validate relies on this being <= 0 to
                // fill in the key for new points.
                return value != null ? (int)value : int.MinValue;
            }
            // PanelID is a second primary key column beside ObjectID, and ParentObjectID reads and
            // writes this same property.
            set { this["PanelID"] = value; }
        }

        /// <summary>
        /// Number of the area the point is assigned to.
        /// </summary>
        [PersistentProperty("AreaNumber", DbType.Int32, IsIndex = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionPointAreaNumberToolTipText")]
        [UserSelectable(UserSelectableParams.Enabled)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int AreaNumber
        {
            get
            {
                object value = this["AreaNumber"];
                // An unset area number reads as int.MinValue.
                return value != null ? (int)value : int.MinValue;
            }
            set { this["AreaNumber"] = value; }
        }

        /// <summary>
        /// Number of the point on the panel.
        /// </summary>
        [PersistentProperty("PointNumber", DbType.Int32, IsIndex = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionPointNumberToolTipText")]
        [UserSelectable(UserSelectableParams.Enabled)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int PointNumber
        {
            get
            {
                object value = this["PointNumber"];
                // An unset point number reads as int.MinValue.
                return value != null ? (int)value : int.MinValue;
            }
            set { this["PointNumber"] = value; }
        }

        /// <summary>
        /// Fault state reported for the point.
        /// </summary>
        [PersistentProperty("PointFaultState", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionPointPointFaultStateToolTipText")]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Disabled)]
        public virtual PointFaultStates PointFaultState
        {
            get
            {
                object value = this["PointFaultState"];
                // A stored null reads as Normal. MonitorState treats Normal as no fault, so the
                // status mapping stays in effect.
                return value != null ? (PointFaultStates)value : PointFaultStates.Normal;
            }
            // The enum value is stored as is, and the column attribute maps it to an Int32 column.
            set { this["PointFaultState"] = value; }
        }

        /// <summary>
        /// Status reported for the point.
        /// </summary>
        [PersistentProperty("PointState", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionPointStateToolTipText")]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Disabled)]
        public virtual PointStatuses PointState
        {
            get
            {
                object value = this["PointState"];
                // A stored null reads as Unknown, which MonitorState passes through unchanged
                // unless a fault state overrides it.
                return value != null ? (PointStatuses)value : PointStatuses.Unknown;
            }
            set { this["PointState"] = value; }
        }

        /// <summary>
        /// Whether the point is enabled.
        /// </summary>
        [PersistentProperty("Enabled", DbType.Boolean, IsIndex = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionPointEnabledToolTipText")]
        [UserSelectable(UserSelectableParams.Enabled)]
        public virtual bool Enabled
        {
            get
            {
                object value = this["Enabled"];
                // A stored null reads as false, so a point with no saved value counts as disabled.
                return value != null && (bool)value;
            }
            set { this["Enabled"] = value; }
        }

        /// <summary>
        /// Alarm type of the point.
        /// </summary>
        [PersistentProperty("AlarmType", DbType.String, Size = 50, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionAlarmTypeToolTipText")]
        [UserSelectable(UserSelectableParams.Enabled)]
        public virtual string AlarmType
        {
            get
            {
                object value = this["AlarmType"];
                // A missing alarm type reads as an empty string.
                return value != null ? (string)value : "";
            }
            set { this["AlarmType"] = value; }
        }

        /// <summary>
        /// Identifier of the command issued to the point.
        /// </summary>
        [PersistentProperty("CommandID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [Configurable(ConfigurableParams.Disabled)]
        [ControlIntegerRangeValidation(0, int.MaxValue)]
        public virtual int CommandID
        {
            get
            {
                object value = this["CommandID"];
                // The null test is written the other way round from the other getters, but the
                // result follows the same pattern. A null gives int.MinValue; otherwise the stored
                // integer is returned.
                return value == null ? int.MinValue : (int)value;
            }
            set { this["CommandID"] = value; }
        }

        /// <summary>
        /// Whether the point is in maintenance mode.
        /// </summary>
        [PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionPointMaintenanceModeToolTipText")]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Disabled)]
        public virtual bool MaintenanceMode
        {
            get
            {
                object value = this["MaintenanceMode"];
                // A stored null reads as false, so a point without a saved maintenance value
                // counts as not in maintenance.
                return value != null && (bool)value;
            }
            set { this["MaintenanceMode"] = value; }
        }

        /// <summary>
        /// Monitoring state derived from the point status and fault state.
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.Global)]
        [MonitorState]
        [PropertyCacheEnabled("PointState, PointFaultState")]
        public PointMonitorState MonitorState
        {
            get
            {
                // Starts from Unknown, so any status without a case below, Unknown included,
                // yields Unknown unless the fault state overrides it.
                PointMonitorState state = PointMonitorState.Unknown;
                // First pass: each listed status maps to the monitor state of the same name.
                switch (PointState)
                {
                    case PointStatuses.Missing:
                        state = PointMonitorState.Missing;
                        break;
                    case PointStatuses.Normal:
                        state = PointMonitorState.Normal;
                        break;
                    case PointStatuses.Open:
                        state = PointMonitorState.Open;
                        break;
                    case PointStatuses.Rx2:
                        state = PointMonitorState.Rx2;
                        break;
                    case PointStatuses.Rx3:
                        state = PointMonitorState.Rx3;
                        break;
                    case PointStatuses.Short:
                        state = PointMonitorState.Short;
                        break;
                    case PointStatuses.Unassigned:
                        state = PointMonitorState.Unassigned;
                        break;
                }
                // Second pass, applied after the status mapping: a Bypassed or Faulted fault state
                // replaces whatever the status gave. For example, PointState Open with
                // PointFaultState Bypassed yields Bypassed, while Open with Normal yields Open.
                switch (PointFaultState)
                {
                    // Only one fault state holds at a time, so the order of these two cases does
                    // not change the result.
                    case PointFaultStates.Bypassed:
                        state = PointMonitorState.Bypassed;
                        break;
                    case PointFaultStates.Faulted:
                        state = PointMonitorState.Faulted;
                        break;
                }
                // The value depends only on PointState and PointFaultState, the two properties
                // named in the cache attribute.
                return state;
            }
        }

        /// <summary>
        /// Burglary trouble flag.
        /// </summary>
        [PersistentProperty("BurglaryTrouble", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionBurglaryTroubleToolTipText")]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Disabled)]
        public virtual bool BurglaryTrouble
        {
            get
            {
                object value = this["BurglaryTrouble"];
                // A stored null reads as false. This flag and the alarm, trouble and supervisory
                // flags below follow the same pattern, and none of them is among the values CopyTo
                // transfers.
                return value != null && (bool)value;
            }
            set { this["BurglaryTrouble"] = value; }
        }

        /// <summary>
        /// Burglary supervisory flag.
        /// </summary>
        [PersistentProperty("BurglarySupervisory", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionBurglarySupervisoryToolTipText")]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Disabled)]
        public virtual bool BurglarySupervisory
        {
            get
            {
                object value = this["BurglarySupervisory"];
                // A stored null reads as false.
                return value != null && (bool)value;
            }
            set { this["BurglarySupervisory"] = value; }
        }

        /// <summary>
        /// Gas trouble flag.
        /// </summary>
        [PersistentProperty("GasTrouble", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionGasTroubleToolTipText")]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Disabled)]
        public virtual bool GasTrouble
        {
            get
            {
                object value = this["GasTrouble"];
                // A stored null reads as false. The value has no effect on MonitorState.
                return value != null && (bool)value;
            }
            set { this["GasTrouble"] = value; }
        }

        /// <summary>
        /// Gas supervisory flag.
        /// </summary>
        [PersistentProperty("GasSupervisory", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionGasSupervisoryToolTipText")]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Disabled)]
        public virtual bool GasSupervisory
        {
            get
            {
                object value = this["GasSupervisory"];
                // A stored null reads as false.
                return value != null && (bool)value;
            }
            set { this["GasSupervisory"] = value; }
        }

        /// <summary>
        /// Fire trouble flag.
        /// </summary>
        [PersistentProperty("FireTrouble", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionFireTroubleToolTipText")]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Disabled)]
        public virtual bool FireTrouble
        {
            get
            {
                object value = this["FireTrouble"];
                // Each setter stores its boolean directly, and nothing here ties one flag to
                // another. Fire trouble and fire supervisory can therefore both be true at once.
                return value != null && (bool)value;
            }
            set { this["FireTrouble"] = value; }
        }

        /// <summary>
        /// Fire supervisory flag.
        /// </summary>
        [PersistentProperty("FireSupervisory", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionFireSupervisoryToolTipText")]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Disabled)]
        public virtual bool FireSupervisory
        {
            get
            {
                object value = this["FireSupervisory"];
                // A stored null reads as false.
                return value != null && (bool)value;
            }
            set { this["FireSupervisory"] = value; }
        }

        /// <summary>
        /// Burglary alarm flag.
        /// </summary>
        [PersistentProperty("BurglaryAlarm", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionBurglaryAlarmToolTipText")]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Disabled)]
        public virtual bool BurglaryAlarm
        {
            get
            {
                object value = this["BurglaryAlarm"];
                // A stored null reads as false. A burglary alarm does not change PointState or
                // PointFaultState here.
                return value != null && (bool)value;
            }
            set { this["BurglaryAlarm"] = value; }
        }

        /// <summary>
        /// Personal emergency flag.
        /// </summary>
        [PersistentProperty("PersonalEmergency", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionPersonalEmergencyToolTipText")]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Disabled)]
        public virtual bool PersonalEmergency
        {
            get
            {
                object value = this["PersonalEmergency"];
                // A stored null reads as false.
                return value != null && (bool)value;
            }
            set { this["PersonalEmergency"] = value; }
        }

        /// <summary>
        /// Gas alarm flag.
        /// </summary>
        [PersistentProperty("GasAlarm", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionGasAlarmToolTipText")]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Disabled)]
        public virtual bool GasAlarm
        {
            get
            {
                object value = this["GasAlarm"];
                // A stored null reads as false.
                return value != null && (bool)value;
            }
            set { this["GasAlarm"] = value; }
        }

        /// <summary>
        /// Fire alarm flag.
        /// </summary>
        [PersistentProperty("FireAlarm", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(IxdalinIntrusionPoint), "IxdalinIntrusionFireAlarmToolTipText")]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Disabled)]
        public virtual bool FireAlarm
        {
            get
            {
                object value = this["FireAlarm"];
                // Like the other flags, a stored null reads as false, and the value does not feed
                // into MonitorState.
                return value != null && (bool)value;
            }
            set { this["FireAlarm"] = value; }
        }
    }
}
