// Signatures of the outside types that the project's code calls, worked out from its callers.
// Bodies are to be written: each stand-in does the real work its callers expect (see sdk-core.md / sdk-ui.md).
// Enum values are placeholders unless a document says the value matters.
// Member kinds (virtual/abstract), accessibility and namespaces are best guesses; sdk-core.md gives the
// evidence and the alternative namespaces. Paths in comments are relative to 003_CYLEVIO/src.
// The CWIoLinkCommunication and CYLEVIO sections are the project's own gaps: they go into 001_CWIoLinkCommunication and
// 003_CYLEVIO (PARID is pointed at VAR instead, as the first issue says); every other type here goes into stubs/.
using System;
using System.Collections;
using System.Collections.ObjectModel;

// ------------------------------------------------------------------ CWBaseDefinitions
namespace CWBaseDefinitions
{
    // Which names are aliases matters. sdk-core.md §2.1: probably WORKING = PARAMETER = DS_LOCAL, Online open;
    // own.md §3.2 #16: all four one data set or aliases.
    public enum DATASET
    {
        WORKING,
        PARAMETER,
        DS_LOCAL,
        Online,
    }
    // Values matter. sdk-core.md §2.2: ONLINE == STATE_ONLINE and OFFLINE == STATE_OFFLINE (one event feeds both);
    // own.md §3.2 #15: one SDK enum in which at most one naming is right.
    public enum FDT_STATE
    {
        STATE_INITIAL,
        STATE_OFFLINE,
        STATE_ONLINE,
        OFFLINE,
        ONLINE,
        UPLOADED,
        RECEIVED,
    }
    // (COMMUNICATION_ERROR)(-1) must not be a named member: IOLinkXMLConverter.cs:360 uses it for "no error element".
    // ToString() of a value is shown to users.
    public enum COMMUNICATION_ERROR
    {
        NONE,
        Error,
        abort,
        busy,
        invalidCommunicationReference,
        noConnection,
        noParallelServices,
        noPendingRequest,
        timeout,
        dtmSpecific,
    }
    public enum STATUS
    {
        ALL,
    }
    public enum TRANSACTION_PRIORITY
    {
        PRIORITY_HIGHEST,
        PRIORITY_HIGH_ASYNC,
        High,
    }
    public static class BaseFunctions
    {
        public static string ConvertByteArrayToString(byte[] data) { return null; }
    }
    public enum HANDLING
    {
        NOT_ACCESSIBLE,
        ACCESSIBLE,
        READONLY,
        WRITEONLINE,
    }
    public enum EXPORT
    {
        DEVICE,
    }
    public enum OBJECT_STATUS
    {
        NORMAL,
        SELECTED,
        CHANGED,
    }
    public enum PERSISTENT
    {
        ALWAYS,
        NEVER,
    }
    // Values matter: WRITE == TYPE_DOWNLOAD and READ == TYPE_UPLOAD, or DownloadDone never runs (sdk-core.md §2.11).
    public enum TRANSACTION_TYPE
    {
        READ,
        WRITE,
        TYPE_UPLOAD,
        TYPE_DOWNLOAD,
    }
    public enum TBLOCK_STATE
    {
        CLOSED,
        FAILED,
        ABORTED,
    }
    // NONE and ATTR_NORMAL are most likely the same default value (sdk-core.md §2.13).
    public enum TBLOCK_ATTRIBUTES
    {
        NONE,
        ATTR_NORMAL,
    }
    public static class COMM_ERROR
    {
        public const COMMUNICATION_ERROR NO_COMM_ERROR = COMMUNICATION_ERROR.NONE;
    }
    public static class CommunicationError
    {
        public const COMMUNICATION_ERROR ErrorNone = COMMUNICATION_ERROR.NONE;
    }
    public enum MSGBOXTYPE
    {
        MSGBOXTYPE_QUESTION,
        ERROR,
    }
    public enum MSGBOXBTNGROUP
    {
        MSGBOXBTNGROUP_YES_NO,
        ABORT_RETRY_IGNORE,
    }
    public enum MSGBOXBTN
    {
        MSGBOXBTN_YES,
        MSGBOXBTN_NO,
        ABORT,
        RETRY,
        IGNORE,
    }
    public enum DTMACCESS
    {
        DTMACCESS_STANDARD,
        FULLVERSION,
    }
    // COMM_SERIAL (DTMConsts.cs:443) vs IO_LINK (ModDtmMain.cs:131) for the same IO-Link category looks like a bug (sdk-core.md §2.20).
    public enum COMMTYPE
    {
        COMM_SERIAL,
        IO_LINK,
    }
    // LANGUAGE_EN = ENGLISH, LANGUAGE_DE = GERMAN (sdk-core.md, "Naming-scheme collisions").
    public enum LANGUAGE_ID
    {
        LANGUAGE_EN,
        LANGUAGE_DE,
        ENGLISH,
        GERMAN,
    }
    public enum APPLIDS
    {
        DBAPP,
        USER2,
        DIAGNOSIS,
    }
    // Values matter: combined with | (distinct bits).
    [Flags]
    public enum FEATURE
    {
        NONE = 0,
        GUI = 1,
        DOCUMENTATION = 2,
    }
    public enum enumReadOnlyHandling
    {
        IgnoreReadOnly,
    }
}

