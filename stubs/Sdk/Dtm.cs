// Stand-in for the DTM SDK's SELBERO.DTM.* layer: data types, device DTM, printing, business object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;

// ------------------------------------------------------------------ SELBERO.DTM.*
namespace SELBERO.DTM.DataTypes
{
    using CWBaseDefinitions;
    internal static class FdtXml
    {
        internal const string DataTypes = "x-schema:FDTDataTypesSchema.xml";
        internal static XmlDocument Create(string schema)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("FDT", schema);
            root.SetAttribute("xmlns:fdt", DataTypes);
            doc.AppendChild(root);
            return doc;
        }
        internal static XmlElement Add(XmlNode parent, string name)
        {
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            XmlElement el = doc.CreateElement(name, doc.DocumentElement.NamespaceURI);
            parent.AppendChild(el);
            return el;
        }
    }

    public class ParameterInfo
    {
        private CWGenericBase.DeviceTypeInfo m_Type;
        public void Initialize(string deviceName, string vendor, DTMACCESS access, string version, DateTime date)
        {
            m_Type = new CWGenericBase.DeviceTypeInfo(deviceName, vendor, "", "", "", access, version, date);
        }
        public void AddLanguage(LANGUAGE_ID language) { m_Type.AddLanguage(language); }
        public void AddBusCategory(string protocolId, string busName, COMMTYPE commType) { m_Type.AddBusCategory(protocolId, busName, commType); }
        public string Tag { get; set; }

        /// <summary>The parameter document: its device type, then the device with its tag (the data set goes there).</summary>
        internal XmlDocument ToXml()
        {
            XmlDocument doc = FdtXml.Create("x-schema:FDTParameterSchema.xml");
            XmlElement type = m_Type.ToXml(doc);
            doc.DocumentElement.AppendChild(doc.ImportNode(type, true));
            XmlElement device = FdtXml.Add(doc.DocumentElement, "DtmDevice");
            device.SetAttribute("tag", FdtXml.DataTypes, Tag ?? "");
            return doc;
        }
    }

    /// <summary>One entry of the function menu: a function (FunctionId, GuiProgId null for non-GUI ones) or a group.</summary>
    public class FunctionEntry
    {
        public APPLIDS ApplicationId { get; internal set; }
        public string Label { get; internal set; }
        public int FunctionId { get; internal set; }
        public string GuiProgId { get; internal set; }
        public FunctionInfo Group { get; internal set; }
    }
    public class FunctionInfo
    {
        public List<FunctionEntry> Entries { get; } = new List<FunctionEntry>();
        public void AddStandardFunction(APPLIDS applicationId, string s1, string s2, int functionId, STATUS status, FEATURE features, string s3, string s4, DATASET dataset, string guiProgId)
        {
            Entries.Add(new FunctionEntry { ApplicationId = applicationId, Label = s1, FunctionId = functionId, GuiProgId = guiProgId });
        }
        public FunctionInfo CreateFunctionGroup(APPLIDS applicationId, string s1, string s2, STATUS status)
        {
            FunctionInfo group = new FunctionInfo();
            Entries.Add(new FunctionEntry { ApplicationId = applicationId, Label = s1, Group = group });
            return group;
        }
        public void AddUserFunction(string label, string s1, string s2, int functionId, STATUS status, FEATURE features, string s3, string s4, DATASET dataset)
        {
            AddUserFunction(label, s1, s2, functionId, status, features, s3, s4, dataset, null);
        }
        public void AddUserFunction(string label, string s1, string s2, int functionId, STATUS status, FEATURE features, string s3, string s4, DATASET dataset, string guiProgId)
        {
            Entries.Add(new FunctionEntry { Label = label, FunctionId = functionId, GuiProgId = guiProgId });
        }
    }
    public class InformationInfo
    {
        private XmlDocument m_Doc = FdtXml.Create("x-schema:FDTInformationSchema.xml");
        public List<CWGenericBase.DeviceTypeInfo> DeviceTypes { get; } = new List<CWGenericBase.DeviceTypeInfo>();
        public void Initialize(string deviceName, string vendor, DTMACCESS access, string version, DateTime date)
        {
            XmlElement dtm = FdtXml.Add(m_Doc.DocumentElement, "DtmInfo");
            dtm.SetAttribute("name", deviceName);
            dtm.SetAttribute("vendor", vendor);
            dtm.SetAttribute("version", version);
            dtm.SetAttribute("date", date.ToString("yyyy-MM-dd"));
        }
        public void AddDeviceType(CWGenericBase.DeviceTypeInfo deviceType)
        {
            DeviceTypes.Add(deviceType);
            m_Doc.DocumentElement.AppendChild(m_Doc.ImportNode(deviceType.ToXml(m_Doc), true));
        }
        public string Xml { get { return m_Doc.OuterXml; } }
    }
}

