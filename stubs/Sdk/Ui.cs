// Stand-in for the DTM SDK's UI layer: SELBERO.BaseUI interfaces and enums, the observer module
// (CWGenericSDKModule), the SDK type library enums (SDKTYPELIBLib), the C1 grid the navigation tree uses and
// the custom SDK manager. The bound controls are in UiControls.cs, the container in UiContainer.cs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CWGenericBase;

namespace SELBERO.BaseUI {
  // Default: as the container says; the container modes are Immediately, AcceptAll and STAY.
  public enum enumWriteValueMode { Default = 0, Immediately = 1, AcceptAll = 2, STAY = 3 }
  // NORMAL: the label is the caption text.
  public enum enumSDKLabelUsage { NORMAL = 0, ToolTipText = 1 }
  public enum enumHandling { Enabled = 0, hlWrite = 1 }
  public interface IBaseVariableManager {
    void OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus);
    void InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, IBaseDisplayManager displaymanager);
    void Lock(); void Unlock(); }
  public interface IBaseVariable { event DelegateOnChanged OnChanged; }
  public interface IBaseDisplayManager { void ShowDisplay(string displayname); }
  // Signature unknown: never raised or subscribed in the code.
  public delegate void DelegateOnChanged();
}

namespace CWGenericSDKModule {
  using SDKTYPELIBLib;
  public interface IXPObserverCallback { void OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue); }
  public interface IXPComponentManager { void AddComponent(string id, object component); }

  /// <summary>Observes one variable by name and tells its callback each requested attribute: at once with the
  /// current state, then on every change (on the thread that changed it).</summary>
  public class CWSingleObserver {
    private readonly string m_Name; private readonly IXPObserverCallback m_Callback; private readonly int m_Id;
    private readonly enumSDKStdAttributeObserver[] m_Attributes;
    private CWGenericDataType m_Variable;
    public CWSingleObserver(enumSDKAccessType access, string variablename, IXPObserverCallback callback, int id, params enumSDKStdAttributeObserver[] attributes) {
      m_Name = variablename; m_Callback = callback; m_Id = id; m_Attributes = attributes ?? new enumSDKStdAttributeObserver[0]; }

    internal void Connect(CWBaseBusinessObject bo) {
      m_Variable = XPComponentManager.Find(bo, m_Name);
      if (m_Variable == null) return;
      m_Variable.AttributeChanged += OnAttributeChanged;
      OnAttributeChanged(m_Variable, VariableAttribute.Validity);
      OnAttributeChanged(m_Variable, VariableAttribute.Value);
    }
    internal void Disconnect() { if (m_Variable != null) m_Variable.AttributeChanged -= OnAttributeChanged; m_Variable = null; }

    private void OnAttributeChanged(CWGenericDataType variable, VariableAttribute attribute) {
      foreach (enumSDKStdAttributeObserver a in m_Attributes) {
        bool validity = a == enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALIDITY;
        if (attribute == VariableAttribute.Value && !validity) m_Callback.OnUpdate(m_Id, a, variable.Value);
        else if (attribute == VariableAttribute.Validity && validity) m_Callback.OnUpdate(m_Id, a, variable.Validity);
      }
    }
  }

  /// <summary>The component manager a container hands its controls: observers added to it are connected to
  /// the DTM's business object.</summary>
  internal class XPComponentManager : IXPComponentManager {
    private readonly CWBaseBusinessObject m_Bo;
    private readonly Dictionary<string, object> m_Components = new Dictionary<string, object>();
    internal XPComponentManager(CWBaseBusinessObject bo) { m_Bo = bo; }
    public void AddComponent(string id, object component) {
      object old;
      if (m_Components.TryGetValue(id, out old) && old is CWSingleObserver) ((CWSingleObserver)old).Disconnect();
      m_Components[id] = component;
      CWSingleObserver observer = component as CWSingleObserver;
      if (observer != null && m_Bo != null) observer.Connect(m_Bo);
    }
    internal void Release() {
      foreach (object c in m_Components.Values) if (c is CWSingleObserver) ((CWSingleObserver)c).Disconnect();
      m_Components.Clear();
    }
    internal static CWGenericDataType Find(CWBaseBusinessObject bo, string name) {
      if (bo == null || string.IsNullOrEmpty(name)) return null;
      foreach (CWGenericDataType v in bo.Objects) if (v.Name == name) return v;
      return null;
    }
  }
}

namespace SDKTYPELIBLib {
  public enum enumSDKAccessType { SDKACCESS_READ = 1, SDKReadWrite = 2 }
  // Value group and validity group.
  public enum enumSDKStdAttributeObserver { SDKSTDATTRIBUTE_VALUE = 1, SDKSTDATTRIBUTE_VALIDITY = 2 }
  public enum enumSDKConnectionState { csDisconnected = 0, csConnected = 1 }
  public enum enumSDKShowEnumItems { siKeyName = 1 }
}

