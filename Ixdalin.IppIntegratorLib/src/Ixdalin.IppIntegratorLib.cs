/*
 * Declares the managed side of a native COM library: enums for actions, properties, reporting
 * masks and status events, the COM interfaces that take them, three COM class wrappers, a
 * status-event struct, and a sink that forwards recorder callbacks to a delegate. Managed code
 * reaches the native objects through IppDeviceProviderClass or IppRecorderProviderClass. Each
 * hands out a manager by a string id and takes it back through ReturnManager with that id. A
 * recorder manager then gives out camera-control and player managers per channel. The device,
 * recorder and player managers take EIppActionType commands through Execute. Status comes back as
 * SIppStatusEventData, either pulled with GetNextStatusMessage or pushed through the
 * RecorderEventReceived event.
 */
namespace Ixdalin.IppIntegratorLib {
	
	
	/// <summary>
	/// Implements _IIppRecorderEvents and passes each incoming call on to
	/// m_RecorderEventReceivedDelegate. FHidden keeps the class out of type-library browsing.
	/// ClassInterfaceType.None means COM sees no class interface, so callbacks reach it only
	/// through _IIppRecorderEvents.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _IIppRecorderEvents_SinkHelper : _IIppRecorderEvents {
		
		/// <summary>
		/// Public field, so the code that creates the helper assigns it directly. While it is null,
		/// incoming events are dropped without any error.
		/// </summary>
		public _IIppRecorderEvents_RecorderEventReceivedEventHandler m_RecorderEventReceivedDelegate;
		
		/// <summary>
		/// Public integer that the constructor sets to 0. It plays no part in forwarding events;
		/// its value belongs to whoever holds the helper.
		/// </summary>
		public int m_dwCookie;
		
		/// <summary>
		/// pEvent goes on by reference, so a handler that changes the struct changes the caller's
		/// variable as well. With no delegate assigned, the call returns having done nothing.
		/// </summary>
		public void RecorderEventReceived(string bstrSource, ref SIppStatusEventData pEvent) {
			if ((this.m_RecorderEventReceivedDelegate != null)) {
				this.m_RecorderEventReceivedDelegate(bstrSource, ref pEvent);
				return;
			}
		}
		
