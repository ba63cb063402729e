// Stand-in for the panel maker's SDK (Ixdalin.Security.Sdk.Messages): the commands and events of the message bus.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.Security.Sdk.Dtos;
using Ixdalin.Security.Sdk.Enumerations;

namespace Ixdalin.Security.Sdk.Messages
{
    /// <summary>Every command and event belongs to one session.</summary>
    public abstract class SessionMessage
    {
        protected SessionMessage()
        {
        }

        protected SessionMessage(int sessionId)
        {
            SessionId = sessionId;
        }

        public int SessionId { get; set; }

        public override string ToString()
        {
            var lstValues = GetType().GetProperties()
                .Where(oProperty => oProperty.GetIndexParameters().Length == 0)
                .Select(oProperty => oProperty.Name + "=" + Format(oProperty.GetValue(this)));
            return GetType().Name + " {" + string.Join(", ", lstValues) + "}";
        }

        private static string Format(object oValue)
        {
            if (oValue == null)
            {
                return "null";
            }
            if (oValue is IEnumerable oItems && !(oValue is string))
            {
                return "[" + string.Join(", ", oItems.Cast<object>()) + "]";
            }
            if (oValue is Exception oException)
            {
                return oException.GetType().Name + ": " + oException.Message;
            }
            return oValue.ToString();
        }
    }

    /// <summary>A command the session's panel carries out; the panel answers with events.</summary>
    public abstract class SessionCommand : SessionMessage
    {
        protected SessionCommand(int sessionId)
            : base(sessionId)
        {
        }
    }

    /// <summary>Something a session or its panel reports.</summary>
    public abstract class SessionEvent : SessionMessage
    {
    }

    #region Commands

    public class SyncPanelTimeCommand : SessionCommand
    {
        public SyncPanelTimeCommand(int sessionId)
            : base(sessionId)
        {
            Time = DateTime.Now;
        }

        /// <summary>The time the panel clock is set to.</summary>
        public DateTime Time { get; set; }
    }

    public class ArmAreasCommand : SessionCommand
    {
        public ArmAreasCommand(int sessionId, List<int> areaNumbers, AreaCommands areaCommand, bool force)
            : base(sessionId)
        {
            AreaNumbers = areaNumbers ?? new List<int>();
            AreaCommand = areaCommand;
            Force = force;
        }

        public List<int> AreaNumbers { get; }

        public AreaCommands AreaCommand { get; }

        /// <summary>Arm even when the area is not ready: its faulted points are bypassed first.</summary>
        public bool Force { get; }
    }

    public abstract class AreasCommand : SessionCommand
    {
        protected AreasCommand(int sessionId, List<int> areaNumbers)
            : base(sessionId)
        {
            AreaNumbers = areaNumbers ?? new List<int>();
        }

        public List<int> AreaNumbers { get; }
    }

    public class ActivateBellsCommand : AreasCommand
    {
        public ActivateBellsCommand(int sessionId, List<int> areaNumbers)
            : base(sessionId, areaNumbers)
        {
        }
    }

    public class SilenceBellsCommand : AreasCommand
    {
        public SilenceBellsCommand(int sessionId, List<int> areaNumbers)
            : base(sessionId, areaNumbers)
        {
        }
    }

    public class ResetSensorsCommand : AreasCommand
    {
        public ResetSensorsCommand(int sessionId, List<int> areaNumbers)
            : base(sessionId, areaNumbers)
        {
        }
    }

    public abstract class PointsCommand : SessionCommand
    {
        protected PointsCommand(int sessionId, List<int> pointNumbers)
            : base(sessionId)
        {
            PointNumbers = pointNumbers ?? new List<int>();
        }

        public List<int> PointNumbers { get; }
    }

    public class BypassPointsCommand : PointsCommand
    {
        public BypassPointsCommand(int sessionId, List<int> pointNumbers)
            : base(sessionId, pointNumbers)
        {
        }
    }

    public class UnbypassPointsCommand : PointsCommand
    {
        public UnbypassPointsCommand(int sessionId, List<int> pointNumbers)
            : base(sessionId, pointNumbers)
        {
        }
    }

    public class SetDoorModeCommand : SessionCommand
    {
        public SetDoorModeCommand(int sessionId, int doorNumber, DoorCommands doorCommand)
            : base(sessionId)
        {
            DoorNumber = doorNumber;
            DoorCommand = doorCommand;
        }

        public int DoorNumber { get; }

        public DoorCommands DoorCommand { get; }
    }

