// Signatures of the outside types that the project's code calls, worked out from its callers.
// Bodies are to be written: each stand-in does the real work its callers expect (see sdk-core.md / sdk-ui.md).
// Enum values are placeholders unless a document says the value matters.
// Also in this file: the project's own missing UI classes (CYLEVIO.DTMBaseDisplayControl, CYLEVIO.DTMHeaderControl)
// They go into 003_CYLEVIO; every other type here goes into stubs/.
// Placeholders: the FDTBaseContainerControl(bool) and DTMBaseDisplayControl(string, bool) flags, the signature of
// DelegateOnChanged and the names of the C1 helper types.

using System; using System.Drawing;
namespace SELBERO.BaseUI {
  public enum enumWriteValueMode { ASCII = 1, AcceptAll = 2, Border_By_Rules = 3, EXPLIZIT = 4, HexValueAlways = 5, IZackbyAZ = 6, Immediately = 7, InputOnly = 8, NONE = 9, OnChange = 10, STAY = 11, Unknown = 12, Value = 13, dwvmSFCDependent = 14, enumWVM_Sync = 15, svmDialog = 16, wvmChange = 17 }
  public enum enumSDKLabelUsage { ATTR = 1, Group = 2, NORMAL = 3, ToolTipText = 4, Usage_Visualization = 5, VALUE = 6, VariableNotResolved = 7, cLABEL_NAME_IS_TEXT = 8, enumLblUse_Label = 9, luDefault = 10, luObserverClass = 11, slblWorkingLabel = 12, sluNormal = 13 }
  public enum enumHandling { Automatic = 1, Enabled = 2, Full = 3, LockCondition = 4, enNormal = 5, hlWrite = 6 }
  public interface IBaseVariableManager {
    void OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus);
    void InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, IBaseDisplayManager displaymanager);
    void Lock(); void Unlock(); }
  public interface IBaseVariable { event DelegateOnChanged OnChanged; }
  public interface IBaseDisplayManager { void ShowDisplay(string displayname); }
  // Signature unknown: never raised or subscribed in the code. () compiles; (object) compiles as well.
  public delegate void DelegateOnChanged();
}
namespace SELBERO.BaseUI.GenericControl {
  using SELBERO.BaseUI; using SDKTYPELIBLib;
  public class BaseLabel : System.Windows.Forms.Label { public string VariableName{get;set;} public enumWriteValueMode WriteValueMode{get;set;} public EnumBaseLabelType LabelType{get;set;} public bool UseValidity{get;set;} public enumSDKLabelUsage LabelUsage{get;set;} public enumSDKAccessType AccessType{get;set;} public string Supplement{get;set;} }
  public class BaseRadioButton : System.Windows.Forms.RadioButton { public string VariableName{get;set;} public int CheckValue{get;set;} public EnumBaseLabelType LabelType{get;set;} public bool UseHandling{get;set;} public bool UseValidity{get;set;} public enumWriteValueMode WriteValueMode{get;set;} }
  public class BaseTextBox : System.Windows.Forms.TextBox { public string VariableName{get;set;} public enumSDKAccessType AccessType{get;set;} public bool DiscardUnsavedChanges(){return false;} public string HelpContextId{get;set;} public enumSDKLabelUsage LabelUsage{get;set;} public Color ReadOnlyBackColor{get;set;} public void SetAdditionalValidationVariables(string[] v){} public bool UseValidity{get;set;} public string ValidCharacters{get;set;} public string ValidationVariableName{get;set;} }
  public class BaseButton : System.Windows.Forms.Button { public string VariableName{get;set;} public enumHandling Handling{get;set;} public string HelpContextId{get;set;} public enumSDKLabelUsage LabelUsage{get;set;} public Color ReadOnlyColor{get;set;} public bool UseHandling{get;set;} public bool UseValidity{get;set;} public Color ValueColor{get;set;} }
  public class BaseCheckBox : System.Windows.Forms.CheckBox { public string VariableName{get;set;} public Color CheckedBackColor{get;set;} public Color UncheckedBackColor{get;set;} public enumSDKLabelUsage LabelUsage{get;set;} public bool UseHandling{get;set;} public enumWriteValueMode WriteValueMode{get;set;} }
  public class BaseComboBox : System.Windows.Forms.ComboBox { public string VariableName{get;set;} public Color ReadOnlyBackColor{get;set;} public enumSDKShowEnumItems ShowEnumItems{get;set;} public enumWriteValueMode WriteValueMode{get;set;} }
  public class BaseGroupBox : System.Windows.Forms.GroupBox { public string VariableName{get;set;} public enumSDKAccessType AccessType{get;set;} public EnumBaseLabelType LabelType{get;set;} public enumSDKLabelUsage LabelUsage{get;set;} public bool UseValidity{get;set;} public enumWriteValueMode WriteValueMode{get;set;} }
  public class BaseControl : System.Windows.Forms.UserControl { protected virtual void OnInitialised(){} public delegate void OnLabelUpdateDelegate(string variablename, string label); protected void AddSDKLabelObserver(string v, OnLabelUpdateDelegate d){} protected IBaseDisplayManager DisplayManager{get{return null;}} public bool ShowBorder{get;set;} }
  public enum EnumBaseLabelType { AL_Label = 1, Custom = 2, Default = 3, Inline = 4, LabelType_Cross = 5, LabelType_Numerical = 6, LabelType_ReadOnly = 7, None = 8, SingleBorder = 9, SizeSystemTwoDimensional = 10, Standard = 11, SystemNochEinDimensional = 12, SystemNochZweiDimensional = 13, Unit = 14, Value = 15, WithoutLabel = 16, etInfo = 17, etNormal = 18 }
  public class SDKComponentObserverDesc { public static int GetNextId(){return 0;} }
}
namespace SELBERO.BaseUI.Container {
  using SELBERO.BaseUI;
  public class FDTBaseContainerControl : System.Windows.Forms.UserControl { public FDTBaseContainerControl(){} public FDTBaseContainerControl(bool b){} public virtual void InitializeGui(CWGenericBase.CWBaseDTM dtm){} protected virtual void OnShowDisplay(string displayname){} protected enumWriteValueMode DefaultWriteValueMode{get;set;} protected void SetWriteMenu(string s){} protected bool ValidateValues(string s){return true;} protected void WriteValues(){} protected void CloseUI(){} protected void DiscardUnsavedChanges(){} }
  public class FDTGuiContainerControl { public static void ComRegisterGui(Type t){} public static void ComUnregisterGui(Type t){} }
}
namespace SELBERO.BaseUI.Interface { class __a{} }
namespace SELBERO.UI { class __a{} }
namespace CWGenericSDKModule {
  public interface IXPObserverCallback { void OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue); }
  public interface IXPComponentManager { void AddComponent(string id, object component); }
  public class CWSingleObserver { public CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType access, string variablename, IXPObserverCallback callback, int id, params SDKTYPELIBLib.enumSDKStdAttributeObserver[] attributes){} }
}
namespace CWBaseSDKControl { class __a{} }
namespace SDKTYPELIBLib {
  public enum enumSDKAccessType { asSDKAccessVariable=100, satObserver=101, DONTCARE = 1, OnOffline = 2, PROCDA1 = 3, SDKACCESS_READ = 4, SDKReadWrite = 5, aReadOnly = 6, cSDK_READ_ACCESS = 7, enSDK_READ = 8, enumReadOnly = 9, satView = 10 }
  // DisplayTrend registers osSdkValue but handles osSdkValueByteAddr: the trend works only if both are one value
  // (sdk-ui.md §11 item 1). Probable alias groups: sdk-ui.md §8.1.
  public enum enumSDKStdAttributeObserver { osSdkValue=100, ATTRIBUTEACTUALVALUE = 1, ATTRIBUTEVALID = 2, SDKSTDATTRIBUTE_VALIDITY = 3, SDKSTDATTRIBUTE_VALUE = 4, aoCurrentValue = 5, asSDKAttrOnUpdate = 6, enSDKVALIDITYCHANGE = 7, enSDKVALUECHANGE = 8, enumValueChanged = 9, mSDK_Observer_Validity = 10, mSDK_Observer_Value = 11, osSdkValueByteAddr = 12 }
  public enum enumSDKConnectionState { csDisconnected = 1 }
  public enum enumSDKShowEnumItems { siKeyName = 1 }
}
namespace C1.Win.C1FlexGrid { public class C1FlexGrid : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize { public void BeginInit(){} public void EndInit(){}
  public RowCollection Rows{get{return null;}} public object this[int row, string col]{get{return null;}set{}} public new Util.BaseControls.BorderStyleEnum BorderStyle{get;set;}
  public string ColumnInfo{get;set;} public bool ExtendLastCol{get;set;} public FocusRectEnum FocusRect{get;set;} public SelectionModeEnum SelectionMode{get;set;} public bool ShowSort{get;set;} public string StyleInfo{get;set;}
  public GridTree Tree{get{return null;}} public int RowSel{get{return 0;}} public event System.EventHandler RowColChange; } }
namespace FasTrack_BaseUi { class __a{} }
namespace BaseADP.BaseControl.BaseGrid { class __a{} }

// C1 helper types (placeholder names)
namespace C1.Win.C1FlexGrid.Util.BaseControls { public enum BorderStyleEnum { None } }
namespace C1.Win.C1FlexGrid {
  public enum FocusRectEnum { None } public enum SelectionModeEnum { Row }
  public class Node { public int Level {get;set;} }
  public class Row { public bool IsNode {get;set;} public Node Node {get{return null;}} }
  public class RowCollection { public Row Add(){return null;} public Row this[int i]{get{return null;}} public int Count{get;set;} public int DefaultSize{get;set;} public int Fixed{get;set;} }
  public class GridTree { public int Column{get;set;} public int Indent{get;set;} public System.Drawing.Image NodeImageCollapsed{get;set;} public System.Drawing.Image NodeImageExpanded{get;set;} }
}
namespace XPComponent.CustomSDK1Manager
{
    public class XPCustomManager
    {
        public XPCustomManager() { }
    }
}
