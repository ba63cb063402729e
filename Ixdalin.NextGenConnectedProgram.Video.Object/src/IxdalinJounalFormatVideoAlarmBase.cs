/*
 * Defines a journal message format for video alarms. An empty base class groups the formats, and
 * the one concrete format supplies message id 1, a lookup key, a default text with four
 * placeholders, and four tags marked for translation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace Ixdalin.NextGenConnectedProgram.Video.Object
{
    /// <summary>
    /// Has no members of its own; IxdalinJournalMessageVideoAlarm returns this type as its
    /// FormatBaseType, so formats for that message derive from it.
    /// </summary>
    public class IxdalinJounalFormatVideoAlarmBase : MessageFormatBase
    {
    }

    public class ZalnoliaJournalFormathVideoAlarm : IxdalinJounalFormatVideoAlarmBase
    {
		public override int MessageId
		{
			get
			{
				return 1;
			}
		}
		public override string FormatKey
		{
			get
			{
                return "IxdalinVideoJournalFormatAlarm";
			}
		}

        public override string DefaultFormatString
        {
            get
            {
                  // Has four placeholders, {0} to {3}, and MessageItemTags lists exactly four
                  // tags.
                  return "Ixdalin Video Alarm: The '{0}' alarm from [{1}] source {2} on Camera '{3}'.";
            }
        }

        public override SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData[] MessageItemTags
        {
            get
            {
                // Builds a new list and array on each read, so no array instance is shared between
                // callers.
                return new List<SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData>
                {
                    new SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData("AlarmName", LogFormatTranslationOptions.Translate),
                    new SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData("CameraID", LogFormatTranslationOptions.Translate),
                    new SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData("Name", LogFormatTranslationOptions.Translate),
                    new SoftwareHouse.CrossFire.Common.DataServiceLayer.FormatTagData("CameraIPAddress", LogFormatTranslationOptions.Translate)
                }.ToArray();
                  
            }
        }
    }
}
