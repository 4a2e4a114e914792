// Stand-in for the DTM SDK's bound controls (SELBERO.BaseUI.GenericControl): WinForms controls that show and
// edit the business-object variable named by VariableName once their container binds them, take their text
// from the DTM's labels, and follow the variable's validity and handling.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CWBaseDefinitions;
using CWGenericBase;
using SDKTYPELIBLib;
using SELBERO.BaseUI.Container;

namespace SELBERO.BaseUI.GenericControl {
  using SELBERO.BaseUI;

  // LabelType: what a bound control shows.
  public enum EnumBaseLabelType {
    Default = 0,       // the variable's label
    WithoutLabel = 1,  // its value
    Unit = 2,          // its unit
    Inline = 3,        // the text of the entry CheckValue
    Custom = 4 }       // the designer text

  internal interface IBoundControl { string VariableName { get; } void Attach(GuiSession session); }

  /// <summary>Texts and enabled state shared by the bound controls.</summary>
  internal static class Bound {
    internal static void SetText(Control c, string text) { if (!string.IsNullOrEmpty(text)) c.Text = text; }
    internal static void SetLabel(Control c, GuiSession s, string name, enumSDKLabelUsage usage) {
      s.Relabel.Add(() => ApplyLabel(c, s, name, usage));
      ApplyLabel(c, s, name, usage);
    }
    private static void ApplyLabel(Control c, GuiSession s, string name, enumSDKLabelUsage usage) {
      string label = s.Label(name);
      if (string.IsNullOrEmpty(label)) return;
      if (usage == enumSDKLabelUsage.ToolTipText) {
        s.Tips.SetToolTip(c, label);
      } else c.Text = label;
    }
    /// <summary>Labels the control and subscribes it to its variable (null: no such variable).</summary>
    internal static CWGenericDataType Connect(Control c, GuiSession s, string name, enumSDKLabelUsage usage, Action<VariableAttribute> update) {
      SetLabel(c, s, name, usage);
      CWGenericDataType v = s.Find(name);
      if (v != null) s.Subscribe(v, c, update);
      return v;
    }
    internal static void ApplyState(Control c, CWGenericDataType v, bool useValidity, bool useHandling) {
      c.Enabled = (!useValidity || v.Validity) && (!useHandling || GuiSession.Accessible(v));
    }
  }

  public class BaseLabel : Label, IBoundControl {
    private CWGenericDataType m_Var;
    public string VariableName{get;set;} public enumWriteValueMode WriteValueMode{get;set;} public EnumBaseLabelType LabelType{get;set;}
    public bool UseValidity{get;set;} = true; public enumSDKLabelUsage LabelUsage{get;set;} public enumSDKAccessType AccessType{get;set;} public string Supplement{get;set;}
    void IBoundControl.Attach(GuiSession s) {
      if (string.IsNullOrEmpty(VariableName)) return;
      m_Var = s.Find(VariableName);
      if (LabelType == EnumBaseLabelType.Default) Bound.SetLabel(this, s, VariableName, LabelUsage);
      if (m_Var == null) return;
      if (LabelType == EnumBaseLabelType.Unit) Bound.SetText(this, m_Var.Unit);
      s.Subscribe(m_Var, this, Update);
      Update(VariableAttribute.Validity); Update(VariableAttribute.Value);
    }
    private void Update(VariableAttribute a) {
      if (a == VariableAttribute.Value && LabelType == EnumBaseLabelType.WithoutLabel) Text = m_Var.String;
      else if (a != VariableAttribute.Value && UseValidity) Bound.ApplyState(this, m_Var, true, false);
    }
  }

  /// <summary>Shows and edits the value as text. An edit stays pending until it is committed (Enter or leaving
  /// the box when the container writes immediately; WriteValues otherwise); a committed entry is checked first.</summary>
  public class BaseTextBox : TextBox, IBoundControl {
    private GuiSession m_Session; private CWGenericDataType m_Var; private bool m_Updating; private bool m_Pending;
    public string VariableName{get;set;} public enumSDKAccessType AccessType{get;set;} public string HelpContextId{get;set;}
    public enumSDKLabelUsage LabelUsage{get;set;} public Color ReadOnlyBackColor{get;set;} public bool UseValidity{get;set;} = true;
    public string ValidCharacters{get;set;} public string ValidationVariableName{get;set;}
    public void SetAdditionalValidationVariables(string[] v) {}
    internal bool HasPendingEdit { get { return m_Pending; } }

