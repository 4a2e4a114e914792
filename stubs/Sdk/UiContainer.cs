// Stand-in for the DTM SDK's GUI container (SELBERO.BaseUI.Container): the control a frame opens for a GUI
// function. Initialised with the DTM, it walks its controls, binds each bound control by VariableName to the
// business object's variable of that name, takes texts from the DTM's label resource, keeps the pages behind
// the display manager, and offers validate / write / discard / close to its subclass.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using CWBaseDefinitions;
using CWGenericBase;
using CWGenericSDKModule;
using SELBERO.BaseUI.GenericControl;

namespace SELBERO.BaseUI.Container {

  /// <summary>What the bound controls of one opened GUI share: the DTM, its business object and the write mode.</summary>
  internal class GuiSession {
    internal readonly CWBaseDTM Dtm; internal readonly CWBaseBusinessObject Bo; internal readonly FDTBaseContainerControl Container;
    internal readonly XPComponentManager Components;
    private readonly List<Action> m_Unsubscribe = new List<Action>();
    internal readonly List<BaseTextBox> TextBoxes = new List<BaseTextBox>();
    internal readonly List<IBaseVariableManager> Managers = new List<IBaseVariableManager>();
    /// <summary>Applies the labels again (after a language change).</summary>
    internal readonly List<Action> Relabel = new List<Action>();
    internal readonly ToolTip Tips = new ToolTip();

    internal GuiSession(CWBaseDTM dtm, FDTBaseContainerControl container) {
      Dtm = dtm; Bo = dtm == null ? null : dtm.BOModule; Container = container; Components = new XPComponentManager(Bo);
      if (dtm != null && dtm.Delegates != null) {
        DelegateStateChanged handler = OnStateChanged;
        dtm.Delegates.DelegateStateChanged += handler;
        m_Unsubscribe.Add(() => dtm.Delegates.DelegateStateChanged -= handler);
        DelegateLanguageChanged language = OnLanguageChanged;
        dtm.Delegates.DelegateLanguageChanged += language;
        m_Unsubscribe.Add(() => dtm.Delegates.DelegateLanguageChanged -= language);
      }
    }

    private void OnLanguageChanged(int languageId) {
      if (Container.IsDisposed) return;
      if (Container.InvokeRequired && Container.IsHandleCreated) { Container.BeginInvoke(new DelegateLanguageChanged(OnLanguageChanged), languageId); return; }
      foreach (Action a in Relabel.ToArray()) a();
    }

    /// <summary>Tells the controls that manage their own variables when the DTM goes online or offline.</summary>
    private void OnStateChanged(FDT_STATE oldState, FDT_STATE newState) {
      if (Container.IsDisposed) return;
      if (Container.InvokeRequired && Container.IsHandleCreated) { Container.BeginInvoke(new DelegateStateChanged(OnStateChanged), oldState, newState); return; }
      if (newState != FDT_STATE.STATE_ONLINE && newState != FDT_STATE.STATE_OFFLINE) return;
      SDKTYPELIBLib.enumSDKConnectionState state = newState == FDT_STATE.STATE_ONLINE ? SDKTYPELIBLib.enumSDKConnectionState.csConnected : SDKTYPELIBLib.enumSDKConnectionState.csDisconnected;
      foreach (IBaseVariableManager m in Managers.ToArray()) m.OnConnectionStatusChange(state);
      OnlineChanged?.Invoke(newState == FDT_STATE.STATE_ONLINE);
    }
    /// <summary>Raised with true when the DTM goes online, false when it goes offline.</summary>
    internal event Action<bool> OnlineChanged;

    internal bool WriteImmediately { get { return Container.WriteMode == enumWriteValueMode.Immediately; } }
    internal CWGenericDataType Find(string name) { return XPComponentManager.Find(Bo, name); }

    internal string Label(string name) {
      PacResource res = Dtm == null ? null : Dtm.Resource;
      return res == null || string.IsNullOrEmpty(name) ? "" : (res.GetResourceLabel(name) ?? "");
    }
    /// <summary>The text of one entry of an enumeration variable: scope = variable name, key = entry value.</summary>
    internal string EntryLabel(string name, int value) {
      PacResource res = Dtm == null ? null : Dtm.Resource;
      return res == null || string.IsNullOrEmpty(name) ? "" : (res.GetResourceLabel(name, value.ToString(CultureInfo.InvariantCulture)) ?? "");
    }

    /// <summary>Calls back on the control's thread whenever an attribute of the variable changes.</summary>
    internal void Subscribe(CWGenericDataType variable, Control control, Action<VariableAttribute> callback) {
      Action<CWGenericDataType, VariableAttribute> handler = (v, a) => {
        if (control.IsDisposed) return;
        if (control.InvokeRequired && control.IsHandleCreated) control.BeginInvoke(callback, a); else callback(a);
      };
      variable.AttributeChanged += handler;
      m_Unsubscribe.Add(() => variable.AttributeChanged -= handler);
    }

    /// <summary>A user edit goes to the business object, which stores it.</summary>
    internal void Write(CWGenericDataType variable, object value) {
      SELBERO.DTM.BusinessObject.BaseBo bo = Bo as SELBERO.DTM.BusinessObject.BaseBo;
      if (bo != null) bo.WriteGUIValue(DATASET.PARAMETER, variable.Id, value);
      else variable.Value = value;
    }

    internal void ShowMessage(string text) { if (Dtm != null && Dtm.Events != null) Dtm.Events.OnErrorMessage(text); }