    public class ControlOutputCommand : SessionCommand
    {
        public ControlOutputCommand(int sessionId, int outputNumber, OutputCommands outputCommand)
            : base(sessionId)
        {
            OutputNumber = outputNumber;
            OutputCommand = outputCommand;
        }

        public int OutputNumber { get; }

        public OutputCommands OutputCommand { get; }
    }

    #endregion

    #region Session events

    public class SessionConnectedEvent : SessionEvent
    {
        public FirmwareVersion PanelFirmwareVersion { get; set; }

        public ProtocolVersion AutomationProtocolVersion { get; set; }
    }

    public class SessionConnectFailedEvent : SessionEvent
    {
        public ActionResults ActionResult { get; set; }

        public string Message { get; set; }

        public Exception Exception { get; set; }
    }

    public class SessionClosedEvent : SessionEvent
    {
        public SessionClosedReasons SessionClosedReason { get; set; }
    }

    public class ReconnectingEvent : SessionEvent
    {
    }

    #endregion

    #region Panel events

    public class PowerStateChangedEvent : SessionEvent
    {
        public PowerStates PreviousPowerState { get; set; }

        public PowerStates NewPowerState { get; set; }
    }

    public class BatteryStateChangedEvent : SessionEvent
    {
        public BatteryStates PreviousBatteryState { get; set; }

        public BatteryStates NewBatteryState { get; set; }
    }

    public class EventLogStateChangedEvent : SessionEvent
    {
        public EventLogStates PreviousEventLogState { get; set; }

        public EventLogStates NewEventLogState { get; set; }
    }

    /// <summary>The label of an area, point, door or output.</summary>
    public class EntityTextChangedEvent : SessionEvent
    {
        public EntityTextTypes EntityTextTypes { get; set; }

        public int EntityNumber { get; set; }

        public string EntityText { get; set; }
    }

    #endregion

    #region Area events

    public class AreaAddedEvent : SessionEvent
    {
        public int AreaNumber { get; set; }

        public AreaArmingStates NewAreaArmState { get; set; }

        public bool NewReadyToArm { get; set; }

        public List<Alarm> NewAlarmList { get; set; } = new List<Alarm>();
    }

    public class AreaArmStateEvent : SessionEvent
    {
        public int AreaNumber { get; set; }

        public AreaArmingStates PreviousAreaArmState { get; set; }

        public AreaArmingStates NewAreaArmState { get; set; }

        public bool PreviousReadyToArm { get; set; }

        public bool NewReadyToArm { get; set; }
    }

    public class AreaAlarmStateEvent : SessionEvent
    {
        public int AreaNumber { get; set; }

        public List<Alarm> NewAlarmList { get; set; } = new List<Alarm>();
    }

    public class AreaRemovedEvent : SessionEvent
    {
        public int AreaNumber { get; set; }
    }

    #endregion

    #region Point events

    public class PointAddedEvent : SessionEvent
    {
        public int PointNumber { get; set; }

        public PointStatuses PointStatus { get; set; }

        public PointFaultStates PointFaultState { get; set; }
    }

    public class PointStateChangedEvent : SessionEvent
    {
        public int PointNumber { get; set; }

        public PointStatuses PreviousPointStatus { get; set; }

        public PointStatuses NewPointStatus { get; set; }

        public PointFaultStates PreviousPointFaultState { get; set; }

        public PointFaultStates NewPointFaultState { get; set; }
    }

    /// <summary>The area a point belongs to.</summary>
    public class PointAreaChangedEvent : SessionEvent
    {
        public int PointNumber { get; set; }

        public int PreviousAreaNumber { get; set; }

        public int NewAreaNumber { get; set; }
    }

    public class PointRemovedEvent : SessionEvent
    {
        public int PointNumber { get; set; }
    }

    #endregion

    #region Door events

    public class DoorAddedEvent : SessionEvent
    {
        public int DoorNumber { get; set; }

        public DoorModes DoorMode { get; set; }
    }

    public class DoorStateChangedEvent : SessionEvent
    {
        public int DoorNumber { get; set; }

        public DoorModes PreviousDoorMode { get; set; }

        public DoorModes NewDoorMode { get; set; }
    }

    public class DoorRemovedEvent : SessionEvent
    {
        public int DoorNumber { get; set; }
    }

    #endregion

    #region Output events

    public class OutputAddedEvent : SessionEvent
    {
        public int OutputNumber { get; set; }

        public bool IsOn { get; set; }
    }

    public class OutputStateChangedEvent : SessionEvent
    {
        public int OutputNumber { get; set; }

        public bool IsOn { get; set; }
    }

    public class OutputRemovedEvent : SessionEvent
    {
        public int OutputNumber { get; set; }
    }

    #endregion
}