    void IBoundControl.Attach(GuiSession s) {
      if (string.IsNullOrEmpty(VariableName)) return;
      m_Session = s; m_Var = s.Find(VariableName);
      if (m_Var == null) return;
      s.TextBoxes.Add(this);
      if (ReadOnly && !ReadOnlyBackColor.IsEmpty) BackColor = ReadOnlyBackColor;
      s.Subscribe(m_Var, this, Update);
      Update(VariableAttribute.Validity); Update(VariableAttribute.Value);
    }
    private void Update(VariableAttribute a) {
      if (a == VariableAttribute.Value) { if (!m_Pending) ShowValue(); }
      else Bound.ApplyState(this, m_Var, UseValidity, true);
    }
    private void ShowValue() { m_Updating = true; Text = m_Var.String; m_Updating = false; m_Pending = false; }

    public bool DiscardUnsavedChanges() { if (m_Var != null && m_Pending) ShowValue(); m_Pending = false; return true; }

    /// <summary>Checks the pending text: characters, number format of the variable, and the range the DTM gives.</summary>
    internal bool CheckPending(out string message) {
      object value; message = null;
      string reason = Parse(out value);
      if (reason == null) return true;
      string label = m_Session.Label(VariableName);
      message = (label.Length > 0 ? label : VariableName) + ": " + reason;
      return false;
    }
    private string Parse(out object value) {
      string text = Text.Trim(); value = text;
      if (!string.IsNullOrEmpty(ValidCharacters))
        foreach (char ch in text) if (ValidCharacters.IndexOf(ch) < 0) return Reason("InvalidValue", "invalid value");
      Type t = m_Var.ValueType;
      if (t == typeof(string)) return null;
      double d;
      if (!double.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return Reason("InvalidValue", "invalid value");
      if (t == typeof(float) && (d < float.MinValue || d > float.MaxValue)) return Reason("OutOfRange", "out of range");
      if ((t == typeof(int) || t == typeof(byte)) && d != Math.Floor(d)) return Reason("InvalidValue", "invalid value");
      if (t == typeof(int) && (d < int.MinValue || d > int.MaxValue) || t == typeof(byte) && (d < 0 || d > 255)) return Reason("OutOfRange", "out of range");
      string range = CheckRange(d);
      if (range != null) return range;
      value = d;
      return null;
    }
    private string Reason(string key, string fallback) { string s = m_Session.Label(key); return s.Length > 0 ? s : fallback; }
    /// <summary>The DTM's range for the variable (its range values file), through the business object.</summary>
    private string CheckRange(double d) {
      SELBERO.DTM.BusinessObject.BaseBo bo = m_Session.Bo as SELBERO.DTM.BusinessObject.BaseBo;
      float[] range = bo == null || bo.Validator == null ? null : bo.Validator.GetRange(m_Var.Id);
      if (range == null || d >= range[0] && d <= range[1]) return null;
      return Reason("OutOfRange", "out of range") + " (" + range[0].ToString(CultureInfo.InvariantCulture) + " .. " + range[1].ToString(CultureInfo.InvariantCulture) + ")";
    }

    /// <summary>Writes the pending entry if it passes; a refused entry is told to the user and dropped.</summary>
    internal bool Commit() {
      if (!m_Pending || m_Var == null) return true;
      string message;
      if (!CheckPending(out message)) { m_Session.ShowMessage(message); DiscardUnsavedChanges(); return false; }
      object value; Parse(out value);
      m_Pending = false;
      m_Session.Write(m_Var, value);
      ShowValue();
      return true;
    }

    protected override void OnTextChanged(EventArgs e) { if (!m_Updating && m_Var != null) m_Pending = true; base.OnTextChanged(e); }
    protected override void OnKeyPress(KeyPressEventArgs e) {
      if (!char.IsControl(e.KeyChar) && !string.IsNullOrEmpty(ValidCharacters) && ValidCharacters.IndexOf(e.KeyChar) < 0) e.Handled = true;
      base.OnKeyPress(e);
    }
    protected override void OnKeyDown(KeyEventArgs e) {
      base.OnKeyDown(e);
      if (e.KeyCode == Keys.Enter && m_Session != null && m_Session.WriteImmediately) Commit();
      else if (e.KeyCode == Keys.Escape) DiscardUnsavedChanges();
    }
    protected override void OnValidating(System.ComponentModel.CancelEventArgs e) {
      base.OnValidating(e);
      if (m_Session != null && m_Session.WriteImmediately) Commit();
    }
  }

