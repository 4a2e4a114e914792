// Stand-in for the DTM SDK's CWGenericBase: the DTM, business-object and communication base classes.
// CWBaseDTM also stands in for the FDT interfaces the frame calls on a DTM (IDtm, IDtmInformation,
// IDtmParameter, IDtmDocumentation, IPersistXML): its public methods below are what the frame stand-in calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;

// ------------------------------------------------------------------ CWGenericBase
namespace CWGenericBase
{
    using CWBaseDefinitions;
    using SELBERO.DTM.DataTypes;

    public enum TRACE_MODULE
    {
        TRC_CVDTM,
    }
    public class CWTracer
    {
        public void TraceIn() { }
        public void TraceOut() { }
        public void Exception(TRACE_MODULE module, System.Exception e) { Console.Error.WriteLine(module + ": " + e.Message); }
    }

    /// <summary>Labels of one language from the label file Data\LABELS_&lt;LCID hex&gt;.INI: "[scope]" lines open a
    /// scope, "key=text" lines follow; labels before any scope line and under [GLOBAL] are the unscoped ones.
    /// An unknown key gives "".</summary>
    public class PacResource
    {
        private readonly Dictionary<string, string> m_Labels = new Dictionary<string, string>();

        internal void Load(string dataPath, int languageId)
        {
            m_Labels.Clear();
            string file = Path.Combine(dataPath, "LABELS_" + languageId.ToString("X") + ".INI");
            if (!File.Exists(file))
                return;
            string scope = "GLOBAL";
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    scope = line.Substring(1, line.Length - 2);
                else if (line.IndexOf('=') > 0)
                    m_Labels[scope + "/" + line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
            }
        }

        public string GetResourceLabel(string entryname) { return GetResourceLabel("GLOBAL", entryname); }
        public string GetResourceLabel(string scope, string entryname)
        {
            string text;
            return m_Labels.TryGetValue((scope ?? "GLOBAL") + "/" + entryname, out text) ? text : "";
        }
    }

    /// <summary>XPath over an XML string: prefix "x" is the document's default namespace, "fdt" the FDT data
    /// types schema; other prefixes declared on the root element are known too.</summary>
    public class XmlSeeker
    {
        private readonly XmlDocument m_Doc = new XmlDocument();
        private readonly XmlNamespaceManager m_Ns;

        public XmlSeeker(string xmlDocument)
        {
            m_Doc.XmlResolver = null;
            m_Doc.LoadXml(xmlDocument);
            m_Ns = new XmlNamespaceManager(m_Doc.NameTable);
            foreach (XmlAttribute attr in m_Doc.DocumentElement.Attributes)
                if (attr.Prefix == "xmlns")
                    m_Ns.AddNamespace(attr.LocalName, attr.Value);
            m_Ns.AddNamespace("x", m_Doc.DocumentElement.NamespaceURI);
            if (!m_Ns.HasNamespace("fdt"))
                m_Ns.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
        }
        public System.Xml.XmlNode SelectSingleNode(string xpath) { return m_Doc.SelectSingleNode(xpath, m_Ns); }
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

    /// <summary>Notifications to the frame (IDtmEvents): the frame subscribes to the events.</summary>
    public class PacEvents
    {
        public event Action<string> ErrorMessage;
        public event Action<string, bool> InvokedFunctionFinished;
        public event Action<string, bool> UploadFinished;
        public event Action<string, bool> DownloadFinished;
        public event Action<string, short, bool> Progress;
        public event Action FunctionChanged;

        public void OnErrorMessage(string message) { ErrorMessage?.Invoke(message); }
        public void OnInvokedFunctionFinished(string invokeId, bool result) { InvokedFunctionFinished?.Invoke(invokeId, result); }
        public void OnUploadFinished(string invokeId, bool success) { UploadFinished?.Invoke(invokeId, success); }
        public void OnDownloadFinished(string invokeId, bool success) { DownloadFinished?.Invoke(invokeId, success); }
        public void OnProgress(string title, short percent, bool visible) { Progress?.Invoke(title, percent, visible); }
        internal void OnFunctionChanged() { FunctionChanged?.Invoke(); }
    }

    /// <summary>Message boxes shown by the frame: Answer (set by the frame) gives the pressed button.</summary>
    public class PacDialog
    {
        public Func<string, MSGBOXBTN, MSGBOXBTN> Answer = (text, defaultButton) => defaultButton;
        /// <summary>
        /// In this stub no message box is shown and the type and button-group arguments are
        /// ignored: the call returns at once with Answer's result, which by default is
        /// defaultButton, whereas a frame's message box waits for the user to press a button.
        /// </summary>
        public MSGBOXBTN FdtMessageBox(string text, MSGBOXTYPE type, MSGBOXBTNGROUP buttons, MSGBOXBTN defaultButton) { return Answer(text, defaultButton); }
    }
    public class PacConfiguration
    {
        public EXPORT ExportMode { get; set; }
    }
    public class ComponentContainer
    {
        private readonly Dictionary<string, object> m_Components = new Dictionary<string, object>();
        public void AddComponent(string name, object component) { m_Components[name] = component; }
    }