namespace SELBERO.DTM.Dtm
{
    using SELBERO.DTM.DataTypes;
    public abstract class DeviceDTM : CWGenericBase.CWBaseDTM
    {
        protected DeviceDTM() { }
    }
    public static class DTMStaticHelpers
    {
        /// <summary>The stand-in's label module is the DTM's PacResource, which CWBaseDTM loads from the label
        /// file itself: there is nothing more to load into the container.</summary>
        public static void LoadLabelModule(CWGenericBase.ComponentContainer components) { }
    }
}

namespace SELBERO.DTM.Printing
{
    using CWGenericBase;
    using CWBaseDefinitions;
    public class PrintMenu
    {
        private readonly List<object> m_Nodes = new List<object>();
        public PrintMenu(CWTracer tracer, string menuName) { Name = menuName; }
        public string Name { get; }
        public void AddSubNode(PrintMenu node) { m_Nodes.Add(node); }
        public void AddSubNode(PrintVariable node) { m_Nodes.Add(node); }

        internal void Write(XmlElement parent, CWBaseDTM dtm)
        {
            XmlElement menu = parent.OwnerDocument.CreateElement("Menu", parent.NamespaceURI);
            menu.SetAttribute("name", Name);
            menu.SetAttribute("label", dtm.Resource.GetResourceLabel(Name));
            parent.AppendChild(menu);
            foreach (object node in m_Nodes)
            {
                if (node is PrintMenu)
                    ((PrintMenu)node).Write(menu, dtm);
                else
                    ((PrintVariable)node).Write(menu, dtm);
            }
        }
    }
    public class PrintRootMenu : PrintMenu
    {
        public PrintRootMenu(CWTracer tracer, string menuName) : base(tracer, menuName) { }
        /// <summary>The documentation document: the menu tree with each entry's label and each variable's value.</summary>
        public string GetPrintXml(CWBaseDTM dtm)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("FDT", "x-schema:FDTDocumentationSchema.xml");
            doc.AppendChild(root);
            XmlElement docu = doc.CreateElement("Documentation", root.NamespaceURI);
            docu.SetAttribute("deviceType", dtm.DtmDeviceName ?? "");
            root.AppendChild(docu);
            Write(docu, dtm);
            return doc.OuterXml;
        }
    }
    public class PrintVariable
    {
        private readonly string[] m_Names;
        public PrintVariable(CWTracer tracer, string variableName) { m_Names = new[] { variableName }; }
        public PrintVariable(CWTracer tracer, string variableName, string secondVariableName) { m_Names = new[] { variableName, secondVariableName }; }

        internal void Write(XmlElement parent, CWBaseDTM dtm)
        {
            XmlElement el = parent.OwnerDocument.CreateElement("Variable", parent.NamespaceURI);
            el.SetAttribute("name", m_Names[0]);
            el.SetAttribute("label", dtm.Resource.GetResourceLabel(m_Names[0]));
            List<string> values = new List<string>();
            foreach (string name in m_Names)
                foreach (CWGenericDataType obj in dtm.BOModule.Objects)
                    if (obj.Name == name)
                        values.Add((obj.String + " " + obj.Unit).Trim());
            el.SetAttribute("value", string.Join(" / ", values));
            parent.AppendChild(el);
        }
    }
}

