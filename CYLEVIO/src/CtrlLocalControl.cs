/*
 * Shows one of three stacked pictures, chosen by an integer SDK variable. InitializeControl
 * registers a value-only observer for VariableName. OnUpdate passes each update to the UI thread,
 * where DoOnUpdate converts it and assigns Value; the Value setter brings the matching picture to
 * the front. The remaining IBaseVariable and IBaseVariableManager members return constants and
 * ignore assignments.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SELBERO.BaseUI;
using CWGenericSDKModule;


namespace CYLEVIO
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class CtrlLocalControl : System.Windows.Forms.UserControl, IBaseVariableManager, CWGenericSDKModule.IXPObserverCallback, SELBERO.BaseUI.IBaseVariable
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Three pictures share the same location and size, so the one in front is the one visible.
		/// picData0 gets no image here. Controls.Add puts picData1 first, so picData1 stays in
		/// front until Value is first set.
		/// </summary>
		private System.Windows.Forms.PictureBox picData0;
		private System.Windows.Forms.PictureBox picData1;
		private System.Windows.Forms.PictureBox picData2;
		/// <summary>
		/// Must be set before InitializeControl for the variable to be observed.
		/// </summary>
		private string  m_SDKVariable = "";
		private int     m_SDKVariableId;
		private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
		private string m_Scope = "GLOBAL";
		private CWGenericSDKModule.IXPComponentManager m_ComponentManager;
		private IBaseDisplayManager m_DisplayManager;
		private int     m_Value = 0;
		private bool	m_UseValidity = true;

		#region Constructor
		public CtrlLocalControl()
		{
			InitializeComponent();
		}
		#endregion

		#region Dispose
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose ();
			}

			// The manager references are cleared on every Dispose call, whether disposing or not.
			m_ComponentManager = null;
			m_DisplayManager = null;
			base.Dispose(disposing);
		}
		#endregion

		#region Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlLocalControl));
			this.picData1 = new System.Windows.Forms.PictureBox();
			this.picData0 = new System.Windows.Forms.PictureBox();
			this.picData2 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// picData1
			// 
			this.picData1.Image = ((System.Drawing.Image)(resources.GetObject("picData1.Image")));
			this.picData1.Location = new System.Drawing.Point(0, 0);
			this.picData1.Name = "picData1";
			this.picData1.Size = new System.Drawing.Size(24, 42);
			this.picData1.TabIndex = 4;
			this.picData1.TabStop = false;
			// 
			// picData0
			// 
			this.picData0.Location = new System.Drawing.Point(0, 0);
			this.picData0.Name = "picData0";
			this.picData0.Size = new System.Drawing.Size(24, 42);
			this.picData0.TabIndex = 5;
			this.picData0.TabStop = false;
			// 
			// picData2
			// 
			this.picData2.Image = ((System.Drawing.Image)(resources.GetObject("picData2.Image")));
			this.picData2.Location = new System.Drawing.Point(0, 0);
			this.picData2.Name = "picData2";
			this.picData2.Size = new System.Drawing.Size(24, 42);
			this.picData2.TabIndex = 6;
			this.picData2.TabStop = false;
			// 
			// CtrlLocalControl
			// 
			this.Controls.Add(this.picData1);
			this.Controls.Add(this.picData0);
			this.Controls.Add(this.picData2);
			this.Name = "CtrlLocalControl";
			this.Size = new System.Drawing.Size(24, 44);
			this.ResumeLayout(false);
		}
		#endregion

		#region OnUpdate
		#region Delegated from CWSingleObserver -> IXPObserverCallback
		void IBaseVariableManager.OnConnectionStatusChange (SDKTYPELIBLib.enumSDKConnectionState iStatus)
		{
		}
		 
		void IBaseVariableManager.InitializeControl (CWGenericSDKModule.IXPComponentManager componentmanager, SELBERO.BaseUI.IBaseDisplayManager displaymanager)
		{
			// Only the first call registers, and only for a non-empty VariableName. Just the VALUE
			// attribute is observed, so no validity updates arrive.
			if (m_ComponentManager == null)
			{
				m_ComponentManager = componentmanager;
				m_DisplayManager = displaymanager;
				if (m_SDKVariable != "") 
				{
					m_SDKVariableId = SELBERO.BaseUI.GenericControl.SDKComponentObserverDesc.GetNextId ();
					
					m_ComponentManager.AddComponent (m_SDKVariableId.ToString(), 
						new CWGenericSDKModule.CWSingleObserver (m_SDKAccessType, m_SDKVariable, this, m_SDKVariableId, 
						SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE));
				}
			}
		}
		#endregion
		#region Delegated from IXPObserver 

		void IBaseVariableManager.Lock ()
		{
		}

		void IBaseVariableManager.Unlock()
		{
		}
		
		private delegate void DoOnUpdateDelegate (int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);

		private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			switch (enObserver)
			{
				case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE:
					// Updates carrying any other id are ignored; the id is the one registered in
					// InitializeControl.
					if (iVariable == m_SDKVariableId) 
					{
						// Goes through the Value setter, so every update reorders the pictures,
						// even when the value is unchanged.
						this.Value = DTMCommon.CToolFunctions.ToInt(newValue);
					}
					break;
			}
		}

		/// <summary>
		/// Delegate every update to the UI thread.
		/// </summary>
		void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
		{
			// Dropped once disposed. From another thread the call is posted to the UI thread with
			// BeginInvoke and not awaited.
			if (IsDisposed == false)
			{
				if (this.InvokeRequired == true)
				{
					this.BeginInvoke (new DoOnUpdateDelegate(this.DoOnUpdate), new object[]{iVariable, enObserver, newValue});
				}
				else
				{
					this.DoOnUpdate (iVariable, enObserver, newValue);
				}
			}
		}
		#endregion
		#endregion

		#region IBaseVariable Member

		/// <summary>
		/// These IBaseVariable members return fixed values, and their setters ignore assignments.
		/// </summary>
		[System.ComponentModel.DefaultValue(SELBERO.BaseUI.enumWriteValueMode.Default)]
		public SELBERO.BaseUI.enumWriteValueMode WriteValueMode {
			get {
				return SELBERO.BaseUI.enumWriteValueMode.Default;
			}
			set {
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public bool ShowToBeWrittenState {
			get {
				return false;
			}
			set {
			}
		}

		event SELBERO.BaseUI.DelegateOnChanged SELBERO.BaseUI.IBaseVariable.OnChanged {
			add {
			}
			remove {
			}
		}

		[System.ComponentModel.DefaultValue(true)]
		public bool UseHandling {
			get {
				return true;
			}
			set {
			}
		}

		[System.ComponentModel.DefaultValue(SELBERO.BaseUI.enumHandling.Enabled)]
		public SELBERO.BaseUI.enumHandling Handling {
			get {
				return SELBERO.BaseUI.enumHandling.Enabled;
			}
			set {
			}
		}

		public bool ValidateVariable() {
			return false;
		}
		#endregion

		#region IBaseVariableManager Member

		public string VariableName {
			get {
				return m_SDKVariable;
			}
			set {
				m_SDKVariable = value;
			}
		}

		public SDKTYPELIBLib.enumSDKAccessType AccessType {
			get {
				return m_SDKAccessType;
			}
			set {
				m_SDKAccessType = value;
			}
		}

		public bool ShowStatus {
			get {
				return false;
			}
			set {
			}
		}

		public SELBERO.BaseUI.enumSDKLabelUsage LabelUsage {
			get {
				return SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
			}
			set {
			}
		}

		public bool AutoWrite {
			get {
				return true;
			}
			set {
			}
		}

		public bool WriteValue() {
			return true;
		}

		public bool UseValidity {
			get {
				return m_UseValidity;
			}
			set {
				m_UseValidity = value;
			}
		}

		public bool DiscardUnsavedChanges() {
			return false;
		}

		public bool GetValue(ref object value) {
			return false;
		}

		public bool SetValue(object value) {
			return false;
		}

		#endregion

		#region properties
		public string Scope {
			set {
				m_Scope = value;
			}
			get {
				return m_Scope;
			}
		}

		public int Value {
			set {
				m_Value = value;
				// Values 1 and 2 select their own pictures; every other value, including 0 and
				// negative values, brings picData0 to the front.
				switch (m_Value)
				{
					default:
						picData0.BringToFront ();
						break;
					case 1:
						picData1.BringToFront ();
						break;
					case 2:
						picData2.BringToFront ();
						break;
				}
			}
			get {
				return m_Value;
			}
		}
		#endregion
	}
}
