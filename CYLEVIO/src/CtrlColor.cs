/*
 * Draws a filled ellipse or rectangle whose fill colour comes from an integer received through an
 * SDK observer, with an optional centred caption and a black outline. The host calls
 * InitializeControl to hand over its managers. If VariableName is set, that call registers an
 * observer for the value and validity attributes under a fresh id. Observer callbacks are
 * marshalled by OnUpdate to the UI thread when needed. There DoOnUpdate stores the new value or
 * validity flag and invalidates the control. OnPaint then rebuilds every drawing object from the
 * stored fields on each repaint.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace CYLEVIO
{
	/// <summary>
	/// Zusammenfassung für CtrlColor.
	/// </summary>
	[ComVisible(false)]
	public class CtrlColor : System.Windows.Forms.UserControl, SELBERO.BaseUI.IBaseVariableManager, CWGenericSDKModule.IXPObserverCallback, SELBERO.BaseUI.IBaseVariable
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

    #region member vars
    /// <summary>
    /// Set by the first InitializeControl call and cleared in Dispose; while it is non-null,
    /// further InitializeControl calls do nothing.
    /// </summary>
    private CWGenericSDKModule.IXPComponentManager m_ComponentManager = null;
    private SELBERO.BaseUI.IBaseDisplayManager m_DisplayManager = null;
    /// <summary>
    /// Raw colour passed to Color.FromArgb as a 32-bit ARGB value; the initial 0 has alpha 0, so
    /// the fill is fully transparent until an update arrives.
    /// </summary>
    private int m_Value = 0;
    /// <summary>
    /// Id from GetNextId at registration; its string form is also the key under which the observer
    /// is added to the component manager.
    /// </summary>
    private int m_SDKVariableId = 0;
    private ColorShape m_Shape = CtrlColor.ColorShape.Ellipse;

    /// <summary>
    /// Variable the observer watches; an empty string means no observer is registered, so it must
    /// be set before InitializeControl runs.
    /// </summary>
    private string m_SDKVariable = "";
    private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;

    private string m_Scope = "GLOBAL";
    private string m_Caption = "";
    private bool m_ShowCaption = true;
    /// <summary>
    /// When false, OnPaint skips the fill but still draws the outline and caption.
    /// </summary>
    private bool m_Valid = true;

    /// <summary>
    /// When false, incoming validity updates are overridden and the control always counts as valid.
    /// </summary>
    private bool m_UseValidity = true;
    #endregion

    #region enums
    [ComVisible(false)]
    public enum ColorShape
    {
      Ellipse,
      Rectangle
    }
    #endregion

    public CtrlColor()
		{
      // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();

      // ResizeRedraw repaints the whole control on resize, which the centre-based caption and
      // full-size shape rely on; the other styles route all drawing through OnPaint into an
      // off-screen buffer to avoid flicker.
      this.SetStyle(ControlStyles.ResizeRedraw, true);
      this.SetStyle(ControlStyles.UserPaint, true);
      this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      this.SetStyle(ControlStyles.DoubleBuffer, true);
		}

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing )
			{
        if( components != null )
        {
          components.Dispose();
        }
			}

      // The host managers are released on both the disposing and the finalizer path.
      m_ComponentManager = null;
      m_DisplayManager = null;

      base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CYLEVIO.CtrlLED));
      this.SuspendLayout();
      // 
      // CtrlColor
      // 
      this.Name = "CtrlColor";
      this.Size = new System.Drawing.Size(44, 32);
      this.ResumeLayout(false);
    }
    #endregion

    #region IBaseVariableManager Members
    void SELBERO.BaseUI.IBaseVariableManager.OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus)
    {
    }

    /// <summary>
    /// Only the first call has an effect: it keeps the managers and, if a variable name is set,
    /// registers one observer for both the value and validity attributes of that variable,
    /// reporting back to OnUpdate.
    /// </summary>
    void SELBERO.BaseUI.IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, SELBERO.BaseUI.IBaseDisplayManager displaymanager)
    {
      if(m_ComponentManager == null)
      {
        m_ComponentManager = componentmanager;
        m_DisplayManager = displaymanager;

        if(m_SDKVariable != "")
        {
          m_SDKVariableId = SELBERO.BaseUI.GenericControl.SDKComponentObserverDesc.GetNextId();
          componentmanager.AddComponent(m_SDKVariableId.ToString(), new CWGenericSDKModule.CWSingleObserver(m_SDKAccessType, m_SDKVariable, this, m_SDKVariableId, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALIDITY));
        }
      }
    }

    void SELBERO.BaseUI.IBaseVariableManager.Lock()
    {
    }

    void SELBERO.BaseUI.IBaseVariableManager.Unlock()
    {
    }
    #endregion

    private delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);

    private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
    {
      bool bChanged = false;

      // iVariable is not checked because this control registers a single observer; other
      // attributes fall through without a repaint.
      switch(enObserver)
      {
        case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE:
          // The unboxing casts require newValue to be a boxed int here; an unchanged value causes
          // no repaint.
          if(m_Value != (int)newValue)
          {
            m_Value = (int)newValue;
            bChanged = true;
          }
          break;
        case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALIDITY:
          // With UseValidity true, an update of false clears m_Valid and hides the fill; with
          // UseValidity false the result is true whatever arrives. A repaint is requested even if
          // the flag did not change.
          m_Valid = !m_UseValidity || (bool)newValue;
          bChanged = true;
          break;
      }

      if(bChanged)
        Invalidate();
    }

    void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
    {
      // Updates arriving after disposal are dropped instead of being marshalled onto a control
      // whose window is gone.
      if(!IsDisposed)
      {
        // Callbacks can come from another thread; BeginInvoke queues DoOnUpdate on the UI thread
        // without blocking the caller, so the update is applied later, not during this call.
        if(InvokeRequired)
        {
          this.BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[] {iVariable, enObserver, newValue});
        }
        else
          DoOnUpdate(iVariable, enObserver, newValue);
      }
    }

    #region IBaseVariable Members
    /// <summary>
    /// Most IBaseVariable members below report fixed values and discard assignments; only
    /// VariableName and AccessType, read at registration, and UseValidity, read in DoOnUpdate, hold
    /// state.
    /// </summary>
    [DefaultValue(SELBERO.BaseUI.enumWriteValueMode.Default)]
    public SELBERO.BaseUI.enumWriteValueMode WriteValueMode
    {
      get
      {
        return SELBERO.BaseUI.enumWriteValueMode.Default;
      }
      set
      {
      }
    }

    [DefaultValue(false)]
    public bool ShowToBeWrittenState
    {
      get
      {
        return false;
      }
      set
      {
      }
    }

    /// <summary>
    /// Handlers are neither stored nor raised, so subscribers are never notified.
    /// </summary>
    event SELBERO.BaseUI.DelegateOnChanged SELBERO.BaseUI.IBaseVariable.OnChanged
    {
      add
      {
      }
      remove
      {
      }
    }

    [DefaultValue(true)]
    public bool UseHandling
    {
      get
      {
        return true;
      }
      set
      {
      }
    }

    [DefaultValue(SELBERO.BaseUI.enumHandling.Enabled)]
    public SELBERO.BaseUI.enumHandling Handling
    {
      get
      {
        return SELBERO.BaseUI.enumHandling.Enabled;
      }
      set
      {
      }
    }

    public bool ValidateVariable()
    {
      return false;
    }

    public string VariableName
    {
      get
      {
        return m_SDKVariable;
      }
      set
      {
        m_SDKVariable = value;
      }
    }

    public SDKTYPELIBLib.enumSDKAccessType AccessType
    {
      get
      {
        return m_SDKAccessType;
      }
      set
      {
        m_SDKAccessType = value;
      }
    }

    public bool ShowStatus
    {
      get
      {
        return false;
      }
      set
      {
      }
    }

    public SELBERO.BaseUI.enumSDKLabelUsage LabelUsage
    {
      get
      {
        return SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
      }
      set
      {
      }
    }

    public bool AutoWrite
    {
      get
      {
        return true;
      }
      set
      {
      }
    }

    public bool WriteValue()
    {
      return true;
    }

    public bool UseValidity
    {
      get
      {
        return m_UseValidity;
      }
      set
      {
        m_UseValidity = value;
      }
    }

    public bool DiscardUnsavedChanges()
    {
      // Do nothing
      return false;
    }

    /// <summary>
    /// Reads and writes through this interface always report failure and leave the argument
    /// untouched.
    /// </summary>
    public bool GetValue(ref object value)
    {
      return false;
    }

    public bool SetValue(object value)
    {
      return false;
    }
    #endregion

    #region public properties
    /// <summary>
    /// Caption, ShowCaption and Shape setters invalidate so the change shows at the next paint.
    /// </summary>
    public string Caption
    {
      get
      {
        return m_Caption;
      }

      set
      {
        m_Caption = value;
        Invalidate();
      }
    }

    public bool ShowCaption
    {
      get
      {
        return m_ShowCaption;
      }

      set
      {
        m_ShowCaption = value;
        Invalidate();
      }
    }

    public string Scope
    {
      get
      {
        return m_Scope;
      }

      set
      {
        m_Scope = value;
      }
    }

    public ColorShape Shape
    {
      get
      {
        return m_Shape;
      }

      set
      {
        m_Shape = value;
        Invalidate();
      }
    }

    #endregion

    protected override void OnPaint(PaintEventArgs e)
    {
      Graphics g = e.Graphics;

      int t_height = Height;
      int t_width = Width;
      // Caption anchor is the horizontal centre and two pixels below the vertical centre; for the
      // default 44 x 32 size this is (22, 18).
      int t_X = t_width / 2;
      int t_Y = (t_height / 2) + 2;


      g.Clear(BackColor);


      Pen t_pen = new Pen(Color.Black, 1.0f);
      Font t_font = null;
      // Color.FromArgb reads the int as alpha, red, green and blue bytes, so
      // unchecked((int)0xFF00FF00) gives opaque green.
      Brush t_fillBrush = new SolidBrush(System.Drawing.Color.FromArgb(m_Value));
      Brush t_fontBrush = new SolidBrush(Color.Black);
      StringFormat t_StrFormat = new StringFormat();

      // Font size is half the control width, e.g. 22 for width 44, so the caption scales with
      // width only.
      t_font = new Font("ARIAL", t_width / 2);
      t_StrFormat.Alignment = StringAlignment.Center;
      t_StrFormat.LineAlignment = StringAlignment.Center;

      if (m_Valid)
      {
        // Width and height are reduced by one so the one-pixel outline drawn later stays inside
        // the client area.
        if (m_Shape == ColorShape.Ellipse)
          g.FillEllipse(t_fillBrush, 0, 0, t_width - 1, t_height - 1);
        else
          g.FillRectangle(t_fillBrush, 0, 0, t_width - 1, t_height - 1);
      }

      if (m_ShowCaption)
      {
        g.DrawString(m_Caption, t_font, t_fontBrush, t_X, t_Y, t_StrFormat);
      }

      // The outline is drawn last so it lies over the fill and the caption, and it appears even
      // while the value is invalid.
      if (m_Shape == ColorShape.Ellipse)
        g.DrawEllipse(t_pen, 0, 0, t_width - 1, t_height - 1);
      else
        g.DrawRectangle(t_pen, 0, 0, t_width - 1, t_height - 1);


      // Pen, brushes, font and format are created on every paint and released here.
      t_pen.Dispose();
      t_font.Dispose();
      t_fontBrush.Dispose();
      t_fillBrush.Dispose();
      t_StrFormat.Dispose();
      g = null;
      
      base.OnPaint(e);
    }
  }
}