    public abstract partial class CWBaseDTM
    {
        private readonly CWTracer m_Tracer = new CWTracer();
        private readonly PacResource m_Resource = new PacResource();
        private readonly PacEvents m_Events = new PacEvents();
        private readonly PacDelegates m_Delegates = new PacDelegates();
        private readonly PacDialog m_Dialog = new PacDialog();
        private readonly PacConfiguration m_Configuration = new PacConfiguration();
        private readonly ComponentContainer m_Components = new ComponentContainer();
        private CWBaseBusinessObject m_BO;
        private CWBaseDeviceComm m_Comm;

        public static void RegisterAll(string key, string classId) { }
        public static void UnregisterAll(string key, string classId) { }
        protected CWBaseDTM()
        {
            // The installation folder of the DTM's assembly (CodeBase: not a shadow copy).
            DtmDataPath = Path.Combine(Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath), "Data");
            LanguageId = 0x409;
            m_Resource.Load(DtmDataPath, LanguageId);
        }
        public CWTracer Tracer { get { return m_Tracer; } }
        public PacResource Resource { get { return m_Resource; } }
        public PacEvents Events { get { return m_Events; } }
        public PacDelegates Delegates { get { return m_Delegates; } }
        public PacDialog Dialog { get { return m_Dialog; } }
        public string DtmDeviceName { get; private set; }
        public string SystemTag { get; private set; }
        public CWBaseBusinessObject BOModule { get { return m_BO; } }
        public CWBaseDeviceComm CommModule { get { return m_Comm; } }
        protected PacConfiguration Configuration { get { return m_Configuration; } }
        protected ComponentContainer Components { get { return m_Components; } }
        protected string DtmDataPath { get; private set; }
        protected int LanguageId { get; private set; }

        protected bool InitializeComponents(CWBaseDeviceComm comm, CWBaseBusinessObject bo)
        {
            m_Comm = comm;
            m_BO = bo;
            if (comm == null || bo == null)
                return false;
            comm.Attach(this, bo);
            bo.Attach(this, comm);
            return true;
        }
        protected void RecalculateFunctions(bool force) { m_Events.OnFunctionChanged(); }
        protected string GetDeviceIdentificationInformation(string request, string protocolId) { return HandleIDtmInformation2_GetDeviceIdentificationInformation(request, protocolId); }

        /// <summary>Restores the PERSISTENT.ALWAYS variables from name → value.</summary>
        protected virtual void Handle_LoadPersistentData(Hashtable xmlres) { m_BO.LoadPersistent(xmlres); }
        protected virtual bool ReleaseComponents()
        {
            if (m_BO != null)
                m_BO.Release();
            if (m_Comm != null)
                m_Comm.Release();
            m_BO = null;
            m_Comm = null;
            return true;
        }
        protected virtual bool HandleIDtm_InvokeFunctionRequest(string invokeId, long functionId, string functionCall) { return false; }
        protected virtual bool HandleIDtmDocumentation_GetDocumentation(string strXMLFDTFunctionCall, int functionId, ref string strXMLFDTDocumentation) { return false; }
        /// <summary>Takes the values of the document's Variable elements (as GetParameters writes them).</summary>
        protected virtual bool HandleIDtmParameter_SetParameters(string parameterPath, string FdtXmlDocument)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(FdtXmlDocument);
            foreach (XmlElement el in doc.GetElementsByTagName("Variable"))
                foreach (CWGenericDataType obj in m_BO.Objects)
                    if (obj.Name == el.GetAttribute("name"))
                        obj.Value = el.GetAttribute("value");
            return true;
        }
        protected virtual string HandleIDtmInformation2_GetDeviceIdentificationInformation(string request, string protocolId) { return null; }
        protected virtual bool CalculateParameters(ref ParameterInfo ParameterInfo) { return false; }
        protected virtual bool CalculateFunctions(ref FunctionInfo FuncInfo) { return false; }
        protected virtual void HandleIDtmInformation_GetInformation(ref InformationInfo DtmInfo) { }

        // ---------------------------------------------------------- called by the frame
        /// <summary>IDtm.Environment: the frame hands over the system tag of this DTM instance.</summary>
        public void Environment(string systemTag) { SystemTag = systemTag; }

        /// <summary>IPersistXML.InitNew with a device type of GetInformation: builds the data set.</summary>
        public bool InitNew(string deviceTypeName)
        {
            DtmDeviceName = deviceTypeName;
            return m_BO.InitializeDataset(deviceTypeName);
        }

        /// <summary>IDtmInformation.GetInformation.</summary>
        public InformationInfo GetInformation()
        {
            InformationInfo info = new InformationInfo();
            HandleIDtmInformation_GetInformation(ref info);
            return info;
        }