		/// <summary>
		/// Internal, so only code in this assembly can create a helper. Both fields start empty,
		/// and the delegate must be set before events reach anyone.
		/// </summary>
		internal _IIppRecorderEvents_SinkHelper() {
			this.m_dwCookie = 0;
			this.m_RecorderEventReceivedDelegate = null;
		}
	}
	
    /// <summary>
    /// Command codes for the Execute methods of IIppDeviceManager, IIppPlayerManager and
    /// IIppRecorderManager. The numbers cross COM as 32-bit integers, so existing values must keep
    /// their numbers. The argument for a command travels separately: as a VARIANT object for the
    /// device and recorder managers, and as a plain int for the player manager.
    /// </summary>
    public enum EIppActionType : int {
        atNone = 0,

        atPlay = 1,

        atPause = 2,

        atStep = 3,

        atSeek = 4,

        atSpeed = 5,

        atTextOverlay = 6,

        atIvaOverlay = 7,

        atKeepAspectRatio = 8,

        atStop = 9,

        /// <summary>
        /// Audio, relay and alarm switching use one code per state rather than one code with a
        /// flag, e.g. atAudioInputOn is 10 and atAudioInputOff is 11.
        /// </summary>
        atAudioInputOn = 10,

        atAudioInputOff = 11,

        atAudioOutputOn = 12,

        atAudioOutputOff = 13,

        atAudioVolume = 14,

        atConnect = 15,

        atDisconnect = 16,

        atUpdateConfiguration = 17,

        atUseAbsolutePtzMode = 18,

        atUseNormalizedPtzMode = 19,

        atSetEncoder = 20,

        atSetStreamingProtocol = 21,

        atSetRelayOpen = 22,

        atSetRelayClosed = 23,

        atSetAlarmOn = 24,

        atSetAlarmOff = 25,

        atSetVirtualAlarmOn = 26,

        atSetVirtualAlarmOff = 27,

        /// <summary>
        /// The export commands fill the contiguous range 28 through 36. Any file name, time, format
        /// or size a setter needs must go in Execute's data argument.
        /// </summary>
        atStartExportingLive = 28,

        atStartExportingRecorded = 29,

        atStopExporting = 30,

        atSetExportFileName = 31,

        atSetExportStartTime = 32,

        atSetExportEndTime = 33,

        atSetExportFormat = 34,

        atSetExportMaxFiles = 35,

        atSetExportFileSize = 36,

        atSetEventMask = 37,

        atSwapAssets = 38,

        atRemoveAsset = 39,
    }

    /// <summary>
    /// Taken by IIppPlayerManager.InitializeStreaming and
    /// IIppRecorderManager.InitializePlayerManager. epuUnknown is the zero value, which is what an
    /// uninitialized field of this type holds.
    /// </summary>
    public enum EIppPlayerUsage : int {
        epuUnknown = 0,

        epuLive = 1,

        epuPlayback = 2,
    }

    /// <summary>
    /// Selects which property SetProperty and GetProperty of IIppRecorderManagerConfiguration act
    /// on. The value itself crosses as a VARIANT boxed in object, so callers cast GetProperty's
    /// result to whatever type the native side stored.
    /// </summary>
    public enum EIppPropertyType : int {
        ptNone = 0,

        ptUsername = 1,

        ptPasswordEncrypted = 2,

        ptPasswordDecrypted = 3,

        ptProtocol = 4,

        ptPort = 5,

        ptTimeout = 6,

        ptDescription = 7,

        ptName = 8,

        ptAssetId = 9,

        ptSourceId = 10,

        ptTrackId = 11,

        ptStreamId = 12,

        ptPtzModel = 13,

        ptFlags = 14,

        ptDeviceIp = 15,

        ptDeviceType = 16,
    }

    /// <summary>
    /// Each named value except reNone and reAnyAlarm is a single distinct bit, so values can be
    /// combined with bitwise OR. There is no Flags attribute, so ToString on a combination that
    /// matches no name prints the number. For example, reConnection | reRelay gives 589824.
    /// </summary>
    public enum EIppReportingEvents : int {
        reNone = 0,

        reConnection = 65536,

        reVideoAlarm = 131072,

        reAlarmInput = 262144,

        reRelay = 524288,

        reMotion = 1048576,

        reAnalytics = 2097152,

        reVirtualInput = 4194304,

        reAudioAlarm = 8388608,

        reTamperAlarm = 16777216,

        reFireAlarm = 33554432,

        /// <summary>
        /// Equals hex 3FFF0000, bits 16 through 29. It therefore includes every bit from
        /// reConnection (bit 16) to reFireAlarm (bit 25), reConnection among them, plus four higher
        /// bits that have no names here.
        /// </summary>
        reAnyAlarm = 1073676288,

        /// <summary>
        /// reSyncPolling (bit 14) and reAsyncFiring (bit 15) lie below the reAnyAlarm mask, so
        /// OR-ing them with reAnyAlarm adds them rather than overlapping it.
        /// </summary>
        reSyncPolling = 16384,

        reAsyncFiring = 32768,
    }

    /// <summary>
    /// Arrives in SIppStatusEventData.eType. In every On/Off pair, Off is On plus one. Parity does
    /// not tell the two apart, though: from 1 to 14 the On value is odd (setMotionOn 5,
    /// setMotionOff 6), while from 24 to 31 it is even (setAudioAlarmOn 24, setAudioAlarmOff 25).
    /// </summary>
    public enum EIppStatusEventType : int {
        setNone = 0,

        setConnectionOn = 1,

        setConnectionOff = 2,

        setVideoOn = 3,

        setVideoOff = 4,

        setMotionOn = 5,

        setMotionOff = 6,

        setAlarmInputOn = 7,

        setAlarmInputOff = 8,

        setRelayOutputOn = 9,

        setRelayOutputOff = 10,

        setIvaAlarmOn = 11,

        setIvaAlarmOff = 12,

        setVideoAlarmOn = 13,

        setVideoAlarmOff = 14,

        /// <summary>
        /// Values 15 through 23 are single reports, not On/Off pairs, so no Off counterpart should
        /// be looked for.
        /// </summary>
        setProgress = 15,

        setTrack = 16,

        setExportFile = 17,

        setExportStopped = 18,

        setExportTotalSec = 19,

        setExportElapsedSec = 20,

        setExportWritten = 21,

        setExportTimestamp = 22,

        setExportErrorCounter = 23,

        setAudioAlarmOn = 24,

        setAudioAlarmOff = 25,

        setTamperAlarmOn = 26,

        setTamperAlarmOff = 27,

        setFireAlarmOn = 28,

        setFireAlarmOff = 29,

        setVirtualInputOn = 30,

        setVirtualInputOff = 31,
    }
    
    /// <summary>
    /// Interface IIppCameraControllerManager
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("437ECE45-42D2-444D-8445-B4ACA9B0D4C7")]
    public interface IIppCameraControllerManager {
        
        /// <summary>
        /// A ComImport IUnknown interface is called by vtable slot in declared order, so reordering
        /// or inserting methods sends calls to the wrong native function. The same holds for every
        /// interface in this file. Each void method hides an HRESULT; a failure code surfaces as an
        /// exception rather than a return value.
        /// </summary>
        void PTZ([System.Runtime.InteropServices.InAttribute()] int nPan, [System.Runtime.InteropServices.InAttribute()] int nTilt, [System.Runtime.InteropServices.InAttribute()] int nZoom);
        
        void Focus([System.Runtime.InteropServices.InAttribute()] int nFocus);
        
        void Iris([System.Runtime.InteropServices.InAttribute()] int nIris);
        
        void GotoPreset([System.Runtime.InteropServices.InAttribute()] int nPreset);
        
        void SetPreset([System.Runtime.InteropServices.InAttribute()] int nPreset);
        
        void SendAuxCommand([System.Runtime.InteropServices.InAttribute()] int nCode, [System.Runtime.InteropServices.InAttribute()] bool bOnOffFlag);
    }
    
    /// <summary>
    /// Interface IIppDeviceManager
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("1F0B037E-371B-4B57-9C34-8DEDC670EDFB")]
    public interface IIppDeviceManager {
        
        /// <summary>
        /// Object parameters marked UnmanagedType.IUnknown pass as raw IUnknown pointers. Any
        /// COM-visible object is accepted here, and the native side queries it for what it needs.
        /// </summary>
        void Initialize([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object piDeviceConfiguration);
        
        /// <summary>
        /// dwEventMask is a plain uint, so an enum combination must be cast. For example,
        /// (uint)(EIppReportingEvents.reConnection | EIppReportingEvents.reRelay) is 589824.
        /// </summary>
        void StartMonitoringDevice([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object piDeviceConnector, uint dwEventMask);
        
        void StopMonitoringDevice();
        
        /// <summary>
        /// ppiObject comes back as a wrapper over IUnknown. Casting it to an interface performs a
        /// QueryInterface, and the cast throws InvalidCastException if the object does not support
        /// that interface.
        /// </summary>
        void GetInternalObject([System.Runtime.InteropServices.InAttribute()] uint dwObjectType, [System.Runtime.InteropServices.InAttribute()] uint dwObjectId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppiObject);
        
        void AddPlayerReference();
        
        void ReleasePlayerReference();
        
        /// <summary>
        /// varData crosses as a VARIANT. A boxed int becomes VT_I4, a string VT_BSTR and null
        /// VT_EMPTY, so the managed type passed decides what the native side receives.
        /// </summary>
        void Execute([System.Runtime.InteropServices.InAttribute()] EIppActionType eAction, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varData);
    }
    
    /// <summary>
    /// Interface IIppDeviceProvider
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("FC4F4B50-167F-4C1A-BEA2-F92DFDA39489")]
    public interface IIppDeviceProvider {
        
        /// <summary>
        /// Returns a wrapper around the native manager for bstrDeviceId. ReturnManager takes the
        /// same id string, so the caller keeps the id to hand the manager back.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IIppDeviceManager RequestManager([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDeviceId);
        
        void ReturnManager([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDeviceId);
    }
    
    /// <summary>
    /// Interface IIppPlayerManager
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("66D10DD4-4751-4963-937E-758C66A6F977")]
    public interface IIppPlayerManager {
        
        /// <summary>
        /// nPlayerId has no [In] attribute, yet as a by-value int it still travels only into the
        /// call.
        /// </summary>
        void CreatePlayerInstance(int nPlayerId, [System.Runtime.InteropServices.InAttribute()] uint dwPlayerWindow);
        
        void ReleasePlayerInstance();
        
        void InitializeStreaming([System.Runtime.InteropServices.InAttribute()] EIppPlayerUsage eUsage, [System.Runtime.InteropServices.InAttribute()] uint dwId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object piObjectUnk, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object piDeviceProxyUnk);
        
        /// <summary>
        /// Unlike the device and recorder Execute methods, only an integer can go with an action
        /// here.
        /// </summary>
        void Execute([System.Runtime.InteropServices.InAttribute()] EIppActionType eAction, [System.Runtime.InteropServices.InAttribute()] int nData);
        
        /// <summary>
        /// Width and height come back together through two out ints written by the native call.
        /// </summary>
        void GetVideoDimensions(out int pnWidth, out int pnHeight);
        
        /// <summary>
        /// The rectangle is passed by reference and marked [In], so the native side reads the
        /// caller's tagRECT and no copy back is requested.
        /// </summary>
        void SetPlayerWindowPos([System.Runtime.InteropServices.InAttribute()] ref tagRECT prcNewWindowPos);
        
        /// <summary>
        /// DateTime values cross as OLE Automation DATE doubles, and Kind is not carried. Both
        /// sides must agree whether times are local or UTC.
        /// </summary>
        void SetTime([System.Runtime.InteropServices.InAttribute()] System.DateTime dtStartTime, [System.Runtime.InteropServices.InAttribute()] System.DateTime dtEndTime);
        
        void GetTime(out System.DateTime pdtStartTime, out System.DateTime pdtEndTime);
        
        /// <summary>
        /// The DATE result turns back into a DateTime with Kind Unspecified, as do the values from
        /// GetTime.
        /// </summary>
        System.DateTime GetCurrentPlaybackTime();
        
        void GetSpeed(out int pnSpeedRate);
        
        /// <summary>
        /// The uint is the native out-retval value; a failing HRESULT throws instead of returning.
        /// </summary>
        uint GetAssetId();
        
        /// <summary>
        /// The file name is copied into a BSTR for the call, and a null string passes a null BSTR.
        /// </summary>
        void CaptureSnapshot([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFilename);
    }
    
    /// <summary>
    /// Interface IIppRecorderManager
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("B0B14220-BACA-4081-898A-6ABA038058C2")]
    public interface IIppRecorderManager {
        
        void StartMonitoring([System.Runtime.InteropServices.InAttribute()] uint dwChannel, [System.Runtime.InteropServices.InAttribute()] uint dwNotInUse);
        
        void StopMonitoring([System.Runtime.InteropServices.InAttribute()] uint dwChannel);
        
        void Execute([System.Runtime.InteropServices.InAttribute()] EIppActionType eAction, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varData);
        
        /// <summary>
        /// SIppStatusEventData holds a BSTR, so it is not blittable. The marshaller copies it to
        /// native memory before the call and back afterwards, so any bstrMessage set beforehand is
        /// sent in too, and bstrMessage after the call is a new managed string.
        /// </summary>
        void GetNextStatusMessage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref SIppStatusEventData pEvent);
        
        /// <summary>
        /// Hands out a camera-control interface chosen by channel number, separate from the player
        /// managers.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IIppCameraControllerManager GetCameraControllerManager([System.Runtime.InteropServices.InAttribute()] uint dwChannel);
        
        /// <summary>
        /// pnPlayerId is both sent and written back. The value it holds after the call is the
        /// nPlayerId that InitializePlayerManager and ReturnPlayerManager take.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IIppPlayerManager RequestPlayerManager([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int pnPlayerId);
        
        /// <summary>
        /// Binds an id obtained from RequestPlayerManager to a channel and an EIppPlayerUsage.
        /// </summary>
        void InitializePlayerManager([System.Runtime.InteropServices.InAttribute()] int nPlayerId, [System.Runtime.InteropServices.InAttribute()] uint dwChannel, [System.Runtime.InteropServices.InAttribute()] EIppPlayerUsage eUsage);
        
        void ReturnPlayerManager([System.Runtime.InteropServices.InAttribute()] int nPlayerId);
    }
    
    /// <summary>
    /// Interface IIppRecorderManagerConfiguration
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("1A1DA13E-35B4-46F5-A4AE-1F91A180F3FB")]
    public interface IIppRecorderManagerConfiguration {
        
        /// <summary>
        /// A property is addressed by three keys together: asset id, asset type and
        /// EIppPropertyType. The value goes as a VARIANT built from the boxed object.
        /// </summary>
        void SetProperty([System.Runtime.InteropServices.InAttribute()] uint dwAssetId, [System.Runtime.InteropServices.InAttribute()] uint dwAssetType, [System.Runtime.InteropServices.InAttribute()] EIppPropertyType eType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vValue);
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetProperty([System.Runtime.InteropServices.InAttribute()] uint dwAssetId, [System.Runtime.InteropServices.InAttribute()] uint dwAssetType, [System.Runtime.InteropServices.InAttribute()] EIppPropertyType eType);
        
        /// <summary>
        /// The configuration goes in as one BSTR together with a source type. GetConfigurationXml
        /// returns a single BSTR as a managed string.
        /// </summary>
        void SetConfiguration([System.Runtime.InteropServices.InAttribute()] uint dwSourceType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrConfiguration);
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetConfigurationXml();
        
        /// <summary>
        /// The SAFEARRAY of VT_UI4 becomes a new uint[]; an empty result has Length 0. Each entry
        /// can serve as dwAssetId alongside the same dwAssetType.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)]
        uint[] GetAssetIDs([System.Runtime.InteropServices.InAttribute()] uint dwAssetType);
    }
    
    /// <summary>
    /// Interface IIppRecorderProvider
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("66419DD7-A3B8-4DCE-BAAB-52748BB606E4")]
    public interface IIppRecorderProvider {
        
        /// <summary>
        /// Returns IppRecorderManager, the interface IppRecorderManagerClass implements, whereas
        /// the device provider returns IIppDeviceManager.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IppRecorderManager RequestManager([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrRecorderId);
        
        void ReturnManager([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrRecorderId);
    }
    
    /// <summary>
    /// Class IppDeviceProvider
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("1F6FF915-5C0E-43CF-B92A-74A39E159546")]
    public class IppDeviceProviderClass : IIppDeviceProvider, IppDeviceProvider {
        /// <summary>
        /// The extern InternalCall methods of a ComImport class have no managed body. Using new
        /// creates the COM object from the class Guid, and each call is routed to the matching
        /// native interface method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IIppDeviceManager RequestManager([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDeviceId);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReturnManager([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrDeviceId);
    }
    
    /// <summary>
    /// Class IppRecorderManager
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Ixdalin.IppIntegratorLib._IIppRecorderEvents\0\0")]
    [System.Runtime.InteropServices.Guid("E4BDD804-157B-4C10-838C-9861444FF2A4")]
    public class IppRecorderManagerClass : IIppRecorderManager, IppRecorderManager, _IIppRecorderEvents_Event, IIppRecorderManagerConfiguration {
        /// <summary>
        /// One COM object stands behind all four interfaces this class lists. Monitoring, player
        /// handout, events and configuration therefore share native state, and a cast between these
        /// interfaces reaches the same instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartMonitoring([System.Runtime.InteropServices.InAttribute()] uint dwChannel, [System.Runtime.InteropServices.InAttribute()] uint dwNotInUse);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopMonitoring([System.Runtime.InteropServices.InAttribute()] uint dwChannel);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Execute([System.Runtime.InteropServices.InAttribute()] EIppActionType eAction, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object varData);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetNextStatusMessage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref SIppStatusEventData pEvent);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IIppCameraControllerManager GetCameraControllerManager([System.Runtime.InteropServices.InAttribute()] uint dwChannel);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IIppPlayerManager RequestPlayerManager([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int pnPlayerId);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InitializePlayerManager([System.Runtime.InteropServices.InAttribute()] int nPlayerId, [System.Runtime.InteropServices.InAttribute()] uint dwChannel, [System.Runtime.InteropServices.InAttribute()] EIppPlayerUsage eUsage);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReturnPlayerManager([System.Runtime.InteropServices.InAttribute()] int nPlayerId);
        
        /// <summary>
        /// This event has no managed body. Adding a handler ties it to the native object's event
        /// source named in ComSourceInterfaces, a null-delimited list holding the single entry
        /// _IIppRecorderEvents. Handlers receive SIppStatusEventData by reference.
        /// </summary>
        public virtual extern event _IIppRecorderEvents_RecorderEventReceivedEventHandler RecorderEventReceived;
        
        /// <summary>
        /// The configuration methods below reach the IIppRecorderManagerConfiguration side of the
        /// same object; no second native object is created.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetProperty([System.Runtime.InteropServices.InAttribute()] uint dwAssetId, [System.Runtime.InteropServices.InAttribute()] uint dwAssetType, [System.Runtime.InteropServices.InAttribute()] EIppPropertyType eType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vValue);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetProperty([System.Runtime.InteropServices.InAttribute()] uint dwAssetId, [System.Runtime.InteropServices.InAttribute()] uint dwAssetType, [System.Runtime.InteropServices.InAttribute()] EIppPropertyType eType);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConfiguration([System.Runtime.InteropServices.InAttribute()] uint dwSourceType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrConfiguration);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetConfigurationXml();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UI4)]
        public virtual extern uint[] GetAssetIDs([System.Runtime.InteropServices.InAttribute()] uint dwAssetType);
    }
    
    /// <summary>
    /// Class IppRecorderProvider
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("DC2B2655-9146-44C0-BA18-FFA076561EE5")]
    public class IppRecorderProviderClass : IIppRecorderProvider, IppRecorderProvider {
        /// <summary>
        /// Mirrors IIppRecorderProvider: the manager obtained for a recorder id is handed back
        /// through ReturnManager with the same id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IppRecorderManager RequestManager([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrRecorderId);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ReturnManager([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrRecorderId);
    }

    /// <summary>
    /// Structure SIppStatusEventData
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct SIppStatusEventData {
        
        /// <summary>
        /// Sequential layout with Pack=4 fixes the field offsets. In a 32-bit process they are 0,
        /// 4, 8 and 12, a 16-byte struct. In a 64-bit process the BSTR pointer takes 8 bytes, so
        /// eType sits at 16 and the struct is 20 bytes, with no tail padding because of Pack=4.
        /// Reordering fields breaks the native layout.
        /// </summary>
        public uint dwSourceId;
        
        public uint dwEventData;
        
        /// <summary>
        /// Marshalled as a BSTR pointer. A null string crosses as a null BSTR, and a native BSTR
        /// comes back as a fresh managed string.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string bstrMessage;
        
        /// <summary>
        /// An int-based enum, so it occupies 4 bytes and holds the raw EIppStatusEventType number,
        /// even one with no name in the enum.
        /// </summary>
        public EIppStatusEventType eType;
    }
}