// ------------------------------------------------------------------ CWGenericBase
namespace CWGenericBase
{
    using CWBaseDefinitions;

    public enum TRACE_MODULE
    {
        TRC_CVDTM,
    }
    public class CWTracer
    {
        public void TraceIn() { }
        public void TraceOut() { }
        public void Exception(TRACE_MODULE module, System.Exception e) { }
    }

    public delegate void ObjectChanged(CWGenericDataType Changed);
    public class CWGenericDataType
    {
        public object Value { set { } }
        public object InitValue { set { } }
        public int Int { get { return 0; } }
        public float Float { get { return 0; } }
        public byte Byte { get { return 0; } }
        public string String { get { return null; } }
        public HANDLING Handling { set { } }
        public OBJECT_STATUS Status { set { } }
        public bool Validity { set { } }
        public void AddDelegate(ObjectChanged handler) { }
    }

    public class PacResource
    {
        public string GetResourceLabel(string entryname) { return null; }
        public string GetResourceLabel(string scope, string entryname) { return null; }
    }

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

    public class XmlSeeker
    {
        public XmlSeeker(string xmlDocument) { }
        public System.Xml.XmlNode SelectSingleNode(string xpath) { return null; }
    }

    public delegate void DelegateStateChanged(FDT_STATE oldState, FDT_STATE newState);
    public delegate void DelegateLanguageChanged(int languageId);
    public class PacDelegates
    {
        public event DelegateStateChanged DelegateStateChanged;
        public event DelegateLanguageChanged DelegateLanguageChanged;
    }
    public class PacEvents
    {
        public void OnErrorMessage(string message) { }
        public void OnInvokedFunctionFinished(string invokeId, bool result) { }
        public void OnUploadFinished(string invokeId, bool success) { }
        public void OnDownloadFinished(string invokeId, bool success) { }
        public void OnProgress(string title, short percent, bool visible) { }
    }
    public class PacDialog
    {
        public MSGBOXBTN FdtMessageBox(string text, MSGBOXTYPE type, MSGBOXBTNGROUP buttons, MSGBOXBTN defaultButton) { return 0; }
    }
    public class PacConfiguration
    {
        public EXPORT ExportMode { set { } }
    }
    public class CommConfiguration
    {
        public bool DirectConnect { set { } }
        public bool PerformTransactionsOnDisconnect { set { } }
    }
    public class ComponentContainer
    {
        public void AddComponent(string name, object component) { }
    }

    public abstract class CWBaseDTM
    {
        public static void RegisterAll(string key, string classId) { }
        public static void UnregisterAll(string key, string classId) { }
        protected CWBaseDTM() { }
        public CWTracer Tracer { get { return null; } }
        public PacResource Resource { get { return null; } }
        public PacEvents Events { get { return null; } }
        public PacDelegates Delegates { get { return null; } }
        public PacDialog Dialog { get { return null; } }
        public string DtmDeviceName { get { return null; } }
        public string SystemTag { get { return null; } }
        public CWBaseBusinessObject BOModule { get { return null; } }
        public CWBaseDeviceComm CommModule { get { return null; } }
        protected PacConfiguration Configuration { get { return null; } }
        protected ComponentContainer Components { get { return null; } }
        protected string DtmDataPath { get { return null; } }
        protected int LanguageId { get { return 0; } }
        protected bool InitializeComponents(CWBaseDeviceComm comm, CWBaseBusinessObject bo) { return false; }
        protected void RecalculateFunctions(bool force) { }
        protected string GetDeviceIdentificationInformation(string request, string protocolId) { return null; }
        protected virtual void Handle_LoadPersistentData(Hashtable xmlres) { }
        protected virtual bool ReleaseComponents() { return false; }
        protected virtual bool HandleIDtm_InvokeFunctionRequest(string invokeId, long functionId, string functionCall) { return false; }
        protected virtual bool HandleIDtmDocumentation_GetDocumentation(string strXMLFDTFunctionCall, int functionId, ref string strXMLFDTDocumentation) { return false; }
        protected virtual bool HandleIDtmParameter_SetParameters(string parameterPath, string FdtXmlDocument) { return false; }
        protected virtual string HandleIDtmInformation2_GetDeviceIdentificationInformation(string request, string protocolId) { return null; }
    }

