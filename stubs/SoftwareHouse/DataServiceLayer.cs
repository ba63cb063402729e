// Stand-in for the host framework (SoftwareHouse.*): persistent objects, keys and collections.
// A DataServiceObject keeps its property values by name; the store is ClientServerConnection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SoftwareHouse.CrossFire.Common.Core;

namespace SoftwareHouse.CrossFire.Common.DataServiceLayer
{
    public enum ObjectState
    {
        Add = 0,
        New = Add,
        Inserting = Add,
        Valid = 1,
        HistoryView = 2,
        Deleted = 3
    }

    public enum RemoteProxyOption { WhenSupported, Proxy, Client, Direct, ForceRefresh }

    public class DataServiceException : Exception
    {
        public DataServiceException(string strMessage) : base(strMessage) { }
    }

    public interface IDataServiceObject
    {
        object this[string strProperty] { get; set; }
        ObjectKey ObjectKey { get; }
        ObjectState State { get; }
        bool MarkForDeletion { get; set; }
        Type ClassType { get; }
    }

    /// <summary>A persistent object: property values by name, defaults from [PersistentProperty].</summary>
    [Serializable]
    public class DataServiceObject : IDataServiceObject
    {
        private Dictionary<string, object> m_dicValues = new Dictionary<string, object>();

        public DataServiceObject()
        {
            foreach (var oAttr in PersistentProperties(GetType()).Values)
            {
                if (oAttr.DefaultValue != null)
                {
                    m_dicValues[oAttr.Name] = oAttr.DefaultValue;
                }
            }
            State = ObjectState.Add;
            Container = new DataServiceObjectContainer(this);
        }

        public virtual object this[string strProperty]
        {
            get => m_dicValues.TryGetValue(strProperty, out var oValue) ? oValue : null;
            set => m_dicValues[strProperty] = value;
        }

        public virtual Type ClassType => GetType();

        /// <summary>The key of a stored object; null until the object is first persisted.</summary>
        public ObjectKey ObjectKey => this["ObjectID"] == null ? null : new ObjectIdentifier(ClassType, this["ObjectID"]);

        public ObjectState State { get; set; }

        public bool MarkForDeletion { get; set; }

        public bool Template { get; set; }

        /// <summary>The object whose container holds this one.</summary>
        public DataServiceObject Aggregate { get; internal set; }

        public DataServiceObjectContainer Container { get; private set; }

        protected virtual void Validate() { }

        protected virtual void Validate(IDataServiceObject oCurrentOperator) { }

        protected virtual void Initialize(bool bLoadContainer) { }

        protected virtual void Delete() { }

        public virtual void CopyTo(IDataServiceObject oNewObject)
        {
        }

        internal void RunValidate(IDataServiceObject oOperator)
        {
            Validate();
            Validate(oOperator);
        }

        internal void RunInitialize(bool bLoadContainer) => Initialize(bLoadContainer);

        internal void RunDelete() => Delete();

        internal Dictionary<string, object> Values => m_dicValues;

        /// <summary>The values as read from the store; a persist writes only what differs from them.</summary>
        internal Dictionary<string, object> Loaded { get; private set; }

        internal void Load(Dictionary<string, object> dicValues)
        {
            m_dicValues = new Dictionary<string, object>(dicValues);
            Loaded = new Dictionary<string, object>(dicValues);
            State = ObjectState.Valid;
        }

        private static readonly Dictionary<Type, Dictionary<string, PersistentPropertyAttribute>> s_dicProperties =
            new Dictionary<Type, Dictionary<string, PersistentPropertyAttribute>>();

        internal static Dictionary<string, PersistentPropertyAttribute> PersistentProperties(Type oType)
        {
            lock (s_dicProperties)
            {
                if (!s_dicProperties.TryGetValue(oType, out var dicResult))
                {
                    dicResult = new Dictionary<string, PersistentPropertyAttribute>();
                    foreach (var oProperty in oType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    {
                        var oAttr = oProperty.GetCustomAttribute<PersistentPropertyAttribute>(true);
                        if (oAttr != null)
                        {
                            dicResult[oAttr.Name] = oAttr;
                        }
                    }
                    s_dicProperties[oType] = dicResult;
                }
                return dicResult;
            }
        }
    }

