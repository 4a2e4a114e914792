/*
 * Shows one of three stored images in a single picture box according to a value received from an
 * SDK observer. The hidden boxes picDataSource0 to picDataSource2 load images under numbered
 * resource keys. DoOnUpdate builds the matching key from the value, fetches it through its own
 * ResourceManager and puts the image into the visible picDataSource. InitializeControl registers
 * one value observer the first time it is called, and OnUpdate marshals callbacks to the UI thread
 * when needed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DTMCommon;

namespace CYLEVIO
{
	/// <summary>
	/// Zusammenfassung für CtrlDataSourceState.
	/// </summary>
	[ComVisible(false)]
	public class CtrlDataSourceState : System.Windows.Forms.UserControl, SELBERO.BaseUI.IBaseVariableManager, CWGenericSDKModule.IXPObserverCallback, SELBERO.BaseUI.IBaseVariable
  {
    /// <summary>
    /// Reads the same resources as the designer code and stays available for lookups after
    /// construction; created after InitializeComponent and cleared in Dispose.
    /// </summary>
    private System.Resources.ResourceManager m_Resources = null;
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// The three numbered boxes are invisible and lie below the 56 x 44 control area; DoOnUpdate
    /// reads their images by resource key rather than through these fields.
    /// </summary>
    private PictureBox picDataSource1;
    private PictureBox picDataSource2;
    private PictureBox picDataSource0;
    private int m_SDKVariableId0 = 0;
    /// <summary>
    /// The only visible box; its image is replaced on every value update.
    /// </summary>
    PictureBox picDataSource;
    private CWGenericSDKModule.IXPComponentManager m_ComponentManager = null;
    private SELBERO.BaseUI.IBaseDisplayManager m_DisplayManager = null;

    private string m_SDKVariable0 = "";
    /// <summary>
    /// Holds "0", "1" or "2" once an update is applied, forming the suffix of the resource key in
    /// DoOnUpdate.
    /// </summary>
    private string m_Value0 = "";
    private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;

    private string m_Scope = "GLOBAL";

    private bool m_UseValidity = true;

    public CtrlDataSourceState()
		{
      // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();

      m_Resources = new System.Resources.ResourceManager(typeof(CtrlDataSourceState));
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

      m_ComponentManager = null;
      m_DisplayManager = null;
      m_Resources = null;

      base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CYLEVIO.CtrlDataSourceState));
      this.picDataSource = new System.Windows.Forms.PictureBox();
      this.picDataSource1 = new System.Windows.Forms.PictureBox();
      this.picDataSource2 = new System.Windows.Forms.PictureBox();
      this.picDataSource0 = new System.Windows.Forms.PictureBox();
      this.SuspendLayout();
      // 
      // picDataSource
      // 
      this.picDataSource.Image = ((System.Drawing.Image)(resources.GetObject("picDataSource.Image")));
      this.picDataSource.Location = new System.Drawing.Point(0, 0);
      this.picDataSource.Name = "picDataSource";
      this.picDataSource.Size = new System.Drawing.Size(32, 32);
      this.picDataSource.TabIndex = 0;
      this.picDataSource.TabStop = false;
      // 
      // picDataSource1
      // 
      this.picDataSource1.Image = ((System.Drawing.Image)(resources.GetObject("picDataSource1.Image")));
      this.picDataSource1.Location = new System.Drawing.Point(4, 204);
      this.picDataSource1.Name = "picDataSource1";
      this.picDataSource1.Size = new System.Drawing.Size(32, 32);
      this.picDataSource1.TabIndex = 2;
      this.picDataSource1.TabStop = false;
      this.picDataSource1.Visible = false;
      // 
      // picDataSource2
      // 
      this.picDataSource2.Image = ((System.Drawing.Image)(resources.GetObject("picDataSource2.Image")));
      this.picDataSource2.Location = new System.Drawing.Point(4, 256);
      this.picDataSource2.Name = "picDataSource2";
      this.picDataSource2.Size = new System.Drawing.Size(32, 32);
      this.picDataSource2.TabIndex = 3;
      this.picDataSource2.TabStop = false;
      this.picDataSource2.Visible = false;
      // 
      // picDataSource0
      // 
      this.picDataSource0.Image = ((System.Drawing.Image)(resources.GetObject("picDataSource0.Image")));
      this.picDataSource0.Location = new System.Drawing.Point(4, 152);
      this.picDataSource0.Name = "picDataSource0";
      this.picDataSource0.Size = new System.Drawing.Size(32, 32);
      this.picDataSource0.TabIndex = 4;
      this.picDataSource0.TabStop = false;
      this.picDataSource0.Visible = false;
      // 
      // CtrlDataSourceState
      // 
      this.Controls.Add(this.picDataSource0);
      this.Controls.Add(this.picDataSource2);
      this.Controls.Add(this.picDataSource1);
      this.Controls.Add(this.picDataSource);
      this.Name = "CtrlDataSourceState";
      this.Size = new System.Drawing.Size(56, 44);
      this.ResumeLayout(false);

    }
    #endregion

    #region IBaseVariableManager Members
    void SELBERO.BaseUI.IBaseVariableManager.OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus)
    {
    }

    void SELBERO.BaseUI.IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, SELBERO.BaseUI.IBaseDisplayManager displaymanager)
    {
      if(m_ComponentManager == null)
      {
        m_ComponentManager = componentmanager;
        m_DisplayManager = displaymanager;

        // With no variable name, no observer is registered and the designer image stays in place.
        if(m_SDKVariable0 != "")
        {
          m_SDKVariableId0 = SELBERO.BaseUI.GenericControl.SDKComponentObserverDesc.GetNextId();
          // Only the value attribute is observed, so DoOnUpdate returns early for anything else.
          componentmanager.AddComponent(m_SDKVariableId0.ToString(), 
                                       new CWGenericSDKModule.CWSingleObserver
                                       (m_SDKAccessType, m_SDKVariable0, 
                                        this, m_SDKVariableId0, 
                                        SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE));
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
      string sValue;

      switch(enObserver)
      {
        case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE:
          // An update for another id leaves m_Value0 unchanged, but the image is still reloaded
          // from it.
          if(iVariable == m_SDKVariableId0)
          {
            // The value is compared as text: 2 yields key "picDataSource2.Image", while 7 or "abc"
            // falls back to "0".
            switch(newValue.ToString())
            {
              case "0": 
              case "1": 
              case "2": 
                m_Value0 = newValue.ToString();    //M, L, R 
                break;
              default: m_Value0 = "0";    //OFF 
                break;
            }
              
          }
          break;
        // Other attributes leave the image untouched.
        default:
          return;
      }

      sValue = m_Value0;

      // The key is the box name prefix plus the suffix, matching the entries the designer code
      // loads for the hidden boxes.
      picDataSource.Image = ((System.Drawing.Image)(m_Resources.GetObject("picDataSource" + sValue +".Image")));
    }

    void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
    {
      if(!IsDisposed)
      {
        // Callbacks may come from another thread; BeginInvoke queues DoOnUpdate on the UI thread
        // without blocking the caller.
        if(InvokeRequired)
        {
          this.BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[] {iVariable, enObserver, newValue});
        }
        else
          DoOnUpdate(iVariable, enObserver, newValue);
      }
    }

		#region IBaseVariableManager Members


    #region IBaseVariable Members
    /// <summary>
    /// These IBaseVariable members report fixed values and discard assignments; only VariableName,
    /// AccessType, UseValidity and Scope store what they are given.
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
        return m_SDKVariable0;
      }
      set
      {
        m_SDKVariable0 = value;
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

    #endregion

		#endregion
	}
}
