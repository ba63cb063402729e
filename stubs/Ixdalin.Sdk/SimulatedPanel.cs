// Stand-in for the intrusion panels the SDK talks to: panels simulated from SimulatedPanels.xml, keyed by address and port.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Ixdalin.Core.Enumerations;
using Ixdalin.Security.Sdk.Dtos;
using Ixdalin.Security.Sdk.Enumerations;
using Ixdalin.Security.Sdk.Messages;

namespace Ixdalin.Security.Sdk.Simulation
{
    /// <summary>What a panel event is about; a connected session gets panel-level events and the kinds its requested events name.</summary>
    internal enum PanelEventKind
    {
        /// <summary>
        /// Simulates intrusion panels read from an XML data file, named by an environment variable
        /// or otherwise looked for beside the assembly, loaded lazily once and kept until Reset
        /// makes the next Find read the file again. Each panel keeps its areas, points, doors and
        /// outputs in dictionaries sorted by number, and all of its state is guarded by one lock. A
        /// session that attaches gets the panel's current state as "added" changes. Execute applies
        /// a command under that lock and returns the resulting changes as closures over values
        /// captured at that moment. The caller hands them to Deliver, which gives each change to
        /// the commanding session and to every other session that asked for its kind.
        /// </summary>
        Panel,
        Area,
        Point,
        Door,
        Output
    }

    /// <summary>One state change of a panel, turned into an event for each session that gets it.</summary>
    internal sealed class PanelChange
    {
        public PanelChange(PanelEventKind eKind, Func<int, SessionEvent> fnCreate)
        {
            Kind = eKind;
            Create = fnCreate;
        }

        public PanelEventKind Kind { get; }

        /// <summary>Makes the event for a session id.</summary>
        public Func<int, SessionEvent> Create { get; }
    }

    internal sealed class SimulatedArea
    {
        public int Number;
        public string Label;
        public AreaArmingStates ArmState;
        public List<Alarm> Alarms = new List<Alarm>();
        public bool BellsActive;
    }

    internal sealed class SimulatedPoint
    {
        public int Number;
        public string Label;
        public int AreaNumber;
        public PointStatuses Status;
        public PointFaultStates FaultState;
        /// <summary>Bypassed by a forced arm; a disarm takes the bypass back.</summary>
        public bool ForceBypassed;
    }

    internal sealed class SimulatedDoor
    {
        public int Number;
        public string Label;
        public DoorModes Mode;
    }

    internal sealed class SimulatedOutput
    {
        public int Number;
        public string Label;
        public bool IsOn;
    }

    /// <summary>
    /// A panel's state, shared by every session connected to it (in any SessionManager of the
    /// process). Commands change the state and return the changes; the caller delivers them.
    /// </summary>
    internal sealed class SimulatedPanel
    {
        internal const string DATA_FILE_NAME = "SimulatedPanels.xml";

        /// <summary>Names another data file to read instead of the one beside the assembly.</summary>
        internal const string DATA_FILE_VARIABLE = "IXDALIN_SIMULATED_PANELS";

        private static Lazy<List<SimulatedPanel>> s_lstPanels =
            new Lazy<List<SimulatedPanel>>(Load, LazyThreadSafetyMode.ExecutionAndPublication);

        /// <summary>Powers the simulated panels off and on: they read their data file anew.</summary>
        public static void Reset()
        {
            s_lstPanels = new Lazy<List<SimulatedPanel>>(Load, LazyThreadSafetyMode.ExecutionAndPublication);
        }

        private readonly object m_oLock = new object();
        private readonly List<Session> m_lstSessions = new List<Session>();
        private readonly SortedDictionary<int, SimulatedArea> m_dicAreas = new SortedDictionary<int, SimulatedArea>();
        private readonly SortedDictionary<int, SimulatedPoint> m_dicPoints = new SortedDictionary<int, SimulatedPoint>();
        private readonly SortedDictionary<int, SimulatedDoor> m_dicDoors = new SortedDictionary<int, SimulatedDoor>();
        private readonly SortedDictionary<int, SimulatedOutput> m_dicOutputs = new SortedDictionary<int, SimulatedOutput>();
        private PowerStates m_ePowerState;
        private BatteryStates m_eBatteryState;
        private EventLogStates m_eEventLogState;
        private TimeSpan m_tsClockOffset;

