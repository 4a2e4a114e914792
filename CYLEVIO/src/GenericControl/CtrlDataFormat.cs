/*
 * Shows one of four images in a single picture box, picked by an integer received from an SDK
 * observer. InitializeControl registers one value observer the first time it is called with a
 * variable name set. OnUpdate marshals each callback to the UI thread when needed, and DoOnUpdate
 * converts the value and assigns it to Value. The Value setter clamps the number to 0 through 3
 * and loads the image with the matching resource key into picData. The four hidden picture boxes
 * load the same keyed images but are never shown.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DTMCommon;
using System.Runtime.InteropServices;

namespace CYLEVIO.GenericControl
{
	/// <summary>
	/// Summary description for CtrlDataFormat.
	/// </summary>
	[ComVisible(false)]
  public class CtrlDataFormat : System.Windows.Forms.UserControl, SELBERO.BaseUI.IBaseVariableManager, CWGenericSDKModule.IXPObserverCallback, SELBERO.BaseUI.IBaseVariable
	{
    /// <summary>
    /// The only visible box; the Value setter replaces its image.
    /// </summary>
    private PictureBox picData;
    /// <summary>
    /// Hidden boxes placed below the 28-pixel-high control area; Value reads their images by
    /// resource key, not through these fields.
    /// </summary>
    private PictureBox picDataFormat0;
    private PictureBox picDataFormat1;
    private PictureBox picDataFormat2;
    private PictureBox picDataFormat3;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    #region member vars
    private CWGenericSDKModule.IXPComponentManager m_ComponentManager = null;
    private SELBERO.BaseUI.IBaseDisplayManager m_DisplayManager = null;
    /// <summary>
    /// Lies in the range 0 to 3 once set through Value.
    /// </summary>
    private int m_Value = 0;
    private int m_SDKVariableId = 0;

    /// <summary>
    /// Reads the same resources as the designer code for the lookups in the Value setter; created
    /// after InitializeComponent and cleared in Dispose.
    /// </summary>
    private System.Resources.ResourceManager m_Resources = null;

    private string m_SDKVariable = "";
    private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;

    private string m_Scope = "GLOBAL";

    private bool m_UseValidity = true;
    #endregion

    public CtrlDataFormat()
		{
      // This call is required by the Windows.Forms Designer.
			InitializeComponent();

      m_Resources = new System.Resources.ResourceManager(typeof(CtrlDataFormat));

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing )
			{
        if(components != null)
        {
          components.Dispose();
        }
			}

      m_ComponentManager = null;
      m_DisplayManager = null;
      m_Resources = null;


      base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GenericControl.CtrlDataFormat));
      this.picData = new System.Windows.Forms.PictureBox();
      this.picDataFormat0 = new System.Windows.Forms.PictureBox();
      this.picDataFormat1 = new System.Windows.Forms.PictureBox();
      this.picDataFormat2 = new System.Windows.Forms.PictureBox();
      this.picDataFormat3 = new System.Windows.Forms.PictureBox();
      this.SuspendLayout();
      // 
      // picData
      // 
      this.picData.Image = ((System.Drawing.Image)(resources.GetObject("picData.Image")));
      this.picData.Location = new System.Drawing.Point(0, 0);
      this.picData.Name = "picData";
      this.picData.Size = new System.Drawing.Size(308, 28);
      this.picData.TabIndex = 0;
      this.picData.TabStop = false;
      // 
      // picDataFormat0
      // 
      this.picDataFormat0.Image = ((System.Drawing.Image)(resources.GetObject("picDataFormat0.Image")));
      this.picDataFormat0.Location = new System.Drawing.Point(8, 72);
      this.picDataFormat0.Name = "picDataFormat0";
      this.picDataFormat0.Size = new System.Drawing.Size(308, 28);
      this.picDataFormat0.TabIndex = 91;
      this.picDataFormat0.TabStop = false;
      this.picDataFormat0.Visible = false;
      // 
      // picDataFormat1
      // 
      this.picDataFormat1.Image = ((System.Drawing.Image)(resources.GetObject("picDataFormat1.Image")));
      this.picDataFormat1.Location = new System.Drawing.Point(8, 116);
      this.picDataFormat1.Name = "picDataFormat1";
      this.picDataFormat1.Size = new System.Drawing.Size(308, 28);
      this.picDataFormat1.TabIndex = 92;
      this.picDataFormat1.TabStop = false;
      this.picDataFormat1.Visible = false;
      // 
      // picDataFormat2
      // 
      this.picDataFormat2.Image = ((System.Drawing.Image)(resources.GetObject("picDataFormat2.Image")));
      this.picDataFormat2.Location = new System.Drawing.Point(8, 160);
      this.picDataFormat2.Name = "picDataFormat2";
      this.picDataFormat2.Size = new System.Drawing.Size(308, 28);
      this.picDataFormat2.TabIndex = 93;
      this.picDataFormat2.TabStop = false;
      this.picDataFormat2.Visible = false;
      // 
      // picDataFormat3
      // 
      this.picDataFormat3.Image = ((System.Drawing.Image)(resources.GetObject("picDataFormat3.Image")));
      this.picDataFormat3.Location = new System.Drawing.Point(8, 208);
      this.picDataFormat3.Name = "picDataFormat3";
      this.picDataFormat3.Size = new System.Drawing.Size(308, 28);
      this.picDataFormat3.TabIndex = 94;
      this.picDataFormat3.TabStop = false;
      this.picDataFormat3.Visible = false;
      // 
      // CtrlDataFormat
      // 
      this.Controls.Add(this.picDataFormat3);
      this.Controls.Add(this.picDataFormat2);
      this.Controls.Add(this.picDataFormat1);
      this.Controls.Add(this.picDataFormat0);
      this.Controls.Add(this.picData);
      this.Name = "CtrlDataFormat";
      this.Size = new System.Drawing.Size(305, 28);
      this.ResumeLayout(false);

    }
    #endregion

    #region IBaseVariableManager Members
    void SELBERO.BaseUI.IBaseVariableManager.OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus)
    {
    }

    void SELBERO.BaseUI.IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, SELBERO.BaseUI.IBaseDisplayManager displaymanager)
    {
      // Only the first call keeps the managers and registers an observer; later calls are ignored
      // while a manager is held.
      if(m_ComponentManager == null)
      {
        m_ComponentManager = componentmanager;
        m_DisplayManager = displaymanager;
        // With no variable name, no observer is registered and the designer image stays in place.
        if(m_SDKVariable != "")
        {
          m_SDKVariableId = SELBERO.BaseUI.GenericControl.SDKComponentObserverDesc.GetNextId();
          componentmanager.AddComponent(m_SDKVariableId.ToString(), new CWGenericSDKModule.CWSingleObserver(m_SDKAccessType, m_SDKVariable, this, m_SDKVariableId, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE));
        }
      }
    }
    #endregion



    private delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);

    private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
    {
      switch(enObserver)
      {
        case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE:
          // Only the value of the registered id is applied; other ids and attributes are ignored.
          if(iVariable == m_SDKVariableId)
          {
            // Going through the Value setter applies its clamping and image lookup.
            Value = DTMCommon.CToolFunctions.ToInt(newValue);
          }
          break;
      }
    }

    void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
    {
      if(!IsDisposed)
      {
        if(InvokeRequired)
        {
          // Callbacks may come from another thread; BeginInvoke queues DoOnUpdate on the UI thread
          // without blocking the caller.
          this.BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), new object[] {iVariable, enObserver, newValue});
        }
        else
          DoOnUpdate(iVariable, enObserver, newValue);
      }
    }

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

    void SELBERO.BaseUI.IBaseVariableManager.Lock()
    {
    }

    void SELBERO.BaseUI.IBaseVariableManager.Unlock()
    {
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

    #region public properties
    /// <summary>
    /// Can be set directly as well as from observer updates; both paths clamp and reload the image.
    /// </summary>
    public int Value
    {
      get
      {
        return m_Value;
      }

      set
      {
        m_Value = value;
        // For example, 2 is kept and loads "picDataFormat2.Image", while 5 or -1 becomes 0 and
        // loads "picDataFormat0.Image".
        if (m_Value > 3 || m_Value < 0) m_Value = 0;

        // The image is fetched and assigned on every set, even when the value is unchanged.
        picData.Image = ((System.Drawing.Image)(m_Resources.GetObject("picDataFormat" + m_Value.ToString() + ".Image")));
      }
    }

    #endregion
  }
}
