/*
 * A configuration page for one switching output, Q1 or Q2, built from bound radio buttons, text
 * boxes, labels and mode diagrams. InitializeDisplay binds every control to the variables of the
 * chosen output and sets the value each radio button stands for. The CheckedChanged handlers then
 * keep the page consistent: they swap stacked diagrams and panels with BringToFront, hide
 * parameter rows a mode does not use, and force and lock pulse extension, polarity and mode for
 * tri-state and current-loop operation. After OnInitialised the page also observes the device
 * current-loop variable, and that value decides whether the current-loop button is enabled.
 * PrepareApply discards pending edits in the parameter panel that does not belong to the selected
 * functionality.
 */
using System;
using System.Windows.Forms;
using DTMCommon;
using CWIoLinkCommunication;
using SELBERO.BaseUI.GenericControl;

namespace CYLEVIO
{
    /// <summary>
    /// Keeps this control out of COM exposure even when the assembly makes its types COM-visible by
    /// default.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DisplayOutput : DTMBaseDisplayControl, CWGenericSDKModule.IXPObserverCallback
    {
        /// <summary>
        /// Designer component container; InitializeComponent never assigns it, so it can stay null,
        /// which Dispose checks before disposing it.
        /// </summary>
        private System.ComponentModel.Container components;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblHeadline;
        private VDM28GroupBox frameFunctionality;
        /// <summary>
        /// Functionality choices by caption are push-pull, P, N, tri-state and current loop;
        /// InitializeDisplay gives them the values 0 to 4 in that order.
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdFunctionality1;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdFunctionality0;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdFunctionality4;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdFunctionality3;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdFunctionality2;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblHeadline1;
        /// <summary>
        /// Pulse extension choices captioned 0 ms, 50 ms and 100 ms; they carry the values 0, 1 and
        /// 2.
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdPulseExtension0;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdPulseExtension1;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdPulseExtension2;
        private VDM28GroupBox framePolarity;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdPolarity0;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdPolarity1;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblHeadline2;
        private VDM28GroupBox frameMode;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdMode3;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdMode2;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdMode1;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdMode0;
        /// <summary>
        /// Four mode diagrams placed on top of each other inside frameMode; the rdMode handlers
        /// bring the one for the selected mode to the front, and rdPolarity1 sets their Inverted
        /// flag together.
        /// </summary>
        private CtrlModeThreshold ctrlModeThreshold;
        private CtrlModeHysteresis ctrlModeHysteresis;
        private CtrlModeWindow ctrlModeWindow;
        private CtrlModeInactive ctrlModeInactive;
        /// <summary>
        /// panelDigital and panelAnalog sit at the same spot, (0,244), so only the one brought to
        /// the front is seen: digital for the switching modes, analog while current loop is
        /// selected.
        /// </summary>
        private System.Windows.Forms.Panel panelDigital;
        private VDM28GroupBox frameModeAnalog;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdModeAnalog2;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdModeAnalog1;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdModeAnalog0;
        private System.Windows.Forms.Panel panelAnalog;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblHeadline3;
        /// <summary>
        /// Analog diagram whose AnalogMode follows the selected ramp button and whose
        /// SubstituteValueMode follows chkAnalogMode.
        /// </summary>
        private CtrlModeAnalog ctrlModeAnalog;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSwitchPointN;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblSwitchPointNUnit;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtSwitchPointN;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSwitchPointF;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblSwitchPointFUnit;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtSwitchPointF;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCHysteresis;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblHysteresisUnit;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtHysteresis;
        /// <summary>
        /// Determine buttons are bound to separate ...Determine variables rather than to the
        /// switch-point values themselves.
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseButton btSwitchPointN;
        private SELBERO.BaseUI.GenericControl.BaseButton btSwitchPointF;
        private SELBERO.BaseUI.GenericControl.BaseButton btSwitchPointFAnalog;
        private SELBERO.BaseUI.GenericControl.BaseButton btSwitchPointNAnalog;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblSwitchPointFAnalogUnit;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtSwitchPointAnalogF;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblSwitchPointNAnalogUnit;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtSwitchPointAnalogN;
        /// <summary>
        /// A group box only 3 pixels high spanning the page, placed just below the functionality,
        /// pulse extension and polarity frames as a horizontal rule.
        /// </summary>
        private VDM28GroupBox groupBox2;
        private VDM28GroupBox framePulseExtension;
        /// <summary>
        /// Analog caption labels come in sets of three per switch point that share one location;
        /// the rdModeAnalog handlers decide which one is in front.
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSwitchPointAnalogF0;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSwitchPointAnalogN0;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSwitchPointAnalogN1;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSwitchPointAnalogN2;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSwitchPointAnalogF1;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSwitchPointAnalogF2;
        /// <summary>
        /// Bound check box; its state sets the analog diagram's substitute-value mode to 1 when
        /// checked and 0 otherwise.
        /// </summary>
        private SELBERO.BaseUI.GenericControl.BaseCheckBox chkAnalogMode;
        /// <summary>
        /// Observer id obtained in OnInitialised; DoOnUpdate compares incoming ids with it to
        /// recognise the current-loop variable. It is 0 until OnInitialised runs.
        /// </summary>
        private int m_SDKVariableCurrentLoopId;

        /// <summary>
        /// Passes an empty name to the base control; the real display name is set later by
        /// InitializeDisplay through SetDisplayName.
        /// </summary>
        public DisplayOutput()
            : base("")
        {
            InitializeComponent();
            BackColor       = Consts.CCOLOR_DEFBACKCOLOR;  

            // Enabled changed
            rdPulseExtension0.EnabledChanged  += rdFunc_EnabledChanged;
            rdPulseExtension1.EnabledChanged  += rdFunc_EnabledChanged;
            rdPulseExtension2.EnabledChanged  += rdFunc_EnabledChanged;  
            // Polarity buttons get the same guard as the pulse-extension buttons, because
            // tri-state and current loop lock both groups.
            rdPolarity0.EnabledChanged        += rdFunc_EnabledChanged;
            rdPolarity1.EnabledChanged        += rdFunc_EnabledChanged;

            // device class settings
            ShowLogo = false;
        }

        /// <summary>
        /// Overridden dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not on the finalizer path
            // where disposing is false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control. Several controls share one position: the four mode
        /// diagrams at (216,16), the two panels at (0,244), and the analog N and F captions in
        /// threes at (188,110) and (188,148). The handlers below pick the visible one with
        /// BringToFront or Visible, so moving one of these controls breaks that stacking.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new CYLEVIO.VDM28GroupBox();
            this.framePolarity = new CYLEVIO.VDM28GroupBox();
            this.rdPolarity0 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdPolarity1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.lblHeadline1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.framePulseExtension = new CYLEVIO.VDM28GroupBox();
            this.rdPulseExtension2 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdPulseExtension0 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdPulseExtension1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.frameFunctionality = new CYLEVIO.VDM28GroupBox();
            this.rdFunctionality4 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdFunctionality3 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdFunctionality2 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdFunctionality1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdFunctionality0 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.lblHeadline = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.panelDigital = new System.Windows.Forms.Panel();
            this.lblHeadline2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.frameMode = new CYLEVIO.VDM28GroupBox();
            this.btSwitchPointF = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btSwitchPointN = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.txtHysteresis = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.lblCHysteresis = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblHysteresisUnit = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCSwitchPointF = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblSwitchPointFUnit = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCSwitchPointN = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblSwitchPointNUnit = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtSwitchPointF = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.rdMode3 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdMode2 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdMode1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdMode0 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.txtSwitchPointN = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.ctrlModeInactive = new CYLEVIO.CtrlModeInactive();
            this.ctrlModeWindow = new CYLEVIO.CtrlModeWindow();
            this.ctrlModeThreshold = new CYLEVIO.CtrlModeThreshold();
            this.ctrlModeHysteresis = new CYLEVIO.CtrlModeHysteresis();
            this.panelAnalog = new System.Windows.Forms.Panel();
            this.lblHeadline3 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.frameModeAnalog = new CYLEVIO.VDM28GroupBox();
            this.chkAnalogMode = new SELBERO.BaseUI.GenericControl.BaseCheckBox();
            this.btSwitchPointFAnalog = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.btSwitchPointNAnalog = new SELBERO.BaseUI.GenericControl.BaseButton();
            this.lblSwitchPointFAnalogUnit = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtSwitchPointAnalogF = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.lblSwitchPointNAnalogUnit = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.rdModeAnalog2 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdModeAnalog1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdModeAnalog0 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.lblCSwitchPointAnalogN0 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCSwitchPointAnalogF2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCSwitchPointAnalogN2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCSwitchPointAnalogF0 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCSwitchPointAnalogN1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCSwitchPointAnalogF1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtSwitchPointAnalogN = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.ctrlModeAnalog = new CYLEVIO.CtrlModeAnalog();
            this.framePolarity.SuspendLayout();
            this.framePulseExtension.SuspendLayout();
            this.frameFunctionality.SuspendLayout();
            this.panelDigital.SuspendLayout();
            this.frameMode.SuspendLayout();
            this.panelAnalog.SuspendLayout();
            this.frameModeAnalog.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox2
            //
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.groupBox2.Location = new System.Drawing.Point(8, 232);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(743, 3);
            this.groupBox2.TabIndex = 101;
            this.groupBox2.TabStop = false;
            this.groupBox2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // framePolarity
            //
            this.framePolarity.Controls.Add(this.rdPolarity0);
            this.framePolarity.Controls.Add(this.rdPolarity1);
            this.framePolarity.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.framePolarity.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.framePolarity.Location = new System.Drawing.Point(400, 76);
            this.framePolarity.Name = "framePolarity";
            this.framePolarity.Size = new System.Drawing.Size(140, 152);
            this.framePolarity.TabIndex = 95;
            this.framePolarity.TabStop = false;
            this.framePolarity.Text = "#Polarity#";
            this.framePolarity.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // rdPolarity0
            //
            this.rdPolarity0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdPolarity0.Location = new System.Drawing.Point(8, 24);
            this.rdPolarity0.Name = "rdPolarity0";
            this.rdPolarity0.Size = new System.Drawing.Size(92, 20);
            this.rdPolarity0.TabIndex = 0;
            this.rdPolarity0.Text = "#normal#";
            this.rdPolarity0.UseValidity = false;
            this.rdPolarity0.UseVisualStyleBackColor = false;
            //
            // rdPolarity1
            //
            this.rdPolarity1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdPolarity1.Location = new System.Drawing.Point(8, 48);
            this.rdPolarity1.Name = "rdPolarity1";
            this.rdPolarity1.Size = new System.Drawing.Size(92, 20);
            this.rdPolarity1.TabIndex = 2;
            this.rdPolarity1.Text = "#inverted#";
            this.rdPolarity1.UseValidity = false;
            this.rdPolarity1.UseVisualStyleBackColor = false;
            this.rdPolarity1.CheckedChanged += new System.EventHandler(this.rdPolarity1_CheckedChanged);
            //
            // lblHeadline1
            //
            this.lblHeadline1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeadline1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadline1.Location = new System.Drawing.Point(8, 44);
            this.lblHeadline1.Name = "lblHeadline1";
            this.lblHeadline1.Size = new System.Drawing.Size(571, 28);
            this.lblHeadline1.TabIndex = 94;
            this.lblHeadline1.Text = "#HEADLINE#";
            this.lblHeadline1.UseMnemonic = false;
            this.lblHeadline1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // framePulseExtension
            //
            this.framePulseExtension.Controls.Add(this.rdPulseExtension2);
            this.framePulseExtension.Controls.Add(this.rdPulseExtension0);
            this.framePulseExtension.Controls.Add(this.rdPulseExtension1);
            this.framePulseExtension.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.framePulseExtension.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.framePulseExtension.Location = new System.Drawing.Point(228, 76);
            this.framePulseExtension.Name = "framePulseExtension";
            this.framePulseExtension.Size = new System.Drawing.Size(164, 152);
            this.framePulseExtension.TabIndex = 93;
            this.framePulseExtension.TabStop = false;
            this.framePulseExtension.Text = "#Pulse Extension#";
            this.framePulseExtension.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // rdPulseExtension2
            //
            this.rdPulseExtension2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdPulseExtension2.Location = new System.Drawing.Point(8, 72);
            this.rdPulseExtension2.Name = "rdPulseExtension2";
            this.rdPulseExtension2.Size = new System.Drawing.Size(92, 20);
            this.rdPulseExtension2.TabIndex = 10;
            this.rdPulseExtension2.Text = "#100 ms#";
            this.rdPulseExtension2.UseValidity = false;
            this.rdPulseExtension2.UseVisualStyleBackColor = false;
            //
            // rdPulseExtension0
            //
            this.rdPulseExtension0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdPulseExtension0.Location = new System.Drawing.Point(8, 24);
            this.rdPulseExtension0.Name = "rdPulseExtension0";
            this.rdPulseExtension0.Size = new System.Drawing.Size(92, 20);
            this.rdPulseExtension0.TabIndex = 0;
            this.rdPulseExtension0.Text = "#0 ms#";
            this.rdPulseExtension0.UseHandling = false;
            this.rdPulseExtension0.UseVisualStyleBackColor = false;
            //
            // rdPulseExtension1
            //
            this.rdPulseExtension1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdPulseExtension1.Location = new System.Drawing.Point(8, 48);
            this.rdPulseExtension1.Name = "rdPulseExtension1";
            this.rdPulseExtension1.Size = new System.Drawing.Size(92, 20);
            this.rdPulseExtension1.TabIndex = 2;
            this.rdPulseExtension1.Text = "#50 ms#";
            this.rdPulseExtension1.UseValidity = false;
            this.rdPulseExtension1.UseVisualStyleBackColor = false;
            //
            // frameFunctionality
            //
            this.frameFunctionality.Controls.Add(this.rdFunctionality4);
            this.frameFunctionality.Controls.Add(this.rdFunctionality3);
            this.frameFunctionality.Controls.Add(this.rdFunctionality2);
            this.frameFunctionality.Controls.Add(this.rdFunctionality1);
            this.frameFunctionality.Controls.Add(this.rdFunctionality0);
            this.frameFunctionality.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frameFunctionality.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.frameFunctionality.Location = new System.Drawing.Point(8, 76);
            this.frameFunctionality.Name = "frameFunctionality";
            this.frameFunctionality.Size = new System.Drawing.Size(216, 152);
            this.frameFunctionality.TabIndex = 91;
            this.frameFunctionality.TabStop = false;
            this.frameFunctionality.Text = "#Functionality#";
            this.frameFunctionality.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // rdFunctionality4
            //
            this.rdFunctionality4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdFunctionality4.Location = new System.Drawing.Point(8, 120);
            this.rdFunctionality4.Name = "rdFunctionality4";
            this.rdFunctionality4.Size = new System.Drawing.Size(204, 20);
            this.rdFunctionality4.TabIndex = 8;
            this.rdFunctionality4.Text = "#current loop#";
            this.rdFunctionality4.UseVisualStyleBackColor = false;
            this.rdFunctionality4.CheckedChanged += new System.EventHandler(this.rdFunctionality4_CheckedChanged);
            //
            // rdFunctionality3
            //
            this.rdFunctionality3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdFunctionality3.Location = new System.Drawing.Point(8, 96);
            this.rdFunctionality3.Name = "rdFunctionality3";
            this.rdFunctionality3.Size = new System.Drawing.Size(204, 20);
            this.rdFunctionality3.TabIndex = 7;
            this.rdFunctionality3.Text = "#tri-state#";
            this.rdFunctionality3.UseVisualStyleBackColor = false;
            this.rdFunctionality3.CheckedChanged += new System.EventHandler(this.rdFunctionality3_CheckedChanged);
            //
            // rdFunctionality2
            //
            this.rdFunctionality2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdFunctionality2.Location = new System.Drawing.Point(8, 72);
            this.rdFunctionality2.Name = "rdFunctionality2";
            this.rdFunctionality2.Size = new System.Drawing.Size(204, 20);
            this.rdFunctionality2.TabIndex = 6;
            this.rdFunctionality2.Text = "#N#";
            this.rdFunctionality2.UseVisualStyleBackColor = false;
            //
            // rdFunctionality1
            //
            this.rdFunctionality1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdFunctionality1.Location = new System.Drawing.Point(8, 48);
            this.rdFunctionality1.Name = "rdFunctionality1";
            this.rdFunctionality1.Size = new System.Drawing.Size(204, 20);
            this.rdFunctionality1.TabIndex = 2;
            this.rdFunctionality1.Text = "#P#";
            this.rdFunctionality1.UseVisualStyleBackColor = false;
            //
            // rdFunctionality0
            //
            this.rdFunctionality0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdFunctionality0.Location = new System.Drawing.Point(8, 24);
            this.rdFunctionality0.Name = "rdFunctionality0";
            this.rdFunctionality0.Size = new System.Drawing.Size(204, 20);
            this.rdFunctionality0.TabIndex = 0;
            this.rdFunctionality0.TabStop = true;
            this.rdFunctionality0.Text = "#push-pull#";
            this.rdFunctionality0.UseVisualStyleBackColor = false;
            //
            // lblHeadline
            //
            this.lblHeadline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeadline.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadline.Location = new System.Drawing.Point(8, 6);
            this.lblHeadline.Name = "lblHeadline";
            this.lblHeadline.Size = new System.Drawing.Size(733, 28);
            this.lblHeadline.TabIndex = 7;
            this.lblHeadline.Text = "#HEADLINE#";
            this.lblHeadline.UseMnemonic = false;
            this.lblHeadline.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // panelDigital
            //
            this.panelDigital.Controls.Add(this.lblHeadline2);
            this.panelDigital.Controls.Add(this.frameMode);
            this.panelDigital.Location = new System.Drawing.Point(0, 244);
            this.panelDigital.Name = "panelDigital";
            this.panelDigital.Size = new System.Drawing.Size(540, 256);
            this.panelDigital.TabIndex = 98;
            //
            // lblHeadline2
            //
            this.lblHeadline2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeadline2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadline2.Location = new System.Drawing.Point(8, 14);
            this.lblHeadline2.Name = "lblHeadline2";
            this.lblHeadline2.Size = new System.Drawing.Size(462, 28);
            this.lblHeadline2.TabIndex = 96;
            this.lblHeadline2.Text = "#HEADLINE#";
            this.lblHeadline2.UseMnemonic = false;
            this.lblHeadline2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // frameMode
            //
            this.frameMode.Controls.Add(this.btSwitchPointF);
            this.frameMode.Controls.Add(this.btSwitchPointN);
            this.frameMode.Controls.Add(this.txtHysteresis);
            this.frameMode.Controls.Add(this.lblCHysteresis);
            this.frameMode.Controls.Add(this.lblHysteresisUnit);
            this.frameMode.Controls.Add(this.lblCSwitchPointF);
            this.frameMode.Controls.Add(this.lblSwitchPointFUnit);
            this.frameMode.Controls.Add(this.lblCSwitchPointN);
            this.frameMode.Controls.Add(this.lblSwitchPointNUnit);
            this.frameMode.Controls.Add(this.txtSwitchPointF);
            this.frameMode.Controls.Add(this.rdMode3);
            this.frameMode.Controls.Add(this.rdMode2);
            this.frameMode.Controls.Add(this.rdMode1);
            this.frameMode.Controls.Add(this.rdMode0);
            this.frameMode.Controls.Add(this.txtSwitchPointN);
            this.frameMode.Controls.Add(this.ctrlModeInactive);
            this.frameMode.Controls.Add(this.ctrlModeWindow);
            this.frameMode.Controls.Add(this.ctrlModeThreshold);
            this.frameMode.Controls.Add(this.ctrlModeHysteresis);
            this.frameMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frameMode.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.frameMode.Location = new System.Drawing.Point(12, 56);
            this.frameMode.Name = "frameMode";
            this.frameMode.Size = new System.Drawing.Size(524, 196);
            this.frameMode.TabIndex = 97;
            this.frameMode.TabStop = false;
            this.frameMode.Text = "#Functionality#";
            this.frameMode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // btSwitchPointF
            //
            this.btSwitchPointF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.btSwitchPointF.HelpContextId = null;
            this.btSwitchPointF.Location = new System.Drawing.Point(436, 140);
            this.btSwitchPointF.Name = "btSwitchPointF";
            this.btSwitchPointF.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btSwitchPointF.Size = new System.Drawing.Size(80, 20);
            this.btSwitchPointF.TabIndex = 107;
            this.btSwitchPointF.Text = "#Determine#";
            this.btSwitchPointF.UseVisualStyleBackColor = false;
            this.btSwitchPointF.ValueColor = System.Drawing.SystemColors.Control;
            //
            // btSwitchPointN
            //
            this.btSwitchPointN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.btSwitchPointN.HelpContextId = null;
            this.btSwitchPointN.Location = new System.Drawing.Point(436, 112);
            this.btSwitchPointN.Name = "btSwitchPointN";
            this.btSwitchPointN.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btSwitchPointN.Size = new System.Drawing.Size(80, 20);
            this.btSwitchPointN.TabIndex = 106;
            this.btSwitchPointN.Text = "#Determine#";
            this.btSwitchPointN.UseVisualStyleBackColor = false;
            this.btSwitchPointN.ValueColor = System.Drawing.SystemColors.Control;
            //
            // txtHysteresis
            //
            this.txtHysteresis.BackColor = System.Drawing.SystemColors.Window;
            this.txtHysteresis.HelpContextId = null;
            this.txtHysteresis.Location = new System.Drawing.Point(312, 168);
            this.txtHysteresis.MaxLength = 6;
            this.txtHysteresis.Name = "txtHysteresis";
            this.txtHysteresis.Size = new System.Drawing.Size(72, 20);
            this.txtHysteresis.TabIndex = 105;
            this.txtHysteresis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtHysteresis.ValidCharacters = "0123456789";
            //
            // lblCHysteresis
            //
            this.lblCHysteresis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCHysteresis.Location = new System.Drawing.Point(208, 168);
            this.lblCHysteresis.Name = "lblCHysteresis";
            this.lblCHysteresis.Size = new System.Drawing.Size(100, 20);
            this.lblCHysteresis.TabIndex = 104;
            this.lblCHysteresis.Text = "#Hysteresis#";
            this.lblCHysteresis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCHysteresis.UseMnemonic = false;
            this.lblCHysteresis.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // lblHysteresisUnit
            //
            this.lblHysteresisUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHysteresisUnit.Location = new System.Drawing.Point(388, 168);
            this.lblHysteresisUnit.Name = "lblHysteresisUnit";
            this.lblHysteresisUnit.Size = new System.Drawing.Size(44, 20);
            this.lblHysteresisUnit.TabIndex = 102;
            this.lblHysteresisUnit.Text = "#mm#";
            this.lblHysteresisUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHysteresisUnit.UseMnemonic = false;
            this.lblHysteresisUnit.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // lblCSwitchPointF
            //
            this.lblCSwitchPointF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchPointF.Location = new System.Drawing.Point(208, 140);
            this.lblCSwitchPointF.Name = "lblCSwitchPointF";
            this.lblCSwitchPointF.Size = new System.Drawing.Size(100, 20);
            this.lblCSwitchPointF.TabIndex = 101;
            this.lblCSwitchPointF.Text = "#Switch point F#";
            this.lblCSwitchPointF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSwitchPointF.UseMnemonic = false;
            this.lblCSwitchPointF.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // lblSwitchPointFUnit
            //
            this.lblSwitchPointFUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwitchPointFUnit.Location = new System.Drawing.Point(388, 140);
            this.lblSwitchPointFUnit.Name = "lblSwitchPointFUnit";
            this.lblSwitchPointFUnit.Size = new System.Drawing.Size(44, 20);
            this.lblSwitchPointFUnit.TabIndex = 99;
            this.lblSwitchPointFUnit.Text = "#mm#";
            this.lblSwitchPointFUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSwitchPointFUnit.UseMnemonic = false;
            this.lblSwitchPointFUnit.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // lblCSwitchPointN
            //
            this.lblCSwitchPointN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchPointN.Location = new System.Drawing.Point(208, 112);
            this.lblCSwitchPointN.Name = "lblCSwitchPointN";
            this.lblCSwitchPointN.Size = new System.Drawing.Size(100, 20);
            this.lblCSwitchPointN.TabIndex = 98;
            this.lblCSwitchPointN.Text = "#Switch point N#";
            this.lblCSwitchPointN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSwitchPointN.UseMnemonic = false;
            this.lblCSwitchPointN.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // lblSwitchPointNUnit
            //
            this.lblSwitchPointNUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwitchPointNUnit.Location = new System.Drawing.Point(388, 112);
            this.lblSwitchPointNUnit.Name = "lblSwitchPointNUnit";
            this.lblSwitchPointNUnit.Size = new System.Drawing.Size(44, 20);
            this.lblSwitchPointNUnit.TabIndex = 96;
            this.lblSwitchPointNUnit.Text = "#mm#";
            this.lblSwitchPointNUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSwitchPointNUnit.UseMnemonic = false;
            this.lblSwitchPointNUnit.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // txtSwitchPointF
            //
            this.txtSwitchPointF.BackColor = System.Drawing.SystemColors.Window;
            this.txtSwitchPointF.HelpContextId = null;
            this.txtSwitchPointF.Location = new System.Drawing.Point(312, 140);
            this.txtSwitchPointF.MaxLength = 6;
            this.txtSwitchPointF.Name = "txtSwitchPointF";
            this.txtSwitchPointF.Size = new System.Drawing.Size(72, 20);
            this.txtSwitchPointF.TabIndex = 100;
            this.txtSwitchPointF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSwitchPointF.ValidCharacters = "0123456789";
            //
            // rdMode3
            //
            this.rdMode3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdMode3.Location = new System.Drawing.Point(8, 96);
            this.rdMode3.Name = "rdMode3";
            this.rdMode3.Size = new System.Drawing.Size(188, 20);
            this.rdMode3.TabIndex = 7;
            this.rdMode3.Text = "#inactive#";
            this.rdMode3.UseVisualStyleBackColor = false;
            this.rdMode3.CheckedChanged += new System.EventHandler(this.rdMode3_CheckedChanged);
            //
            // rdMode2
            //
            this.rdMode2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdMode2.CheckValue = 3;
            this.rdMode2.Location = new System.Drawing.Point(8, 72);
            this.rdMode2.Name = "rdMode2";
            this.rdMode2.Size = new System.Drawing.Size(188, 20);
            this.rdMode2.TabIndex = 6;
            this.rdMode2.Text = "#Hysteresis#";
            this.rdMode2.UseVisualStyleBackColor = false;
            this.rdMode2.CheckedChanged += new System.EventHandler(this.rdMode2_CheckedChanged);
            //
            // rdMode1
            //
            this.rdMode1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdMode1.CheckValue = 2;
            this.rdMode1.Location = new System.Drawing.Point(8, 48);
            this.rdMode1.Name = "rdMode1";
            this.rdMode1.Size = new System.Drawing.Size(188, 20);
            this.rdMode1.TabIndex = 2;
            this.rdMode1.Text = "#Window#";
            this.rdMode1.UseVisualStyleBackColor = false;
            this.rdMode1.CheckedChanged += new System.EventHandler(this.rdMode1_CheckedChanged);
            //
            // rdMode0
            //
            this.rdMode0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdMode0.CheckValue = 1;
            this.rdMode0.Location = new System.Drawing.Point(8, 24);
            this.rdMode0.Name = "rdMode0";
            this.rdMode0.Size = new System.Drawing.Size(188, 20);
            this.rdMode0.TabIndex = 0;
            this.rdMode0.Text = "#Thresholdl#";
            this.rdMode0.UseVisualStyleBackColor = false;
            this.rdMode0.CheckedChanged += new System.EventHandler(this.rdMode0_CheckedChanged);
            //
            // txtSwitchPointN
            //
            this.txtSwitchPointN.BackColor = System.Drawing.SystemColors.Window;
            this.txtSwitchPointN.HelpContextId = null;
            this.txtSwitchPointN.Location = new System.Drawing.Point(312, 112);
            this.txtSwitchPointN.MaxLength = 6;
            this.txtSwitchPointN.Name = "txtSwitchPointN";
            this.txtSwitchPointN.Size = new System.Drawing.Size(72, 20);
            this.txtSwitchPointN.TabIndex = 97;
            this.txtSwitchPointN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSwitchPointN.ValidCharacters = "0123456789";
            //
            // ctrlModeInactive
            //
            this.ctrlModeInactive.BackColor = System.Drawing.Color.Transparent;
            this.ctrlModeInactive.Inverted = false;
            this.ctrlModeInactive.Location = new System.Drawing.Point(216, 16);
            this.ctrlModeInactive.Name = "ctrlModeInactive";
            this.ctrlModeInactive.Size = new System.Drawing.Size(300, 90);
            this.ctrlModeInactive.TabIndex = 11;
            this.ctrlModeInactive.TriState = false;
            //
            // ctrlModeWindow
            //
            this.ctrlModeWindow.BackColor = System.Drawing.Color.Transparent;
            this.ctrlModeWindow.Inverted = false;
            this.ctrlModeWindow.Location = new System.Drawing.Point(216, 16);
            this.ctrlModeWindow.Name = "ctrlModeWindow";
            this.ctrlModeWindow.Size = new System.Drawing.Size(300, 90);
            this.ctrlModeWindow.TabIndex = 10;
            //
            // ctrlModeThreshold
            //
            this.ctrlModeThreshold.BackColor = System.Drawing.Color.Transparent;
            this.ctrlModeThreshold.Inverted = false;
            this.ctrlModeThreshold.Location = new System.Drawing.Point(216, 16);
            this.ctrlModeThreshold.Name = "ctrlModeThreshold";
            this.ctrlModeThreshold.Size = new System.Drawing.Size(300, 90);
            this.ctrlModeThreshold.TabIndex = 8;
            //
            // ctrlModeHysteresis
            //
            this.ctrlModeHysteresis.BackColor = System.Drawing.Color.Transparent;
            this.ctrlModeHysteresis.Inverted = false;
            this.ctrlModeHysteresis.Location = new System.Drawing.Point(216, 16);
            this.ctrlModeHysteresis.Name = "ctrlModeHysteresis";
            this.ctrlModeHysteresis.Size = new System.Drawing.Size(300, 90);
            this.ctrlModeHysteresis.TabIndex = 9;
            //
            // panelAnalog
            //
            this.panelAnalog.Controls.Add(this.lblHeadline3);
            this.panelAnalog.Controls.Add(this.frameModeAnalog);
            this.panelAnalog.Location = new System.Drawing.Point(0, 244);
            this.panelAnalog.Name = "panelAnalog";
            this.panelAnalog.Size = new System.Drawing.Size(542, 256);
            this.panelAnalog.TabIndex = 100;
            //
            // lblHeadline3
            //
            this.lblHeadline3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeadline3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadline3.Location = new System.Drawing.Point(8, 14);
            this.lblHeadline3.Name = "lblHeadline3";
            this.lblHeadline3.Size = new System.Drawing.Size(464, 28);
            this.lblHeadline3.TabIndex = 98;
            this.lblHeadline3.Text = "#HEADLINE#";
            this.lblHeadline3.UseMnemonic = false;
            this.lblHeadline3.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // frameModeAnalog
            //
            this.frameModeAnalog.Controls.Add(this.chkAnalogMode);
            this.frameModeAnalog.Controls.Add(this.btSwitchPointFAnalog);
            this.frameModeAnalog.Controls.Add(this.btSwitchPointNAnalog);
            this.frameModeAnalog.Controls.Add(this.lblSwitchPointFAnalogUnit);
            this.frameModeAnalog.Controls.Add(this.txtSwitchPointAnalogF);
            this.frameModeAnalog.Controls.Add(this.lblSwitchPointNAnalogUnit);
            this.frameModeAnalog.Controls.Add(this.rdModeAnalog2);
            this.frameModeAnalog.Controls.Add(this.rdModeAnalog1);
            this.frameModeAnalog.Controls.Add(this.rdModeAnalog0);
            this.frameModeAnalog.Controls.Add(this.lblCSwitchPointAnalogN0);
            this.frameModeAnalog.Controls.Add(this.lblCSwitchPointAnalogF2);
            this.frameModeAnalog.Controls.Add(this.lblCSwitchPointAnalogN2);
            this.frameModeAnalog.Controls.Add(this.lblCSwitchPointAnalogF0);
            this.frameModeAnalog.Controls.Add(this.lblCSwitchPointAnalogN1);
            this.frameModeAnalog.Controls.Add(this.lblCSwitchPointAnalogF1);
            this.frameModeAnalog.Controls.Add(this.txtSwitchPointAnalogN);
            this.frameModeAnalog.Controls.Add(this.ctrlModeAnalog);
            this.frameModeAnalog.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frameModeAnalog.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.frameModeAnalog.Location = new System.Drawing.Point(12, 56);
            this.frameModeAnalog.Name = "frameModeAnalog";
            this.frameModeAnalog.Size = new System.Drawing.Size(524, 196);
            this.frameModeAnalog.TabIndex = 97;
            this.frameModeAnalog.TabStop = false;
            this.frameModeAnalog.Text = "#Functionality#";
            this.frameModeAnalog.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // chkAnalogMode
            //
            this.chkAnalogMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.chkAnalogMode.CheckedBackColor = System.Drawing.Color.Empty;
            this.chkAnalogMode.Location = new System.Drawing.Point(8, 110);
            this.chkAnalogMode.Name = "chkAnalogMode";
            this.chkAnalogMode.Size = new System.Drawing.Size(180, 46);
            this.chkAnalogMode.TabIndex = 128;
            this.chkAnalogMode.Text = "#AnalogMode#";
            this.chkAnalogMode.UncheckedBackColor = System.Drawing.Color.Empty;
            this.chkAnalogMode.UseVisualStyleBackColor = false;
            this.chkAnalogMode.CheckedChanged += new System.EventHandler(this.chkAnalogMode_CheckedChanged);
            //
            // btSwitchPointFAnalog
            //
            this.btSwitchPointFAnalog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.btSwitchPointFAnalog.HelpContextId = null;
            this.btSwitchPointFAnalog.Location = new System.Drawing.Point(436, 152);
            this.btSwitchPointFAnalog.Name = "btSwitchPointFAnalog";
            this.btSwitchPointFAnalog.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btSwitchPointFAnalog.Size = new System.Drawing.Size(80, 20);
            this.btSwitchPointFAnalog.TabIndex = 123;
            this.btSwitchPointFAnalog.Text = "#Determine#";
            this.btSwitchPointFAnalog.UseVisualStyleBackColor = false;
            this.btSwitchPointFAnalog.ValueColor = System.Drawing.SystemColors.Control;
            //
            // btSwitchPointNAnalog
            //
            this.btSwitchPointNAnalog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.btSwitchPointNAnalog.HelpContextId = null;
            this.btSwitchPointNAnalog.Location = new System.Drawing.Point(436, 112);
            this.btSwitchPointNAnalog.Name = "btSwitchPointNAnalog";
            this.btSwitchPointNAnalog.ReadOnlyColor = System.Drawing.Color.Empty;
            this.btSwitchPointNAnalog.Size = new System.Drawing.Size(80, 20);
            this.btSwitchPointNAnalog.TabIndex = 122;
            this.btSwitchPointNAnalog.Text = "#Determine#";
            this.btSwitchPointNAnalog.UseVisualStyleBackColor = false;
            this.btSwitchPointNAnalog.ValueColor = System.Drawing.SystemColors.Control;
            //
            // lblSwitchPointFAnalogUnit
            //
            this.lblSwitchPointFAnalogUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwitchPointFAnalogUnit.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.lblSwitchPointFAnalogUnit.Location = new System.Drawing.Point(392, 152);
            this.lblSwitchPointFAnalogUnit.Name = "lblSwitchPointFAnalogUnit";
            this.lblSwitchPointFAnalogUnit.Size = new System.Drawing.Size(44, 20);
            this.lblSwitchPointFAnalogUnit.TabIndex = 119;
            this.lblSwitchPointFAnalogUnit.Text = "#mm#";
            this.lblSwitchPointFAnalogUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSwitchPointFAnalogUnit.UseMnemonic = false;
            this.lblSwitchPointFAnalogUnit.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // txtSwitchPointAnalogF
            //
            this.txtSwitchPointAnalogF.BackColor = System.Drawing.SystemColors.Window;
            this.txtSwitchPointAnalogF.HelpContextId = null;
            this.txtSwitchPointAnalogF.Location = new System.Drawing.Point(316, 152);
            this.txtSwitchPointAnalogF.MaxLength = 6;
            this.txtSwitchPointAnalogF.Name = "txtSwitchPointAnalogF";
            this.txtSwitchPointAnalogF.Size = new System.Drawing.Size(72, 20);
            this.txtSwitchPointAnalogF.TabIndex = 120;
            this.txtSwitchPointAnalogF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSwitchPointAnalogF.ValidCharacters = "0123456789";
            //
            // lblSwitchPointNAnalogUnit
            //
            this.lblSwitchPointNAnalogUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwitchPointNAnalogUnit.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Unit;
            this.lblSwitchPointNAnalogUnit.Location = new System.Drawing.Point(392, 112);
            this.lblSwitchPointNAnalogUnit.Name = "lblSwitchPointNAnalogUnit";
            this.lblSwitchPointNAnalogUnit.Size = new System.Drawing.Size(44, 20);
            this.lblSwitchPointNAnalogUnit.TabIndex = 116;
            this.lblSwitchPointNAnalogUnit.Text = "#mm#";
            this.lblSwitchPointNAnalogUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSwitchPointNAnalogUnit.UseMnemonic = false;
            this.lblSwitchPointNAnalogUnit.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // rdModeAnalog2
            //
            this.rdModeAnalog2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdModeAnalog2.Location = new System.Drawing.Point(8, 72);
            this.rdModeAnalog2.Name = "rdModeAnalog2";
            this.rdModeAnalog2.Size = new System.Drawing.Size(196, 20);
            this.rdModeAnalog2.TabIndex = 6;
            this.rdModeAnalog2.Text = "#Linear Ramp#";
            this.rdModeAnalog2.UseVisualStyleBackColor = false;
            this.rdModeAnalog2.CheckedChanged += new System.EventHandler(this.rdModeAnalog2_CheckedChanged);
            //
            // rdModeAnalog1
            //
            this.rdModeAnalog1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdModeAnalog1.Location = new System.Drawing.Point(8, 48);
            this.rdModeAnalog1.Name = "rdModeAnalog1";
            this.rdModeAnalog1.Size = new System.Drawing.Size(196, 20);
            this.rdModeAnalog1.TabIndex = 2;
            this.rdModeAnalog1.Text = "#Falling Ramp#";
            this.rdModeAnalog1.UseVisualStyleBackColor = false;
            this.rdModeAnalog1.CheckedChanged += new System.EventHandler(this.rdModeAnalog1_CheckedChanged);
            //
            // rdModeAnalog0
            //
            this.rdModeAnalog0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdModeAnalog0.Location = new System.Drawing.Point(8, 24);
            this.rdModeAnalog0.Name = "rdModeAnalog0";
            this.rdModeAnalog0.Size = new System.Drawing.Size(196, 20);
            this.rdModeAnalog0.TabIndex = 0;
            this.rdModeAnalog0.Text = "#Rising Ramp#";
            this.rdModeAnalog0.UseVisualStyleBackColor = false;
            this.rdModeAnalog0.CheckedChanged += new System.EventHandler(this.rdModeAnalog0_CheckedChanged);
            //
            // lblCSwitchPointAnalogN0
            //
            this.lblCSwitchPointAnalogN0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchPointAnalogN0.Location = new System.Drawing.Point(188, 110);
            this.lblCSwitchPointAnalogN0.Name = "lblCSwitchPointAnalogN0";
            this.lblCSwitchPointAnalogN0.Size = new System.Drawing.Size(124, 28);
            this.lblCSwitchPointAnalogN0.TabIndex = 118;
            this.lblCSwitchPointAnalogN0.Text = "#Switch point N#";
            this.lblCSwitchPointAnalogN0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSwitchPointAnalogN0.UseMnemonic = false;
            this.lblCSwitchPointAnalogN0.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // lblCSwitchPointAnalogF2
            //
            this.lblCSwitchPointAnalogF2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchPointAnalogF2.Location = new System.Drawing.Point(188, 148);
            this.lblCSwitchPointAnalogF2.Name = "lblCSwitchPointAnalogF2";
            this.lblCSwitchPointAnalogF2.Size = new System.Drawing.Size(124, 28);
            this.lblCSwitchPointAnalogF2.TabIndex = 127;
            this.lblCSwitchPointAnalogF2.Text = "#Switch point F#";
            this.lblCSwitchPointAnalogF2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSwitchPointAnalogF2.UseMnemonic = false;
            this.lblCSwitchPointAnalogF2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // lblCSwitchPointAnalogN2
            //
            this.lblCSwitchPointAnalogN2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchPointAnalogN2.Location = new System.Drawing.Point(188, 110);
            this.lblCSwitchPointAnalogN2.Name = "lblCSwitchPointAnalogN2";
            this.lblCSwitchPointAnalogN2.Size = new System.Drawing.Size(124, 28);
            this.lblCSwitchPointAnalogN2.TabIndex = 125;
            this.lblCSwitchPointAnalogN2.Text = "#Switch point N#";
            this.lblCSwitchPointAnalogN2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSwitchPointAnalogN2.UseMnemonic = false;
            this.lblCSwitchPointAnalogN2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // lblCSwitchPointAnalogF0
            //
            this.lblCSwitchPointAnalogF0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchPointAnalogF0.Location = new System.Drawing.Point(188, 148);
            this.lblCSwitchPointAnalogF0.Name = "lblCSwitchPointAnalogF0";
            this.lblCSwitchPointAnalogF0.Size = new System.Drawing.Size(124, 28);
            this.lblCSwitchPointAnalogF0.TabIndex = 121;
            this.lblCSwitchPointAnalogF0.Text = "#Switch point F#";
            this.lblCSwitchPointAnalogF0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSwitchPointAnalogF0.UseMnemonic = false;
            this.lblCSwitchPointAnalogF0.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // lblCSwitchPointAnalogN1
            //
            this.lblCSwitchPointAnalogN1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchPointAnalogN1.Location = new System.Drawing.Point(188, 110);
            this.lblCSwitchPointAnalogN1.Name = "lblCSwitchPointAnalogN1";
            this.lblCSwitchPointAnalogN1.Size = new System.Drawing.Size(124, 28);
            this.lblCSwitchPointAnalogN1.TabIndex = 124;
            this.lblCSwitchPointAnalogN1.Text = "#Switch point N#";
            this.lblCSwitchPointAnalogN1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSwitchPointAnalogN1.UseMnemonic = false;
            this.lblCSwitchPointAnalogN1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // lblCSwitchPointAnalogF1
            //
            this.lblCSwitchPointAnalogF1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchPointAnalogF1.Location = new System.Drawing.Point(188, 148);
            this.lblCSwitchPointAnalogF1.Name = "lblCSwitchPointAnalogF1";
            this.lblCSwitchPointAnalogF1.Size = new System.Drawing.Size(124, 28);
            this.lblCSwitchPointAnalogF1.TabIndex = 126;
            this.lblCSwitchPointAnalogF1.Text = "#Switch point F#";
            this.lblCSwitchPointAnalogF1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSwitchPointAnalogF1.UseMnemonic = false;
            this.lblCSwitchPointAnalogF1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            //
            // txtSwitchPointAnalogN
            //
            this.txtSwitchPointAnalogN.BackColor = System.Drawing.SystemColors.Window;
            this.txtSwitchPointAnalogN.HelpContextId = null;
            this.txtSwitchPointAnalogN.Location = new System.Drawing.Point(316, 112);
            this.txtSwitchPointAnalogN.MaxLength = 6;
            this.txtSwitchPointAnalogN.Name = "txtSwitchPointAnalogN";
            this.txtSwitchPointAnalogN.Size = new System.Drawing.Size(72, 20);
            this.txtSwitchPointAnalogN.TabIndex = 117;
            this.txtSwitchPointAnalogN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSwitchPointAnalogN.ValidCharacters = "0123456789";
            //
            // ctrlModeAnalog
            //
            this.ctrlModeAnalog.AnalogMode = 0;
            this.ctrlModeAnalog.BackColor = System.Drawing.Color.Transparent;
            this.ctrlModeAnalog.Location = new System.Drawing.Point(216, 16);
            this.ctrlModeAnalog.Name = "ctrlModeAnalog";
            this.ctrlModeAnalog.Size = new System.Drawing.Size(300, 90);
            this.ctrlModeAnalog.SubstituteValueMode = 0;
            this.ctrlModeAnalog.TabIndex = 7;
            //
            // DisplayOutput
            //
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.framePolarity);
            this.Controls.Add(this.lblHeadline1);
            this.Controls.Add(this.framePulseExtension);
            this.Controls.Add(this.frameFunctionality);
            this.Controls.Add(this.lblHeadline);
            this.Controls.Add(this.panelDigital);
            this.Controls.Add(this.panelAnalog);
            this.Name = "DisplayOutput";
            this.Size = new System.Drawing.Size(704, 531);
            this.framePolarity.ResumeLayout(false);
            this.framePulseExtension.ResumeLayout(false);
            this.frameFunctionality.ResumeLayout(false);
            this.panelDigital.ResumeLayout(false);
            this.frameMode.ResumeLayout(false);
            this.frameMode.PerformLayout();
            this.panelAnalog.ResumeLayout(false);
            this.frameModeAnalog.ResumeLayout(false);
            this.frameModeAnalog.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Calls the base first, then registers a read observer for the device current-loop
        /// variable under a fresh id. That id, as a string, is also the key under which
        /// ComponentManager holds the observer. Only the value attribute is observed, and this
        /// control is the callback that receives the updates.
        /// </summary>
        protected override void OnInitialised()
        {
            base.OnInitialised();

            // register observers
            m_SDKVariableCurrentLoopId = SDKComponentObserverDesc.GetNextId();
            ComponentManager.AddComponent(m_SDKVariableCurrentLoopId.ToString(),
                                                  new CWGenericSDKModule.CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ,
                                                                                          VAR.DeviceCurrentLoop.ToString(),
                                                                                          this,
                                                                                          m_SDKVariableCurrentLoopId,
                                                                                          new SDKTYPELIBLib.enumSDKStdAttributeObserver[] { SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE }));
        }

        /// <summary>
        /// Runs on the UI thread and acts only on value updates for the current-loop observer;
        /// every other id or attribute is ignored. A value of 0 disables rdFunctionality4, and any
        /// other number, such as 1 or 3, enables it. The value is converted with
        /// CToolFunctions.ToInt before the comparison.
        /// </summary>
        private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
        {
            switch (enObserver)
            {
                // update value
                case SDKTYPELIBLib.enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE:
                    // update currentloop
                    if (iVariable == m_SDKVariableCurrentLoopId)
                    {
                        // when unused then disable current loop
                        rdFunctionality4.Enabled = (CToolFunctions.ToInt(newValue) != 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// OnUpdate
        /// </summary>
        void CWGenericSDKModule.IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
        {
            // Updates that arrive after disposal are dropped. A call from another thread is posted
            // to the UI thread with BeginInvoke, which returns without waiting for DoOnUpdate to
            // run; a call already on the UI thread runs directly.
            if (IsDisposed == false)
            {
                // update value
                if (InvokeRequired)
                {
                    // DoOnUpdate is wrapped in the matching private delegate so BeginInvoke can
                    // pass the three arguments in order.
                    var update = new DoOnUpdateDelegate(DoOnUpdate);
                    BeginInvoke(update, new object[] { iVariable, enObserver, newValue });
                }
                else
                {
                    DoOnUpdate(iVariable, enObserver, newValue);
                }
            }
        }

        /// <summary>
        /// Must be called to bind the page to an output. Output number 1 selects the Q1 variables,
        /// and every other number, for example 2 or 0, selects the Q2 variables. It also sets the
        /// value behind each radio button and switches off validity monitoring on the digital
        /// parameter rows. It ends with the digital panel in front.
        /// </summary>
        public void InitializeDisplay(int outputnumber)
        {
            // Related digital variables (four) and analog variables (three) of the chosen output,
            // filled in the branch below and handed to the parameter text boxes for their
            // validation.
            var ioParameterVars    = new string[4];
            var analogParameterVars= new string[3];

            // subscribe variables   
            lblHeadline1.VariableName       = VAR.LabelOutputIOConfiguration.ToString();
            lblHeadline2.VariableName       = VAR.LabelOutputIOParameters.ToString();
            lblHeadline3.VariableName       = VAR.LabelOutputIOAnalogParameters.ToString();
            if (outputnumber == 1)
            {
                // SetDisplayName and lblHeadline use the same menu variable, so the page title and
                // the headline follow the chosen output.
                SetDisplayName(VAR.MenuOutputQ1.ToString());
                
                lblHeadline.VariableName    = VAR.MenuOutputQ1.ToString();

                frameFunctionality.VariableName = VAR.Q1Functionality.ToString();
                rdFunctionality0.VariableName   = VAR.Q1Functionality.ToString();
                rdFunctionality1.VariableName   = VAR.Q1Functionality.ToString();
                rdFunctionality2.VariableName   = VAR.Q1Functionality.ToString();
                rdFunctionality3.VariableName   = VAR.Q1Functionality.ToString();
                rdFunctionality4.VariableName   = VAR.Q1Functionality.ToString();
                // don't configure N and P-switching during runtime
                rdFunctionality1.Visible        = false;
                rdFunctionality2.Visible        = false;
                rdFunctionality3.Visible        = false;
                // With buttons 3 and 4 hidden as well, tri-state and current loop cannot be picked
                // for Q1 on this page, and only the push-pull button stays visible.
                rdFunctionality4.Visible        = false;

                framePulseExtension.VariableName       = VAR.Q1PulseExtension.ToString();
                rdPulseExtension0.VariableName         = VAR.Q1PulseExtension.ToString();
                rdPulseExtension1.VariableName         = VAR.Q1PulseExtension.ToString();
                rdPulseExtension2.VariableName         = VAR.Q1PulseExtension.ToString();
                
                framePolarity.VariableName      = VAR.Q1Polarity.ToString();
                rdPolarity0.VariableName        = VAR.Q1Polarity.ToString();
                rdPolarity1.VariableName        = VAR.Q1Polarity.ToString();

                // Each frame and its radio buttons share one variable; the CheckValue assigned
                // further down decides which value each button stands for.
                frameMode.VariableName          = VAR.Q1Mode.ToString();
                rdMode0.VariableName            = VAR.Q1Mode.ToString();
                rdMode1.VariableName            = VAR.Q1Mode.ToString();
                rdMode2.VariableName            = VAR.Q1Mode.ToString();
                rdMode3.VariableName            = VAR.Q1Mode.ToString();

                frameModeAnalog.VariableName    = VAR.Q1ModeAnalog.ToString();
                rdModeAnalog0.VariableName      = VAR.Q1ModeAnalog.ToString();
                rdModeAnalog1.VariableName      = VAR.Q1ModeAnalog.ToString();
                rdModeAnalog2.VariableName      = VAR.Q1ModeAnalog.ToString();

                // The list order is N, F, hysteresis, mode, and each of the three digital text
                // boxes receives the same array.
                ioParameterVars[0]              = VAR.Q1SwitchPointN.ToString();
                ioParameterVars[1]              = VAR.Q1SwitchPointF.ToString();
                ioParameterVars[2]              = VAR.Q1Hysteresis.ToString();
                ioParameterVars[3]              = VAR.Q1Mode.ToString();
                lblCSwitchPointF.VariableName   = VAR.Q1SwitchPointF.ToString();
                lblSwitchPointFUnit.VariableName= VAR.Q1SwitchPointF.ToString();
                txtSwitchPointF.VariableName    = VAR.Q1SwitchPointF.ToString();
                txtSwitchPointF.SetAdditionalValidationVariables(ioParameterVars);
                btSwitchPointF.VariableName     = VAR.Q1SwitchPointFDetermine.ToString();
                lblCSwitchPointN.VariableName   = VAR.Q1SwitchPointN.ToString();
                lblSwitchPointNUnit.VariableName= VAR.Q1SwitchPointN.ToString();
                txtSwitchPointN.VariableName    = VAR.Q1SwitchPointN.ToString();
                txtSwitchPointN.SetAdditionalValidationVariables(ioParameterVars);
                btSwitchPointN.VariableName     = VAR.Q1SwitchPointNDetermine.ToString();
                lblCHysteresis.VariableName     = VAR.Q1Hysteresis.ToString();
                lblHysteresisUnit.VariableName  = VAR.Q1Hysteresis.ToString();
                txtHysteresis.VariableName      = VAR.Q1Hysteresis.ToString();
                txtHysteresis.SetAdditionalValidationVariables(ioParameterVars);

                // The analog list is N, F and analog mode; it is passed to both analog text boxes
                // after the if/else.
                analogParameterVars[0]          = VAR.Q1SwitchPointAnalogN.ToString();
                analogParameterVars[1]          = VAR.Q1SwitchPointAnalogF.ToString();
                analogParameterVars[2]          = VAR.Q1ModeAnalog.ToString();
                lblSwitchPointFAnalogUnit.VariableName    = VAR.Q1SwitchPointAnalogF.ToString();
                txtSwitchPointAnalogF.VariableName        = VAR.Q1SwitchPointAnalogF.ToString();
                btSwitchPointFAnalog.VariableName         = VAR.Q1SwitchPointAnalogFDetermine.ToString();
                lblSwitchPointNAnalogUnit.VariableName    = VAR.Q1SwitchPointAnalogN.ToString();
                txtSwitchPointAnalogN.VariableName        = VAR.Q1SwitchPointAnalogN.ToString();
                btSwitchPointNAnalog.VariableName         = VAR.Q1SwitchPointAnalogNDetermine.ToString();
                chkAnalogMode.VariableName                = VAR.Q1ModeAnalogSubstitution.ToString();
            }
            else
            {
                // Any output number other than 1 lands here.
                SetDisplayName(VAR.MenuOutputQ2.ToString());
                
                lblHeadline.VariableName    = VAR.MenuOutputQ2.ToString();
                
                frameFunctionality.VariableName = VAR.Q2Functionality.ToString();
                rdFunctionality0.VariableName   = VAR.Q2Functionality.ToString();
                rdFunctionality1.VariableName   = VAR.Q2Functionality.ToString();
                rdFunctionality2.VariableName   = VAR.Q2Functionality.ToString();
                rdFunctionality3.VariableName   = VAR.Q2Functionality.ToString();
                rdFunctionality4.VariableName   = VAR.Q2Functionality.ToString();
                
                framePulseExtension.VariableName       = VAR.Q2PulseExtension.ToString();
                rdPulseExtension0.VariableName   = VAR.Q2PulseExtension.ToString();
                rdPulseExtension1.VariableName   = VAR.Q2PulseExtension.ToString();
                rdPulseExtension2.VariableName   = VAR.Q2PulseExtension.ToString();
                
                framePolarity.VariableName      = VAR.Q2Polarity.ToString();
                rdPolarity0.VariableName        = VAR.Q2Polarity.ToString();
                rdPolarity1.VariableName        = VAR.Q2Polarity.ToString();

                frameMode.VariableName          = VAR.Q2Mode.ToString();
                rdMode0.VariableName            = VAR.Q2Mode.ToString();
                rdMode1.VariableName            = VAR.Q2Mode.ToString();
                rdMode2.VariableName            = VAR.Q2Mode.ToString();
                rdMode3.VariableName            = VAR.Q2Mode.ToString();

                frameModeAnalog.VariableName    = VAR.Q2ModeAnalog.ToString();
                rdModeAnalog0.VariableName      = VAR.Q2ModeAnalog.ToString();
                rdModeAnalog1.VariableName      = VAR.Q2ModeAnalog.ToString();
                rdModeAnalog2.VariableName      = VAR.Q2ModeAnalog.ToString();

                ioParameterVars[0]              = VAR.Q2SwitchPointN.ToString();
                ioParameterVars[1]              = VAR.Q2SwitchPointF.ToString();
                ioParameterVars[2]              = VAR.Q2Hysteresis.ToString();
                ioParameterVars[3]              = VAR.Q2Mode.ToString();
                lblCSwitchPointF.VariableName   = VAR.Q2SwitchPointF.ToString();
                lblSwitchPointFUnit.VariableName= VAR.Q2SwitchPointF.ToString();
                txtSwitchPointF.VariableName    = VAR.Q2SwitchPointF.ToString();
                txtSwitchPointF.SetAdditionalValidationVariables(ioParameterVars);
                btSwitchPointF.VariableName     = VAR.Q2SwitchPointFDetermine.ToString();
                lblCSwitchPointN.VariableName   = VAR.Q2SwitchPointN.ToString();
                lblSwitchPointNUnit.VariableName= VAR.Q2SwitchPointN.ToString();
                txtSwitchPointN.VariableName    = VAR.Q2SwitchPointN.ToString();
                txtSwitchPointN.SetAdditionalValidationVariables(ioParameterVars);
                btSwitchPointN.VariableName     = VAR.Q2SwitchPointNDetermine.ToString();
                lblCHysteresis.VariableName     = VAR.Q2Hysteresis.ToString();
                lblHysteresisUnit.VariableName  = VAR.Q2Hysteresis.ToString();
                txtHysteresis.VariableName      = VAR.Q2Hysteresis.ToString();
                txtHysteresis.SetAdditionalValidationVariables(ioParameterVars);

                analogParameterVars[0]          = VAR.Q2SwitchPointAnalogN.ToString();
                analogParameterVars[1]          = VAR.Q2SwitchPointAnalogF.ToString();
                analogParameterVars[2]          = VAR.Q2ModeAnalog.ToString();
                // On this output each of the three F captions and three N captions gets its own
                // variable, one per analog ramp mode.
                lblCSwitchPointAnalogF0.VariableName      = VAR.Q2SwitchPointAnalogF0.ToString();
                lblCSwitchPointAnalogF1.VariableName      = VAR.Q2SwitchPointAnalogF1.ToString();
                lblCSwitchPointAnalogF2.VariableName      = VAR.Q2SwitchPointAnalogF2.ToString();
                lblSwitchPointFAnalogUnit.VariableName    = VAR.Q2SwitchPointAnalogF.ToString();
                txtSwitchPointAnalogF.VariableName        = VAR.Q2SwitchPointAnalogF.ToString();
                btSwitchPointFAnalog.VariableName         = VAR.Q2SwitchPointAnalogFDetermine.ToString();
                lblCSwitchPointAnalogN0.VariableName      = VAR.Q2SwitchPointAnalogN0.ToString();
                lblCSwitchPointAnalogN1.VariableName      = VAR.Q2SwitchPointAnalogN1.ToString();
                lblCSwitchPointAnalogN2.VariableName      = VAR.Q2SwitchPointAnalogN2.ToString();
                lblSwitchPointNAnalogUnit.VariableName    = VAR.Q2SwitchPointAnalogN.ToString();
                txtSwitchPointAnalogN.VariableName        = VAR.Q2SwitchPointAnalogN.ToString();
                btSwitchPointNAnalog.VariableName         = VAR.Q2SwitchPointAnalogNDetermine.ToString();
                chkAnalogMode.VariableName                = VAR.Q2ModeAnalogSubstitution.ToString();
            }
            
            // These calls sit after the branch because analogParameterVars was filled in whichever
            // branch ran.
            txtSwitchPointAnalogF.SetAdditionalValidationVariables(analogParameterVars);
            txtSwitchPointAnalogN.SetAdditionalValidationVariables(analogParameterVars);

            // assign check values
            rdFunctionality0.CheckValue                     = 0;
            // The tri-state and current-loop logic is tied to the controls rdFunctionality3 and
            // rdFunctionality4, not to the values 3 and 4, so changing these numbers alone does
            // not move that logic.
            rdFunctionality0.LabelType                      = EnumBaseLabelType.Inline;
            rdFunctionality0.UseValidity                    = false;
            rdFunctionality1.CheckValue                     = 1;
            rdFunctionality1.LabelType                      = EnumBaseLabelType.Inline;
            rdFunctionality1.UseValidity                    = false;
            rdFunctionality2.CheckValue                     = 2;
            rdFunctionality2.LabelType                      = EnumBaseLabelType.Inline;
            rdFunctionality2.UseValidity                    = false;
            rdFunctionality3.CheckValue                     = 3;
            rdFunctionality3.LabelType                      = EnumBaseLabelType.Inline;
            rdFunctionality3.UseValidity                    = false;
            rdFunctionality4.CheckValue                     = 4;
            rdFunctionality4.LabelType                      = EnumBaseLabelType.Inline;
            rdFunctionality4.UseValidity                    = false;
            
            // Values 0, 1 and 2 follow the 0 ms, 50 ms and 100 ms captions set in
            // InitializeComponent.
            rdPulseExtension0.CheckValue                    = 0;
            rdPulseExtension0.LabelType                     = EnumBaseLabelType.Inline;
            rdPulseExtension1.CheckValue                    = 1;
            rdPulseExtension1.LabelType                     = EnumBaseLabelType.Inline;
            rdPulseExtension2.CheckValue                    = 2;
            rdPulseExtension2.LabelType                     = EnumBaseLabelType.Inline;
            
            // Normal is 0 and inverted is 1, so the functionality handlers force polarity value 0
            // when they check rdPolarity0.
            rdPolarity0.CheckValue                          = 0;
            rdPolarity0.LabelType                           = EnumBaseLabelType.Inline;
            rdPolarity1.CheckValue                          = 1;
            rdPolarity1.LabelType                           = EnumBaseLabelType.Inline;

            // Mode values do not follow the button numbers: threshold, window and hysteresis carry
            // 1, 2 and 3, and the inactive button rdMode3 carries 0, so a mode value of 0
            // corresponds to rdMode3.
            rdMode0.CheckValue                              = 1;
            rdMode0.LabelType                               = EnumBaseLabelType.Inline;
            rdMode1.CheckValue                              = 2;
            rdMode1.LabelType                               = EnumBaseLabelType.Inline;
            rdMode2.CheckValue                              = 3;
            rdMode2.LabelType                               = EnumBaseLabelType.Inline;
            rdMode3.CheckValue                              = 0;
            rdMode3.LabelType                               = EnumBaseLabelType.Inline;

            // Analog values 0, 1 and 2 match the AnalogMode numbers that the rdModeAnalog handlers
            // write into ctrlModeAnalog.
            rdModeAnalog0.CheckValue                        = 0;
            rdModeAnalog0.LabelType                         = EnumBaseLabelType.Inline;
            rdModeAnalog1.CheckValue                        = 1;
            rdModeAnalog1.LabelType                         = EnumBaseLabelType.Inline;
            rdModeAnalog2.CheckValue                        = 2;
            rdModeAnalog2.LabelType                         = EnumBaseLabelType.Inline;

            // don't monitor enabled state
            lblCSwitchPointF.UseValidity                    = false;
            txtSwitchPointF.UseValidity                     = false;
            // All four parameter text boxes name the same VariableValidate variable, alongside the
            // lists given through SetAdditionalValidationVariables.
            txtSwitchPointF.ValidationVariableName          = VAR.VariableValidate.ToString();
            btSwitchPointF.UseValidity                      = false;
            lblSwitchPointFUnit.UseValidity                 = false;
            lblCSwitchPointN.UseValidity                    = false;
            txtSwitchPointN.UseValidity                     = false;
            txtSwitchPointN.ValidationVariableName          = VAR.VariableValidate.ToString();
            btSwitchPointN.UseValidity                      = false;
            lblSwitchPointNUnit.UseValidity                 = false;
            lblCHysteresis.UseValidity                      = false;
            txtHysteresis.UseValidity                       = false;
            txtHysteresis.ValidationVariableName            = VAR.VariableValidate.ToString();
            lblHysteresisUnit.UseValidity                   = false;
            
            // The analog unit labels already have LabelType Unit from InitializeComponent, so the
            // last two of these lines repeat that setting.
            lblSwitchPointFUnit.LabelType                   = EnumBaseLabelType.Unit;
            lblSwitchPointNUnit.LabelType                   = EnumBaseLabelType.Unit;
            lblHysteresisUnit.LabelType                     = EnumBaseLabelType.Unit;
            lblSwitchPointNAnalogUnit.LabelType             = EnumBaseLabelType.Unit;
            lblSwitchPointFAnalogUnit.LabelType             = EnumBaseLabelType.Unit;
            txtSwitchPointAnalogF.ValidationVariableName    = VAR.VariableValidate.ToString();
            txtSwitchPointAnalogN.ValidationVariableName    = VAR.VariableValidate.ToString();

            // The page starts on the digital panel; rdFunctionality4_CheckedChanged switches to
            // the analog panel when current loop becomes checked.
            panelDigital.BringToFront();
        }


        /// <summary>
        /// Drops pending text-box edits for the parameter set that is not in use. With current loop
        /// checked, the digital switch points and hysteresis are discarded; otherwise the two
        /// analog switch points are. Edits in the panel that is in front are kept.
        /// </summary>
        public void PrepareApply()
        {
            // discard unsaved changes
            if (rdFunctionality4.Checked == true)
            {
                txtSwitchPointN.DiscardUnsavedChanges();
                txtSwitchPointF.DiscardUnsavedChanges();
                txtHysteresis.DiscardUnsavedChanges();
            }
            else
            {
                txtSwitchPointAnalogN.DiscardUnsavedChanges();
                txtSwitchPointAnalogF.DiscardUnsavedChanges();
            }
        }

        private void rdPolarity1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Handled on rdPolarity1 only, because selecting normal polarity unchecks it and
            // raises this event with Checked false, which clears Inverted again.
            ctrlModeThreshold.Inverted  = rdPolarity1.Checked;
            ctrlModeHysteresis.Inverted = rdPolarity1.Checked;
            ctrlModeWindow.Inverted     = rdPolarity1.Checked;
            ctrlModeInactive.Inverted   = rdPolarity1.Checked;
        }

        /// <summary>
        /// Each rdMode handler also runs when its button is unchecked; visible then stays true and
        /// its rows reappear. Threshold mode keeps switch point F and hysteresis and hides the N
        /// row.
        /// </summary>
        private void rdMode0_CheckedChanged(object sender, System.EventArgs e)
        {
            bool visible = true;
            if (rdMode0.Checked == true)
            {
                ctrlModeThreshold.BringToFront();
                visible = false;
            }
            // When switching from inactive to threshold, rdMode3's uncheck shows all rows and this
            // handler hides the N row, so the N row ends hidden only if this handler runs after
            // rdMode3's.
            lblCSwitchPointN.Visible    = visible;
            txtSwitchPointN.Visible     = visible;
            btSwitchPointN.Visible      = visible;
            lblSwitchPointNUnit.Visible = visible;
        }

        /// <summary>
        /// Window mode hides no rows, so this handler only selects the diagram; rows hidden by the
        /// previous mode return through that mode's own uncheck event.
        /// </summary>
        private void rdMode1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdMode1.Checked == true)
            {
                ctrlModeWindow.BringToFront();
            }
        }

        /// <summary>
        /// Hysteresis mode hides the hysteresis row and keeps both switch-point rows.
        /// </summary>
        private void rdMode2_CheckedChanged(object sender, System.EventArgs e)
        {
            bool visible = true;
            if (rdMode2.Checked == true)
            {
                ctrlModeHysteresis.BringToFront();
                visible = false;
            }
            lblCHysteresis.Visible      = visible;
            txtHysteresis.Visible       = visible;
            lblHysteresisUnit.Visible   = visible;
        }

        /// <summary>
        /// Inactive mode hides all three parameter rows. On uncheck it shows them all, including
        /// rows that the newly selected mode's handler may hide again.
        /// </summary>
        private void rdMode3_CheckedChanged(object sender, System.EventArgs e)
        {
            bool visible = true;
            if (rdMode3.Checked == true)
            {
                ctrlModeInactive.BringToFront();
                visible = false;
            }
            lblCSwitchPointF.Visible    = visible;
            txtSwitchPointF.Visible     = visible;
            btSwitchPointF.Visible      = visible;
            lblSwitchPointFUnit.Visible = visible;
            lblCSwitchPointN.Visible    = visible;
            txtSwitchPointN.Visible     = visible;
            btSwitchPointN.Visible      = visible;
            lblSwitchPointNUnit.Visible = visible;
            lblCHysteresis.Visible      = visible;
            txtHysteresis.Visible       = visible;
            lblHysteresisUnit.Visible   = visible;
        }

        /// <summary>
        /// Tri-state forces pulse extension 0, normal polarity and the inactive mode, then disables
        /// all nine buttons; the forced values are written before Enabled is cleared. Checking
        /// rdMode3 runs its handler, which hides the parameter rows, and checking rdPolarity0
        /// unchecks rdPolarity1, which clears Inverted on the diagrams.
        /// </summary>
        private void rdFunctionality3_CheckedChanged(object sender, System.EventArgs e)
        {
            bool enable = true;
            if (rdFunctionality3.Checked == true)
            {
                ctrlModeInactive.TriState    = true;
                rdPulseExtension0.Checked    = true;
                rdPolarity0.Checked          = true;
                rdMode3.Checked              = true;
                enable                       = false;
            }
            else
            {
                ctrlModeInactive.TriState    = false;
            }

            rdPulseExtension0.Enabled = enable;
            rdPulseExtension1.Enabled = enable;
            rdPulseExtension2.Enabled = enable;
            rdPolarity0.Enabled       = enable;
            rdPolarity1.Enabled       = enable;
            // Unlike current loop, tri-state also locks the four mode buttons.
            rdMode0.Enabled           = enable;
            rdMode1.Enabled           = enable;
            rdMode2.Enabled           = enable;
            rdMode3.Enabled           = enable;
        }

        /// <summary>
        /// Current loop shows the analog panel, forces pulse extension 0 and normal polarity, and
        /// locks those five buttons. The mode buttons are left alone because they sit on the
        /// digital panel, which is now behind. Unchecking brings the digital panel back and
        /// re-enables the five buttons, and rdFunc_EnabledChanged still holds them disabled while
        /// tri-state is checked.
        /// </summary>
        private void rdFunctionality4_CheckedChanged(object sender, System.EventArgs e)
        {
            bool enable = true;
            if (rdFunctionality4.Checked == true)
            {
                panelAnalog.BringToFront();
                rdPulseExtension0.Checked = true;
                rdPolarity0.Checked       = true;
                enable                    = false;
            }
            else
            {
                panelDigital.BringToFront();
            }
            
            rdPulseExtension0.Enabled = enable;
            rdPulseExtension1.Enabled = enable;
            rdPulseExtension2.Enabled = enable;
            rdPolarity0.Enabled       = enable;
            rdPolarity1.Enabled       = enable;
        }

        /// <summary>
        /// The rising and falling ramp handlers act only when their button is checked. Each writes
        /// its own CheckValue as AnalogMode and brings its pair of N and F captions to the front.
        /// </summary>
        private void rdModeAnalog0_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdModeAnalog0.Checked == true)
            {
                ctrlModeAnalog.AnalogMode = 0;
                lblCSwitchPointAnalogN0.BringToFront();
                lblCSwitchPointAnalogF0.BringToFront();
            }
        }

        private void rdModeAnalog1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdModeAnalog1.Checked == true)
            {
                ctrlModeAnalog.AnalogMode = 1;
                lblCSwitchPointAnalogN1.BringToFront();
                lblCSwitchPointAnalogF1.BringToFront();
            }
        }

        /// <summary>
        /// Linear ramp uses only switch point F, so the N captions, text box, unit and Determine
        /// button are hidden and shown again on uncheck. For example, when switching from linear to
        /// rising, this handler's uncheck shows the N row, and rdModeAnalog0 brings the set-0
        /// captions to the front.
        /// </summary>
        private void rdModeAnalog2_CheckedChanged(object sender, System.EventArgs e)
        {
            bool visible = true;
            if (rdModeAnalog2.Checked == true)
            {
                ctrlModeAnalog.AnalogMode = 2;
                lblCSwitchPointAnalogF2.BringToFront();
                visible = false;
            }
            lblCSwitchPointAnalogN0.Visible   = visible;
            lblCSwitchPointAnalogN1.Visible   = visible;
            lblCSwitchPointAnalogN2.Visible   = visible;
            txtSwitchPointAnalogN.Visible     = visible;
            lblSwitchPointNAnalogUnit.Visible = visible;
            btSwitchPointNAnalog.Visible      = visible;
        }

        private void chkAnalogMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // A checked box gives 1 and an unchecked box gives 0.
            ctrlModeAnalog.SubstituteValueMode = chkAnalogMode.Checked ? 1 : 0;
        }

        /// <summary>
        /// Keeps the pulse-extension and polarity buttons disabled while current loop or tri-state
        /// is selected, whatever the other handlers set. rdFunctionality3 re-enables them when
        /// tri-state is cleared, and this handler corrects that straight away if current loop is
        /// still checked.
        /// The write only happens when the state differs, so setting Enabled again raises no
        /// further EnabledChanged and the handler cannot recurse.
        /// </summary>
        void rdFunc_EnabledChanged(object sender, EventArgs e)
        {
            // Only BaseRadioButton senders are handled; any other sender is ignored.
            BaseRadioButton rd = sender as BaseRadioButton;
            if (rd != null)
            {
                // Enabled exactly when neither current loop nor tri-state is checked.
                bool enable = (rdFunctionality4.Checked == false && rdFunctionality3.Checked == false);
                if (rd.Enabled != enable)
                {
                    rd.Enabled = enable;
                }
            }
        }

        /// <summary>
        /// Signature matches DoOnUpdate so that OnUpdate can pass it to BeginInvoke.
        /// </summary>
        private delegate void DoOnUpdateDelegate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue);
    }
}
