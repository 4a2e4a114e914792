/*
 * Shows a signal level as one of five stacked images, driven by an integer read from an SDK
 * variable. InitializeControl registers a single value observer with the component manager once,
 * under a fresh id. The SDK then calls OnUpdate, which moves the call onto the UI thread when
 * needed. DoOnUpdate converts the value and assigns Value, whose setter brings the matching image
 * to the front. Most other interface members are fixed stubs, since the control only reads.
 */
#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using CWGenericSDKModule;
using SDKTYPELIBLib;
using DTMCommon;

#endregion

namespace CYLEVIO.GenericControl
{
	/// <summary>
	/// Summary description for CtrlSignalLevel.
	/// </summary>
	[ComVisible(false)]
	public class CtrlSignalLevel : System.Windows.Forms.UserControl, IBaseVariableManager, IXPObserverCallback, IBaseVariable
	{
		//--- Members ---
		private System.ComponentModel.Container components;
		//--- design-time props
		private string m_SDKVariable = "";
		/// <summary>
		/// This is passed to the observer at registration; an enum is copied by value, so changing
		/// it afterwards does not reach an existing observer.
		/// </summary>
		private enumSDKAccessType m_SDKAccessType = enumSDKAccessType.SDKACCESS_READ;
		private string m_Scope = "GLOBAL";
		private bool m_UseValidity = true;
		//--- run-time handling
		private IXPComponentManager m_ComponentManager = null;
		private IBaseDisplayManager m_DisplayManager = null;
		/// <summary>
		/// Starts at 0. This matches picData0, which is added first in InitializeComponent and so
		/// lies on top initially.
		/// </summary>
		private int m_Value = 0;
		//--- internals
        private int m_SDKVariableId = 0;

		private System.Windows.Forms.PictureBox picData4;
		private System.Windows.Forms.PictureBox picData3;
		private System.Windows.Forms.PictureBox picData2;
		private System.Windows.Forms.PictureBox picData1;
		private System.Windows.Forms.PictureBox picData0;

		public CtrlSignalLevel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
            // These are cleared whether or not disposing is true, so a disposed control keeps no
            // manager references.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlSignalLevel));
            this.picData4 = new System.Windows.Forms.PictureBox();
            this.picData3 = new System.Windows.Forms.PictureBox();
            this.picData2 = new System.Windows.Forms.PictureBox();
            this.picData1 = new System.Windows.Forms.PictureBox();
            this.picData0 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // picData4
            // 
            this.picData4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picData4.Image = ((System.Drawing.Image)(resources.GetObject("picData4.Image")));
            this.picData4.Location = new System.Drawing.Point(0, 0);
            this.picData4.Name = "picData4";
            this.picData4.Size = new System.Drawing.Size(49, 19);
            this.picData4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picData4.TabIndex = 0;
            this.picData4.TabStop = false;
            // 
            // picData3
            // 
            this.picData3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picData3.Image = ((System.Drawing.Image)(resources.GetObject("picData3.Image")));
            this.picData3.Location = new System.Drawing.Point(0, 0);
            this.picData3.Name = "picData3";
            this.picData3.Size = new System.Drawing.Size(49, 19);
            this.picData3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picData3.TabIndex = 1;
            this.picData3.TabStop = false;
            // 
            // picData2
            // 
            this.picData2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picData2.Image = ((System.Drawing.Image)(resources.GetObject("picData2.Image")));
            this.picData2.Location = new System.Drawing.Point(0, 0);
            this.picData2.Name = "picData2";
            this.picData2.Size = new System.Drawing.Size(49, 19);
            this.picData2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picData2.TabIndex = 3;
            this.picData2.TabStop = false;
            // 
            // picData1
            // 
            this.picData1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picData1.Image = ((System.Drawing.Image)(resources.GetObject("picData1.Image")));
            this.picData1.Location = new System.Drawing.Point(0, 0);
            this.picData1.Name = "picData1";
            this.picData1.Size = new System.Drawing.Size(49, 19);
            this.picData1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picData1.TabIndex = 4;
            this.picData1.TabStop = false;
            // 
            // picData0
            // 
            this.picData0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picData0.Image = ((System.Drawing.Image)(resources.GetObject("picData0.Image")));
            this.picData0.Location = new System.Drawing.Point(0, 0);
            this.picData0.Name = "picData0";
            this.picData0.Size = new System.Drawing.Size(49, 19);
            this.picData0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picData0.TabIndex = 5;
            this.picData0.TabStop = false;
            // 
            // CtrlSignalLevel
            // 
            this.Controls.Add(this.picData0);
            this.Controls.Add(this.picData1);
            this.Controls.Add(this.picData2);
            this.Controls.Add(this.picData3);
            this.Controls.Add(this.picData4);
            this.Name = "CtrlSignalLevel";
            this.Size = new System.Drawing.Size(49, 19);
            this.ResumeLayout(false);

		}
		#endregion

        #region IBaseVariableManager members
        void IBaseVariableManager.OnConnectionStatusChange(enumSDKConnectionState iStatus)
        {
            // nothing to do
        }

