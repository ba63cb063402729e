// Stand-in for the panel maker's SDK (Ixdalin.Security.Sdk): SessionManager, SdkProfile and the sessions to simulated panels.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Ixdalin.Core.Enumerations;
using Ixdalin.Cryptography.Interfaces;
using Ixdalin.Security.Sdk.Dtos;
using Ixdalin.Security.Sdk.Enumerations;
using Ixdalin.Security.Sdk.Interfaces;
using Ixdalin.Security.Sdk.Messages;
using Ixdalin.Security.Sdk.Simulation;
using Ixdalin.TransportProvider;

namespace Ixdalin.Security.Sdk
{
    /// <summary>How to reach and log on to a panel.</summary>
    public class SdkProfile
    {
        public ProductIds ProductId { get; set; }

        public Mode2ConnectionUsers Mode2ConnectionUser { get; set; }

        public string PanelIpAddress { get; set; }

        public int PanelPort { get; set; }

        public string ConnectionPasscode { get; set; }

        internal SdkProfile Copy()
        {
            return (SdkProfile)MemberwiseClone();
        }
    }

    /// <summary>
    /// Sessions to panels and the message bus their commands and events travel on. Everything is
    /// published on the caller's thread, except a connect started on a Windows Forms UI thread:
    /// that one runs on a worker thread, as the panel's answers arrive on the SDK's threads.
    /// </summary>
    public class SessionManager
    {
        private static int s_nLastSessionId;

        private readonly ITransportProviderFactory m_oTransportProviderFactory;
        private readonly ICryptographer m_oCryptographer;
        private readonly MessageBus m_oMessageBus = new MessageBus();
        private readonly ConcurrentDictionary<int, Session> m_dicSessions = new ConcurrentDictionary<int, Session>();

        public SessionManager(ITransportProviderFactory transportProviderFactory, ICryptographer cryptographer)
        {
            m_oTransportProviderFactory = transportProviderFactory ?? throw new ArgumentNullException(nameof(transportProviderFactory));
            m_oCryptographer = cryptographer ?? throw new ArgumentNullException(nameof(cryptographer));
            m_oMessageBus.GetEvent<SessionCommand>().Subscribe(ExecuteCommand);
        }

        public IMessageBus MessageBus => m_oMessageBus;

        public int InitializeSession(SdkProfile sdkProfile)
        {
            return InitializeSession(sdkProfile, null);
        }

        /// <summary>Creates a session (not yet connected) and returns its id, a positive number unique in the process.</summary>
        /// <param name="cryptographer">Protects this session's passcode; null uses the manager's.</param>
        public int InitializeSession(SdkProfile sdkProfile, ICryptographer cryptographer)
        {
            if (sdkProfile == null)
            {
                throw new ArgumentNullException(nameof(sdkProfile));
            }
            var oSession = new Session(Interlocked.Increment(ref s_nLastSessionId), this, sdkProfile.Copy(),
                cryptographer ?? m_oCryptographer);
            m_dicSessions[oSession.Id] = oSession;
            return oSession.Id;
        }

        public bool IsSessionConnected(int sessionId)
        {
            return m_dicSessions.TryGetValue(sessionId, out var oSession) && oSession.IsConnected;
        }

        /// <summary>
        /// Connects the session. Success publishes SessionConnectedEvent and then the panel's
        /// state, as the kinds of requestedEvents ask; failure publishes SessionConnectFailedEvent.
        /// </summary>
        /// <param name="autoReconnect">Whether a lost connection is to be re-established.</param>
        public Task ConnectAutomationSession(int sessionId, List<RequestedEvent> requestedEvents, bool autoReconnect)
        {
            var oSession = GetSession(sessionId);
            var lstRequested = (requestedEvents ?? new List<RequestedEvent>()).Where(oEvent => oEvent != null).ToList();
            var oContext = SynchronizationContext.Current;
            if (oContext != null && oContext.GetType().FullName == "System.Windows.Forms.WindowsFormsSynchronizationContext")
            {
                return Task.Run(() => Connect(oSession, lstRequested, autoReconnect));
            }
            Connect(oSession, lstRequested, autoReconnect);
            return Task.CompletedTask;
        }

