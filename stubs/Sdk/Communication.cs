// Stand-in for the DTM SDK's communication layer (CWGenericBase): transactions, queues, the device comm base and the XML converter base.
// The comm module runs its transactions one after another on its own worker thread, sends each request as XML
// (built by the DTM's converter) through the frame's channel and hands the answers to the callbacks, as a frame would.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml;

namespace CWGenericBase
{
    using CWBaseDefinitions;

    /// <summary>The frame's communication channel (FDT IFdtCommunication): takes an XML request and answers it
    /// asynchronously with an XML response (null: no answer).</summary>
    public abstract class CWChannel
    {
        public abstract void Request(string xmlRequest, Action<string> response);
    }
    public class BaseConnectInfo { }

    public class TransactionQueue
    {
        internal readonly List<BaseTransactionInfo> Items = new List<BaseTransactionInfo>();
        public TransactionQueue() { }
        public void Enqueue(BaseTransactionInfo info) { Items.Add(info); }
    }
    public class TransactionBlock
    {
        internal readonly TransactionQueue Queue;
        internal readonly ITransactionCallback Callback;
        internal readonly TRANSACTION_PRIORITY Priority;
        internal readonly Action Work;          // a connect, disconnect or deferred request instead of a queue
        internal volatile bool Cancelled;
        internal bool Single;                   // one request without a block of the caller's
        internal long Sequence;
        readonly TRANSACTION_TYPE m_Type;
        readonly string m_InvokeId;

