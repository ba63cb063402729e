// Stand-in for the host framework (SoftwareHouse.*): the connection to the host server, here an
// in-memory object store with the host's change notifications and rule engine.
using System;
using System.Collections.Generic;
using System.Linq;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Objects;

namespace SoftwareHouse.CrossFire.Common.ClientInterfaceLayer
{
    public enum NotificationReturn { Successful, Always }

    public class ObjectCreatedEventArgs : EventArgs { }

    public class ObjectDeletingEventArgs : EventArgs { }

    public class ObjectChangedEventArgs : EventArgs
    {
        public ObjectChangedEventArgs(List<PropertyChange> lstChanges) { ChangedProperties = lstChanges; }
        public List<PropertyChange> ChangedProperties { get; }
    }

    public class PropertyChange
    {
        public PropertyChange(string strProperty, object oOld, object oNew) { Property = strProperty; OldValue = oOld; NewValue = oNew; }
        public string Property { get; }
        public object OldValue { get; }
        public object NewValue { get; }
    }

    public class ServerFault
    {
        public ServerFault(int nCode, string strMessage) { FaultCode = nCode; Message = strMessage; }
        public int FaultCode { get; }
        public string Message { get; }
    }

    public class ServerResult
    {
        public ServerFault Fault { get; set; }
        public Exception Exception { get; set; }
    }

    public class ClientServerConnection : IDisposable
    {
        private class Registration
        {
            public Type ArgsType;
            public string[] TypeNames;
            public EventHandler Handler;
            public HashSet<string> Properties;
        }

        private static ClientServerConnection s_oInstance = new ClientServerConnection();

        private readonly object m_oSync = new object();
        private readonly Dictionary<Type, SortedDictionary<int, Dictionary<string, object>>> m_dicTables =
            new Dictionary<Type, SortedDictionary<int, Dictionary<string, object>>>();
        private readonly List<Registration> m_lstRegistrations = new List<Registration>();
        private int m_nNextID = 1;

        public static ClientServerConnection Instance => s_oInstance;

        /// <summary>Raised when the server can no longer be reached.</summary>
        public static event EventHandler LostServerCommunication;

        public bool IsConnected { get; private set; }

        public bool HeartBeat { get; set; }

        /// <summary>
        /// Reaches no server and cannot fail here: it only marks the connection up and returns
        /// true, whereas the host's connection goes to its server.
        /// </summary>
        public bool ConnectToServer()
        {
            IsConnected = true;
            return true;
        }