        public string Address { get; private set; }

        public int Port { get; private set; }

        public ProductIds ProductId { get; private set; }

        public FirmwareVersion FirmwareVersion { get; private set; }

        public ProtocolVersion ProtocolVersion { get; private set; }

        /// <summary>Empty: the panel takes any passcode.</summary>
        public string Passcode { get; private set; }

        /// <summary>The panel clock (set by SyncPanelTimeCommand).</summary>
        public DateTime Now
        {
            get
            {
                lock (m_oLock)
                {
                    return DateTime.Now + m_tsClockOffset;
                }
            }
        }

        #region Registry

        /// <summary>The panel listening at an address and port, or null.</summary>
        public static SimulatedPanel Find(string strAddress, int nPort)
        {
            var strTrimmed = (strAddress ?? string.Empty).Trim();
            return s_lstPanels.Value.FirstOrDefault(oPanel => oPanel.Port == nPort &&
                string.Equals(oPanel.Address, strTrimmed, StringComparison.OrdinalIgnoreCase));
        }

        private static List<SimulatedPanel> Load()
        {
            var strPath = FindDataFile();
            var oDocument = XDocument.Load(strPath);
            if (oDocument.Root == null || oDocument.Root.Name.LocalName != "SimulatedPanels")
            {
                throw new InvalidDataException(strPath + ": the root element must be <SimulatedPanels>.");
            }
            var lstPanels = new List<SimulatedPanel>();
            foreach (var oElement in oDocument.Root.Elements("Panel"))
            {
                var oPanel = Parse(oElement, strPath);
                if (lstPanels.Any(oOther => oOther.Port == oPanel.Port &&
                    string.Equals(oOther.Address, oPanel.Address, StringComparison.OrdinalIgnoreCase)))
                {
                    throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture,
                        "{0}: two panels at {1}:{2}.", strPath, oPanel.Address, oPanel.Port));
                }
                lstPanels.Add(oPanel);
            }
            return lstPanels;
        }

        private static string FindDataFile()
        {
            var strOverride = Environment.GetEnvironmentVariable(DATA_FILE_VARIABLE);
            if (!string.IsNullOrEmpty(strOverride))
            {
                if (!File.Exists(strOverride))
                {
                    throw new FileNotFoundException(DATA_FILE_VARIABLE + " names a file that does not exist.", strOverride);
                }
                return strOverride;
            }

            // The directory of the stub assembly; CodeBase first, as test runners may run a
            // shadow copy from elsewhere.
            var oAssembly = typeof(SimulatedPanel).Assembly;
            var lstDirectories = new List<string>();
            try
            {
                lstDirectories.Add(Path.GetDirectoryName(new Uri(oAssembly.CodeBase).LocalPath));
            }
            catch (Exception)
            {
                // No usable CodeBase; the other candidates remain.
            }
            lstDirectories.Add(Path.GetDirectoryName(oAssembly.Location));
            lstDirectories.Add(AppDomain.CurrentDomain.BaseDirectory);

            foreach (var strDirectory in lstDirectories.Where(strDirectory => !string.IsNullOrEmpty(strDirectory)))
            {
                var strPath = Path.Combine(strDirectory, DATA_FILE_NAME);
                if (File.Exists(strPath))
                {
                    return strPath;
                }
            }
            throw new FileNotFoundException("The simulated panels' data file was not found beside the SDK stand-in.",
                Path.Combine(lstDirectories[0] ?? string.Empty, DATA_FILE_NAME));
        }

        private static SimulatedPanel Parse(XElement oElement, string strPath)
        {
            var oPanel = new SimulatedPanel
            {
                Address = Required(oElement, "address", strPath).Trim(),
                Port = ParseInt(oElement, "port", strPath, null),
                ProductId = ParseEnum<ProductIds>(oElement, "productId", strPath, null),
                Passcode = (string)oElement.Attribute("passcode") ?? string.Empty,
                m_ePowerState = ParseEnum(oElement, "power", strPath, (PowerStates?)PowerStates.Normal),
                m_eBatteryState = ParseEnum(oElement, "battery", strPath, (BatteryStates?)BatteryStates.Ok),
                m_eEventLogState = ParseEnum(oElement, "eventLog", strPath, (EventLogStates?)EventLogStates.Normal),
            };

            var arrFirmware = ParseNumbers(oElement, "firmware", "1.0", 2, strPath);
            oPanel.FirmwareVersion = new FirmwareVersion { VersionNumber = arrFirmware[0], Revision = arrFirmware[1] };
            var arrProtocol = ParseNumbers(oElement, "protocol", "1.0.0", 3, strPath);
            oPanel.ProtocolVersion = new ProtocolVersion { Major = arrProtocol[0], Minor = arrProtocol[1], Micro = arrProtocol[2] };

            foreach (var oChild in oElement.Elements("Area"))
            {
                var oArea = new SimulatedArea
                {
                    Number = ParseInt(oChild, "number", strPath, null),
                    Label = (string)oChild.Attribute("label") ?? string.Empty,
                    ArmState = ParseEnum(oChild, "armState", strPath, (AreaArmingStates?)AreaArmingStates.Disarmed),
                    BellsActive = ParseBool(oChild, "bells", strPath),
                };
                foreach (var oAlarm in oChild.Elements("Alarm"))
                {
                    var eItemType = ParseEnum(oAlarm, "item", strPath, (AlarmEventDetailTypes?)AlarmEventDetailTypes.Area);
                    oArea.Alarms.Add(new Alarm
                    {
                        AlarmType = ParseEnum<AlarmTypes>(oAlarm, "type", strPath, null),
                        ItemType = eItemType,
                        ItemNumber = eItemType == AlarmEventDetailTypes.Area
                            ? ParseInt(oAlarm, "number", strPath, oArea.Number)
                            : ParseInt(oAlarm, "number", strPath, null),
                    });
                }
                Add(oPanel.m_dicAreas, oArea.Number, oArea, oChild, strPath);
            }

            foreach (var oChild in oElement.Elements("Point"))
            {
                var oPoint = new SimulatedPoint
                {
                    Number = ParseInt(oChild, "number", strPath, null),
                    Label = (string)oChild.Attribute("label") ?? string.Empty,
                    AreaNumber = ParseInt(oChild, "area", strPath, null),
                    Status = ParseEnum(oChild, "status", strPath, (PointStatuses?)PointStatuses.Normal),
                };
                oPoint.FaultState = ParseBool(oChild, "bypassed", strPath) ? PointFaultStates.Bypassed : UnbypassedFaultState(oPoint);
                if (!oPanel.m_dicAreas.ContainsKey(oPoint.AreaNumber))
                {
                    throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture,
                        "{0}: point {1} is in area {2}, which the panel does not list.", strPath, oPoint.Number, oPoint.AreaNumber));
                }
                Add(oPanel.m_dicPoints, oPoint.Number, oPoint, oChild, strPath);
            }

            foreach (var oChild in oElement.Elements("Door"))
            {
                var oDoor = new SimulatedDoor
                {
                    Number = ParseInt(oChild, "number", strPath, null),
                    Label = (string)oChild.Attribute("label") ?? string.Empty,
                    Mode = ParseEnum(oChild, "mode", strPath, (DoorModes?)DoorModes.Locked),
                };
                Add(oPanel.m_dicDoors, oDoor.Number, oDoor, oChild, strPath);
            }

            foreach (var oChild in oElement.Elements("Output"))
            {
                var oOutput = new SimulatedOutput
                {
                    Number = ParseInt(oChild, "number", strPath, null),
                    Label = (string)oChild.Attribute("label") ?? string.Empty,
                    IsOn = ParseBool(oChild, "on", strPath),
                };
                Add(oPanel.m_dicOutputs, oOutput.Number, oOutput, oChild, strPath);
            }
            return oPanel;
        }

        private static void Add<T>(SortedDictionary<int, T> dicItems, int nNumber, T oItem, XElement oElement, string strPath)
        {
            if (nNumber <= 0 || dicItems.ContainsKey(nNumber))
            {
                throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture,
                    "{0}: <{1} number=\"{2}\"> is not a new positive number.", strPath, oElement.Name.LocalName, nNumber));
            }
            dicItems.Add(nNumber, oItem);
        }

        private static string Required(XElement oElement, string strName, string strPath)
        {
            var strValue = (string)oElement.Attribute(strName);
            if (string.IsNullOrWhiteSpace(strValue))
            {
                throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture,
                    "{0}: <{1}> needs the attribute {2}.", strPath, oElement.Name.LocalName, strName));
            }
            return strValue;
        }

        private static int ParseInt(XElement oElement, string strName, string strPath, int? nDefault)
        {
            var strValue = (string)oElement.Attribute(strName);
            if (strValue == null && nDefault.HasValue)
            {
                return nDefault.Value;
            }
            strValue = Required(oElement, strName, strPath);
            if (!int.TryParse(strValue.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var nValue))
            {
                throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture,
                    "{0}: <{1} {2}=\"{3}\"> is not a number.", strPath, oElement.Name.LocalName, strName, strValue));
            }
            return nValue;
        }

        private static bool ParseBool(XElement oElement, string strName, string strPath)
        {
            var strValue = (string)oElement.Attribute(strName);
            if (strValue == null)
            {
                return false;
            }
            if (!bool.TryParse(strValue.Trim(), out var bValue))
            {
                throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture,
                    "{0}: <{1} {2}=\"{3}\"> is not true or false.", strPath, oElement.Name.LocalName, strName, strValue));
            }
            return bValue;
        }

        private static T ParseEnum<T>(XElement oElement, string strName, string strPath, T? eDefault) where T : struct
        {
            var strValue = (string)oElement.Attribute(strName);
            if (strValue == null && eDefault.HasValue)
            {
                return eDefault.Value;
            }
            strValue = Required(oElement, strName, strPath).Trim();
            if (!Enum.TryParse(strValue, true, out T eValue) || !Enum.IsDefined(typeof(T), eValue))
            {
                throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture,
                    "{0}: <{1} {2}=\"{3}\"> is none of {4}.", strPath, oElement.Name.LocalName, strName, strValue,
                    string.Join(", ", Enum.GetNames(typeof(T)))));
            }
            return eValue;
        }

        private static int[] ParseNumbers(XElement oElement, string strName, string strDefault, int nCount, string strPath)
        {
            var strValue = (string)oElement.Attribute(strName) ?? strDefault;
            var arrParts = strValue.Split('.');
            var arrNumbers = new int[nCount];
            if (arrParts.Length != nCount || arrParts.Where((strPart, i) =>
                !int.TryParse(strPart, NumberStyles.None, CultureInfo.InvariantCulture, out arrNumbers[i])).Any())
            {
                throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture,
                    "{0}: <{1} {2}=\"{3}\"> must be {4} numbers joined by dots.", strPath, oElement.Name.LocalName, strName, strValue, nCount));
            }
            return arrNumbers;
        }

        #endregion

        #region Sessions

        /// <summary>Attaches a session and returns the panel's state as "added" changes, in the order a panel reports them.</summary>
        public List<PanelChange> Attach(Session oSession)
        {
            lock (m_oLock)
            {
                if (!m_lstSessions.Contains(oSession))
                {
                    m_lstSessions.Add(oSession);
                }
                return Snapshot();
            }
        }

        public void Detach(Session oSession)
        {
            lock (m_oLock)
            {
                m_lstSessions.Remove(oSession);
            }
        }

        /// <summary>
        /// Hands changes to the attached sessions: the session whose command caused them gets
        /// every change, the others the kinds they asked for.
        /// </summary>
        public void Deliver(List<PanelChange> lstChanges, Session oCommander)
        {
            Session[] arrSessions;
            lock (m_oLock)
            {
                arrSessions = m_lstSessions.ToArray();
            }
            foreach (var oSession in arrSessions)
            {
                foreach (var oChange in lstChanges)
                {
                    if (oSession == oCommander || oSession.Wants(oChange.Kind))
                    {
                        oSession.Publish(oChange.Create(oSession.Id));
                    }
                }
            }
        }

        /// <summary>
        /// Everything is announced before any label or area assignment follows, so a listener that
        /// waits for the details of what was announced is done only at the end.
        /// </summary>
        private List<PanelChange> Snapshot()
        {
            var lstChanges = new List<PanelChange>();
            var ePower = m_ePowerState;
            var eBattery = m_eBatteryState;
            var eEventLog = m_eEventLogState;
            lstChanges.Add(new PanelChange(PanelEventKind.Panel, nId => new PowerStateChangedEvent
                { SessionId = nId, PreviousPowerState = PowerStates.Unknown, NewPowerState = ePower }));
            lstChanges.Add(new PanelChange(PanelEventKind.Panel, nId => new BatteryStateChangedEvent
                { SessionId = nId, PreviousBatteryState = BatteryStates.Unknown, NewBatteryState = eBattery }));
            lstChanges.Add(new PanelChange(PanelEventKind.Panel, nId => new EventLogStateChangedEvent
                { SessionId = nId, PreviousEventLogState = EventLogStates.Unknown, NewEventLogState = eEventLog }));

            foreach (var oArea in m_dicAreas.Values)
            {
                var nNumber = oArea.Number;
                var eState = oArea.ArmState;
                var bReady = IsReadyToArm(oArea);
                var arrAlarms = CopyAlarms(oArea);
                lstChanges.Add(new PanelChange(PanelEventKind.Area, nId => new AreaAddedEvent
                    { SessionId = nId, AreaNumber = nNumber, NewAreaArmState = eState, NewReadyToArm = bReady, NewAlarmList = CopyAlarms(arrAlarms) }));
            }
            foreach (var oPoint in m_dicPoints.Values)
            {
                var nNumber = oPoint.Number;
                var eStatus = oPoint.Status;
                var eFault = oPoint.FaultState;
                lstChanges.Add(new PanelChange(PanelEventKind.Point, nId => new PointAddedEvent
                    { SessionId = nId, PointNumber = nNumber, PointStatus = eStatus, PointFaultState = eFault }));
            }
            // After the points: announcing a point resets its alarm type until the area's alarm state.
            foreach (var oArea in m_dicAreas.Values.Where(oArea => oArea.Alarms.Count > 0))
            {
                lstChanges.Add(AlarmChange(oArea));
            }
            foreach (var oDoor in m_dicDoors.Values)
            {
                var nNumber = oDoor.Number;
                var eMode = oDoor.Mode;
                lstChanges.Add(new PanelChange(PanelEventKind.Door, nId => new DoorAddedEvent
                    { SessionId = nId, DoorNumber = nNumber, DoorMode = eMode }));
            }
            foreach (var oOutput in m_dicOutputs.Values)
            {
                var nNumber = oOutput.Number;
                var bOn = oOutput.IsOn;
                lstChanges.Add(new PanelChange(PanelEventKind.Output, nId => new OutputAddedEvent
                    { SessionId = nId, OutputNumber = nNumber, IsOn = bOn }));
            }
            foreach (var oPoint in m_dicPoints.Values)
            {
                var nNumber = oPoint.Number;
                var nArea = oPoint.AreaNumber;
                lstChanges.Add(new PanelChange(PanelEventKind.Point, nId => new PointAreaChangedEvent
                    { SessionId = nId, PointNumber = nNumber, PreviousAreaNumber = 0, NewAreaNumber = nArea }));
            }
            lstChanges.AddRange(m_dicAreas.Values.Select(o => LabelChange(PanelEventKind.Area, EntityTextTypes.AreaLabel, o.Number, o.Label)));
            lstChanges.AddRange(m_dicPoints.Values.Select(o => LabelChange(PanelEventKind.Point, EntityTextTypes.PointLabel, o.Number, o.Label)));
            lstChanges.AddRange(m_dicDoors.Values.Select(o => LabelChange(PanelEventKind.Door, EntityTextTypes.DoorLabel, o.Number, o.Label)));
            lstChanges.AddRange(m_dicOutputs.Values.Select(o => LabelChange(PanelEventKind.Output, EntityTextTypes.OutputLabel, o.Number, o.Label)));
            return lstChanges;
        }

        #endregion

        #region Commands

        /// <summary>Carries out a command and returns the changes it made, in order.</summary>
        public List<PanelChange> Execute(SessionCommand oCommand)
        {
            var lstChanges = new List<PanelChange>();
            lock (m_oLock)
            {
                switch (oCommand)
                {
                    case ArmAreasCommand oArm:
                        foreach (var oArea in Areas(oArm.AreaNumbers))
                        {
                            ExecuteAreaCommand(oArea, oArm.AreaCommand, oArm.Force, lstChanges);
                        }
                        break;

                    case ActivateBellsCommand oBells:
                        foreach (var oArea in Areas(oBells.AreaNumbers))
                        {
                            oArea.BellsActive = true;
                        }
                        break;

                    case SilenceBellsCommand oBells:
                        foreach (var oArea in Areas(oBells.AreaNumbers))
                        {
                            oArea.BellsActive = false;
                        }
                        break;

                    case ResetSensorsCommand _:
                        // Accepted: the simulated sensors hold no latched state to reset.
                        break;

                    case BypassPointsCommand oBypass:
                        foreach (var oPoint in Points(oBypass.PointNumbers))
                        {
                            oPoint.ForceBypassed = false;
                            SetPointFaultState(oPoint, PointFaultStates.Bypassed, lstChanges, true);
                        }
                        break;

                    case UnbypassPointsCommand oUnbypass:
                        foreach (var oPoint in Points(oUnbypass.PointNumbers))
                        {
                            oPoint.ForceBypassed = false;
                            SetPointFaultState(oPoint, UnbypassedFaultState(oPoint), lstChanges, true);
                        }
                        break;

                    case SetDoorModeCommand oDoorCommand:
                        if (m_dicDoors.TryGetValue(oDoorCommand.DoorNumber, out var oDoor))
                        {
                            var ePrevious = oDoor.Mode;
                            // A missing door does not answer to commands.
                            if (oDoor.Mode != DoorModes.Missing)
                            {
                                oDoor.Mode = DoorModeAfter(oDoorCommand.DoorCommand);
                            }
                            var nNumber = oDoor.Number;
                            var eNew = oDoor.Mode;
                            lstChanges.Add(new PanelChange(PanelEventKind.Door, nId => new DoorStateChangedEvent
                                { SessionId = nId, DoorNumber = nNumber, PreviousDoorMode = ePrevious, NewDoorMode = eNew }));
                        }
                        break;

                    case ControlOutputCommand oOutputCommand:
                        if (m_dicOutputs.TryGetValue(oOutputCommand.OutputNumber, out var oOutput))
                        {
                            oOutput.IsOn = oOutputCommand.OutputCommand == OutputCommands.On;
                            var nNumber = oOutput.Number;
                            var bOn = oOutput.IsOn;
                            lstChanges.Add(new PanelChange(PanelEventKind.Output, nId => new OutputStateChangedEvent
                                { SessionId = nId, OutputNumber = nNumber, IsOn = bOn }));
                        }
                        break;

                    case SyncPanelTimeCommand oSync:
                        m_tsClockOffset = oSync.Time - DateTime.Now;
                        break;
                }
            }
            return lstChanges;
        }

        private void ExecuteAreaCommand(SimulatedArea oArea, AreaCommands eCommand, bool bForce, List<PanelChange> lstChanges)
        {
            var ePrevious = oArea.ArmState;
            var bPreviousReady = IsReadyToArm(oArea);

            // A disabled area takes no command; it is answered with its unchanged state.
            if (oArea.ArmState != AreaArmingStates.AreaDisabled)
            {
                switch (eCommand)
                {
                    case AreaCommands.DisarmAlarms:
                        foreach (var oPoint in PointsOf(oArea).Where(oPoint => oPoint.ForceBypassed))
                        {
                            oPoint.ForceBypassed = false;
                            SetPointFaultState(oPoint, UnbypassedFaultState(oPoint), lstChanges, false);
                        }
                        oArea.ArmState = AreaArmingStates.Disarmed;
                        oArea.BellsActive = false;
                        if (oArea.Alarms.Count > 0)
                        {
                            oArea.Alarms.Clear();
                            lstChanges.Add(AlarmChange(oArea));
                        }
                        break;

                    case AreaCommands.CancelBypass:
                        foreach (var oPoint in PointsOf(oArea).Where(oPoint => oPoint.FaultState == PointFaultStates.Bypassed))
                        {
                            oPoint.ForceBypassed = false;
                            SetPointFaultState(oPoint, UnbypassedFaultState(oPoint), lstChanges, false);
                        }
                        break;

                    default:
                        var bForced = bForce || eCommand == AreaCommands.ForceArmAway || eCommand == AreaCommands.ForceArmAwayInstantly ||
                            eCommand == AreaCommands.ForceArmStay || eCommand == AreaCommands.ForceArmStayInstantly;
                        // An area that is not ready arms only by force, which bypasses its faulted points.
                        if (bPreviousReady || bForced)
                        {
                            foreach (var oPoint in PointsOf(oArea).Where(IsFaultedAndNotBypassed))
                            {
                                oPoint.ForceBypassed = true;
                                SetPointFaultState(oPoint, PointFaultStates.Bypassed, lstChanges, false);
                            }
                            oArea.ArmState = ArmStateAfter(eCommand);
                        }
                        break;
                }
            }
            lstChanges.Add(ArmChange(oArea, ePrevious, bPreviousReady));
        }

        private static AreaArmingStates ArmStateAfter(AreaCommands eCommand)
        {
            switch (eCommand)
            {
                case AreaCommands.ArmAwayInstantly:
                case AreaCommands.ForceArmAwayInstantly:
                    return AreaArmingStates.AllOnInstantArmed;
                case AreaCommands.ArmAwayExtend:
                    return AreaArmingStates.AllOnExitDelay;
                case AreaCommands.ArmStay:
                case AreaCommands.ForceArmStay:
                    return AreaArmingStates.PartOnDelay;
                case AreaCommands.ArmStayInstantly:
                case AreaCommands.ForceArmStayInstantly:
                    return AreaArmingStates.PartOnInstant;
                case AreaCommands.ArmStayExtend:
                    return AreaArmingStates.PartOnExitDelay;
                default:
                    return AreaArmingStates.AreaOn;
            }
        }

        private static DoorModes DoorModeAfter(DoorCommands eCommand)
        {
            switch (eCommand)
            {
                case DoorCommands.DoorUnlock:
                    return DoorModes.UnLocked;
                case DoorCommands.DoorCycle:
                    return DoorModes.CycleDoor;
                case DoorCommands.DoorOffline:
                    return DoorModes.NoEntryDoorMode;
                default:
                    // DoorLock, and DoorLockOffice, which ends an office unlock.
                    return DoorModes.Locked;
            }
        }

        /// <summary>
        /// Sets a point's fault state and records the point change; with bReportArea also a
        /// change of its area's readiness to arm.
        /// </summary>
        private void SetPointFaultState(SimulatedPoint oPoint, PointFaultStates eFaultState, List<PanelChange> lstChanges, bool bReportArea)
        {
            m_dicAreas.TryGetValue(oPoint.AreaNumber, out var oArea);
            var bPreviousReady = oArea != null && IsReadyToArm(oArea);
            var ePreviousFault = oPoint.FaultState;
            oPoint.FaultState = eFaultState;

            var nNumber = oPoint.Number;
            var eStatus = oPoint.Status;
            lstChanges.Add(new PanelChange(PanelEventKind.Point, nId => new PointStateChangedEvent
            {
                SessionId = nId,
                PointNumber = nNumber,
                PreviousPointStatus = eStatus,
                NewPointStatus = eStatus,
                PreviousPointFaultState = ePreviousFault,
                NewPointFaultState = eFaultState
            }));
            if (bReportArea && oArea != null && IsReadyToArm(oArea) != bPreviousReady)
            {
                lstChanges.Add(ArmChange(oArea, oArea.ArmState, bPreviousReady));
            }
        }

        #endregion

        #region Helpers

        private IEnumerable<SimulatedArea> Areas(IEnumerable<int> lstNumbers)
        {
            return lstNumbers.Distinct().Where(m_dicAreas.ContainsKey).Select(n => m_dicAreas[n]).ToList();
        }

        private IEnumerable<SimulatedPoint> Points(IEnumerable<int> lstNumbers)
        {
            return lstNumbers.Distinct().Where(m_dicPoints.ContainsKey).Select(n => m_dicPoints[n]).ToList();
        }

        private IEnumerable<SimulatedPoint> PointsOf(SimulatedArea oArea)
        {
            return m_dicPoints.Values.Where(oPoint => oPoint.AreaNumber == oArea.Number).ToList();
        }

        private static bool IsFaulted(PointStatuses eStatus)
        {
            return eStatus == PointStatuses.Open || eStatus == PointStatuses.Short || eStatus == PointStatuses.Missing;
        }

        private static bool IsFaultedAndNotBypassed(SimulatedPoint oPoint)
        {
            return IsFaulted(oPoint.Status) && oPoint.FaultState != PointFaultStates.Bypassed;
        }

        private static PointFaultStates UnbypassedFaultState(SimulatedPoint oPoint)
        {
            return IsFaulted(oPoint.Status) ? PointFaultStates.Faulted : PointFaultStates.Normal;
        }

        /// <summary>Ready when none of the area's points is faulted without being bypassed.</summary>
        private bool IsReadyToArm(SimulatedArea oArea)
        {
            return !m_dicPoints.Values.Any(oPoint => oPoint.AreaNumber == oArea.Number && IsFaultedAndNotBypassed(oPoint));
        }

        private PanelChange ArmChange(SimulatedArea oArea, AreaArmingStates ePrevious, bool bPreviousReady)
        {
            var nNumber = oArea.Number;
            var eNew = oArea.ArmState;
            var bReady = IsReadyToArm(oArea);
            return new PanelChange(PanelEventKind.Area, nId => new AreaArmStateEvent
            {
                SessionId = nId,
                AreaNumber = nNumber,
                PreviousAreaArmState = ePrevious,
                NewAreaArmState = eNew,
                PreviousReadyToArm = bPreviousReady,
                NewReadyToArm = bReady
            });
        }

        private static PanelChange AlarmChange(SimulatedArea oArea)
        {
            var nNumber = oArea.Number;
            var arrAlarms = CopyAlarms(oArea);
            return new PanelChange(PanelEventKind.Area, nId => new AreaAlarmStateEvent
                { SessionId = nId, AreaNumber = nNumber, NewAlarmList = CopyAlarms(arrAlarms) });
        }

        private static PanelChange LabelChange(PanelEventKind eKind, EntityTextTypes eType, int nNumber, string strLabel)
        {
            return new PanelChange(eKind, nId => new EntityTextChangedEvent
                { SessionId = nId, EntityTextTypes = eType, EntityNumber = nNumber, EntityText = strLabel });
        }

        private static List<Alarm> CopyAlarms(SimulatedArea oArea)
        {
            return CopyAlarms(oArea.Alarms);
        }

        private static List<Alarm> CopyAlarms(IEnumerable<Alarm> lstAlarms)
        {
            return lstAlarms.Select(oAlarm => new Alarm
                { AlarmType = oAlarm.AlarmType, ItemType = oAlarm.ItemType, ItemNumber = oAlarm.ItemNumber }).ToList();
        }

        #endregion
    }
}

namespace Ixdalin.Security.Sdk.Simulation
{
    /// <summary>
    /// What the host stand-in or a test may do to the simulated panels: power them off and on, or
    /// make one report a change of its own (a battery fault, an alarm, a removed item).
    /// </summary>
    public static class SimulatedPanels
    {
        public static void Reset()
        {
            SimulatedPanel.Reset();
        }

        /// <summary>Sends the event made for each attached session; false when no panel listens there.</summary>
        public static bool Report(string strAddress, int nPort, Func<int, SessionEvent> fnEvent)
        {
            var oPanel = SimulatedPanel.Find(strAddress, nPort);
            oPanel?.Deliver(new List<PanelChange> { new PanelChange(PanelEventKind.Panel, fnEvent) }, null);
            return oPanel != null;
        }
    }
}
