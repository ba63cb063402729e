using System;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    /// <summary>
    /// Journal log type whose message formats are the classes derived from
    /// IxdalinJounalFormatIntrusionAlarmBase.
    /// </summary>
    public class IxdalinJournalMessageIntrusionAlarm : JournalLogTypeBase
    {
        public override Type FormatBaseType
        {
            get { return typeof(IxdalinJounalFormatIntrusionAlarmBase); }
        }
    }
}
