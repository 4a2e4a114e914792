// Stand-in for the DTM SDK's communication layer (CWGenericBase): transactions, queues, the device comm base and the XML converter base.
using System;

namespace CWGenericBase
{
    using CWBaseDefinitions;
    public class CWChannel { }
    public class BaseConnectInfo { }

    public class TransactionQueue
    {
        public TransactionQueue() { }
        public void Enqueue(BaseTransactionInfo info) { }
    }
    public class TransactionBlock
    {
        public TransactionBlock(TransactionQueue queue, ITransactionCallback callback, TRANSACTION_TYPE type, TRANSACTION_PRIORITY priority, TBLOCK_ATTRIBUTES attributes, string invokeId, string description) { }
        public TRANSACTION_TYPE Type { get { return 0; } }
        public string InvokeId { get { return null; } }
    }
    public interface ITransactionCallback
    {
        void OnTransactionResponse(BaseTransactionInfo TInfo);
        void OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE blockState);
    }
    public class BaseTransactionInfo
    {
        public BaseTransactionInfo() { }
        public COMMUNICATION_ERROR CommError { get { return 0; } set { } }
        public CWChannel Channel { set { } }
        public string InvokeID { set { } }
        public TransactionBlock TBlock { get { return null; } }
        public string FieldbusFrameRequest { set { } }
    }
    public class BaseContextInfo
    {
        public BaseContextInfo(string invokeid, string commref) { }
    }

    public class CommConfiguration
    {
        public bool DirectConnect { set { } }
        public bool PerformTransactionsOnDisconnect { set { } }
    }
    public abstract class CWBaseDeviceComm
    {
        protected CWBaseDeviceComm(bool flag) { }
        /// <summary>Called by CWBaseDTM.InitializeComponents: hands the DTM and its business object on.</summary>
        internal void Attach(CWBaseDTM dtm, CWBaseBusinessObject bo) { }
        public CWBaseBusinessObject BOModule { get { return null; } }
        public string CommunicationReference { get { return null; } }
        public bool TransactionRequest(TransactionBlock block) { return false; }
        public bool TransactionRequest(BaseTransactionInfo info, ITransactionCallback callback) { return false; }
        public bool TransactionRequest(BaseTransactionInfo info, ITransactionCallback callback, TRANSACTION_PRIORITY priority) { return false; }
        public void TransactionBlockCancel(string invokeId) { }
        public void DisconnectRequest() { }
        protected CommConfiguration Configuration { get; } = new CommConfiguration();
        protected CWBaseDTM DTMModule { get { return null; } }
        protected CWTracer Tracer { get { return null; } }
        protected CWBaseXMLConverter SetXMLConverter { set { } }
        protected virtual void OnInitialized() { }
        protected virtual void OnRelease() { }
        protected virtual bool HandleIDtmOnlineParameter_UploadRequest(string invokeId, string parameterPath) { return false; }
        protected virtual void HandleIDtmOnlineParameter_UploadRequestFailed(string invokeId, string parameterPath) { }
        protected virtual bool HandleIDtmOnlineParameter_DownloadRequest(string invokeId, string parameterPath) { return false; }
        protected virtual void HandleIDtmOnlineParameter_DownloadRequestFailed(string invokeId, string parameterPath) { }
        protected virtual void GetUploadTransactions(ref TransactionQueue TUpload, ref ITransactionCallback TCallback) { }
        protected virtual void GetDownloadTransactions(ref TransactionQueue TDownload, ref ITransactionCallback TCallback) { }
        protected virtual bool GetValidationTransactions(ref TransactionQueue TValidation, ref ITransactionCallback TCallback) { return false; }
    }

    public abstract class CWBaseXMLConverter
    {
        protected CWBaseXMLConverter() { }
        protected CWBaseDeviceComm CommModule { get { return null; } }
        public abstract string ProtocolId();
        public abstract string ConnectRequest();
        public abstract string DisconnectRequest();
        public virtual bool ConvertIFdtCommunicationEvent_OnConnectResponse(string response, ref string CommRef) { return false; }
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
