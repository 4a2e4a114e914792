// Stand-in for the DTM SDK's SELBERO.DTM.* layer: data types, device DTM, printing, business object.
using System;
using System.Collections;
using System.Collections.ObjectModel;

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

