// Stand-in for the DTM SDK's CWGenericBase: the DTM, business-object and communication base classes.
using System;
using System.Collections;
using System.Collections.ObjectModel;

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

    public class PacResource
    {
        public string GetResourceLabel(string entryname) { return null; }
        public string GetResourceLabel(string scope, string entryname) { return null; }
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
        internal void RaiseStateChanged(FDT_STATE oldState, FDT_STATE newState) { DelegateStateChanged?.Invoke(oldState, newState); }
        internal void RaiseLanguageChanged(int languageId) { DelegateLanguageChanged?.Invoke(languageId); }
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
    public class ComponentContainer
    {
        public void AddComponent(string name, object component) { }
    }

    public abstract partial class CWBaseDTM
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

    public class DeviceTypeInfo
    {
        public DeviceTypeInfo(string deviceName, string vendor, string manufacturerId, string deviceTypeId, string unknown, DTMACCESS access, string version, DateTime versionDate) { }
        public void AddBusCategory(string protocolId, string busName, COMMTYPE commType) { }
        public void AddLanguage(LANGUAGE_ID language) { }
        public void SetIcon(string iconPath) { }
    }
}