    public abstract class CWBaseBusinessObject
    {
        public CWGenericDataType GetObject(DATASET dataset, int objectId) { return null; }
        public CWGenericDataType GetObject(DATASET dataset, uint objectId) { return null; }
    }

    public abstract class CWBaseDeviceComm
    {
        protected CWBaseDeviceComm(bool flag) { }
        public CWBaseBusinessObject BOModule { get { return null; } }
        public string CommunicationReference { get { return null; } }
        public bool TransactionRequest(TransactionBlock block) { return false; }
        public bool TransactionRequest(BaseTransactionInfo info, ITransactionCallback callback) { return false; }
        public bool TransactionRequest(BaseTransactionInfo info, ITransactionCallback callback, TRANSACTION_PRIORITY priority) { return false; }
        public void TransactionBlockCancel(string invokeId) { }
        public void DisconnectRequest() { }
        protected CommConfiguration Configuration { get { return null; } }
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

    public class DeviceTypeInfo
    {
        public DeviceTypeInfo(string deviceName, string vendor, string manufacturerId, string deviceTypeId, string unknown, DTMACCESS access, string version, DateTime versionDate) { }
        public void AddBusCategory(string protocolId, string busName, COMMTYPE commType) { }
        public void AddLanguage(LANGUAGE_ID language) { }
        public void SetIcon(string iconPath) { }
    }
}

// ------------------------------------------------------------------ SELBERO.DTM.*
namespace SELBERO.DTM.DataTypes
{
    using CWBaseDefinitions;
    public class ParameterInfo
    {
        public void Initialize(string deviceName, string vendor, DTMACCESS access, string version, DateTime date) { }
        public void AddLanguage(LANGUAGE_ID language) { }
        public void AddBusCategory(string protocolId, string busName, COMMTYPE commType) { }
        public string Tag { set { } }
    }
    public class FunctionInfo
    {
        public void AddStandardFunction(APPLIDS applicationId, string s1, string s2, int functionId, STATUS status, FEATURE features, string s3, string s4, DATASET dataset, string guiProgId) { }
        public FunctionInfo CreateFunctionGroup(APPLIDS applicationId, string s1, string s2, STATUS status) { return null; }
        public void AddUserFunction(string label, string s1, string s2, int functionId, STATUS status, FEATURE features, string s3, string s4, DATASET dataset) { }
        public void AddUserFunction(string label, string s1, string s2, int functionId, STATUS status, FEATURE features, string s3, string s4, DATASET dataset, string guiProgId) { }
    }
    public class InformationInfo
    {
        public void Initialize(string deviceName, string vendor, DTMACCESS access, string version, DateTime date) { }
        public void AddDeviceType(CWGenericBase.DeviceTypeInfo deviceType) { }
    }
}

namespace SELBERO.DTM.Dtm
{
    using SELBERO.DTM.DataTypes;
    public abstract class DeviceDTM : CWGenericBase.CWBaseDTM
    {
        protected DeviceDTM() { }
        protected virtual bool CalculateParameters(ref ParameterInfo ParameterInfo) { return false; }
        protected virtual bool CalculateFunctions(ref FunctionInfo FuncInfo) { return false; }
        protected virtual void HandleIDtmInformation_GetInformation(ref InformationInfo DtmInfo) { }
    }
    public static class DTMStaticHelpers
    {
        public static void LoadLabelModule(CWGenericBase.ComponentContainer components) { }
    }
}

namespace SELBERO.DTM.Printing
{
    using CWGenericBase;
    public class PrintMenu
    {
        public PrintMenu(CWTracer tracer, string menuName) { }
        public void AddSubNode(PrintMenu node) { }
        public void AddSubNode(PrintVariable node) { }
    }
    public class PrintRootMenu : PrintMenu
    {
        public PrintRootMenu(CWTracer tracer, string menuName) : base(tracer, menuName) { }
        public string GetPrintXml(CWBaseDTM dtm) { return null; }
    }
    public class PrintVariable
    {
        public PrintVariable(CWTracer tracer, string variableName) { }
        public PrintVariable(CWTracer tracer, string variableName, string secondVariableName) { }
    }
}

namespace SELBERO.DTM.DeviceDescription
{
    public class DeviceDescriptor
    {
        public string DeviceName { get { return null; } }
    }
}

namespace SELBERO.DTM.BusinessObject
{
    using CWGenericBase;
    using CWBaseDefinitions;
    using SELBERO.DTM.Printing;
    using SELBERO.DTM.DeviceDescription;