    /// <summary>The children an object loads and persists with itself.</summary>
    [Serializable]
    public class DataServiceObjectContainer : IEnumerable<DataServiceObject>
    {
        private readonly DataServiceObject m_oOwner;
        private readonly List<DataServiceObject> m_lstItems = new List<DataServiceObject>();

        internal DataServiceObjectContainer(DataServiceObject oOwner)
        {
            m_oOwner = oOwner;
        }

        public void Add(object oItem)
        {
            var oObject = (DataServiceObject)oItem;
            oObject.Aggregate = m_oOwner;
            m_lstItems.Add(oObject);
        }

        public void Remove(object oItem) => m_lstItems.Remove((DataServiceObject)oItem);

        public int Count => m_lstItems.Count;

        public IEnumerator<DataServiceObject> GetEnumerator() => m_lstItems.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public interface IDataServiceCollection : IEnumerable<DataServiceObject>, IDisposable
    {
        int Count { get; }
        DataServiceObject this[int nIndex] { get; }
        bool LoadContainerOnEnumeration { get; set; }
    }

    /// <summary>The result of a look-up: fresh copies of the stored objects that matched.</summary>
    public class DataServiceCollection : IDataServiceCollection
    {
        private readonly List<Dictionary<string, object>> m_lstRows;
        private readonly Type m_oType;

        internal DataServiceCollection(Type oType, List<Dictionary<string, object>> lstRows)
        {
            m_oType = oType;
            m_lstRows = lstRows;
        }

        public bool LoadContainerOnEnumeration { get; set; } = true;

        public int Count => m_lstRows.Count;

        public DataServiceObject this[int nIndex] =>
            ClientInterfaceLayer.ClientServerConnection.Materialize(m_oType, m_lstRows[nIndex], LoadContainerOnEnumeration);

        public IEnumerator<DataServiceObject> GetEnumerator()
        {
            for (int i = 0; i < m_lstRows.Count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose() { }
    }

    public class CollectionCriteria
    {
        public CollectionCriteria(Type oType, string strWhere, object[] arrParameters)
        {
            ClassType = oType;
            Where = strWhere;
            Parameters = arrParameters;
        }

        public Type ClassType { get; }
        public string Where { get; }
        public object[] Parameters { get; }
        public RemoteProxyOption RemoteProxyOption { get; set; }
    }
}

namespace SoftwareHouse.CrossFire.Common.Core
{
    /// <summary>Identifies a stored object: its class and key values (the ObjectID).</summary>
    [Serializable]
    public abstract class ObjectKey
    {
        public abstract Type ClassType { get; }

        /// <summary>A stable identity of the key, for logs.</summary>
        public Guid Guid
        {
            get
            {
                using (var oHash = System.Security.Cryptography.MD5.Create())
                {
                    return new Guid(oHash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(ToString())));
                }
            }
        }
    }

    [Serializable]
    public class ObjectIdentifier : ObjectKey
    {
        private readonly Type m_oClassType;

        public ObjectIdentifier(Type oClassType, params object[] arrValues)
        {
            m_oClassType = oClassType;
            Values = arrValues;
        }

        public override Type ClassType => m_oClassType;

        public object[] Values { get; }

        public override bool Equals(object obj) =>
            obj is ObjectIdentifier o && o.ClassType == ClassType && o.Values.SequenceEqual(Values);

        public override int GetHashCode() => ClassType.GetHashCode() ^ (Values.Length > 0 && Values[0] != null ? Values[0].GetHashCode() : 0);

        public override string ToString() => ClassType.Name + ":" + string.Join(",", Values);
    }
}