        void IBaseVariableManager.InitializeControl(IXPComponentManager componentmanager,
                                                                                IBaseDisplayManager displaymanager)
        {
            // The body runs only while no component manager is stored, so later calls do nothing.
            // VariableName and AccessType must therefore be set before the first call, because
            // their setters only store values.
            if ((m_ComponentManager == null))
            {
                // 1st time init -> activate SDK variable
                m_ComponentManager = componentmanager;
                m_DisplayManager = displaymanager;
                // With an empty VariableName no observer is registered and m_SDKVariableId stays
                // 0.
                if (m_SDKVariable != "")
                {
                    // The same id becomes the component key (as a string) and is handed to the
                    // observer. DoOnUpdate accepts value updates only when iVariable equals it.
                    m_SDKVariableId = SDKComponentObserverDesc.GetNextId();
                    componentmanager.AddComponent(
                        m_SDKVariableId.ToString(),
                        new CWSingleObserver(m_SDKAccessType, m_SDKVariable, this, m_SDKVariableId,
                                            enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE));
                }
            }
        }

        /// <summary>
        /// Matches DoOnUpdate's signature, so BeginInvoke can call it with the three boxed
        /// arguments in order.
        /// </summary>
        private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

        private void DoOnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
        {
            switch (enObserver)
            {
                case enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE:
                    // Updates for other ids or other attribute kinds are dropped without effect.
                    if (iVariable == m_SDKVariableId)
                    {
                        // Assigns through the Value setter rather than m_Value, so the shown image
                        // changes as well.
                        Value = CToolFunctions.ToInt(newValue);
                    }
                    break;
            }
        }

        void IXPObserverCallback.OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
        {
            // Callbacks that arrive after disposal are ignored.
            if (!this.IsDisposed)
            {
                // Callbacks may arrive on another thread. BeginInvoke queues DoOnUpdate on the
                // control's UI thread and returns at once, so the caller does not wait for the
                // redraw.
                if (this.InvokeRequired)
                {
                    DoOnUpdateDelegate theDelegate = new DoOnUpdateDelegate(DoOnUpdate);
                    object[] args = new object[3];
                    args[0] = iVariable;
                    args[1] = enObserver;
                    args[2] = newValue;
                    this.BeginInvoke(theDelegate, args);
                }
                else
                {
                    DoOnUpdate(iVariable, enObserver, newValue);
                }
            }
        }

        #endregion

        #region Not usefull for Display/VDM Elements
        // Not needed
        [DefaultValue(enumWriteValueMode.Default)]
        public enumWriteValueMode WriteValueMode
        {
            // Write-related settings report constant values and discard assignments, because this
            // control never writes its variable.
            get { return enumWriteValueMode.Default; }
            set { } // not used
        }

        [DefaultValue(false)]
        public bool ShowToBeWrittenState
        {
            get { return false; }
            set { } // not used
        }

        /// <summary>
        /// The empty add and remove accessors accept handlers but never store them, so OnChanged is
        /// never raised.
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

        // Handling is not supported, will read only ControlStatus
        [DefaultValue(true)]
        public bool UseHandling
        {
            get
            {
                return true; // always true
            }
            set
            {
            } // ingnored
        }

        [DefaultValue(enumHandling.Enabled)]
        public enumHandling Handling
        {
            get
            {
                return enumHandling.Enabled;
            }
            set
            {
            } // ignored
        }

        public bool ValidateVariable()
        {
            return false;
        }
        #endregion

        #region Needed for Display/VDM Elements

        /// <summary>
        /// The name is only stored here; it takes effect when InitializeControl registers the
        /// observer.
        /// </summary>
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

        public enumSDKAccessType AccessType
        {
            get { return m_SDKAccessType; }
            set { m_SDKAccessType = value; }
        }


        public bool ShowStatus
        {
            get { return false; }
            set { } // not used
        }

        public enumSDKLabelUsage LabelUsage
        {
            get { return enumSDKLabelUsage.NORMAL; }
            set { } // not used
        }

        // Not needed for signals since they are read only
        public bool AutoWrite
        {
            get { return true; }
            set { } // not used
        }

        // Not needed for signals since the are read only
        public bool WriteValue()
        {
            return true;
        }

        // required to regular call to update display control
        void IBaseVariableManager.Lock()
        {
        }

        void IBaseVariableManager.Unlock()
        {
        }

        public bool UseValidity
        {
            set { m_UseValidity = value; }
            get { return m_UseValidity; }
        }

        #endregion

        /// <summary>
        /// DiscardUnsavedChanges, GetValue and SetValue all return false, and GetValue leaves its
        /// argument untouched. The current level is available only through Value.
        /// </summary>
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

        /// <summary>
        /// Any integer is accepted. Values 1 to 4 bring the matching image forward, while 0,
        /// negatives and anything above 4 fall through to picData0, so 7 and -1 both show picData0.
        /// Setting a value only reorders the stacked boxes.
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

                switch (m_Value)
                {
                    case 4:
                        picData4.BringToFront();
                        break;

                    case 3:
                        picData3.BringToFront();
                        break;

                    case 2:
                        picData2.BringToFront();
                        break;

                    case 1:
                        picData1.BringToFront();
                        break;

                    default:
                        picData0.BringToFront();
                        break;
                }
            }
        }
    }
}
