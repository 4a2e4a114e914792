/*
 * A WinForms diagnosis page that displays device values through labels, LEDs and custom controls,
 * each bound to a variable by name. The constructor first lets InitializeComponent create and
 * position every control. It then assigns each visible control its variable name from VAR. The
 * output values in hex, binary and decimal and the Q1/Q2 state LEDs sit inside panelIOLink, while
 * signal level, local control, switch setting and button state sit directly on the page. The
 * event, device status, error count and temperature labels are created with Visible set to false
 * and get no variable name here.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SELBERO.BaseUI.GenericControl;
using CYLEVIO.GenericControl;

namespace CYLEVIO
{
    /// <summary>
    /// Keeps this control type hidden from COM clients even if the assembly as a whole is
    /// COM-visible.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
	public class DisplayDiagnosis : CYLEVIO.DTMBaseDisplayControl
	{
		/// <summary>
		/// Stays null unless designer components are added to it; Dispose checks for null before
		/// disposing it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblMenuProcessData;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblLastEventInstance;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCLastEventCategory;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblLastEventCategory;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCLastEventMode;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblDeviceStatus;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCLastEventCode;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblLastEventCode;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCMenuLastEventCode;
        /// <summary>
        /// Sized 684 by 4 pixels, so it draws as a horizontal separator at the top of panelIOLink
        /// rather than as a framed box.
        /// </summary>
        private CYLEVIO.VDM28GroupBox groupBox1;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCDeviceStatus;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblMenuDiagnosticFunctions;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblLastEventMode;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCLastEventInstance;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCSwitchSetting;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblSwitchSetting;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCMenuLocalControl;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCMenuLocalControlStatus;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCDeviceTemperature;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblDeviceTemperature;
        /// <summary>
        /// Another 4-pixel-high separator, placed at y=156 above the diagnostic functions heading.
        /// </summary>
        private CYLEVIO.VDM28GroupBox groupBox3;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCErrorCount;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblErrorCount;
		private CtrlSwitchSetting ctrlSwitchSetting;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblOutputValueHex;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCOutputValueBin;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCOutputValueDec;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblOutputValueBin;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCState;
		/// <summary>
		/// Read-only LED bound to the Q1 output state; its VariableName is left empty by the
		/// designer and set in the constructor.
		/// </summary>
		private CtrlLED ledStateQ1;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCStateQ1;
		private CtrlLED ledStateQ2;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCStateQ2;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCOutputValueHex;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblOutputValueDec;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCSignalLevel;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblSignalLevel;
		/// <summary>
		/// Shares the SignalLevel variable with lblSignalLevel, so the same value appears both as
		/// text and in this control.
		/// </summary>
		private GenericControl.CtrlSignalLevel ctrlSignalLevel;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblCSetButtonState;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblSetButtonState;
		private SELBERO.BaseUI.GenericControl.BaseLabel lblLocalControl;
		private CtrlLocalControl ctrlLocalControl;
        #region Designer Member
        /// <summary>
        /// Holds the process-data controls, whose locations are relative to this panel, which sits
        /// at (0, 232) on the page.
        /// </summary>
        private System.Windows.Forms.Panel panelIOLink;
        #endregion
        #region Constructor/Disposer
        /// <summary>
        /// Passes the diagnosis menu name to the base display control.
        /// </summary>
        public DisplayDiagnosis()
            : base(VAR.MenuDiagnosis.ToString())
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
			// default back colour
			this.BackColor									= DTMCommon.Consts.CCOLOR_DEFBACKCOLOR;
			// Standard-Unterschriftfeld
			ShowLogo										= false;
    		// menu title
            this.lblMenuProcessData.VariableName			= VAR.MenuProcessData.ToString();
            // These bindings must come after InitializeComponent, which creates the controls and
            // sets the custom controls' VariableName to an empty string; assigning earlier would
            // hit null fields or be overwritten. Each caption label (lblC prefix) and its value
            // label share one variable, and only the value label is switched to WithoutLabel.
            this.lblCOutputValueHex.VariableName            = VAR.OutputValueHex.ToString();
            this.lblOutputValueHex.VariableName             = VAR.OutputValueHex.ToString();
            this.lblOutputValueHex.LabelType                = EnumBaseLabelType.WithoutLabel;
            this.lblCOutputValueBin.VariableName            = VAR.OutputValueBin.ToString();
            this.lblOutputValueBin.VariableName             = VAR.OutputValueBin.ToString();
            this.lblOutputValueBin.LabelType                = EnumBaseLabelType.WithoutLabel;
            this.lblCOutputValueDec.VariableName            = VAR.OutputValueDec.ToString();
            this.lblOutputValueDec.VariableName             = VAR.OutputValueDec.ToString();
            this.lblOutputValueDec.LabelType                = EnumBaseLabelType.WithoutLabel;
            // The status caption uses its own variable, separate from the Q1 and Q2 captions
            // beside it.
            this.lblCState.VariableName                     = VAR.LabelOutputStatusDiag.ToString();
            this.lblCStateQ1.VariableName                   = VAR.OutputStateProcessQ1.ToString();
            this.lblCStateQ2.VariableName                   = VAR.OutputStateProcessQ2.ToString();
            // Each LED takes the same variable as its Q1 or Q2 caption label.
            this.ledStateQ1.VariableName                    = VAR.OutputStateProcessQ1.ToString();
            this.ledStateQ2.VariableName                    = VAR.OutputStateProcessQ2.ToString();
			this.lblMenuDiagnosticFunctions.VariableName	= VAR.MenuDiagnosticFunctions.ToString();
            this.lblCSignalLevel.VariableName               = VAR.SignalLevel.ToString();
            this.lblSignalLevel.VariableName                = VAR.SignalLevel.ToString();
            this.lblSignalLevel.LabelType                   = EnumBaseLabelType.WithoutLabel;
            this.ctrlSignalLevel.VariableName               = VAR.SignalLevel.ToString();
            // The section heading and the local control caption use different variables, while the
            // caption, value label and ctrlLocalControl all share LocalControl.
            this.lblCMenuLocalControlStatus.VariableName    = VAR.MenuLocalControlStatus.ToString();
            this.lblCMenuLocalControl.VariableName          = VAR.LocalControl.ToString();
            this.lblLocalControl.VariableName               = VAR.LocalControl.ToString();
            this.lblLocalControl.LabelType                  = EnumBaseLabelType.WithoutLabel;
            this.ctrlLocalControl.VariableName              = VAR.LocalControl.ToString();
            // The switch setting caption, value label and ctrlSwitchSetting are all bound to
            // SwitchSetting.
            this.lblCSwitchSetting.VariableName             = VAR.SwitchSetting.ToString();
            this.lblSwitchSetting.VariableName              = VAR.SwitchSetting.ToString();
            this.lblSwitchSetting.LabelType                 = EnumBaseLabelType.WithoutLabel;
            this.ctrlSwitchSetting.VariableName             = VAR.SwitchSetting.ToString();
            this.lblCSetButtonState.VariableName            = VAR.SetButtonState.ToString();
            this.lblSetButtonState.VariableName             = VAR.SetButtonState.ToString();
            this.lblSetButtonState.LabelType                = EnumBaseLabelType.WithoutLabel;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call; from a finalizer it is false,
			// and managed objects must not be touched.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both cases so the base control can release its own resources.
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblMenuProcessData = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCOutputValueDec = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblOutputValueDec = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblLastEventInstance = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCLastEventCategory = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblLastEventCategory = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCLastEventMode = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblDeviceStatus = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCLastEventCode = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblLastEventCode = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCMenuLastEventCode = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCDeviceStatus = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblMenuDiagnosticFunctions = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblLastEventMode = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCLastEventInstance = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCSwitchSetting = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblSwitchSetting = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCMenuLocalControl = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCMenuLocalControlStatus = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.groupBox3 = new CYLEVIO.VDM28GroupBox();
            this.groupBox1 = new CYLEVIO.VDM28GroupBox();
            this.lblCErrorCount = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblErrorCount = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.ctrlSwitchSetting = new CYLEVIO.CtrlSwitchSetting();
            this.lblCOutputValueHex = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblOutputValueHex = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCOutputValueBin = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblOutputValueBin = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCState = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.ledStateQ1 = new CYLEVIO.CtrlLED();
            this.lblCStateQ1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.ledStateQ2 = new CYLEVIO.CtrlLED();
            this.lblCStateQ2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCSignalLevel = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblSignalLevel = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.ctrlSignalLevel = new CYLEVIO.GenericControl.CtrlSignalLevel();
            this.lblCSetButtonState = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblSetButtonState = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblLocalControl = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.ctrlLocalControl = new CYLEVIO.CtrlLocalControl();
            this.lblCDeviceTemperature = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblDeviceTemperature = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.panelIOLink = new System.Windows.Forms.Panel();
            this.panelIOLink.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMenuProcessData
            // 
            this.lblMenuProcessData.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuProcessData.Location = new System.Drawing.Point(12, 16);
            this.lblMenuProcessData.Name = "lblMenuProcessData";
            this.lblMenuProcessData.Size = new System.Drawing.Size(384, 28);
            this.lblMenuProcessData.TabIndex = 75;
            this.lblMenuProcessData.Text = "#ProcessData#";
            this.lblMenuProcessData.UseMnemonic = false;
            this.lblMenuProcessData.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCOutputValueDec
            // 
            this.lblCOutputValueDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCOutputValueDec.Location = new System.Drawing.Point(332, 52);
            this.lblCOutputValueDec.Name = "lblCOutputValueDec";
            this.lblCOutputValueDec.Size = new System.Drawing.Size(116, 20);
            this.lblCOutputValueDec.TabIndex = 78;
            this.lblCOutputValueDec.Text = "#Distance Value#";
            this.lblCOutputValueDec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCOutputValueDec.UseMnemonic = false;
            this.lblCOutputValueDec.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblOutputValueDec
            // 
            this.lblOutputValueDec.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutputValueDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputValueDec.Location = new System.Drawing.Point(456, 52);
            this.lblOutputValueDec.Name = "lblOutputValueDec";
            this.lblOutputValueDec.Size = new System.Drawing.Size(128, 20);
            this.lblOutputValueDec.TabIndex = 77;
            this.lblOutputValueDec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOutputValueDec.UseMnemonic = false;
            this.lblOutputValueDec.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblLastEventInstance
            // 
            this.lblLastEventInstance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLastEventInstance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastEventInstance.Location = new System.Drawing.Point(448, 652);
            this.lblLastEventInstance.Name = "lblLastEventInstance";
            this.lblLastEventInstance.Size = new System.Drawing.Size(120, 20);
            this.lblLastEventInstance.TabIndex = 63;
            this.lblLastEventInstance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLastEventInstance.UseMnemonic = false;
            this.lblLastEventInstance.Visible = false;
            this.lblLastEventInstance.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCLastEventCategory
            // 
            this.lblCLastEventCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCLastEventCategory.Location = new System.Drawing.Point(320, 628);
            this.lblCLastEventCategory.Name = "lblCLastEventCategory";
            this.lblCLastEventCategory.Size = new System.Drawing.Size(120, 20);
            this.lblCLastEventCategory.TabIndex = 66;
            this.lblCLastEventCategory.Text = "#Category#";
            this.lblCLastEventCategory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCLastEventCategory.UseMnemonic = false;
            this.lblCLastEventCategory.Visible = false;
            this.lblCLastEventCategory.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblLastEventCategory
            // 
            this.lblLastEventCategory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLastEventCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastEventCategory.Location = new System.Drawing.Point(320, 652);
            this.lblLastEventCategory.Name = "lblLastEventCategory";
            this.lblLastEventCategory.Size = new System.Drawing.Size(120, 20);
            this.lblLastEventCategory.TabIndex = 65;
            this.lblLastEventCategory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLastEventCategory.UseMnemonic = false;
            this.lblLastEventCategory.Visible = false;
            this.lblLastEventCategory.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCLastEventMode
            // 
            this.lblCLastEventMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCLastEventMode.Location = new System.Drawing.Point(192, 628);
            this.lblCLastEventMode.Name = "lblCLastEventMode";
            this.lblCLastEventMode.Size = new System.Drawing.Size(120, 20);
            this.lblCLastEventMode.TabIndex = 68;
            this.lblCLastEventMode.Text = "#Mode#";
            this.lblCLastEventMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCLastEventMode.UseMnemonic = false;
            this.lblCLastEventMode.Visible = false;
            this.lblCLastEventMode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblDeviceStatus
            // 
            this.lblDeviceStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDeviceStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceStatus.Location = new System.Drawing.Point(536, 536);
            this.lblDeviceStatus.Name = "lblDeviceStatus";
            this.lblDeviceStatus.Size = new System.Drawing.Size(120, 20);
            this.lblDeviceStatus.TabIndex = 72;
            this.lblDeviceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDeviceStatus.UseMnemonic = false;
            this.lblDeviceStatus.Visible = false;
            this.lblDeviceStatus.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCLastEventCode
            // 
            this.lblCLastEventCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCLastEventCode.Location = new System.Drawing.Point(576, 628);
            this.lblCLastEventCode.Name = "lblCLastEventCode";
            this.lblCLastEventCode.Size = new System.Drawing.Size(120, 20);
            this.lblCLastEventCode.TabIndex = 70;
            this.lblCLastEventCode.Text = "#Code#";
            this.lblCLastEventCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCLastEventCode.UseMnemonic = false;
            this.lblCLastEventCode.Visible = false;
            this.lblCLastEventCode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblLastEventCode
            // 
            this.lblLastEventCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLastEventCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastEventCode.Location = new System.Drawing.Point(576, 652);
            this.lblLastEventCode.Name = "lblLastEventCode";
            this.lblLastEventCode.Size = new System.Drawing.Size(120, 20);
            this.lblLastEventCode.TabIndex = 69;
            this.lblLastEventCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLastEventCode.UseMnemonic = false;
            this.lblLastEventCode.Visible = false;
            this.lblLastEventCode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCMenuLastEventCode
            // 
            this.lblCMenuLastEventCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCMenuLastEventCode.Location = new System.Drawing.Point(48, 652);
            this.lblCMenuLastEventCode.Name = "lblCMenuLastEventCode";
            this.lblCMenuLastEventCode.Size = new System.Drawing.Size(136, 20);
            this.lblCMenuLastEventCode.TabIndex = 71;
            this.lblCMenuLastEventCode.Text = "#LastEventCode#";
            this.lblCMenuLastEventCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCMenuLastEventCode.UseMnemonic = false;
            this.lblCMenuLastEventCode.Visible = false;
            this.lblCMenuLastEventCode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCDeviceStatus
            // 
            this.lblCDeviceStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCDeviceStatus.Location = new System.Drawing.Point(408, 536);
            this.lblCDeviceStatus.Name = "lblCDeviceStatus";
            this.lblCDeviceStatus.Size = new System.Drawing.Size(120, 20);
            this.lblCDeviceStatus.TabIndex = 73;
            this.lblCDeviceStatus.Text = "#DeviceStatus#";
            this.lblCDeviceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCDeviceStatus.UseMnemonic = false;
            this.lblCDeviceStatus.Visible = false;
            this.lblCDeviceStatus.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblMenuDiagnosticFunctions
            // 
            this.lblMenuDiagnosticFunctions.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuDiagnosticFunctions.Location = new System.Drawing.Point(8, 168);
            this.lblMenuDiagnosticFunctions.Name = "lblMenuDiagnosticFunctions";
            this.lblMenuDiagnosticFunctions.Size = new System.Drawing.Size(388, 28);
            this.lblMenuDiagnosticFunctions.TabIndex = 6;
            this.lblMenuDiagnosticFunctions.Text = "#DiagnosticFunctions#";
            this.lblMenuDiagnosticFunctions.UseMnemonic = false;
            this.lblMenuDiagnosticFunctions.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblLastEventMode
            // 
            this.lblLastEventMode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLastEventMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastEventMode.Location = new System.Drawing.Point(192, 652);
            this.lblLastEventMode.Name = "lblLastEventMode";
            this.lblLastEventMode.Size = new System.Drawing.Size(120, 20);
            this.lblLastEventMode.TabIndex = 83;
            this.lblLastEventMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLastEventMode.UseMnemonic = false;
            this.lblLastEventMode.Visible = false;
            this.lblLastEventMode.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCLastEventInstance
            // 
            this.lblCLastEventInstance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCLastEventInstance.Location = new System.Drawing.Point(448, 628);
            this.lblCLastEventInstance.Name = "lblCLastEventInstance";
            this.lblCLastEventInstance.Size = new System.Drawing.Size(120, 20);
            this.lblCLastEventInstance.TabIndex = 82;
            this.lblCLastEventInstance.Text = "#Instance#";
            this.lblCLastEventInstance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCLastEventInstance.UseMnemonic = false;
            this.lblCLastEventInstance.Visible = false;
            this.lblCLastEventInstance.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCSwitchSetting
            // 
            this.lblCSwitchSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSwitchSetting.Location = new System.Drawing.Point(448, 96);
            this.lblCSwitchSetting.Name = "lblCSwitchSetting";
            this.lblCSwitchSetting.Size = new System.Drawing.Size(148, 20);
            this.lblCSwitchSetting.TabIndex = 67;
            this.lblCSwitchSetting.Text = "#SwitchSetting#";
            this.lblCSwitchSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCSwitchSetting.UseMnemonic = false;
            this.lblCSwitchSetting.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblSwitchSetting
            // 
            this.lblSwitchSetting.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSwitchSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSwitchSetting.Location = new System.Drawing.Point(464, 116);
            this.lblSwitchSetting.Name = "lblSwitchSetting";
            this.lblSwitchSetting.Size = new System.Drawing.Size(116, 20);
            this.lblSwitchSetting.TabIndex = 66;
            this.lblSwitchSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSwitchSetting.UseMnemonic = false;
            this.lblSwitchSetting.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCMenuLocalControl
            // 
            this.lblCMenuLocalControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCMenuLocalControl.Location = new System.Drawing.Point(68, 64);
            this.lblCMenuLocalControl.Name = "lblCMenuLocalControl";
            this.lblCMenuLocalControl.Size = new System.Drawing.Size(152, 28);
            this.lblCMenuLocalControl.TabIndex = 65;
            this.lblCMenuLocalControl.Text = "#LocalControl#";
            this.lblCMenuLocalControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCMenuLocalControl.UseMnemonic = false;
            this.lblCMenuLocalControl.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCMenuLocalControlStatus
            // 
            this.lblCMenuLocalControlStatus.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCMenuLocalControlStatus.Location = new System.Drawing.Point(8, 6);
            this.lblCMenuLocalControlStatus.Name = "lblCMenuLocalControlStatus";
            this.lblCMenuLocalControlStatus.Size = new System.Drawing.Size(384, 28);
            this.lblCMenuLocalControlStatus.TabIndex = 84;
            this.lblCMenuLocalControlStatus.Text = "#LocalControlStatus#";
            this.lblCMenuLocalControlStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCMenuLocalControlStatus.UseMnemonic = false;
            this.lblCMenuLocalControlStatus.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.groupBox3.Location = new System.Drawing.Point(8, 156);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(684, 4);
            this.groupBox3.TabIndex = 86;
            this.groupBox3.TabStop = false;
            this.groupBox3.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.groupBox1.Location = new System.Drawing.Point(8, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(684, 4);
            this.groupBox1.TabIndex = 89;
            this.groupBox1.TabStop = false;
            this.groupBox1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCErrorCount
            // 
            this.lblCErrorCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCErrorCount.Location = new System.Drawing.Point(408, 568);
            this.lblCErrorCount.Name = "lblCErrorCount";
            this.lblCErrorCount.Size = new System.Drawing.Size(120, 20);
            this.lblCErrorCount.TabIndex = 93;
            this.lblCErrorCount.Text = "#ErrorCount#";
            this.lblCErrorCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCErrorCount.UseMnemonic = false;
            this.lblCErrorCount.Visible = false;
            this.lblCErrorCount.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblErrorCount
            // 
            this.lblErrorCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblErrorCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorCount.Location = new System.Drawing.Point(536, 568);
            this.lblErrorCount.Name = "lblErrorCount";
            this.lblErrorCount.Size = new System.Drawing.Size(120, 20);
            this.lblErrorCount.TabIndex = 95;
            this.lblErrorCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorCount.UseMnemonic = false;
            this.lblErrorCount.Visible = false;
            this.lblErrorCount.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // ctrlSwitchSetting
            // 
            this.ctrlSwitchSetting.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.ctrlSwitchSetting.AutoWrite = true;
            this.ctrlSwitchSetting.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSwitchSetting.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.ctrlSwitchSetting.Location = new System.Drawing.Point(232, 44);
            this.ctrlSwitchSetting.Name = "ctrlSwitchSetting";
            this.ctrlSwitchSetting.ShowStatus = false;
            this.ctrlSwitchSetting.Size = new System.Drawing.Size(203, 96);
            this.ctrlSwitchSetting.TabIndex = 96;
            this.ctrlSwitchSetting.UseValidity = true;
            this.ctrlSwitchSetting.VariableName = "";
            // 
            // lblCOutputValueHex
            // 
            this.lblCOutputValueHex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCOutputValueHex.Location = new System.Drawing.Point(16, 52);
            this.lblCOutputValueHex.Name = "lblCOutputValueHex";
            this.lblCOutputValueHex.Size = new System.Drawing.Size(120, 20);
            this.lblCOutputValueHex.TabIndex = 99;
            this.lblCOutputValueHex.Text = "#HEX Value#";
            this.lblCOutputValueHex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCOutputValueHex.UseMnemonic = false;
            this.lblCOutputValueHex.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblOutputValueHex
            // 
            this.lblOutputValueHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutputValueHex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputValueHex.Location = new System.Drawing.Point(144, 52);
            this.lblOutputValueHex.Name = "lblOutputValueHex";
            this.lblOutputValueHex.Size = new System.Drawing.Size(180, 20);
            this.lblOutputValueHex.TabIndex = 100;
            this.lblOutputValueHex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOutputValueHex.UseMnemonic = false;
            this.lblOutputValueHex.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCOutputValueBin
            // 
            this.lblCOutputValueBin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCOutputValueBin.Location = new System.Drawing.Point(16, 80);
            this.lblCOutputValueBin.Name = "lblCOutputValueBin";
            this.lblCOutputValueBin.Size = new System.Drawing.Size(120, 20);
            this.lblCOutputValueBin.TabIndex = 102;
            this.lblCOutputValueBin.Text = "#Binary Value#";
            this.lblCOutputValueBin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCOutputValueBin.UseMnemonic = false;
            this.lblCOutputValueBin.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblOutputValueBin
            // 
            this.lblOutputValueBin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOutputValueBin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputValueBin.Location = new System.Drawing.Point(144, 80);
            this.lblOutputValueBin.Name = "lblOutputValueBin";
            this.lblOutputValueBin.Size = new System.Drawing.Size(180, 20);
            this.lblOutputValueBin.TabIndex = 104;
            this.lblOutputValueBin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOutputValueBin.UseMnemonic = false;
            this.lblOutputValueBin.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCState
            // 
            this.lblCState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCState.Location = new System.Drawing.Point(332, 80);
            this.lblCState.Name = "lblCState";
            this.lblCState.Size = new System.Drawing.Size(116, 20);
            this.lblCState.TabIndex = 105;
            this.lblCState.Text = "#Status#";
            this.lblCState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCState.UseMnemonic = false;
            this.lblCState.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // ledStateQ1
            // 
            this.ledStateQ1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.ledStateQ1.AutoWrite = true;
            this.ledStateQ1.BackColor = System.Drawing.Color.Transparent;
            this.ledStateQ1.DrawBorder = true;
            this.ledStateQ1.FixColor = 0;
            this.ledStateQ1.GradientFill = true;
            this.ledStateQ1.GrayTransparent = false;
            this.ledStateQ1.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.ledStateQ1.Location = new System.Drawing.Point(496, 80);
            this.ledStateQ1.Name = "ledStateQ1";
            this.ledStateQ1.NotValidTransparent = true;
            this.ledStateQ1.Rectangular = false;
            this.ledStateQ1.ShowStatus = false;
            this.ledStateQ1.Size = new System.Drawing.Size(20, 20);
            this.ledStateQ1.TabIndex = 106;
            this.ledStateQ1.TabStop = false;
            this.ledStateQ1.UseValidity = true;
            this.ledStateQ1.VariableName = "";
            // 
            // lblCStateQ1
            // 
            this.lblCStateQ1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCStateQ1.Location = new System.Drawing.Point(456, 80);
            this.lblCStateQ1.Name = "lblCStateQ1";
            this.lblCStateQ1.Size = new System.Drawing.Size(36, 20);
            this.lblCStateQ1.TabIndex = 107;
            this.lblCStateQ1.Text = "#Q1#";
            this.lblCStateQ1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCStateQ1.UseMnemonic = false;
            this.lblCStateQ1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // ledStateQ2
            // 
            this.ledStateQ2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.ledStateQ2.AutoWrite = true;
            this.ledStateQ2.BackColor = System.Drawing.Color.Transparent;
            this.ledStateQ2.DrawBorder = true;
            this.ledStateQ2.FixColor = 0;
            this.ledStateQ2.GradientFill = true;
            this.ledStateQ2.GrayTransparent = false;
            this.ledStateQ2.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.ledStateQ2.Location = new System.Drawing.Point(564, 80);
            this.ledStateQ2.Name = "ledStateQ2";
            this.ledStateQ2.NotValidTransparent = true;
            this.ledStateQ2.Rectangular = false;
            this.ledStateQ2.ShowStatus = false;
            this.ledStateQ2.Size = new System.Drawing.Size(20, 20);
            this.ledStateQ2.TabIndex = 108;
            this.ledStateQ2.TabStop = false;
            this.ledStateQ2.UseValidity = true;
            this.ledStateQ2.VariableName = "";
            // 
            // lblCStateQ2
            // 
            this.lblCStateQ2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCStateQ2.Location = new System.Drawing.Point(524, 80);
            this.lblCStateQ2.Name = "lblCStateQ2";
            this.lblCStateQ2.Size = new System.Drawing.Size(36, 20);
            this.lblCStateQ2.TabIndex = 109;
            this.lblCStateQ2.Text = "#Q2#";
            this.lblCStateQ2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCStateQ2.UseMnemonic = false;
            this.lblCStateQ2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCSignalLevel
            // 
            this.lblCSignalLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSignalLevel.Location = new System.Drawing.Point(8, 200);
            this.lblCSignalLevel.Name = "lblCSignalLevel";
            this.lblCSignalLevel.Size = new System.Drawing.Size(136, 20);
            this.lblCSignalLevel.TabIndex = 111;
            this.lblCSignalLevel.Text = "#Signal-Level#";
            this.lblCSignalLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSignalLevel.UseMnemonic = false;
            this.lblCSignalLevel.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblSignalLevel
            // 
            this.lblSignalLevel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSignalLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSignalLevel.Location = new System.Drawing.Point(152, 200);
            this.lblSignalLevel.Name = "lblSignalLevel";
            this.lblSignalLevel.Size = new System.Drawing.Size(120, 20);
            this.lblSignalLevel.TabIndex = 110;
            this.lblSignalLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSignalLevel.UseMnemonic = false;
            this.lblSignalLevel.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // ctrlSignalLevel
            // 
            this.ctrlSignalLevel.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.ctrlSignalLevel.AutoWrite = true;
            this.ctrlSignalLevel.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.ctrlSignalLevel.Location = new System.Drawing.Point(280, 200);
            this.ctrlSignalLevel.Name = "ctrlSignalLevel";
            this.ctrlSignalLevel.Scope = "GLOBAL";
            this.ctrlSignalLevel.ShowStatus = false;
            this.ctrlSignalLevel.Size = new System.Drawing.Size(49, 19);
            this.ctrlSignalLevel.TabIndex = 112;
            this.ctrlSignalLevel.UseValidity = true;
            this.ctrlSignalLevel.Value = 0;
            this.ctrlSignalLevel.VariableName = "";
            // 
            // lblCSetButtonState
            // 
            this.lblCSetButtonState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSetButtonState.Location = new System.Drawing.Point(448, 48);
            this.lblCSetButtonState.Name = "lblCSetButtonState";
            this.lblCSetButtonState.Size = new System.Drawing.Size(148, 20);
            this.lblCSetButtonState.TabIndex = 116;
            this.lblCSetButtonState.Text = "#SetButtonState#";
            this.lblCSetButtonState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCSetButtonState.UseMnemonic = false;
            this.lblCSetButtonState.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblSetButtonState
            // 
            this.lblSetButtonState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSetButtonState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetButtonState.Location = new System.Drawing.Point(464, 68);
            this.lblSetButtonState.Name = "lblSetButtonState";
            this.lblSetButtonState.Size = new System.Drawing.Size(116, 20);
            this.lblSetButtonState.TabIndex = 115;
            this.lblSetButtonState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSetButtonState.UseMnemonic = false;
            this.lblSetButtonState.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblLocalControl
            // 
            this.lblLocalControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLocalControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocalControl.Location = new System.Drawing.Point(84, 96);
            this.lblLocalControl.Name = "lblLocalControl";
            this.lblLocalControl.Size = new System.Drawing.Size(116, 20);
            this.lblLocalControl.TabIndex = 117;
            this.lblLocalControl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLocalControl.UseMnemonic = false;
            this.lblLocalControl.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // ctrlLocalControl
            // 
            this.ctrlLocalControl.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.ctrlLocalControl.AutoWrite = true;
            this.ctrlLocalControl.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.ctrlLocalControl.Location = new System.Drawing.Point(40, 72);
            this.ctrlLocalControl.Name = "ctrlLocalControl";
            this.ctrlLocalControl.Scope = "GLOBAL";
            this.ctrlLocalControl.ShowStatus = false;
            this.ctrlLocalControl.Size = new System.Drawing.Size(24, 44);
            this.ctrlLocalControl.TabIndex = 118;
            this.ctrlLocalControl.UseValidity = true;
            this.ctrlLocalControl.Value = 0;
            this.ctrlLocalControl.VariableName = "";
            // 
            // lblCDeviceTemperature
            // 
            this.lblCDeviceTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCDeviceTemperature.Location = new System.Drawing.Point(32, 588);
            this.lblCDeviceTemperature.Name = "lblCDeviceTemperature";
            this.lblCDeviceTemperature.Size = new System.Drawing.Size(136, 20);
            this.lblCDeviceTemperature.TabIndex = 120;
            this.lblCDeviceTemperature.Text = "#Device Temperature#";
            this.lblCDeviceTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCDeviceTemperature.UseMnemonic = false;
            this.lblCDeviceTemperature.Visible = false;
            this.lblCDeviceTemperature.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblDeviceTemperature
            // 
            this.lblDeviceTemperature.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDeviceTemperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceTemperature.Location = new System.Drawing.Point(176, 588);
            this.lblDeviceTemperature.Name = "lblDeviceTemperature";
            this.lblDeviceTemperature.Size = new System.Drawing.Size(120, 20);
            this.lblDeviceTemperature.TabIndex = 119;
            this.lblDeviceTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDeviceTemperature.UseMnemonic = false;
            this.lblDeviceTemperature.Visible = false;
            this.lblDeviceTemperature.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // panelIOLink
            // 
            this.panelIOLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelIOLink.Controls.Add(this.lblCOutputValueBin);
            this.panelIOLink.Controls.Add(this.lblMenuProcessData);
            this.panelIOLink.Controls.Add(this.lblCOutputValueDec);
            this.panelIOLink.Controls.Add(this.lblOutputValueDec);
            this.panelIOLink.Controls.Add(this.lblCOutputValueHex);
            this.panelIOLink.Controls.Add(this.lblOutputValueHex);
            this.panelIOLink.Controls.Add(this.groupBox1);
            this.panelIOLink.Controls.Add(this.lblOutputValueBin);
            this.panelIOLink.Controls.Add(this.lblCState);
            this.panelIOLink.Controls.Add(this.lblCStateQ2);
            this.panelIOLink.Controls.Add(this.ledStateQ2);
            this.panelIOLink.Controls.Add(this.ledStateQ1);
            this.panelIOLink.Controls.Add(this.lblCStateQ1);
            this.panelIOLink.Location = new System.Drawing.Point(0, 232);
            this.panelIOLink.Name = "panelIOLink";
            this.panelIOLink.Size = new System.Drawing.Size(696, 116);
            this.panelIOLink.TabIndex = 121;
            // 
            // DisplayDiagnosis
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.panelIOLink);
            this.Controls.Add(this.lblCDeviceTemperature);
            this.Controls.Add(this.lblDeviceTemperature);
            this.Controls.Add(this.ctrlLocalControl);
            this.Controls.Add(this.lblLocalControl);
            this.Controls.Add(this.lblCSetButtonState);
            this.Controls.Add(this.lblSetButtonState);
            this.Controls.Add(this.ctrlSignalLevel);
            this.Controls.Add(this.lblCSignalLevel);
            this.Controls.Add(this.lblSignalLevel);
            this.Controls.Add(this.ctrlSwitchSetting);
            this.Controls.Add(this.lblErrorCount);
            this.Controls.Add(this.lblCErrorCount);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.lblCMenuLocalControlStatus);
            this.Controls.Add(this.lblLastEventMode);
            this.Controls.Add(this.lblCLastEventInstance);
            this.Controls.Add(this.lblCDeviceStatus);
            this.Controls.Add(this.lblDeviceStatus);
            this.Controls.Add(this.lblCMenuLastEventCode);
            this.Controls.Add(this.lblCLastEventCode);
            this.Controls.Add(this.lblCLastEventMode);
            this.Controls.Add(this.lblCLastEventCategory);
            this.Controls.Add(this.lblLastEventCategory);
            this.Controls.Add(this.lblMenuDiagnosticFunctions);
            this.Controls.Add(this.lblCSwitchSetting);
            this.Controls.Add(this.lblSwitchSetting);
            this.Controls.Add(this.lblCMenuLocalControl);
            this.Controls.Add(this.lblLastEventInstance);
            this.Controls.Add(this.lblLastEventCode);
            this.Name = "DisplayDiagnosis";
            this.Size = new System.Drawing.Size(700, 676);
            this.panelIOLink.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
