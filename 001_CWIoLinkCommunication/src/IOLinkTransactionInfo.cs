using System;
// ------------------------------------------------------------------ CWIoLinkCommunication (missing part of 001_CWIoLinkCommunication)
namespace CWIoLinkCommunication
{
    using CWGenericBase;
    using CWBaseDefinitions;

    public class IOLinkReadTransactionInfo : BaseTransactionInfo
    {
        public static IOLinkReadTransactionInfo MakeReadTransaction(string commRef, ushort index, byte subIndex) { return null; }
        public static IOLinkReadTransactionInfo MakeReadTransaction(string commRef, ushort index, byte subIndex, bool uploadFlag) { return null; }
        public string CommRef { get { return null; } }
        public ushort ReadIndex { get { return 0; } }
        public byte ReadSubIndex { get { return 0; } }
        public byte[] DataResponse { get { return null; } }
        public string DataResponseString { get { return null; } }
        public byte DataResponseByte { get { return 0; } }
        public bool UploadFlag { get { return false; } }
    }
    public class IOLinkWriteTransactionInfo : BaseTransactionInfo
    {
        public static IOLinkWriteTransactionInfo MakeWriteTransaction(string commRef, ushort index, byte subIndex, byte[] data) { return null; }
        public static IOLinkWriteTransactionInfo MakeWriteTransaction(string commRef, ushort index, byte subIndex, string data) { return null; }
        public static IOLinkWriteTransactionInfo MakeWriteTransaction(string commRef, ushort index, byte subIndex, byte[] data, object unknownNullArg) { return null; }
        public string CommRef { get { return null; } }
        public ushort WriteIndex { get { return 0; } }
        public byte WriteSubIndex { get { return 0; } }
        public byte[] DataRequest { get { return null; } set { } }
    }
    public class IOLinkReadProcessDataInfo : BaseTransactionInfo
    {
        public string CommRef { get { return null; } }
        public enumIOLinkDirection IoLinkDirection { get { return 0; } }
    }
    public class IOLinkWriteOutputProcessDataInfo : BaseTransactionInfo
    {
        public string CommRef { get { return null; } }
        public bool PDValid { get { return false; } }
        public byte[] DataRequest { get { return null; } }
    }
    public class IOLinkSubscribeRequestInfo : BaseTransactionInfo
    {
        public string CommRef { get { return null; } }
    }
    public class IOLinkUnsubscribeRequestInfo : BaseTransactionInfo
    {
        public string CommRef { get { return null; } }
    }
    public class IOLinkAppearedEventsRequestInfo : BaseTransactionInfo
    {
        public string CommRef { get { return null; } }
    }
    // the other half of the partial class IOLinkXMLConverter (missing file)
    public partial class IOLinkXMLConverter
    {
        private bool InterpretIOLinkReadResponse(IOLinkReadTransactionInfo t) { return false; }
        private bool InterpretIOLinkWriteResponse(IOLinkWriteTransactionInfo t) { return false; }
        private bool InterpretIOLinkReadProcessDataResponse(IOLinkReadProcessDataInfo t) { return false; }
        private bool InterpretIOLinkWriteOutputProcessDataResponse(IOLinkWriteOutputProcessDataInfo t) { return false; }
        private bool InterpretIOLinkSubscribeResponse(IOLinkSubscribeRequestInfo t) { return false; }
        private bool InterpretIOLinkUnsubscribeResponse(IOLinkUnsubscribeRequestInfo t) { return false; }
        private bool InterpretIOLinkAppearedEventsRequestInfo(IOLinkAppearedEventsRequestInfo t) { return false; }
    }
    public delegate void DelegateValidateFinished(object source, bool success);
    public class IOLinkConnectValidator : IDisposable, ITransactionCallback
    {
        public IOLinkConnectValidator(CWBaseDTM dtm, byte vendorId1, byte vendorId2, byte deviceId1, byte deviceId2, byte deviceId3, ushort[] additionalReadIndices, ITransactionCallback callback) { }
        public event DelegateValidateFinished ValidateFinished;
        public TransactionQueue GetValidationTransactions() { return null; }
        public void Dispose() { }
        public void OnTransactionResponse(BaseTransactionInfo TInfo) { }
        public void OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE blockState) { }
    }
    // Value matters (a real device index) but is unknown; best candidate 0x49 = DTMConsts.CINDEX_THRESHOLD_DETERMINE
    // (sdk-core.md §4.11, jobs.md B.6.5).
    public enum IoLinkIndexes : ushort
    {
        EventCode,
    }
}
