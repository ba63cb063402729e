// Stand-in for the panel maker's SDK (Ixdalin.Security.Sdk.Dtos): the data carried by requests and events.
using Ixdalin.Security.Sdk.Enumerations;

namespace Ixdalin.Security.Sdk.Dtos
{
    /// <summary>One kind of panel event a session asks for when it connects.</summary>
    public class RequestedEvent
    {
        public PanelEvents PanelEvent { get; set; }

        public int IntervalInSeconds { get; set; }

        public int MetadataRetrievalSeconds { get; set; }
    }

    /// <summary>An active alarm of an area, raised by the area itself or by one of its points.</summary>
    public class Alarm
    {
        public AlarmTypes AlarmType { get; set; }

        public AlarmEventDetailTypes ItemType { get; set; }

        public int ItemNumber { get; set; }

        public override string ToString()
        {
            return AlarmType + " (" + ItemType + " " + ItemNumber + ")";
        }
    }

    public class FirmwareVersion
    {
        public int VersionNumber { get; set; }

        public int Revision { get; set; }

        public override string ToString()
        {
            return VersionNumber + "." + Revision;
        }
    }

    public class ProtocolVersion
    {
        public int Major { get; set; }

        public int Minor { get; set; }

        public int Micro { get; set; }

        public override string ToString()
        {
            return Major + "." + Minor + "." + Micro;
        }
    }
}