// ------------------------------------------------------------------ C1 grid: a plain list of tree rows
namespace C1.Win.C1FlexGrid.Util.BaseControls { public enum BorderStyleEnum { None } }
namespace C1.Win.C1FlexGrid {
  public enum FocusRectEnum { None } public enum SelectionModeEnum { Row }
  public class Node { public int Level { get; set; } }
  public class Row {
    internal readonly Dictionary<string, object> Cells = new Dictionary<string, object>();
    private readonly Node m_Node = new Node();
    public bool IsNode { get; set; }
    public Node Node { get { return m_Node; } }
  }
  public class RowCollection {
    private readonly List<Row> m_Rows = new List<Row>(); private readonly C1FlexGrid m_Grid;
    internal RowCollection(C1FlexGrid grid) { m_Grid = grid; }
    public Row Add() { Row r = new Row(); m_Rows.Add(r); m_Grid.RowsChanged(); return r; }
    public Row this[int i] { get { return m_Rows[i]; } }
    public int Count { get { return m_Rows.Count; } set { while (m_Rows.Count > value) m_Rows.RemoveAt(m_Rows.Count - 1); while (m_Rows.Count < value) m_Rows.Add(new Row()); m_Grid.RowsChanged(); } }
    public int DefaultSize { get; set; } = 17;
    public int Fixed { get; set; }
  }
  public class GridTree { public int Column{get;set;} public int Indent{get;set;} = 16; public Image NodeImageCollapsed{get;set;} public Image NodeImageExpanded{get;set;} }

  /// <summary>Rows of cells addressed by column name; the first visible column is drawn, indented by the row's
  /// node level. A click or the arrow keys select a row and raise RowColChange.</summary>
  public class C1FlexGrid : Control, System.ComponentModel.ISupportInitialize {
    private readonly RowCollection m_Rows; private readonly GridTree m_Tree = new GridTree();
    private int m_RowSel = -1;
    public C1FlexGrid() { m_Rows = new RowCollection(this); SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true); }
    public void BeginInit() {} public void EndInit() { Invalidate(); }
    public RowCollection Rows { get { return m_Rows; } }
    public object this[int row, string col] {
      get { object v; return m_Rows[row].Cells.TryGetValue(col, out v) ? v : null; }
      set { m_Rows[row].Cells[col] = value; Invalidate(); } }
    public new Util.BaseControls.BorderStyleEnum BorderStyle { get; set; }
    public string ColumnInfo { get; set; } public bool ExtendLastCol { get; set; } public FocusRectEnum FocusRect { get; set; }
    public SelectionModeEnum SelectionMode { get; set; } public bool ShowSort { get; set; } public string StyleInfo { get; set; }
    public GridTree Tree { get { return m_Tree; } }
    public int RowSel { get { return m_RowSel; } }
    public event EventHandler RowColChange;

    /// <summary>Moves the cursor to a row (as a click does).</summary>
    public void Select(int row, int col) {
      if (row < 0 || row >= m_Rows.Count || row == m_RowSel) return;
      m_RowSel = row; Invalidate();
      RowColChange?.Invoke(this, EventArgs.Empty);
    }
    internal void RowsChanged() { if (m_RowSel >= m_Rows.Count) m_RowSel = m_Rows.Count - 1; if (m_RowSel < 0 && m_Rows.Count > 0) m_RowSel = 0; Invalidate(); }

    private string TitleColumn() {
      // ColumnInfo: "n,..,Columns:0{Name:"TITLE";...}\t1{...}": the column of the tree is the one drawn.
      string info = ColumnInfo ?? ""; int i = 0; int col = 0;
      while ((i = info.IndexOf("Name:\"", i, StringComparison.Ordinal)) >= 0) {
        i += 6; int e = info.IndexOf('"', i); if (e < 0) break;
        if (col++ == m_Tree.Column) return info.Substring(i, e - i);
      }
      return "TITLE";
    }
    protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); Focus(); Select(e.Y / Math.Max(1, m_Rows.DefaultSize), 0); }
    protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData); }
    protected override void OnKeyDown(KeyEventArgs e) {
      base.OnKeyDown(e);
      if (e.KeyCode == Keys.Down) Select(m_RowSel + 1, 0); else if (e.KeyCode == Keys.Up) Select(m_RowSel - 1, 0);
    }
    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);
      string title = TitleColumn(); int h = Math.Max(1, m_Rows.DefaultSize);
      for (int r = 0; r < m_Rows.Count; r++) {
        Rectangle rc = new Rectangle(0, r * h, Width, h);
        bool sel = r == m_RowSel;
        if (sel) e.Graphics.FillRectangle(SystemBrushes.Highlight, rc);
        int x = 2 + m_Rows[r].Node.Level * m_Tree.Indent;
        Image img = m_Tree.NodeImageExpanded;
        if (m_Rows[r].IsNode && img != null) { e.Graphics.DrawImage(img, x, rc.Y + (h - img.Height) / 2); x += img.Width + 2; }
        object text = this[r, title];
        TextRenderer.DrawText(e.Graphics, text == null ? "" : text.ToString(), Font, new Rectangle(x, rc.Y, Width - x, h),
          sel ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
      }
    }
  }
}

namespace XPComponent.CustomSDK1Manager
{
    public class XPCustomManager
    {
        public XPCustomManager() { }
    }
}
