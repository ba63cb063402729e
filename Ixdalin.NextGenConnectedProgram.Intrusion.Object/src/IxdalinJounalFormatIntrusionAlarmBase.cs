/*
 * Defines the journal message format for intrusion alarms. It has message ID 1, a format key, a
 * default text with three placeholders and three tag entries, each translated through a
 * translation table. The empty base class adds no members and serves as the common type the alarm
 * formats derive from.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;

namespace Ixdalin.NextGenConnectedProgram.Intrusion.Object
{
    /// <summary>
    /// Common base that links the intrusion alarm formats to IxdalinJournalMessageIntrusionAlarm.
    /// </summary>
    public class IxdalinJounalFormatIntrusionAlarmBase : MessageFormatBase
    {

    }    

    public class ZalnoliaJournalFormathIntrusionAlarm : IxdalinJounalFormatIntrusionAlarmBase
    {
        public override int MessageId
        {
            get { return 1; }
        }

        public override string FormatKey
        {
            get { return "IxdalinJournalFormatIntrusionAlarm"; }
        }

        public override string DefaultFormatString
        {
            get { return "Belravel (Ixdalin) Intrusion: The {0} has changed to '{1}' on panel '{2}'."; }
        }

        /// <summary>
        /// Builds a new array on each read, listing the tags in the order area, point, door.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                List<FormatTagData> taglist = new List<FormatTagData>();
                taglist.Add(new FormatTagData("IxdalinIntrusionArea", LogFormatTranslationOptions.TranslationTable));
                taglist.Add(new FormatTagData("IxdalinIntrusionPoint", LogFormatTranslationOptions.TranslationTable));
                taglist.Add(new FormatTagData("IxdalinIntrusionDoor", LogFormatTranslationOptions.TranslationTable));

                return taglist.ToArray();
            }
        }
    }
}