  /// <summary>Radios sharing a VariableName form a group: the one whose CheckValue equals the value is checked;
  /// checking one writes its CheckValue. A Custom radio keeps its designer text; a "#key#" text shows the label of key.</summary>
  public class BaseRadioButton : RadioButton, IBoundControl {
    private GuiSession m_Session; private CWGenericDataType m_Var; private bool m_Updating;
    public string VariableName{get;set;} public int CheckValue{get;set;} public EnumBaseLabelType LabelType{get;set;}
    public bool UseHandling{get;set;} = true; public bool UseValidity{get;set;} = true; public enumWriteValueMode WriteValueMode{get;set;}
    void IBoundControl.Attach(GuiSession s) {
      if (string.IsNullOrEmpty(VariableName)) return;
      m_Session = s;
      if (LabelType != EnumBaseLabelType.Custom) Bound.SetText(this, s.EntryLabel(VariableName, CheckValue));
      else if (Text.Length > 2 && Text.StartsWith("#") && Text.EndsWith("#")) Bound.SetLabel(this, s, Text.Trim('#'), enumSDKLabelUsage.NORMAL);
      m_Var = s.Find(VariableName);
      if (m_Var == null) return;
      s.Subscribe(m_Var, this, Update);
      Update(VariableAttribute.Validity); Update(VariableAttribute.Value);
    }
    private void Update(VariableAttribute a) {
      if (a != VariableAttribute.Value) { if (UseValidity || UseHandling) Bound.ApplyState(this, m_Var, UseValidity, UseHandling); return; }
      bool check = GuiSession.ToInt(m_Var.Value) == CheckValue;
      if (Checked != check) { m_Updating = true; try { Checked = check; } finally { m_Updating = false; } }
    }
    protected override void OnCheckedChanged(EventArgs e) {
      base.OnCheckedChanged(e);
      if (!m_Updating && Checked && m_Var != null && GuiSession.ToInt(m_Var.Value) != CheckValue) m_Session.Write(m_Var, CheckValue);
    }
  }

  public class BaseCheckBox : CheckBox, IBoundControl {
    private GuiSession m_Session; private CWGenericDataType m_Var; private bool m_Updating;
    public string VariableName{get;set;} public Color CheckedBackColor{get;set;} public Color UncheckedBackColor{get;set;}
    public enumSDKLabelUsage LabelUsage{get;set;} public bool UseHandling{get;set;} = true; public enumWriteValueMode WriteValueMode{get;set;}
    void IBoundControl.Attach(GuiSession s) {
      if (string.IsNullOrEmpty(VariableName)) return;
      m_Session = s;
      m_Var = Bound.Connect(this, s, VariableName, LabelUsage, Update);
      if (m_Var == null) return;
      Update(VariableAttribute.Handling); Update(VariableAttribute.Value);
    }
    private void Update(VariableAttribute a) {
      if (a != VariableAttribute.Value) { if (UseHandling) Bound.ApplyState(this, m_Var, false, true); return; }
      bool check = GuiSession.ToInt(m_Var.Value) != 0;
      if (Checked != check) { m_Updating = true; try { Checked = check; } finally { m_Updating = false; } }
    }
    protected override void OnCheckedChanged(EventArgs e) {
      Color c = Checked ? CheckedBackColor : UncheckedBackColor;
      if (!c.IsEmpty) BackColor = c;
      base.OnCheckedChanged(e);
      if (!m_Updating && m_Var != null) m_Session.Write(m_Var, Checked ? 1 : 0);
    }
  }

  /// <summary>Pressing writes 1 to the bound variable. Binding shows the button; after that its visibility is the page's,
  /// and the variable's handling only makes it usable.</summary>
  public class BaseButton : Button, IBoundControl {
    private GuiSession m_Session; private CWGenericDataType m_Var;
    public string VariableName{get;set;} public enumHandling Handling{get;set;} public string HelpContextId{get;set;} public enumSDKLabelUsage LabelUsage{get;set;}
    public Color ReadOnlyColor{get;set;} public bool UseHandling{get;set;} = true; public bool UseValidity{get;set;} = true; public Color ValueColor{get;set;}
    void IBoundControl.Attach(GuiSession s) {
      if (string.IsNullOrEmpty(VariableName)) {
        // hlWrite without a variable: usable while the DTM is online.
        if (UseHandling && Handling == enumHandling.hlWrite && s.Dtm != null) {
          Enabled = s.Dtm.OnlineState == FDT_STATE.STATE_ONLINE;
          s.OnlineChanged += online => Enabled = online;
        }
        return;
      }
      m_Session = s;
      m_Var = Bound.Connect(this, s, VariableName, LabelUsage, Update);
      if (m_Var == null) return;
      Visible = true;
      Update(VariableAttribute.Handling);
    }
    private void Update(VariableAttribute a) {
      if (a == VariableAttribute.Value || !(UseHandling || UseValidity)) return;
      Bound.ApplyState(this, m_Var, UseValidity, UseHandling);
    }
    protected override void OnClick(EventArgs e) {
      base.OnClick(e);
      if (m_Var != null && !IsDisposed) m_Session.Write(m_Var, 1);
    }
  }