        /// <summary>Disconnects a connected session, answered by SessionClosedEvent (RegularShutdown).</summary>
        public void DisconnectSession(int sessionId)
        {
            if (m_dicSessions.TryGetValue(sessionId, out var oSession))
            {
                Disconnect(oSession);
            }
        }

        /// <summary>Forgets the session, disconnecting it first if need be.</summary>
        public void DestroySession(int sessionId)
        {
            if (m_dicSessions.TryRemove(sessionId, out var oSession))
            {
                Disconnect(oSession);
            }
        }

        internal void Publish(SessionEvent oEvent)
        {
            m_oMessageBus.Publish(oEvent);
        }

        private Session GetSession(int nSessionId)
        {
            if (!m_dicSessions.TryGetValue(nSessionId, out var oSession))
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                    "There is no session {0}.", nSessionId), "sessionId");
            }
            return oSession;
        }

        private void Connect(Session oSession, List<RequestedEvent> lstRequested, bool bAutoReconnect)
        {
            // Decided under the session's lock, published after it: a subscriber may wait on a
            // thread that is about to disconnect this session.
            SessionConnectFailedEvent oFailure;
            List<PanelChange> lstState;
            SimulatedPanel oPanel;
            lock (oSession)
            {
                if (oSession.IsConnected)
                {
                    return;
                }
                oSession.SetRequestedEvents(lstRequested);
                oSession.AutoReconnect = bAutoReconnect;
                oFailure = TryConnect(oSession, out lstState);
                oPanel = oSession.Panel;
            }
            if (oFailure != null)
            {
                Publish(oFailure);
                return;
            }

            Publish(new SessionConnectedEvent
            {
                SessionId = oSession.Id,
                PanelFirmwareVersion = new FirmwareVersion
                    { VersionNumber = oPanel.FirmwareVersion.VersionNumber, Revision = oPanel.FirmwareVersion.Revision },
                AutomationProtocolVersion = new ProtocolVersion
                    { Major = oPanel.ProtocolVersion.Major, Minor = oPanel.ProtocolVersion.Minor, Micro = oPanel.ProtocolVersion.Micro }
            });
            foreach (var oChange in lstState.Where(oChange => oSession.Wants(oChange.Kind)))
            {
                Publish(oChange.Create(oSession.Id));
            }
        }

        /// <summary>Opens the transport and logs on; returns the failure, or null with the session attached to its panel.</summary>
        private SessionConnectFailedEvent TryConnect(Session oSession, out List<PanelChange> lstState)
        {
            lstState = null;
            var oProfile = oSession.Profile;
            var strPanel = string.Format(CultureInfo.InvariantCulture, "{0}:{1}", oProfile.PanelIpAddress, oProfile.PanelPort);
            ITransportProvider oTransport = null;
            SimulatedPanel oPanel;
            try
            {
                oTransport = m_oTransportProviderFactory.CreateTransportProvider(oProfile.PanelIpAddress, oProfile.PanelPort);
                oTransport.Open();
                oPanel = (oTransport as SimulatedTransportProvider)?.Panel;
                if (oPanel == null)
                {
                    throw new NotSupportedException("The transport does not lead to a simulated panel.");
                }
            }
            catch (Exception oException)
            {
                oTransport?.Dispose();
                return Failure(oSession, ActionResults.ConnectionRefused, "No panel answers at " + strPanel + ": " + oException.Message, oException);
            }

            string strRefusal = null;
            var eResult = ActionResults.Success;
            if (oPanel.ProductId != oProfile.ProductId)
            {
                eResult = ActionResults.ProductIdMismatch;
                strRefusal = string.Format(CultureInfo.InvariantCulture, "The panel at {0} is a {1}, not a {2}.",
                    strPanel, oPanel.ProductId, oProfile.ProductId);
            }
            else if (!string.IsNullOrEmpty(oPanel.Passcode) && oSession.RevealPasscode() != oPanel.Passcode)
            {
                eResult = ActionResults.InvalidPasscode;
                strRefusal = "The panel at " + strPanel + " refused the passcode.";
            }
            if (strRefusal != null)
            {
                oTransport.Dispose();
                return Failure(oSession, eResult, strRefusal, new UnauthorizedAccessException(strRefusal));
            }

            oSession.Transport = oTransport;
            oSession.Panel = oPanel;
            oSession.IsConnected = true;
            lstState = oPanel.Attach(oSession);
            return null;
        }

        private static SessionConnectFailedEvent Failure(Session oSession, ActionResults eResult, string strMessage, Exception oException)
        {
            return new SessionConnectFailedEvent
            {
                SessionId = oSession.Id,
                ActionResult = eResult,
                Message = strMessage,
                Exception = oException
            };
        }

        private void Disconnect(Session oSession)
        {
            lock (oSession)
            {
                if (!oSession.IsConnected)
                {
                    return;
                }
                oSession.Panel.Detach(oSession);
                oSession.Transport.Close();
                oSession.Panel = null;
                oSession.Transport = null;
                oSession.IsConnected = false;
            }
            Publish(new SessionClosedEvent { SessionId = oSession.Id, SessionClosedReason = SessionClosedReasons.RegularShutdown });
        }

        /// <summary>A command for a session that is not connected (or not this manager's) is dropped, as there is no panel to carry it.</summary>
        private void ExecuteCommand(SessionCommand oCommand)
        {
            if (!m_dicSessions.TryGetValue(oCommand.SessionId, out var oSession))
            {
                return;
            }
            var oPanel = oSession.Panel;
            if (!oSession.IsConnected || oPanel == null)
            {
                return;
            }
            oPanel.Deliver(oPanel.Execute(oCommand), oSession);
        }
    }

    /// <summary>One session of a SessionManager.</summary>
    internal sealed class Session
    {
        private readonly ICryptographer m_oCryptographer;
        private readonly byte[] m_arrPasscode;
        private HashSet<PanelEventKind> m_setKinds = new HashSet<PanelEventKind>();

        public Session(int nId, SessionManager oManager, SdkProfile oProfile, ICryptographer oCryptographer)
        {
            Id = nId;
            Manager = oManager;
            Profile = oProfile;
            m_oCryptographer = oCryptographer;
            // The passcode is kept only encrypted.
            m_arrPasscode = oCryptographer.Encrypt(Encoding.UTF8.GetBytes(oProfile.ConnectionPasscode ?? string.Empty));
            oProfile.ConnectionPasscode = null;
        }

        public int Id { get; }

        public SessionManager Manager { get; }

        public SdkProfile Profile { get; }

        public volatile bool IsConnected;

        public bool AutoReconnect { get; set; }

        public SimulatedPanel Panel { get; set; }

        public ITransportProvider Transport { get; set; }

        public string RevealPasscode()
        {
            return Encoding.UTF8.GetString(m_oCryptographer.Decrypt(m_arrPasscode));
        }

        public void SetRequestedEvents(IEnumerable<RequestedEvent> lstRequested)
        {
            m_setKinds = new HashSet<PanelEventKind>(lstRequested.Select(oEvent => KindOf(oEvent.PanelEvent)));
        }

        public bool Wants(PanelEventKind eKind)
        {
            return eKind == PanelEventKind.Panel || m_setKinds.Contains(eKind);
        }

        public void Publish(SessionEvent oEvent)
        {
            Manager.Publish(oEvent);
        }

        private static PanelEventKind KindOf(PanelEvents eEvent)
        {
            switch (eEvent)
            {
                case PanelEvents.AreaInfo:
                case PanelEvents.AreaDynamics:
                    return PanelEventKind.Area;
                case PanelEvents.PointState:
                    return PanelEventKind.Point;
                case PanelEvents.DoorInfo:
                case PanelEvents.DoorState:
                    return PanelEventKind.Door;
                case PanelEvents.OutputInfo:
                case PanelEvents.OutputState:
                    return PanelEventKind.Output;
                default:
                    return PanelEventKind.Panel;
            }
        }
    }
}
