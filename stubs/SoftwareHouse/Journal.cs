// Stand-in for the host framework (SoftwareHouse.*): the journal. An entry is formatted through
// its log type's message format and kept in Journaling4.Entries for the host window and tests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;

namespace SoftwareHouse.CrossFire.Common.Shared
{
    /// <summary>A journal log type; its message formats derive from FormatBaseType.</summary>
    public class JournalLogTypeBase
    {
        public virtual Type FormatBaseType => typeof(DataServiceLayer.MessageFormatBase);
    }
}

namespace SoftwareHouse.CrossFire.Common.DataServiceLayer
{
    public enum LogFormatTranslationOptions { None, Translate, TranslationTable }

    public enum JournalLogProcessControlEnum { None, Entity }

    public class FormatTagData
    {
        public FormatTagData(string strTag, LogFormatTranslationOptions eOptions) { Tag = strTag; Options = eOptions; }
        public string Tag { get; }
        public LogFormatTranslationOptions Options { get; }
    }

    /// <summary>A journal message format: its text takes the tagged values in tag order.</summary>
    public class MessageFormatBase
    {
        public virtual int MessageId => 0;
        public virtual string FormatKey => GetType().Name;
        public virtual string DefaultFormatString => "";
        public virtual FormatTagData[] MessageItemTags => new FormatTagData[0];
    }

    public class JournalEntry
    {
        public Type LogType { get; set; }
        public string Text { get; set; }
        public int MonitorState { get; set; }
        public DataServiceObject PrimaryObject { get; set; }
        public DateTime MessageDateTime { get; set; }
        public override string ToString() => MessageDateTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + "  " + Text;
    }

    public class Journaling4
    {
        private static readonly List<JournalEntry> s_lstEntries = new List<JournalEntry>();
        private readonly Type m_oLogType;
        private readonly Dictionary<string, string> m_dicCodes = new Dictionary<string, string>();

        public Journaling4(Type oLogType)
        {
            m_oLogType = oLogType;
        }

        /// <summary>Raised for each entry sent.</summary>
        public static event EventHandler<JournalEntry> EntryAdded;

        public static List<JournalEntry> Entries
        {
            get { lock (s_lstEntries) { return s_lstEntries.ToList(); } }
        }

        public static void Clear()
        {
            lock (s_lstEntries) { s_lstEntries.Clear(); }
        }

        public DateTime ServerDateTime { get; set; }
        public DateTime ServerUTC { get; set; }
        public DateTime MessageUTC { get; set; }
        public DateTime MessageDateTime { get; set; }
        public JournalLogProcessControlEnum PersistOption { get; set; }
        public DataServiceObject PrimaryObject { get; set; }
        public int MonitorState { get; set; }
        public int MessageId { get; set; } = 1;

        public void SetMessageCode(string strTag, string strValue, int nOption)
        {
            m_dicCodes[strTag] = strValue;
        }

        public ServerResult Send()
        {
            var oResult = new ServerResult();
            var oLogType = (Shared.JournalLogTypeBase)Activator.CreateInstance(m_oLogType);
            var oFormat = oLogType.FormatBaseType.Assembly.GetTypes()
                .Where(t => !t.IsAbstract && oLogType.FormatBaseType.IsAssignableFrom(t))
                .Select(t => (MessageFormatBase)Activator.CreateInstance(t))
                .FirstOrDefault(f => f.MessageId == MessageId);
            if (oFormat == null)
            {
                oResult.Fault = new ServerFault(1, "No message format " + MessageId + " for " + m_oLogType.Name);
                return oResult;
            }
            var arrValues = oFormat.MessageItemTags.Select(t => m_dicCodes.TryGetValue(t.Tag, out var v) ? (object)v : "").ToArray();
            var oEntry = new JournalEntry
            {
                LogType = m_oLogType,
                Text = string.Format(CultureInfo.InvariantCulture, oFormat.DefaultFormatString, arrValues),
                MonitorState = MonitorState,
                PrimaryObject = PrimaryObject,
                MessageDateTime = MessageDateTime,
            };
            lock (s_lstEntries) { s_lstEntries.Add(oEntry); }
            EntryAdded?.Invoke(null, oEntry);
            return oResult;
        }
    }
}