        /// <summary>IDtm.GetFunctions: the function menu.</summary>
        public FunctionInfo GetFunctions()
        {
            FunctionInfo info = new FunctionInfo();
            return CalculateFunctions(ref info) ? info : null;
        }

        /// <summary>IDtm.InvokeFunctionRequest.</summary>
        public bool InvokeFunctionRequest(string invokeId, long functionId)
        {
            return HandleIDtm_InvokeFunctionRequest(invokeId, functionId, "<FDT><FunctionCall functionId=\"" + functionId + "\"/></FDT>");
        }

        /// <summary>IDtmParameter.GetParameters: the DTM's description with its tag and the exported data set.</summary>
        public string GetParameters(string parameterPath)
        {
            ParameterInfo info = new ParameterInfo();
            if (!CalculateParameters(ref info))
                return null;
            XmlDocument doc = info.ToXml();
            ((SELBERO.DTM.BusinessObject.BaseBo)m_BO).ExportVariables(doc, doc.DocumentElement.LastChild, m_Configuration.ExportMode);
            return doc.OuterXml;
        }

        /// <summary>IDtmParameter.SetParameters.</summary>
        public bool SetParameters(string parameterPath, string xmlDocument) { return HandleIDtmParameter_SetParameters(parameterPath, xmlDocument); }

        /// <summary>IDtmDocumentation.GetDocumentation: null when the function has none.</summary>
        public string GetDocumentation(int functionId)
        {
            string xml = "";
            return HandleIDtmDocumentation_GetDocumentation("<FDT><FunctionCall functionId=\"" + functionId + "\"/></FDT>", functionId, ref xml) ? xml : null;
        }

        /// <summary>IPersistXML.Save: the PERSISTENT.ALWAYS variables.</summary>
        public string Save()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("DtmData");
            root.SetAttribute("deviceType", DtmDeviceName);
            doc.AppendChild(root);
            foreach (DictionaryEntry e in m_BO.SavePersistent())
            {
                XmlElement v = doc.CreateElement("Variable");
                v.SetAttribute("name", (string)e.Key);
                v.SetAttribute("value", (string)e.Value);
                root.AppendChild(v);
            }
            return doc.OuterXml;
        }

        /// <summary>IPersistXML.Load into the data set built by InitNew.</summary>
        public void Load(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            Hashtable values = new Hashtable();
            foreach (XmlElement v in doc.DocumentElement.GetElementsByTagName("Variable"))
                values[v.GetAttribute("name")] = v.GetAttribute("value");
            Handle_LoadPersistentData(values);
        }

        /// <summary>IDtm.SetLanguage (LCID, e.g. 0x409 English, 0x407 German).</summary>
        public void SetLanguage(int languageId)
        {
            LanguageId = languageId;
            m_Resource.Load(DtmDataPath, languageId);
            m_Delegates.RaiseLanguageChanged(languageId);
        }

        /// <summary>IDtm.PrivateDtmStartRequest / release: lets the DTM drop its modules.</summary>
        public bool Release() { return ReleaseComponents(); }
    }

    public class DeviceTypeInfo
    {
        private readonly List<string> m_Languages = new List<string>();
        private string m_Bus = "";
        public DeviceTypeInfo(string deviceName, string vendor, string manufacturerId, string deviceTypeId, string unknown, DTMACCESS access, string version, DateTime versionDate)
        {
            Name = deviceName; Vendor = vendor; ManufacturerId = manufacturerId; DeviceTypeId = deviceTypeId;
            Version = version; VersionDate = versionDate;
        }
        public string Name { get; }
        public string Vendor { get; }
        public string ManufacturerId { get; }
        public string DeviceTypeId { get; }
        public string Version { get; }
        public DateTime VersionDate { get; }
        public string IconPath { get; private set; }
        public void AddBusCategory(string protocolId, string busName, COMMTYPE commType) { m_Bus = protocolId + " " + busName; }
        public void AddLanguage(LANGUAGE_ID language) { m_Languages.Add(language.ToString()); }
        public void SetIcon(string iconPath) { IconPath = iconPath; }

        internal XmlElement ToXml(XmlDocument doc)
        {
            XmlElement el = doc.CreateElement("DtmDeviceType");
            el.SetAttribute("name", Name);
            el.SetAttribute("vendor", Vendor);
            el.SetAttribute("manufacturerId", ManufacturerId);
            el.SetAttribute("deviceTypeId", DeviceTypeId);
            el.SetAttribute("version", Version);
            el.SetAttribute("date", VersionDate.ToString("yyyy-MM-dd"));
            el.SetAttribute("busCategory", m_Bus);
            el.SetAttribute("languages", string.Join(",", m_Languages));
            el.SetAttribute("icon", IconPath ?? "");
            return el;
        }
    }
}