namespace SELBERO.DTM.DeviceDescription
{
    public class DeviceDescriptor
    {
        public DeviceDescriptor(string deviceName) { DeviceName = deviceName; }
        public string DeviceName { get; }
    }
}

namespace SELBERO.DTM.BusinessObject
{
    using CWGenericBase;
    using CWBaseDefinitions;
    using SELBERO.DTM.Printing;
    using SELBERO.DTM.DeviceDescription;

    /// <summary>Ranges of the variables from the device's range values file: "Name=min|max" lines.</summary>
    public class RangeValidator
    {
        private readonly Dictionary<string, float[]> m_Ranges = new Dictionary<string, float[]>();
        private readonly Func<int, string> m_Name;
        internal RangeValidator(Func<int, string> variableName) { m_Name = variableName; }

        internal void Load(string file)
        {
            m_Ranges.Clear();
            if (file == null || !File.Exists(file))
                return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('=', '|');
                if (parts.Length == 3)
                    m_Ranges[parts[0].Trim()] = new[] { float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture) };
            }
        }
        public float GetRangeMinValue(int objectId)
        {
            float[] range;
            return m_Ranges.TryGetValue(m_Name(objectId), out range) ? range[0] : 0;
        }
        /// <summary>The min and max of a variable, for the UI's entry check (null: the file gives none).</summary>
        internal float[] GetRange(int objectId)
        {
            float[] range;
            return m_Ranges.TryGetValue(m_Name(objectId), out range) ? range : null;
        }
    }
    public abstract class BaseBo : CWBaseBusinessObject
    {
        private readonly string m_DataPath;
        private readonly List<string> m_Parameters = new List<string>();
        private readonly List<PrintRootMenu> m_PrintMenus = new List<PrintRootMenu>();
        private readonly RangeValidator m_Validator;
        private readonly CWTracer m_Tracer = new CWTracer();
        private CWBaseDTM m_Dtm;
        private CWBaseDeviceComm m_Comm;
        private int m_ValidationFirst, m_ValidationLast;

        protected BaseBo(string datapath, bool flag)
        {
            m_DataPath = datapath;
            m_Validator = new RangeValidator(GetVariableName);
        }
        public ReadOnlyCollection<string> ParameterList { get { return m_Parameters.AsReadOnly(); } }
        public RangeValidator Validator { get { return m_Validator; } }
        public bool IsCommunicationSet { get { return m_Comm != null && !string.IsNullOrEmpty(m_Comm.CommunicationReference); } }
        public int GetIdByName(DATASET dataset, string name)
        {
            foreach (CWGenericDataType obj in Objects)
                if (obj.Name == name)
                    return obj.Id;
            return 0;
        }
        public PrintRootMenu GetPrintMenu(string rootName) { return m_PrintMenus.Find(m => m.Name == rootName); }
        public bool PrepareDownload() { return IsCommunicationSet; }
        protected CWTracer Tracer { get { return m_Tracer; } }
        protected CWBaseDTM DTMModule { get { return m_Dtm; } }
        protected CWBaseDeviceComm CommModule { get { return m_Comm; } }

        internal override void Attach(CWBaseDTM dtm, CWBaseDeviceComm comm)
        {
            m_Dtm = dtm;
            m_Comm = comm;
            OnInitialized();
        }

        /// <summary>Builds the data set for a device type: the validation variables, the ranges of the type's
        /// RangeValues file in the device list, then the DTM's own variables.</summary>
        internal override bool InitializeDataset(string deviceTypeName)
        {
            AddObjectInt(m_ValidationFirst, 0);
            AddObjectInt(m_ValidationLast, "");
            string list = Path.Combine(m_DataPath, "DEVICELIST.XML");
            if (File.Exists(list))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(list);
                XmlElement dev = doc.SelectSingleNode("//DEVICES/DEVICE[@Name='" + deviceTypeName.Replace("'", "") + "']") as XmlElement;
                if (dev != null && dev.GetAttribute("RangeValues") != "")
                    m_Validator.Load(Path.Combine(m_DataPath, dev.GetAttribute("RangeValues")));
            }
            OnInitializeDataset(new DeviceDescriptor(deviceTypeName));
            return true;
        }

        protected void SetValidationVariables(int firstId, int lastId) { m_ValidationFirst = firstId; m_ValidationLast = lastId; }
        protected object AddObjectInt(int id, object initValue) { return AddObjectInt(id, initValue, "", PERSISTENT.NEVER, true, null, false); }
        protected object AddObjectInt(int id, object initValue, string unit, PERSISTENT persistent) { return AddObjectInt(id, initValue, unit, persistent, true, null, false); }
        protected object AddObjectInt(int id, object initValue, string unit, PERSISTENT persistent, bool flag1) { return AddObjectInt(id, initValue, unit, persistent, flag1, null, false); }
        protected object AddObjectInt(int id, object initValue, string unit, PERSISTENT persistent, bool flag1, ObjectChanged onChanged) { return AddObjectInt(id, initValue, unit, persistent, flag1, onChanged, false); }
        protected object AddObjectInt(int id, object initValue, string unit, PERSISTENT persistent, bool flag1, ObjectChanged onChanged, bool isParameter)
        {
            CWGenericDataType obj = AddObject(new CWGenericDataType(id, GetVariableName(id), initValue, unit, persistent, isParameter));
            obj.AddDelegate(onChanged);
            if (isParameter && !m_Parameters.Contains(obj.Name))
                m_Parameters.Add(obj.Name);
            return obj;
        }
        protected object AddObjectInt(int id, object initValue, string unit, PERSISTENT persistent, bool flag1, ObjectChanged onChanged, enumReadOnlyHandling readOnlyHandling, bool flag2, bool flag3, object unknownNullArg)
        {
            return AddObjectInt(id, initValue, unit, persistent, flag1, onChanged, false);
        }
        protected void AddPrintMenu(PrintRootMenu root) { m_PrintMenus.Add(root); }
        protected void OnTagChanged(CWGenericDataType Changed) { }
        protected virtual string GetVariableName(int var) { return var.ToString(); }
        protected virtual void OnInitialized() { }
        protected virtual void OnRelease() { }
        internal override void Release() { OnRelease(); }
        protected virtual void OnInitializeDataset(DeviceDescriptor bdevdesc) { }

        /// <summary>Writes the parameters (ParameterList) as Variable elements (name, value, unit) under rootNode.</summary>
        public virtual bool ExportVariables(System.Xml.XmlDocument xmldoc, System.Xml.XmlNode rootNode, EXPORT exportMode)
        {
            XmlElement vars = xmldoc.CreateElement("Variables", xmldoc.DocumentElement.NamespaceURI);
            rootNode.AppendChild(vars);
            foreach (string name in m_Parameters)
            {
                CWGenericDataType obj = GetObject(DATASET.WORKING, GetIdByName(DATASET.WORKING, name));
                XmlElement el = xmldoc.CreateElement("Variable", xmldoc.DocumentElement.NamespaceURI);
                el.SetAttribute("name", name);
                el.SetAttribute("value", obj.String);
                el.SetAttribute("unit", obj.Unit);
                vars.AppendChild(el);
            }
            return true;
        }
        /// <summary>Stores a value the UI wrote.</summary>
        public virtual bool WriteGUIValue(DATASET enDataSet, int ObjectId, object Value)
        {
            CWGenericDataType obj = GetObject(enDataSet, ObjectId);
            if (obj == null)
                return false;
            obj.Value = Value;
            return true;
        }
    }
}
