// Stand-in for the FDT online interfaces of the DTM SDK's CWBaseDTM (IDtm online/offline, IFdtChannel hand-over,
// IDtmOnlineParameter upload/download): the frame-facing calls, the frame's communication channel and the DTM's
// FDT state, whose changes reach the DTM's parts through Delegates.DelegateStateChanged.
using System;

namespace CWGenericBase
{
    using CWBaseDefinitions;

    public abstract partial class CWBaseDTM
    {
        FDT_STATE m_OnlineState = FDT_STATE.STATE_INITIAL;

        /// <summary>The frame's communication channel (the IO-Link master) the DTM talks through.</summary>
        public CWChannel CommunicationChannel { get; set; }

        /// <summary>The DTM's FDT state: STATE_INITIAL, STATE_OFFLINE (after the first connect request) or STATE_ONLINE.</summary>
        public FDT_STATE OnlineState { get { return m_OnlineState; } }

        /// <summary>Raised when an upload ends: invoke id, success.</summary>
        public event Action<string, bool> UploadFinished;
        /// <summary>Raised when a download ends: invoke id, success.</summary>
        public event Action<string, bool> DownloadFinished;

        /// <summary>Connects to the device through CommunicationChannel and validates it; the DTM goes online when
        /// the validation succeeds (asynchronously). False when the request cannot be made.</summary>
        public bool Connect()
        {
            return CommModule != null && CommModule.ConnectRequest();
        }

        /// <summary>Disconnects from the device (asynchronously); the DTM goes offline.</summary>
        public void Disconnect()
        {
            if (CommModule != null) CommModule.DisconnectRequest();
        }

        /// <summary>Reads the device's parameters into the DTM; the end is reported by UploadFinished.</summary>
        public bool Upload(string invokeId)
        {
            return CommModule != null && CommModule.UploadRequest(invokeId);
        }

        /// <summary>Writes the DTM's parameters to the device; the end is reported by DownloadFinished.</summary>
        public bool Download(string invokeId)
        {
            return CommModule != null && CommModule.DownloadRequest(invokeId);
        }

        internal void SetOnlineState(FDT_STATE newState)
        {
            FDT_STATE oldState = m_OnlineState;
            if (oldState == newState) return;
            m_OnlineState = newState;
            if (Delegates != null) Delegates.RaiseStateChanged(oldState, newState);
        }

        internal void RaiseOnlineParameterFinished(string invokeId, bool upload, bool success)
        {
            Action<string, bool> handler = upload ? UploadFinished : DownloadFinished;
            if (handler != null) handler(invokeId, success);
        }
    }
}
