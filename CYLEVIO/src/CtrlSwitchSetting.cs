/*
 * A Windows Forms control that shows one of six stacked, same-sized pictures, picked by an integer
 * SDK variable, with an LED control drawn on top that watches its own variable. The host passes in
 * its managers through InitializeControl. That call hands them on to the LED and, if a variable
 * name is set, registers one observer for the variable's value and validity. The observer calls
 * OnUpdate, which moves each call onto the UI thread; DoOnUpdate then brings the matching picture
 * to the front. Apart from VariableName, AccessType and UseValidity, the IBaseVariable properties
 * return fixed values and their setters ignore input.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CYLEVIO
{      
	[ComVisible(false)]
	public class CtrlSwitchSetting : System.Windows.Forms.UserControl, SELBERO.BaseUI.IBaseVariableManager, CWGenericSDKModule.IXPObserverCallback, SELBERO.BaseUI.IBaseVariable
	{
		[DefaultValue(SELBERO.BaseUI.enumWriteValueMode.Default)]
		public SELBERO.BaseUI.enumWriteValueMode  WriteValueMode { get { return SELBERO.BaseUI.enumWriteValueMode.Default; } set{} }
		[DefaultValue(false)]
		public bool ShowToBeWrittenState { get { return false; } set{} } 
		/// <summary>
		/// The add and remove accessors are empty, so handlers are never stored and the event never
		/// fires.
		/// </summary>
		event SELBERO.BaseUI.DelegateOnChanged SELBERO.BaseUI.IBaseVariable.OnChanged { add{}  remove{} }
		[DefaultValue(true)]
		public bool UseHandling { get { return true; } set{}	 }
		[DefaultValue(SELBERO.BaseUI.enumHandling.Enabled)]
		public SELBERO.BaseUI.enumHandling Handling { get { return SELBERO.BaseUI.enumHandling.Enabled; } set {} }
		public bool ValidateVariable()
		{
			return false;
		}

		#region IBaseVariable member
		/// <summary>
		/// An empty name means InitializeControl registers no observer, so the name must be set
		/// before that call.
		/// </summary>
		private string m_SDKVariable = "";
		/// <summary>
		/// Read only when the observer is created, so changing it after InitializeControl has no
		/// effect.
		/// </summary>
		private SDKTYPELIBLib.enumSDKAccessType m_SDKAccessType = SDKTYPELIBLib.enumSDKAccessType.SDKReadWrite;
		public string VariableName 
		{ 
			get {return m_SDKVariable;} 
			set 
			{
				m_SDKVariable = value;
				return;
			}
		}

		public SDKTYPELIBLib.enumSDKAccessType AccessType 
		{
			get {return m_SDKAccessType;} 
			set 
			{
				m_SDKAccessType = value;
				return;
			}
		}

		public bool ShowStatus 
		{ 
			get 
			{
				return false;
			}
			set {}
		}

		public SELBERO.BaseUI.enumSDKLabelUsage LabelUsage 
		{
			get {return SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;} 
			set {}
		}

		public bool AutoWrite 
		{
			get {return true;} 
			set {}
		}

		public bool WriteValue()
		{

			return true;
		}                                         

		private bool m_UseValidity = true;
		public bool UseValidity 
		{
			get {return m_UseValidity;} 
			set 
			{
				m_UseValidity = value;
			}
		}
		public bool DiscardUnsavedChanges()
		{
			return false;
		}
		public bool GetValue(ref object value)
		{
			return false;
		}
		public bool SetValue(object value)
		{
			return false;
		}
		#endregion

		// private variables
		private int m_Value = 0;
		/// <summary>
		/// Stays 0 until registration; the id is used both as the component key (as a string) and
		/// as the observer's id.
		/// </summary>
		private int m_SDKVariableId = 0;
		private System.ComponentModel.Container components = null;
	    
        private CWGenericSDKModule.IXPComponentManager m_ComponentManager;
        private SELBERO.BaseUI.IBaseDisplayManager m_DisplayManager;
        private System.Windows.Forms.PictureBox picDevice0;
        private System.Windows.Forms.PictureBox picDevice5;
        private System.Windows.Forms.PictureBox picDevice4;
        private System.Windows.Forms.PictureBox picDevice3;
        private System.Windows.Forms.PictureBox picDevice2;
        private System.Windows.Forms.PictureBox picDevice1;
        private CtrlLED ledButtonState;
		/// <summary>
		/// Starts true so that the first value update shows its picture without waiting for a
		/// validity update.
		/// </summary>
		private bool m_Valid = true;
		
		public CtrlSwitchSetting()
		{
			InitializeComponent();
			// Gives the LED its variable name before InitializeControl passes the managers on to
			// it; the next lines override the designer's GradientFill and DrawBorder settings.
			ledButtonState.VariableName = VAR.SetButtonStateLed.ToString();
			ledButtonState.GradientFill = false;
			ledButtonState.DrawBorder = false;
			ledButtonState.GrayTransparent = true;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The managers are cleared whatever the value of disposing, so a later
			// InitializeControl would pass the null check and register again.
			m_ComponentManager = null;
			m_DisplayManager = null;
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlSwitchSetting));
            this.picDevice0 = new System.Windows.Forms.PictureBox();
            this.picDevice5 = new System.Windows.Forms.PictureBox();
            this.picDevice4 = new System.Windows.Forms.PictureBox();
            this.picDevice3 = new System.Windows.Forms.PictureBox();
            this.picDevice2 = new System.Windows.Forms.PictureBox();
            this.picDevice1 = new System.Windows.Forms.PictureBox();
            this.ledButtonState = new CYLEVIO.CtrlLED();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice1)).BeginInit();
            this.SuspendLayout();
            // 
            // picDevice0
            // 
            this.picDevice0.BackColor = System.Drawing.Color.Transparent;
            this.picDevice0.Image = ((System.Drawing.Image)(resources.GetObject("picDevice0.Image")));
            this.picDevice0.Location = new System.Drawing.Point(0, 0);
            this.picDevice0.Name = "picDevice0";
            this.picDevice0.Size = new System.Drawing.Size(203, 96);
            this.picDevice0.TabIndex = 0;
            this.picDevice0.TabStop = false;
            // 
            // picDevice5
            // 
            this.picDevice5.BackColor = System.Drawing.Color.Transparent;
            this.picDevice5.Image = ((System.Drawing.Image)(resources.GetObject("picDevice5.Image")));
            this.picDevice5.Location = new System.Drawing.Point(0, 0);
            this.picDevice5.Name = "picDevice5";
            this.picDevice5.Size = new System.Drawing.Size(203, 96);
            this.picDevice5.TabIndex = 1;
            this.picDevice5.TabStop = false;
            // 
            // picDevice4
            // 
            this.picDevice4.BackColor = System.Drawing.Color.Transparent;
            this.picDevice4.Image = ((System.Drawing.Image)(resources.GetObject("picDevice4.Image")));
            this.picDevice4.Location = new System.Drawing.Point(0, 0);
            this.picDevice4.Name = "picDevice4";
            this.picDevice4.Size = new System.Drawing.Size(203, 96);
            this.picDevice4.TabIndex = 2;
            this.picDevice4.TabStop = false;
            // 
            // picDevice3
            // 
            this.picDevice3.BackColor = System.Drawing.Color.Transparent;
            this.picDevice3.Image = ((System.Drawing.Image)(resources.GetObject("picDevice3.Image")));
            this.picDevice3.Location = new System.Drawing.Point(0, 0);
            this.picDevice3.Name = "picDevice3";
            this.picDevice3.Size = new System.Drawing.Size(203, 96);
            this.picDevice3.TabIndex = 3;
            this.picDevice3.TabStop = false;
            // 
            // picDevice2
            // 
            this.picDevice2.BackColor = System.Drawing.Color.Transparent;
            this.picDevice2.Image = ((System.Drawing.Image)(resources.GetObject("picDevice2.Image")));
            this.picDevice2.Location = new System.Drawing.Point(0, 0);
            this.picDevice2.Name = "picDevice2";
            this.picDevice2.Size = new System.Drawing.Size(203, 96);
            this.picDevice2.TabIndex = 4;
            this.picDevice2.TabStop = false;
            // 
            // picDevice1
            // 
            this.picDevice1.BackColor = System.Drawing.Color.Transparent;
            this.picDevice1.Image = ((System.Drawing.Image)(resources.GetObject("picDevice1.Image")));
            this.picDevice1.Location = new System.Drawing.Point(0, 0);
            this.picDevice1.Name = "picDevice1";
            this.picDevice1.Size = new System.Drawing.Size(203, 96);
            this.picDevice1.TabIndex = 5;
            this.picDevice1.TabStop = false;
            // 
            // ledButtonState
            // 
            this.ledButtonState.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKReadWrite;
            this.ledButtonState.AutoWrite = true;
            this.ledButtonState.BackColor = System.Drawing.Color.Transparent;
            this.ledButtonState.DrawBorder = true;
            this.ledButtonState.FixColor = CYLEVIO.enumColor.LCS_FIXCOLOR_OFF;
            this.ledButtonState.GradientFill = true;
            this.ledButtonState.GrayTransparent = true;
            this.ledButtonState.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.ledButtonState.Location = new System.Drawing.Point(113, 19);
            this.ledButtonState.Name = "ledButtonState";
            this.ledButtonState.NotValidTransparent = false;
            this.ledButtonState.Rectangular = false;
            this.ledButtonState.ShowStatus = false;
            this.ledButtonState.Size = new System.Drawing.Size(15, 15);
            this.ledButtonState.TabIndex = 120;
            this.ledButtonState.TabStop = false;
            this.ledButtonState.UseValidity = true;
            this.ledButtonState.VariableName = "";
            // 
            // CtrlSwitchSetting
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.ledButtonState); 
            this.Controls.Add(this.picDevice0);
            this.Controls.Add(this.picDevice5);
            this.Controls.Add(this.picDevice4);
            this.Controls.Add(this.picDevice3);
            this.Controls.Add(this.picDevice2);
            this.Controls.Add(this.picDevice1);
            this.Name = "CtrlSwitchSetting";
            this.Size = new System.Drawing.Size(229, 100);
            ((System.ComponentModel.ISupportInitialize)(this.picDevice0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice1)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

		#region IBaseVariable manager funtions
		void SELBERO.BaseUI.IBaseVariableManager.OnConnectionStatusChange(SDKTYPELIBLib.enumSDKConnectionState iStatus)
		{
			return;
		}

		void SELBERO.BaseUI.IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager,SELBERO.BaseUI.IBaseDisplayManager displaymanager)
		{
			// Makes initialization one-time: any later call is ignored, even one with different
			// managers.
			if(m_ComponentManager == null)
			{
				((SELBERO.BaseUI.IBaseVariableManager)ledButtonState).InitializeControl(componentmanager, displaymanager);
				// remember the manager
				m_ComponentManager = componentmanager;
				m_DisplayManager = displaymanager;

				if(m_SDKVariable != "")
				{	
					m_SDKVariableId = SELBERO.BaseUI.GenericControl.SDKComponentObserverDesc.GetNextId();
					m_ComponentManager.AddComponent(m_SDKVariableId.ToString(), new CWGenericSDKModule.CWSingleObserver(m_SDKAccessType, m_SDKVariable, this, m_SDKVariableId, new SDKTYPELIBLib.enumSDKStdAttributeObserver[] { SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE, SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALIDITY }));
				}

			}
			return;
		}

		void SELBERO.BaseUI.IBaseVariableManager.Lock()
		{
			return;
		}

		void SELBERO.BaseUI.IBaseVariableManager.Unlock()
		{
			return;
		}
		#endregion

		#region On Update
		private delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, System.Object newValue);
		// observer
		void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver  enObserver, System.Object newValue)
		{
			// Calling BeginInvoke on a disposed control throws, so updates that arrive after
			// disposal are dropped.
			if (!IsDisposed)
		{
		    if (InvokeRequired)
			{
			    DoOnUpdateDelegate del = new DoOnUpdateDelegate(DoOnUpdate);
			    object [] args = new object [3];
			    args[0] = iVariable;
			    args[1] = enObserver;
			    args[2] = newValue;
			    // BeginInvoke queues the update and returns at once, so the picture changes later,
			    // in the order the updates arrive.
			    BeginInvoke(del, args);
			}
		    else
			{ // run command without building a delegate.
			    DoOnUpdate(iVariable, enObserver, newValue);
			}
        }
        return;
		}

		private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, System.Object newValue)
		{
			bool update = false;

			switch(enObserver)
			{
				case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE:
					// Unboxing needs a boxed int; any other type throws InvalidCastException. If
					// the value 3 arrives twice, the second time leaves update false and nothing
					// is redrawn.
					if(m_Value != (int) newValue)
					{
						m_Value = (int) newValue;
						update = true;
					}
					break;
				case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALIDITY:
					// Every validity update redraws, even when the validity has not changed.
					m_Valid = (bool) newValue;
					update = true;
					break;
			}
			if(update)
			{
				
				// While the variable is invalid, picture 0 is shown but m_Value is kept. If
				// m_Value is 4 and validity turns true again, picture 4 comes back.
				if(m_Valid)
				{
					switch(m_Value)
					{
						case 0:
							picDevice0.BringToFront();
							break;
						case 1:
							picDevice1.BringToFront();
							break;
						case 2:
							picDevice2.BringToFront();
							break;
						case 3:
							picDevice3.BringToFront();
							break;
						case 4:
							picDevice4.BringToFront();
							break;
						case 5:
							picDevice5.BringToFront();
							break;
						// Values outside 0 to 5, such as -1 or 6, show picture 0, the same as the
						// invalid state.
						default:
							picDevice0.BringToFront();
							break;
					}
				}
				else
				{
					picDevice0.BringToFront();
				}
				this.Invalidate();
				// The pictures overlap the LED's location, so bringing a picture forward would
				// hide the LED unless it is raised again afterwards.
				ledButtonState.BringToFront();
				ledButtonState.Invalidate();
			} 
		} 
		#endregion
	}
}