  /// <summary>Lists the entries of the bound enumeration variable (labels scope = variable name, key = value)
  /// and writes the selected entry's value.</summary>
  public class BaseComboBox : ComboBox, IBoundControl {
    private GuiSession m_Session; private CWGenericDataType m_Var; private bool m_Updating;
    public string VariableName{get;set;} public Color ReadOnlyBackColor{get;set;} public enumSDKShowEnumItems ShowEnumItems{get;set;} public enumWriteValueMode WriteValueMode{get;set;}
    void IBoundControl.Attach(GuiSession s) {
      if (string.IsNullOrEmpty(VariableName)) return;
      m_Session = s; m_Var = s.Find(VariableName);
      if (m_Var == null) return;
      m_Updating = true;
      if (Items.Count == 0)
        for (int i = 0; i < 64; i++) { string t = s.EntryLabel(VariableName, i); if (t.Length == 0) break; Items.Add(t); }
      m_Updating = false;
      s.Subscribe(m_Var, this, Update);
      Update(VariableAttribute.Value);
    }
    private void Update(VariableAttribute a) {
      if (a != VariableAttribute.Value) return;
      int i = GuiSession.ToInt(m_Var.Value);
      m_Updating = true; try { SelectedIndex = i >= 0 && i < Items.Count ? i : -1; } finally { m_Updating = false; }
    }
    protected override void OnSelectedIndexChanged(EventArgs e) {
      base.OnSelectedIndexChanged(e);
      if (!m_Updating && m_Var != null && SelectedIndex >= 0) m_Session.Write(m_Var, SelectedIndex);
    }
  }

  /// <summary>A frame whose caption is the bound variable's label.</summary>
  public class BaseGroupBox : GroupBox, IBoundControl {
    private CWGenericDataType m_Var;
    public string VariableName{get;set;} public enumSDKAccessType AccessType{get;set;} public EnumBaseLabelType LabelType{get;set;}
    public enumSDKLabelUsage LabelUsage{get;set;} public bool UseValidity{get;set;} = true; public enumWriteValueMode WriteValueMode{get;set;}
    void IBoundControl.Attach(GuiSession s) {
      if (string.IsNullOrEmpty(VariableName)) return;
      if (LabelType != EnumBaseLabelType.Custom) Bound.SetLabel(this, s, VariableName, LabelUsage);
      m_Var = s.Find(VariableName);
      if (m_Var == null || !UseValidity) return;
      s.Subscribe(m_Var, this, a => { if (a == VariableAttribute.Validity) Bound.ApplyState(this, m_Var, true, false); });
    }
  }

  /// <summary>A user control of the SDK: gets the managers from its container, then OnInitialised runs.
  /// Label observers registered before that are answered then, on the UI thread.</summary>
  public class BaseControl : UserControl {
    public delegate void OnLabelUpdateDelegate(string variablename, string label);
    private readonly List<KeyValuePair<string, OnLabelUpdateDelegate>> m_LabelObservers = new List<KeyValuePair<string, OnLabelUpdateDelegate>>();
    private GuiSession m_Session; private IBaseDisplayManager m_DisplayManager; private bool m_ShowBorder = true;

    protected virtual void OnInitialised() {}
    protected void AddSDKLabelObserver(string v, OnLabelUpdateDelegate d) {
      m_LabelObservers.Add(new KeyValuePair<string, OnLabelUpdateDelegate>(v, d));
      if (m_Session != null) Answer(v, d);
    }
    private void Answer(string name, OnLabelUpdateDelegate d) {
      string label = m_Session.Label(name);
      if (label.Length > 0) d(name, label);
    }
    protected IBaseDisplayManager DisplayManager { get { return m_DisplayManager; } }
    protected CWGenericSDKModule.IXPComponentManager ComponentManager { get { return m_Session == null ? null : m_Session.Components; } }
    public bool ShowBorder { get { return m_ShowBorder; } set { m_ShowBorder = value; BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; } }

    internal void Initialise(GuiSession session, IBaseDisplayManager displayManager) {
      m_Session = session; m_DisplayManager = displayManager;
      session.Relabel.Add(() => { foreach (KeyValuePair<string, OnLabelUpdateDelegate> o in m_LabelObservers) Answer(o.Key, o.Value); });
      foreach (KeyValuePair<string, OnLabelUpdateDelegate> o in m_LabelObservers) Answer(o.Key, o.Value);
    }
    internal void RaiseInitialised() { OnInitialised(); }
  }

  /// <summary>A page of a container, shown by the display manager under its DisplayName.</summary>
  public class BaseDisplayControl : BaseControl {
    private string m_DisplayName;
    public BaseDisplayControl(string displayName) { m_DisplayName = displayName; ShowBorder = false; }
    public BaseDisplayControl(string displayName, bool flag) : this(displayName) {}
    public string DisplayName { get { return m_DisplayName; } }
    protected void SetDisplayName(string name) { m_DisplayName = name; }
  }

  public class SDKComponentObserverDesc {
    private static int s_NextId;
    public static int GetNextId() { return System.Threading.Interlocked.Increment(ref s_NextId); }
  }
}
