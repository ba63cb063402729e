using System;
using SoftwareHouse.CrossFire.Common.Shared;

namespace Ixdalin.NextGenConnectedProgram.Video.Object
{
    /// <summary>
    /// Ties this journal message type to its formats: only subclasses of
    /// IxdalinJounalFormatVideoAlarmBase count as formats for it.
    /// </summary>
    public class IxdalinJournalMessageVideoAlarm : JournalLogTypeBase
	{
		public override Type FormatBaseType
		{
			get
			{
				return typeof(IxdalinJounalFormatVideoAlarmBase);
            }
		}
	}
}