    public class RangeValidator
    {
        public float GetRangeMinValue(int objectId) { return 0; }
    }
    public abstract class BaseBo : CWBaseBusinessObject
    {
        protected BaseBo(string datapath, bool flag) { }
        public ReadOnlyCollection<string> ParameterList { get { return null; } }
        public RangeValidator Validator { get { return null; } }
        public bool IsCommunicationSet { get { return false; } }
        public int GetIdByName(DATASET dataset, string name) { return 0; }
        public PrintRootMenu GetPrintMenu(string rootName) { return null; }
        public bool PrepareDownload() { return false; }
        protected CWTracer Tracer { get { return null; } }
        protected CWBaseDTM DTMModule { get { return null; } }
        protected CWBaseDeviceComm CommModule { get { return null; } }
        protected void SetValidationVariables(int firstId, int lastId) { }
        protected object AddObjectInt(int id, object initValue) { return null; }
        protected object AddObjectInt(int id, object initValue, string unit, PERSISTENT persistent) { return null; }
        protected object AddObjectInt(int id, object initValue, string unit, PERSISTENT persistent, bool flag1) { return null; }
        protected object AddObjectInt(int id, object initValue, string unit, PERSISTENT persistent, bool flag1, ObjectChanged onChanged) { return null; }
        protected object AddObjectInt(int id, object initValue, string unit, PERSISTENT persistent, bool flag1, ObjectChanged onChanged, bool isParameter) { return null; }
        protected object AddObjectInt(int id, object initValue, string unit, PERSISTENT persistent, bool flag1, ObjectChanged onChanged, enumReadOnlyHandling readOnlyHandling, bool flag2, bool flag3, object unknownNullArg) { return null; }
        protected void AddPrintMenu(PrintRootMenu root) { }
        protected void OnTagChanged(CWGenericDataType Changed) { }
        protected virtual string GetVariableName(int var) { return null; }
        protected virtual void OnInitialized() { }
        protected virtual void OnRelease() { }
        protected virtual void OnInitializeDataset(DeviceDescriptor bdevdesc) { }
        public virtual bool ExportVariables(System.Xml.XmlDocument xmldoc, System.Xml.XmlNode rootNode, EXPORT exportMode) { return false; }
        public virtual bool WriteGUIValue(DATASET enDataSet, int ObjectId, object Value) { return false; }
    }
}

namespace SELBERO.DTM.Communication { internal class __Empty { } }
namespace SELBERO.DTM.Plugin { internal class __Empty { } }

// ------------------------------------------------------------------ misc
namespace XPComponent.CustomSDK1Manager
{
    public class XPCustomManager
    {
        public XPCustomManager() { }
    }
}
namespace Jigfdt.Fdt100
{
    public interface IDtmInformation2
    {
        string GetDeviceIdentificationInformation(string request, string protocolId);
    }
}
// Namespaces that are only imported (no type from them is referenced):
namespace Jig.FDT100 { internal class __Empty { } }
namespace Jigfdt.fdt100 { internal class __Empty { } }
namespace Jigfdt.fdt100.EDDInterpreter { internal class __Empty { } }
namespace FDTPSEN.Diagnostics { internal class __Empty { } }
namespace SELBERO.FdtBase.InstanceInfo { internal class __Empty { } }
namespace SELBERO.BaseUtil.FDTAccess { internal class __Empty { } }
namespace DGenericCommon { internal class __Empty { } }
namespace TALDAREN { internal class __Empty { } }
namespace FSFdtBase { internal class __Empty { } }
namespace FSFdtDatamodel { internal class __Empty { } }
namespace FSFdtDTMInterface { internal class __Empty { } }
namespace CommonTypesLib { internal class __Empty { } }