        public TransactionBlock(TransactionQueue queue, ITransactionCallback callback, TRANSACTION_TYPE type, TRANSACTION_PRIORITY priority, TBLOCK_ATTRIBUTES attributes, string invokeId, string description)
        {
            Queue = queue; Callback = callback; m_Type = type; Priority = priority; m_InvokeId = invokeId;
        }
        internal TransactionBlock(Action work, TRANSACTION_PRIORITY priority)
        {
            Work = work; Priority = priority; m_InvokeId = Guid.NewGuid().ToString();
        }
        public TRANSACTION_TYPE Type { get { return m_Type; } }
        public string InvokeId { get { return m_InvokeId; } }
    }
    public interface ITransactionCallback
    {
        void OnTransactionResponse(BaseTransactionInfo TInfo);
        void OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE blockState);
    }
    public class BaseTransactionInfo
    {
        public BaseTransactionInfo() { }
        public COMMUNICATION_ERROR CommError { get; set; }
        public CWChannel Channel { get; set; }
        public string InvokeID { get; set; }
        public TransactionBlock TBlock { get; internal set; }
        public string FieldbusFrameRequest { get; set; }
        /// <summary>The XML response to FieldbusFrameRequest, for the converter to interpret.</summary>
        public string FieldbusFrameResponse { get; internal set; }
        /// <summary>The type of the block a single request is run in (writes: WRITE).</summary>
        protected internal TRANSACTION_TYPE TransactionType { get; protected set; }
    }
    public class BaseContextInfo
    {
        public BaseContextInfo(string invokeid, string commref) { }
    }

    public class CommConfiguration
    {
        /// <summary>An upload or download asked for while not connected connects first.</summary>
        public bool DirectConnect { get; set; }
        /// <summary>A disconnect waits until the transactions queued before it are performed (else they are aborted).</summary>
        public bool PerformTransactionsOnDisconnect { get; set; }
    }
    public abstract class CWBaseDeviceComm
    {
        const int ResponseTimeoutMs = 5000;
        readonly CommConfiguration m_Configuration = new CommConfiguration();
        readonly CWTracer m_Tracer = new CWTracer();
        readonly List<TransactionBlock> m_Pending = new List<TransactionBlock>();
        readonly object m_Lock = new object();
        CWBaseDTM m_Dtm;
        CWBaseBusinessObject m_Bo;
        CWBaseXMLConverter m_Converter;
        Thread m_Worker;
        long m_Sequence;
        volatile string m_CommRef = "";
        volatile bool m_DisconnectPending;
        volatile bool m_Released;

        protected CWBaseDeviceComm(bool flag) { }
        /// <summary>Called by CWBaseDTM.InitializeComponents: hands the DTM and its business object on.</summary>
        internal void Attach(CWBaseDTM dtm, CWBaseBusinessObject bo)
        {
            m_Dtm = dtm;
            m_Bo = bo;
            OnInitialized();
        }
        /// <summary>Called by CWBaseDTM.ReleaseComponents.</summary>
        internal void Release() { OnRelease(); }
        public CWBaseBusinessObject BOModule { get { return m_Bo; } }
        public string CommunicationReference { get { return m_CommRef; } }

        public bool TransactionRequest(TransactionBlock block)
        {
            if (m_CommRef == "" || block == null || block.Queue == null) return false;
            Enqueue(block, false);
            return true;
        }
        public bool TransactionRequest(BaseTransactionInfo info, ITransactionCallback callback)
        {
            return TransactionRequest(info, callback, TRANSACTION_PRIORITY.PRIORITY_HIGHEST);
        }
        public bool TransactionRequest(BaseTransactionInfo info, ITransactionCallback callback, TRANSACTION_PRIORITY priority)
        {
            TransactionQueue queue = new TransactionQueue();
            queue.Enqueue(info);
            return TransactionRequest(new TransactionBlock(queue, callback, info.TransactionType, priority, TBLOCK_ATTRIBUTES.NONE, Guid.NewGuid().ToString(), "") { Single = true });
        }
        public void TransactionBlockCancel(string invokeId)
        {
            lock (m_Lock)
            {
                foreach (TransactionBlock block in m_Pending)
                    if (block.InvokeId == invokeId) block.Cancelled = true;
                if (m_Running != null && m_Running.InvokeId == invokeId) m_Running.Cancelled = true;
            }
        }
        public void DisconnectRequest()
        {
            if (m_CommRef == "") return;
            m_DisconnectPending = true;
            if (!m_Configuration.PerformTransactionsOnDisconnect) CancelPending();
            Enqueue(new TransactionBlock(PerformDisconnect, TRANSACTION_PRIORITY.PRIORITY_HIGHEST), false);
        }
        protected CommConfiguration Configuration { get { return m_Configuration; } }
        protected CWBaseDTM DTMModule { get { return m_Dtm; } }
        protected CWTracer Tracer { get { return m_Tracer; } }
        protected CWBaseXMLConverter SetXMLConverter { set { m_Converter = value; if (value != null) value.CommModule = this; } }
        protected virtual void OnInitialized() { }
        protected virtual void OnRelease()
        {
            m_Released = true;
            CancelPending();
            lock (m_Lock) Monitor.PulseAll(m_Lock);
        }

        /// <summary>IDtmOnlineParameter.Upload: reads the device's parameters (GetUploadTransactions) and reports the end
        /// through CWBaseDTM.UploadFinished.</summary>
        protected virtual bool HandleIDtmOnlineParameter_UploadRequest(string invokeId, string parameterPath)
        {
            return OnlineParameterRequest(invokeId, parameterPath, true);
        }
        protected virtual void HandleIDtmOnlineParameter_UploadRequestFailed(string invokeId, string parameterPath) { }
        protected virtual bool HandleIDtmOnlineParameter_DownloadRequest(string invokeId, string parameterPath)
        {
            return OnlineParameterRequest(invokeId, parameterPath, false);
        }
        protected virtual void HandleIDtmOnlineParameter_DownloadRequestFailed(string invokeId, string parameterPath) { }
        protected virtual void GetUploadTransactions(ref TransactionQueue TUpload, ref ITransactionCallback TCallback) { }
        protected virtual void GetDownloadTransactions(ref TransactionQueue TDownload, ref ITransactionCallback TCallback) { }
        /// <summary>Transactions run right after connect; the DTM goes online when they end without error or disconnect.</summary>
        protected virtual bool GetValidationTransactions(ref TransactionQueue TValidation, ref ITransactionCallback TCallback) { return false; }

        // ---------------------------------------------------------------- frame-facing calls (through CWBaseDTM)
        internal bool ConnectRequest()
        {
            if (m_Converter == null || m_Dtm == null || m_Dtm.CommunicationChannel == null || m_CommRef != "") return false;
            if (m_Dtm.OnlineState == FDT_STATE.STATE_INITIAL) m_Dtm.SetOnlineState(FDT_STATE.STATE_OFFLINE);
            m_DisconnectPending = false;
            Enqueue(new TransactionBlock(PerformConnect, TRANSACTION_PRIORITY.PRIORITY_HIGHEST), false);
            return true;
        }
        internal bool UploadRequest(string invokeId) { return HandleIDtmOnlineParameter_UploadRequest(invokeId, ""); }
        internal bool DownloadRequest(string invokeId) { return HandleIDtmOnlineParameter_DownloadRequest(invokeId, ""); }

        bool OnlineParameterRequest(string invokeId, string parameterPath, bool upload)
        {
            if (m_CommRef == "" && !(m_Configuration.DirectConnect && ConnectRequest())) return false;
            // built when its turn comes, after a direct connect has given the communication reference
            Enqueue(new TransactionBlock(delegate
            {
                TransactionQueue queue = null;
                ITransactionCallback callback = null;
                try
                {
                    if (m_CommRef != "" && upload) GetUploadTransactions(ref queue, ref callback);
                    else if (m_CommRef != "") GetDownloadTransactions(ref queue, ref callback);
                }
                catch (Exception e)
                {
                    m_Tracer.Exception(TRACE_MODULE.TRC_CVDTM, e);
                    queue = null;
                }
                if (queue == null || callback == null)
                {
                    FinishOnlineParameter(invokeId, parameterPath, upload, TBLOCK_STATE.FAILED);
                    return;
                }
                RunBlock(new TransactionBlock(queue, new FinishCallback(this, callback, invokeId, parameterPath, upload),
                    upload ? TRANSACTION_TYPE.READ : TRANSACTION_TYPE.WRITE, TRANSACTION_PRIORITY.PRIORITY_HIGHEST,
                    TBLOCK_ATTRIBUTES.NONE, invokeId, upload ? "Upload" : "Download"));
            }, TRANSACTION_PRIORITY.PRIORITY_HIGHEST), false);
            return true;
        }

        void FinishOnlineParameter(string invokeId, string parameterPath, bool upload, TBLOCK_STATE state)
        {
            if (state == TBLOCK_STATE.FAILED)
            {
                if (upload) HandleIDtmOnlineParameter_UploadRequestFailed(invokeId, parameterPath);
                else HandleIDtmOnlineParameter_DownloadRequestFailed(invokeId, parameterPath);
            }
            m_Dtm.RaiseOnlineParameterFinished(invokeId, upload, state == TBLOCK_STATE.CLOSED);
        }

        /// <summary>Passes everything on to the DTM's callback and tells the frame when an upload/download ends.</summary>
        class FinishCallback : ITransactionCallback
        {
            readonly CWBaseDeviceComm m_Comm; readonly ITransactionCallback m_Inner; readonly string m_InvokeId, m_Path; readonly bool m_Upload;
            internal FinishCallback(CWBaseDeviceComm comm, ITransactionCallback inner, string invokeId, string path, bool upload)
            { m_Comm = comm; m_Inner = inner; m_InvokeId = invokeId; m_Path = path; m_Upload = upload; }
            public void OnTransactionResponse(BaseTransactionInfo TInfo) { m_Inner.OnTransactionResponse(TInfo); }
            public void OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE blockState)
            {
                m_Inner.OnTransactionBlockStateChange(TBlock, blockState);
                m_Comm.FinishOnlineParameter(m_InvokeId, m_Path, m_Upload, blockState);
            }
        }

        /// <summary>Passes the validation on to the validator; at its end the DTM goes online, or is disconnected
        /// after a communication error.</summary>
        class ValidationCallback : ITransactionCallback
        {
            readonly CWBaseDeviceComm m_Comm; readonly ITransactionCallback m_Inner; bool m_Failed;
            internal ValidationCallback(CWBaseDeviceComm comm, ITransactionCallback inner) { m_Comm = comm; m_Inner = inner; }
            public void OnTransactionResponse(BaseTransactionInfo TInfo)
            {
                if (TInfo.CommError != COMMUNICATION_ERROR.NONE) m_Failed = true;
                if (m_Inner != null) m_Inner.OnTransactionResponse(TInfo);
            }
            public void OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE blockState)
            {
                if (m_Inner != null) m_Inner.OnTransactionBlockStateChange(TBlock, blockState);
                if (m_Comm.m_CommRef == "" || m_Comm.m_DisconnectPending) return;
                if (m_Failed || blockState != TBLOCK_STATE.CLOSED) m_Comm.DisconnectRequest();
                else m_Comm.m_Dtm.SetOnlineState(FDT_STATE.STATE_ONLINE);
            }
        }

        // ---------------------------------------------------------------- worker
        TransactionBlock m_Running;

        void Enqueue(TransactionBlock block, bool first)
        {
            lock (m_Lock)
            {
                if (m_Released) return;
                block.Sequence = first ? -(++m_Sequence) : ++m_Sequence;
                m_Pending.Add(block);
                if (m_Worker == null)
                {
                    m_Worker = new Thread(WorkerLoop) { IsBackground = true, Name = "DTM communication" };
                    m_Worker.Start();
                }
                Monitor.PulseAll(m_Lock);
            }
        }

        void CancelPending()
        {
            lock (m_Lock)
            {
                foreach (TransactionBlock block in m_Pending)
                    if (block.Work == null) block.Cancelled = true;
            }
        }

        void WorkerLoop()
        {
            while (true)
            {
                TransactionBlock next = null;
                lock (m_Lock)
                {
                    while (m_Pending.Count == 0 && !m_Released) Monitor.Wait(m_Lock);
                    if (m_Released && m_Pending.Count == 0) return;
                    foreach (TransactionBlock block in m_Pending)
                        if (next == null || block.Priority < next.Priority || (block.Priority == next.Priority && block.Sequence < next.Sequence))
                            next = block;
                    m_Pending.Remove(next);
                }
                try
                {
                    if (next.Work != null) next.Work();
                    else RunBlock(next);
                }
                catch (Exception e)
                {
                    m_Tracer.Exception(TRACE_MODULE.TRC_CVDTM, e);
                }
            }
        }

        void RunBlock(TransactionBlock block)
        {
            bool failed = false;
            lock (m_Lock) m_Running = block;
            try
            {
                foreach (BaseTransactionInfo info in block.Queue.Items)
                {
                    if (block.Cancelled || m_CommRef == "" || m_Released)
                    {
                        block.Cancelled = true;
                        // a single request is answered even when the connection went away before it was performed
                        if (block.Single && !m_Released && block.Callback != null) { info.TBlock = block; info.CommError = COMMUNICATION_ERROR.noConnection; block.Callback.OnTransactionResponse(info); }
                        break;
                    }
                    info.TBlock = block;
                    info.CommError = COMMUNICATION_ERROR.NONE;
                    info.Channel = m_Dtm.CommunicationChannel;
                    if (!m_Converter.ConvertTransactionRequest(info))
                    {
                        info.CommError = COMMUNICATION_ERROR.Error;
                    }
                    else
                    {
                        info.FieldbusFrameResponse = Send(info.FieldbusFrameRequest);
                        if (info.FieldbusFrameResponse == null)
                            info.CommError = COMMUNICATION_ERROR.timeout;
                        else if (!m_Converter.ConvertIFdtCommunicationEvent_OnTransactionResponse(info) && info.CommError == COMMUNICATION_ERROR.NONE)
                            info.CommError = COMMUNICATION_ERROR.Error;
                    }
                    if (info.CommError != COMMUNICATION_ERROR.NONE) failed = true;
                    if (block.Callback != null) block.Callback.OnTransactionResponse(info);
                }
            }
            finally
            {
                lock (m_Lock) m_Running = null;
            }
            if (block.Callback != null)
                block.Callback.OnTransactionBlockStateChange(block, block.Cancelled ? TBLOCK_STATE.ABORTED : failed ? TBLOCK_STATE.FAILED : TBLOCK_STATE.CLOSED);
        }

        /// <summary>Sends a request through the frame's channel and waits (bounded) for its asynchronous answer.</summary>
        string Send(string xmlRequest)
        {
            string answer = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                m_Dtm.CommunicationChannel.Request(xmlRequest, delegate (string response) { answer = response; try { done.Set(); } catch (ObjectDisposedException) { } });
                if (!done.WaitOne(ResponseTimeoutMs)) return null;
            }
            return answer;
        }

        void PerformConnect()
        {
            string commRef = "";
            if (m_CommRef != "") return;        // connected by an earlier request meanwhile
            string response = Send(m_Converter.ConnectRequest());
            if (!m_Converter.ConvertIFdtCommunicationEvent_OnConnectResponse(response ?? "", ref commRef) || string.IsNullOrEmpty(commRef))
                return;
            m_CommRef = commRef;
            TransactionQueue validation = null;
            ITransactionCallback callback = null;
            if (GetValidationTransactions(ref validation, ref callback) && validation != null)
                Enqueue(new TransactionBlock(validation, new ValidationCallback(this, callback), TRANSACTION_TYPE.READ,
                    TRANSACTION_PRIORITY.PRIORITY_HIGHEST, TBLOCK_ATTRIBUTES.NONE, Guid.NewGuid().ToString(), "Validation"), true);
            else
                m_Dtm.SetOnlineState(FDT_STATE.STATE_ONLINE);
        }

        void PerformDisconnect()
        {
            if (m_CommRef == "") return;
            string request = m_Converter.DisconnectRequest();
            m_CommRef = "";
            CancelPending();
            Send(request);
            m_DisconnectPending = false;
            m_Dtm.SetOnlineState(FDT_STATE.STATE_OFFLINE);
        }
    }

    public abstract class CWBaseXMLConverter
    {
        protected CWBaseXMLConverter() { }
        protected internal CWBaseDeviceComm CommModule { get; internal set; }
        public abstract string ProtocolId();
        public abstract string ConnectRequest();
        public abstract string DisconnectRequest();
        /// <summary>Reads the communication reference of a ConnectResponse; false when there is none (an error answer).</summary>
        public virtual bool ConvertIFdtCommunicationEvent_OnConnectResponse(string response, ref string CommRef)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(response);
                XmlNode node = doc.SelectSingleNode("//*[local-name()='ConnectResponse']/@communicationReference");
                if (node == null || node.Value == "") return false;
                CommRef = node.Value;
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }
        public abstract string ConvertConnectResponse(bool bResult, BaseConnectInfo CInfo);
        public abstract string ConvertDisconnectResponse(bool bResult, BaseConnectInfo CInfo);
        public abstract bool ConvertFailedTransactionResponse(BaseTransactionInfo TInfo, COMMUNICATION_ERROR error);
        public abstract bool ConvertTransactionRequest(BaseTransactionInfo TInfo);
        public abstract bool ConvertIFdtCommunicationEvent_OnTransactionResponse(BaseTransactionInfo TInfo);
        public abstract string GetCommRefInTransaction(string strXMLTransactionDoc);
        public abstract BaseTransactionInfo ConvertTransactionRequest(CWChannel channel, string invokeId, string strXMLDoc);
        public abstract bool ConvertTransactionResponse(BaseTransactionInfo TInfo);
    }

}
