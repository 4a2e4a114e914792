/*
 * Shows an integer from an SDK variable as a vertical bar that rises from the bottom of the
 * control. InitializeControl registers one observer for the variable named in VariableName, asking
 * for its value and validity attributes. The observer calls OnUpdate, which moves the call onto
 * the UI thread when needed and hands it to DoOnUpdate. DoOnUpdate scales the value against 255 to
 * set picBar's height and top. Most IBaseVariable members return fixed answers and ignore
 * assignments.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using DTMCommon;
using CWGenericSDKModule;
using SDKTYPELIBLib;

namespace CYLEVIO
{
	[ComVisible(false)]
	public class CtrlBar : System.Windows.Forms.UserControl, IBaseVariableManager, IXPObserverCallback, IBaseVariable
	{
		#region - Member -
		System.ComponentModel.Container components = null;
		System.Windows.Forms.PictureBox pictureBox1;
		System.Windows.Forms.PictureBox picBar;

		string m_SDKVariable = "";
		/// <summary>
		/// Starts at -1 so that the first value update normally differs from it and sizes the bar.
		/// </summary>
		int m_Value = -1;
		bool m_Valid = true;
		bool m_UseValidity = true;

		/// <summary>
		/// Handed to the observer only when InitializeControl registers it, so later changes don't
		/// reach an observer that is already added.
		/// </summary>
		enumSDKAccessType m_SDKAccessType = enumSDKAccessType.SDKACCESS_READ;
		string m_Scope = "GLOBAL";

		IXPComponentManager m_ComponentManager = null;
		IBaseDisplayManager m_DisplayManager = null;

		/// <summary>
		/// Serves as the observer's id and, as a string, as its key in the component manager.
		/// </summary>
		int m_SDKVariableId;
		#endregion
		#region - Design -
		public CtrlBar()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The manager references are dropped whether or not disposing is true.
			m_ComponentManager = null;
			m_DisplayManager = null;

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlBar));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.picBar = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(100, 348);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// picBar
			// 
			this.picBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.picBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picBar.Image = ((System.Drawing.Image)(resources.GetObject("picBar.Image")));
			this.picBar.Location = new System.Drawing.Point(0, 52);
			this.picBar.Name = "picBar";
			this.picBar.Size = new System.Drawing.Size(100, 296);
			this.picBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picBar.TabIndex = 2;
			this.picBar.TabStop = false;
			// 
			// CtrlBar
			// 
			this.Controls.Add(this.picBar);
			this.Controls.Add(this.pictureBox1);
			this.Name = "CtrlBar";
			this.Size = new System.Drawing.Size(100, 348);
			this.ResumeLayout(false);
		}

		#endregion

		#region IBaseVariableManager

		void IBaseVariableManager.OnConnectionStatusChange(enumSDKConnectionState iStatus)
		{
		}

		void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
		{
			// Only the first call takes effect; later calls keep the original managers and add no
			// second observer.
			if (m_ComponentManager == null)
			{
				m_ComponentManager = componentmanager;
				m_DisplayManager = displaymanager;

				// VariableName must be set before this call, or no observer is registered and the
				// bar never moves.
				if (m_SDKVariable != "")
				{
					m_SDKVariableId = SELBERO.BaseUI.GenericControl.SDKComponentObserverDesc.GetNextId();

					componentmanager.AddComponent(
						m_SDKVariableId.ToString(),
						new CWSingleObserver(
							m_SDKAccessType,
							m_SDKVariable,
							this,
							m_SDKVariableId,
							new enumSDKStdAttributeObserver[2] { enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE, enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALIDITY }));
				}
			}
		}

		void IBaseVariableManager.Lock()
		{
		}

		void IBaseVariableManager.Unlock()
		{
		}

		#endregion


		#region - Methoden -
		delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

		private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			int v = 0;

			switch (enObserver)
			{
				case enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE:
					v = CToolFunctions.ToInt(newValue);
					if (m_Value != v)
					{
						m_Value = v;
						// Example: with Height 348 and a value of 128, the bar is (int)(348 *
						// 0.502) = 174 pixels high and its Top is 174, so it fills the lower half,
						// while 255 fills the whole height. Only a changed value resizes the bar.
						picBar.Height = (int)(Height * ((float)m_Value / 255.0f));
						picBar.Top = Height - picBar.Height;
					}
					break;
				case enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALIDITY:
					// newValue must be a boxed bool here, or the cast throws.
					m_Valid = (bool)newValue;
					break;
			}
		}

		/// <summary>
		/// Observer entry point; updates that arrive after disposal are dropped.
		/// </summary>
		void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if (!IsDisposed)
			{
				if (InvokeRequired)
				{
					DoOnUpdateDelegate d = new DoOnUpdateDelegate(DoOnUpdate);
					object[] o = new object[3] { iVariable, enObserver, newValue };
					// BeginInvoke queues the update on the UI thread and returns at once, so the
					// observer doesn't wait for the resize.
					BeginInvoke(d, o);
				}
				else
				{
					DoOnUpdate(iVariable, enObserver, newValue);
				}
			}
		}

		#endregion
		#region - IBaseVariable -

		/// <summary>
		/// From here on, only VariableName, AccessType, UseValidity and Scope keep what is
		/// assigned; the other properties return fixed values and their setters discard input.
		/// </summary>
		[DefaultValue(enumWriteValueMode.Default)]
		public enumWriteValueMode WriteValueMode
		{
			get { return enumWriteValueMode.Default; }
			set { }
		}

		[DefaultValue(false)]
		public bool ShowToBeWrittenState
		{
			get { return false; }
			set { }
		}

		/// <summary>
		/// Handlers added to this event are not stored, so subscribers are never called.
		/// </summary>
		event DelegateOnChanged IBaseVariable.OnChanged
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
			get { return true; }
			set { }
		}

		[DefaultValue(enumHandling.Enabled)]
		public enumHandling Handling
		{
			get { return enumHandling.Enabled; }
			set { }
		}

		public bool ValidateVariable()
		{
			return false;
		}

		public string VariableName
		{
			get { return m_SDKVariable; }
			set
			{
				m_SDKVariable = value;
			}
		}

		public enumSDKAccessType AccessType
		{
			get { return m_SDKAccessType; }
			set
			{
				m_SDKAccessType = value;
			}
		}

		public bool ShowStatus
		{
			get { return false; }
			set { }
		}

		public enumSDKLabelUsage LabelUsage
		{
			get { return enumSDKLabelUsage.NORMAL; }
			set { }
		}

		public bool AutoWrite
		{
			get { return true; }
			set { }
		}

		public bool WriteValue()
		{
			return true;
		}

		public bool UseValidity
		{
			get { return m_UseValidity; }
			set { m_UseValidity = value; }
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

		public string Scope
		{
			get { return m_Scope; }
			set { m_Scope = value; }
		}
		#endregion

	}
}
