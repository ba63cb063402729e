namespace Ixdalin.IppIntegratorLib {
    
    
    /// <summary>
    /// Source interface _IIppRecorderEvents. The IID is the one _IIppRecorderEvents_EventProvider.Init
    /// looks up as the connection point.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.Guid("FCA4FA6A-2258-45FA-A026-4178C557A96B")]
    public interface _IIppRecorderEvents {
        
        [System.Runtime.InteropServices.DispId(1)]
        void RecorderEventReceived([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSource, ref SIppStatusEventData pEvent);
    }
    
    /// <summary>
    /// Delegate for the RecorderEventReceived event of _IIppRecorderEvents.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IIppRecorderEvents_RecorderEventReceivedEventHandler(string bstrSource, ref SIppStatusEventData pEvent);
    
    /// <summary>
    /// Event interface of _IIppRecorderEvents; _IIppRecorderEvents_EventProvider carries its events.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_IIppRecorderEvents), typeof(_IIppRecorderEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface _IIppRecorderEvents_Event {
        
        event _IIppRecorderEvents_RecorderEventReceivedEventHandler RecorderEventReceived;
    }
    
    /// <summary>
    /// Coclass interface IppDeviceProvider
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("FC4F4B50-167F-4C1A-BEA2-F92DFDA39489")]
    [System.Runtime.InteropServices.CoClass(typeof(IppDeviceProviderClass))]
    public interface IppDeviceProvider : IIppDeviceProvider {
    }
    
    /// <summary>
    /// Coclass interface IppRecorderManager
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("B0B14220-BACA-4081-898A-6ABA038058C2")]
    [System.Runtime.InteropServices.CoClass(typeof(IppRecorderManagerClass))]
    public interface IppRecorderManager : IIppRecorderManager, _IIppRecorderEvents_Event {
    }
    
    /// <summary>
    /// Coclass interface IppRecorderProvider
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("66419DD7-A3B8-4DCE-BAAB-52748BB606E4")]
    [System.Runtime.InteropServices.CoClass(typeof(IppRecorderProviderClass))]
    public interface IppRecorderProvider : IIppRecorderProvider {
    }
    
    /// <summary>
    /// Structure tagRECT
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct tagRECT {
        
        public int left;
        
        public int top;
        
        public int right;
        
        public int bottom;
    }
    
    internal sealed partial class _IIppRecorderEvents_EventProvider {
        
        /// <summary>
        /// The event of _IIppRecorderEvents_Event; add and remove go to add_RecorderEventReceived
        /// and remove_RecorderEventReceived.
        /// </summary>
        event _IIppRecorderEvents_RecorderEventReceivedEventHandler _IIppRecorderEvents_Event.RecorderEventReceived {
            add {
                this.add_RecorderEventReceived(value);
            }
            remove {
                this.remove_RecorderEventReceived(value);
            }
        }
        
        /// <summary>
        /// Unadvises every sink still in the list and releases the connection point. Called by Dispose;
        /// it is a plain method named as Dispose calls it, not the GC finalizer.
        /// </summary>
#pragma warning disable 0465
        public void Finalize() {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    int Count = this.m_aEventSinkHelpers.Count;
                    for (int Index = 0; (Index < Count); Index++) {
                        _IIppRecorderEvents_SinkHelper EventSinkHelper = ((_IIppRecorderEvents_SinkHelper)(this.m_aEventSinkHelpers[Index]));
                        this.m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (System.Exception) {
                // The COM object may already be gone; there is nothing left to unadvise then.
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
#pragma warning restore 0465
    }
}