        /// <summary>
        /// Tells the connected parties that the server was lost (the host does so when its heartbeat
        /// fails); the registrations made through the connection are lost with it, as in Dispose.
        /// </summary>
        public void LoseServer()
        {
            Dispose();
            LostServerCommunication?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Drops the connection's registrations; the stored objects stay, as on a server.</summary>
        public void Dispose()
        {
            lock (m_oSync)
            {
                m_lstRegistrations.Clear();
            }
            IsConnected = false;
        }

        /// <summary>Forgets every object and registration: a fresh host.</summary>
        public static void Reset()
        {
            s_oInstance = new ClientServerConnection();
        }

        #region Look-ups

        public object FindObject(ObjectKey oKey)
        {
            if (!(oKey is ObjectIdentifier oIdentifier) || oIdentifier.Values.Length == 0)
            {
                return null;
            }
            return FindObject(oIdentifier.ClassType, Convert.ToInt32(oIdentifier.Values[0]));
        }

        public object FindObject(Type oType, int nObjectID)
        {
            Dictionary<string, object> dicRow;
            lock (m_oSync)
            {
                if (!Table(oType).TryGetValue(nObjectID, out dicRow))
                {
                    return null;
                }
            }
            return Materialize(oType, dicRow, true);
        }

        public object FindObject(Type oType, string strWhere, object[] arrParameters)
        {
            var lstRows = Select(oType, strWhere, arrParameters);
            return lstRows.Count == 0 ? null : Materialize(oType, lstRows[0], true);
        }

        public object FindCollection(Type oType, string strWhere, object[] arrParameters)
        {
            return new DataServiceCollection(oType, Select(oType, strWhere, arrParameters));
        }

        public object FindCollection(Type oType, string strWhere)
        {
            return FindCollection(oType, strWhere, null);
        }

        public object FindCollection(CollectionCriteria oCriteria)
        {
            return FindCollection(oCriteria.ClassType, oCriteria.Where, oCriteria.Parameters);
        }

        internal static DataServiceObject Materialize(Type oType, Dictionary<string, object> dicRow, bool bLoadContainer)
        {
            var oObject = (DataServiceObject)Activator.CreateInstance(oType);
            oObject.Load(dicRow);
            oObject.RunInitialize(bLoadContainer);
            return oObject;
        }

        private SortedDictionary<int, Dictionary<string, object>> Table(Type oType)
        {
            if (!m_dicTables.TryGetValue(oType, out var oTable))
            {
                oTable = new SortedDictionary<int, Dictionary<string, object>>();
                m_dicTables[oType] = oTable;
            }
            return oTable;
        }

        /// <summary>
        /// The rows matching a condition of the form "A = ? AND B &lt;&gt; ?" ("" or null: all rows);
        /// each ? takes the next parameter.
        /// </summary>
        private List<Dictionary<string, object>> Select(Type oType, string strWhere, object[] arrParameters)
        {
            var lstTerms = new List<Tuple<string, bool, object>>();
            if (!string.IsNullOrWhiteSpace(strWhere))
            {
                int nParameter = 0;
                foreach (var strTerm in System.Text.RegularExpressions.Regex.Split(strWhere.Trim(), @"\s+AND\s+",
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    var oMatch = System.Text.RegularExpressions.Regex.Match(strTerm.Trim(), @"^(\w+)\s*(=|<>|!=)\s*\?$");
                    if (!oMatch.Success)
                    {
                        throw new DataServiceException("Unsupported condition: " + strTerm);
                    }
                    lstTerms.Add(Tuple.Create(oMatch.Groups[1].Value, oMatch.Groups[2].Value == "=", arrParameters[nParameter++]));
                }
            }

            lock (m_oSync)
            {
                return Table(oType).Values
                    .Where(dicRow => lstTerms.All(t => ValuesEqual(dicRow.TryGetValue(t.Item1, out var v) ? v : null, t.Item3) == t.Item2))
                    .Select(dicRow => new Dictionary<string, object>(dicRow))
                    .ToList();
            }
        }

        private static bool ValuesEqual(object oLeft, object oRight)
        {
            if (oLeft == null || oRight == null)
            {
                return oLeft == null && oRight == null;
            }
            if (oLeft is string || oRight is string)
            {
                return string.Equals(oLeft.ToString(), oRight.ToString(), StringComparison.OrdinalIgnoreCase);
            }
            if (oLeft is byte[] arrLeft && oRight is byte[] arrRight)
            {
                return arrLeft.SequenceEqual(arrRight);
            }
            if (oLeft is IConvertible && oRight is IConvertible && !(oLeft is DateTime) && !(oRight is DateTime))
            {
                return Convert.ToDecimal(oLeft) == Convert.ToDecimal(oRight);
            }
            return oLeft.Equals(oRight);
        }

        #endregion

        #region Changes

        /// <summary>A new object of the type with its persistent defaults, not stored until persisted.</summary>
        public object CreateObject(Type oType)
        {
            return Activator.CreateInstance(oType);
        }

        public ServerResult PersistObject(object oObject)
        {
            return PersistObject(oObject, null);
        }

        public ServerResult PersistObject(object oObject, object oOperator)
        {
            var oResult = new ServerResult();
            try
            {
                Persist((DataServiceObject)oObject, oOperator as IDataServiceObject);
            }
            catch (Exception oException)
            {
                oResult.Exception = oException;
                oResult.Fault = new ServerFault(-1, oException.Message);
            }
            return oResult;
        }

        public ServerResult DeleteObject(object oObject)
        {
            var oResult = new ServerResult();
            try
            {
                var oTarget = oObject as DataServiceObject ?? FindObject(oObject as ObjectKey) as DataServiceObject;
                if (oTarget != null)
                {
                    Delete(oTarget);
                }
            }
            catch (Exception oException)
            {
                oResult.Exception = oException;
                oResult.Fault = new ServerFault(-1, oException.Message);
            }
            return oResult;
        }

        private void Persist(DataServiceObject oObject, IDataServiceObject oOperator)
        {
            if (oObject.MarkForDeletion)
            {
                Delete(oObject);
                return;
            }

            oObject.RunValidate(oOperator);

            var oType = oObject.GetType();
            Dictionary<string, object> dicOld = null;
            bool bNew;
            lock (m_oSync)
            {
                var oTable = Table(oType);
                if (oObject["ObjectID"] == null)
                {
                    oObject["ObjectID"] = m_nNextID++;
                }
                int nID = Convert.ToInt32(oObject["ObjectID"]);
                bNew = !oTable.TryGetValue(nID, out dicOld);
                var dicRow = new Dictionary<string, object>(bNew || oObject.Loaded == null ? oObject.Values : dicOld);
                if (!bNew && oObject.Loaded != null)
                {
                    // Like an update of the changed columns: what this copy did not change keeps
                    // the value stored since it was read.
                    foreach (var oPair in ChangedValues(oObject))
                    {
                        dicRow[oPair.Key] = oPair.Value;
                    }
                }
                oTable[nID] = dicRow;
                oObject.Load(dicRow);
            }
            oObject.State = ObjectState.Valid;

            var lstChanges = new List<PropertyChange>();
            if (!bNew)
            {
                foreach (var strName in dicOld.Keys.Union(oObject.Values.Keys))
                {
                    dicOld.TryGetValue(strName, out var oOld);
                    var oNew = oObject[strName];
                    if (!ValuesEqual(oOld, oNew))
                    {
                        lstChanges.Add(new PropertyChange(strName, oOld, oNew));
                    }
                }
            }

            foreach (var oChild in oObject.Container.ToList())
            {
                if (oChild is ActionItem oItem && oItem.SourceID == 0)
                {
                    oItem.SourceID = Convert.ToInt32(oObject["ObjectID"]);
                    oItem.SourceType = oObject.ClassType.FullName;
                }
                if (oChild.MarkForDeletion)
                {
                    Delete(oChild);
                    oObject.Container.Remove(oChild);
                }
                else if (oChild.State == ObjectState.Add || IsChanged(oChild))
                {
                    Persist(oChild, oOperator);
                }
            }

            if (bNew)
            {
                Notify(typeof(ObjectCreatedEventArgs), oType, () => Reload(oObject), EventArgs.Empty, null);
            }
            else if (lstChanges.Count > 0)
            {
                Notify(typeof(ObjectChangedEventArgs), oType, () => Reload(oObject), null, lstChanges);
                RuleEngine.Run(oObject, lstChanges);
            }
        }

        /// <summary>The values a copy read from the store has changed since it was read.</summary>
        private static IEnumerable<KeyValuePair<string, object>> ChangedValues(DataServiceObject oObject)
        {
            return oObject.Values.Where(p => !oObject.Loaded.TryGetValue(p.Key, out var v) || !ValuesEqual(v, p.Value));
        }

        private static bool IsChanged(DataServiceObject oObject)
        {
            return oObject.Loaded == null || ChangedValues(oObject).Any();
        }

        private object Reload(DataServiceObject oObject) => FindObject(oObject.GetType(), Convert.ToInt32(oObject["ObjectID"]));

        private void Delete(DataServiceObject oObject)
        {
            var oKey = oObject.ObjectKey;
            if (oKey == null)
            {
                return;
            }
            Notify(typeof(ObjectDeletingEventArgs), oObject.GetType(), () => oKey, EventArgs.Empty, null);
            oObject.RunDelete();
            lock (m_oSync)
            {
                Table(oObject.GetType()).Remove(Convert.ToInt32(oObject["ObjectID"]));
            }
            oObject.State = ObjectState.Deleted;
            foreach (var oChild in oObject.Container.ToList())
            {
                if (oChild.MarkForDeletion || oChild is ActionItem)
                {
                    Delete(oChild);
                }
            }
        }

        #endregion

        #region Notifications

        public void RegisterTypeClientCallback(Type oArgsType, string[] arrTypeNames, EventHandler oHandler)
        {
            RegisterTypeClientCallback(oArgsType, arrTypeNames, oHandler, NotificationReturn.Successful, null);
        }

        public void RegisterTypeClientCallback(Type oArgsType, string[] arrTypeNames, EventHandler oHandler, NotificationReturn eReturn)
        {
            RegisterTypeClientCallback(oArgsType, arrTypeNames, oHandler, eReturn, null);
        }

        /// <summary>
        /// Calls the handler for the event of the types named; for changes, only when one of the
        /// listed properties changed, and with those changes only.
        /// </summary>
        public void RegisterTypeClientCallback(Type oArgsType, string[] arrTypeNames, EventHandler oHandler, NotificationReturn eReturn, List<string[]> lstProperties)
        {
            lock (m_oSync)
            {
                m_lstRegistrations.Add(new Registration
                {
                    ArgsType = oArgsType,
                    TypeNames = arrTypeNames,
                    Handler = oHandler,
                    Properties = lstProperties == null ? null : new HashSet<string>(lstProperties.SelectMany(a => a)),
                });
            }
        }

        private void Notify(Type oArgsType, Type oObjectType, Func<object> oSender, EventArgs oArgs, List<PropertyChange> lstChanges)
        {
            List<Registration> lstTargets;
            lock (m_oSync)
            {
                lstTargets = m_lstRegistrations.Where(r => r.ArgsType == oArgsType && r.TypeNames.Contains(oObjectType.FullName)).ToList();
            }
            foreach (var oRegistration in lstTargets)
            {
                var oEventArgs = oArgs;
                if (lstChanges != null)
                {
                    var lstWatched = lstChanges.Where(c => oRegistration.Properties == null || oRegistration.Properties.Contains(c.Property)).ToList();
                    if (lstWatched.Count == 0)
                    {
                        continue;
                    }
                    oEventArgs = new ObjectChangedEventArgs(lstWatched);
                }
                oRegistration.Handler(oSender(), oEventArgs);
            }
        }

        #endregion
    }
}