    internal void Release() { foreach (Action a in m_Unsubscribe) a(); m_Unsubscribe.Clear(); Components.Release(); Tips.Dispose(); }

    internal static int ToInt(object value) {
      if (value == null) return 0;
      if (value is string) { double d; return double.TryParse(((string)value).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (int)d : 0; }
      if (value is bool) return (bool)value ? 1 : 0;
      try { return Convert.ToInt32(value, CultureInfo.InvariantCulture); } catch (Exception) { return 0; }
    }

    /// <summary>Accessible for writing: enables a control that follows the variable's handling.</summary>
    internal static bool Accessible(CWGenericDataType v) { return v.Handling == HANDLING.ACCESSIBLE || v.Handling == HANDLING.WRITEONLINE; }
  }

  /// <summary>Shows the page whose DisplayName is asked for and hides the other pages.</summary>
  internal class DisplayManager : IBaseDisplayManager {
    private readonly FDTBaseContainerControl m_Container;
    internal readonly List<BaseDisplayControl> Pages = new List<BaseDisplayControl>();
    internal DisplayManager(FDTBaseContainerControl container) { m_Container = container; }
    public void ShowDisplay(string displayname) {
      if (!Pages.Exists(p => p.DisplayName == displayname)) return;
      bool first = true;
      foreach (BaseDisplayControl page in Pages) {
        bool show = page.DisplayName == displayname;
        page.Visible = show;
        if (show && first) { page.BringToFront(); first = false; }
      }
      m_Container.DisplayShown(displayname);
    }
  }

  public class FDTBaseContainerControl : System.Windows.Forms.UserControl {
    private readonly bool m_HidePages = true;
    private GuiSession m_Session;
    private DisplayManager m_DisplayManager;

    public FDTBaseContainerControl() {}
    /// <summary>false: a single-page container, whose page stays visible.</summary>
    public FDTBaseContainerControl(bool multiPage) { m_HidePages = multiPage; }

    protected enumWriteValueMode DefaultWriteValueMode { get; set; } = enumWriteValueMode.AcceptAll;
    internal enumWriteValueMode WriteMode { get { return DefaultWriteValueMode; } }
    /// <summary>The menu (VAR name) this GUI writes under.</summary>
    protected void SetWriteMenu(string s) {}

    /// <summary>Called by the frame after creating the control by its ProgId.</summary>
    public virtual void InitializeGui(CWGenericBase.CWBaseDTM dtm) {
      if (m_Session != null) m_Session.Release();
      m_Session = new GuiSession(dtm, this);
      m_DisplayManager = new DisplayManager(this);
      List<BaseControl> initialised = new List<BaseControl>();
      Walk(this, initialised);
      if (m_HidePages) foreach (BaseDisplayControl page in m_DisplayManager.Pages) page.Visible = false;
      foreach (BaseControl c in initialised) c.RaiseInitialised();
    }

    private void Walk(Control parent, List<BaseControl> initialised) {
      foreach (Control c in parent.Controls) {
        IBoundControl bound = c as IBoundControl;
        if (bound != null) bound.Attach(m_Session);
        BaseControl bc = c as BaseControl;
        if (bc != null) {
          bc.Initialise(m_Session, m_DisplayManager);
          initialised.Add(bc);
          if (bc is BaseDisplayControl) m_DisplayManager.Pages.Add((BaseDisplayControl)bc);
        }
        IBaseVariableManager vm = c as IBaseVariableManager;
        if (vm != null) { vm.InitializeControl(m_Session.Components, m_DisplayManager); m_Session.Managers.Add(vm); }
        Walk(c, initialised);
      }
    }

    internal void DisplayShown(string displayname) { OnShowDisplay(displayname); }
    /// <summary>Runs after the display manager switched to the page.</summary>
    protected virtual void OnShowDisplay(string displayname) {}

    /// <summary>Checks every pending entry; the first refused one is named in the given variable and told to the user.</summary>
    protected bool ValidateValues(string lastValidationFailVariable) {
      if (m_Session == null) return true;
      foreach (BaseTextBox t in m_Session.TextBoxes) {
        string message;
        if (t.HasPendingEdit && !t.CheckPending(out message)) {
          CWGenericDataType last = m_Session.Find(lastValidationFailVariable);
          if (last != null) last.Value = t.VariableName;
          m_Session.ShowMessage(message);
          return false;
        }
      }
      return true;
    }
    /// <summary>Writes every pending entry that passes its check.</summary>
    protected bool WriteValues() {
      bool ok = true;
      if (m_Session != null) foreach (BaseTextBox t in m_Session.TextBoxes) if (t.HasPendingEdit) ok &= t.Commit();
      return ok;
    }
    protected bool DiscardUnsavedChanges() {
      if (m_Session != null) foreach (BaseTextBox t in m_Session.TextBoxes) t.DiscardUnsavedChanges();
      return true;
    }
    /// <summary>The standard close: the GUI lets go of the DTM and leaves the frame's window.</summary>
    protected void CloseUI() {
      if (m_Session != null) { m_Session.Release(); m_Session = null; }
      Form form = Parent as Form;
      if (form != null && form.Controls.Count == 1) form.Close(); else Dispose();
    }
    protected override void Dispose(bool disposing) {
      if (disposing && m_Session != null) { m_Session.Release(); m_Session = null; }
      base.Dispose(disposing);
    }
  }

  public class FDTGuiContainerControl {
    // COM registration of the GUI for a frame: no registry here; the frame finds the class by its ProgId attribute.
    public static void ComRegisterGui(Type t) {}
    public static void ComUnregisterGui(Type t) {}
  }
}
