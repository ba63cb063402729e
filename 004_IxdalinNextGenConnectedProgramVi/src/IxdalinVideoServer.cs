namespace Ixdalin.NextGenConnectedProgram.Video.Object
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
    using SoftwareHouse.CrossFire.Common.Core;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;
    using SoftwareHouse.CrossFire.Common.Shared;
    using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;

    /// <summary>
    /// Class IxdalinVideoServer: the recorder (video management server) whose cameras are
    /// IxdalinVideoCamera objects keyed to it by ServerID.
    /// </summary>
    [Guid("11c573eb-cbc6-47d6-ab45-270e38bb2885")]
    [PersistentClass("IxdalinVideoServer", false)]
    [ChildCollection("Ixdalin.NextGenConnectedProgram.Video.Object.IxdalinVideoCamera", "ObjectID", "ServerID", ChildCollectionAccess.Edit | ChildCollectionAccess.Remove | ChildCollectionAccess.Create | ChildCollectionAccess.View, 0)]
    [UserSelectable(UserSelectableParams.IsIndex)]
    [DefaultSelectionColumns("Name, Description")]
    [DataContract(Namespace = "Ixdalin.NextGenConnectedProgram.Video.Object")]
    public class IxdalinVideoServer : DataServiceObject, IHardwareObject, IVideoServer
    {
        /// <summary>
        /// The text of every exception this class logs.
        /// </summary>
        private const string STR_GENERIC_EXCEPTION = "Exception occured with message: {0} .";

        /// <summary>
        /// Loads the recorder's cameras into the container, so that they are saved and deleted
        /// together with the recorder.
        /// </summary>
        /// <param name="bLoadContainer">if set to <c>true</c> the container is to be initialized.</param>
        protected override void Initialize(bool bLoadContainer)
        {
            try
            {
                // A new recorder has no key yet, so it has no stored cameras to look up.
                if (bLoadContainer && this.ObjectKey != null)
                {
                    IDataServiceCollection cameras = ClientServerConnection.Instance.FindCollection(
                        typeof(IxdalinVideoCamera), "ServerID = ?", new object[] { this.ObjectID }) as IDataServiceCollection;
                    if (null != cameras)
                    {
                        foreach (DataServiceObject camera in cameras)
                        {
                            this.Container.Add(camera);
                        }
                        cameras.Dispose();
                    }
                }
            }
            catch (Exception exc)
            {
                IxdalinVideoLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, STR_GENERIC_EXCEPTION, exc.Message), exc);
            }
            finally
            {
                base.Initialize(bLoadContainer);
            }
        }

        /// <summary>
        /// Marks every camera of this recorder for deletion, so that it goes with the recorder.
        /// </summary>
        protected override void Delete()
        {
            try
            {
                IDataServiceCollection cameras = ClientServerConnection.Instance.FindCollection(
                    typeof(IxdalinVideoCamera), "ServerID = ?", new object[] { this.ObjectID }) as IDataServiceCollection;
                if (null != cameras)
                {
                    foreach (DataServiceObject camera in cameras)
                    {
                        camera.MarkForDeletion = true;
                        this.Container.Add(camera);
                    }
                    cameras.Dispose();
                }
            }
            catch (Exception exc)
            {
                IxdalinVideoLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, STR_GENERIC_EXCEPTION, exc.Message), exc);
            }
            finally
            {
                // The recorder itself is deleted even if the camera look-up failed.
                base.Delete();
            }
        }

        /// <summary>
        /// Copies the data from this recorder to the specified IDataServiceObject.
        /// </summary>
        /// <param name="oNewServer">data service object, the copying data of this instance will be done upon.</param>
        public override void CopyTo(IDataServiceObject oNewServer)
        {
            try
            {
                IxdalinVideoServer ixdalinVideoServer = oNewServer as IxdalinVideoServer;
                if (null != ixdalinVideoServer)
                {
                    ixdalinVideoServer.Name = this.Name;
                    ixdalinVideoServer.Description = this.Description;
                    ixdalinVideoServer.Enabled = this.Enabled;
                    ixdalinVideoServer.MaintenanceMode = this.MaintenanceMode;
                    ixdalinVideoServer.IpAddress = this.IpAddress;
                    ixdalinVideoServer.Port = this.Port;
                    ixdalinVideoServer.UserName = this.UserName;
                    ixdalinVideoServer.Password = this.Password;
                    ObjectUtils.CopyStateImages(this, ixdalinVideoServer);
                }
                else
                {
                    // Logged by the catch below, not rethrown.
                    throw new ArgumentException("CopyTo of IxdalinVideoServer Object did not get an IxdalinVideoServer Object passed in.");
                }
            }
            catch (Exception exc)
            {
                IxdalinVideoLogger.Logger.Fatal(string.Format(CultureInfo.InvariantCulture, STR_GENERIC_EXCEPTION, exc.Message), exc);
            }
            finally
            {
                base.CopyTo(oNewServer);
            }
        }

        #region Generated Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="IxdalinVideoServer" /> class.</summary>
        public IxdalinVideoServer() : base() { }

        /// <summary>
        /// Gets the key generated for instances of this class.
        /// </summary>
        /// <value>The object ID.</value>
        [PersistentProperty("ObjectID", DbType.Int32, IsIndex = false, PrimaryKey = true, AutoGenerated = true)]
        [UserSelectable(UserSelectableParams.IsIndex)]
        [ControlIntegerRangeValidation(-2147483648L, +2147483647L)]
        public virtual System.Int32 ObjectID
        {
            get
            {
                object value = this["ObjectID"];
                if (value != null)
                {
                    return (System.Int32)value;
                }
                // Int32.MinValue marks a recorder that has not been saved yet.
                return System.Int32.MinValue;
            }
        } // ObjectID

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        /// <value>The Name.</value>
        [PersistentProperty("Name", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.IsIndex)]
        public virtual System.String Name
        {
            get
            {
                object value = this["Name"];
                if (value != null)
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
        [PersistentProperty("Description", DbType.String, Size = 255, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.IsIndex)]
        public virtual System.String Description
        {
            get
            {
                object value = this["Description"];
                if (value != null)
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
        /// Gets or sets the Enabled.
        /// </summary>
        /// <value>The Enabled.</value>
        [PersistentProperty("Enabled", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = true)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual System.Boolean Enabled
        {
            get
            {
                object value = this["Enabled"];
                return value != null && (System.Boolean)value;
            }
            set
            {
                this["Enabled"] = value;
            }
        } // Enabled

        /// <summary>
        /// Gets or sets the MaintenanceMode.
        /// </summary>
        /// <value>The MaintenanceMode.</value>
        [PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [UserSelectable(UserSelectableParams.Naming)]
        public virtual System.Boolean MaintenanceMode
        {
            get
            {
                object value = this["MaintenanceMode"];
                return value != null && (System.Boolean)value;
            }
            set
            {
                this["MaintenanceMode"] = value;
            }
        } // MaintenanceMode

        /// <summary>
        /// Gets or sets the IP address (or host name) of the recorder.
        /// </summary>
        /// <value>The IP address.</value>
        [PersistentProperty("IpAddress", DbType.String, Size = 50, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.IsIndex)]
        public virtual System.String IpAddress
        {
            get
            {
                object value = this["IpAddress"];
                if (value != null)
                {
                    return (System.String)value;
                }
                return String.Empty;
            }
            set
            {
                this["IpAddress"] = value;
            }
        } // IpAddress

        /// <summary>
        /// Gets or sets the port the recorder answers on.
        /// </summary>
        /// <value>The port; 0 until the operator types one.</value>
        [PersistentProperty("Port", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [UserSelectable(UserSelectableParams.IsIndex)]
        [ControlIntegerRangeValidation(0, 65535)]
        public virtual System.Int32 Port
        {
            get
            {
                object value = this["Port"];
                if (value != null)
                {
                    return (System.Int32)value;
                }
                return System.Int32.MinValue;
            }
            set
            {
                this["Port"] = value;
            }
        } // Port

        /// <summary>
        /// Gets or sets the user name of the recorder's credentials.
        /// </summary>
        /// <value>The user name.</value>
        [PersistentProperty("UserName", DbType.String, Size = 50, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.IsIndex)]
        public virtual System.String UserName
        {
            get
            {
                object value = this["UserName"];
                if (value != null)
                {
                    return (System.String)value;
                }
                return String.Empty;
            }
            set
            {
                this["UserName"] = value;
            }
        } // UserName

        /// <summary>
        /// Gets or sets the password of the recorder's credentials, in plain text as the recorder
        /// takes it (ptPasswordDecrypted).
        /// </summary>
        /// <value>The password.</value>
        [PersistentProperty("Password", DbType.String, Size = 255, Nullable = true, IsIndex = false)]
        [UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual System.String Password
        {
            get
            {
                object value = this["Password"];
                if (value != null)
                {
                    return (System.String)value;
                }
                return String.Empty;
            }
            set
            {
                this["Password"] = value;
            }
        } // Password

        #endregion Generated Properties
    }
}
