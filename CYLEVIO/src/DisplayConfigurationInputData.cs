/*
 * Builds a WinForms settings page for input data, made of framed groups of radio buttons, check
 * boxes, a text box and labels. The constructor ties each control to a name from VAR, and radio
 * buttons in one group share a name and differ only by CheckValue. UpdateDataFormat is the handler
 * for the distance-format radios, the two 2-bit check boxes, the resolution radios and the
 * normalization text box. Each time it runs it recomputes, from the current checked state, which
 * bit width and range to show, which inputs to enable and which value to put in ctrlDataFormat.
 * The event radios for no signal and critical temperature have no handler, so they never change
 * that summary.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SELBERO.BaseUI;
using SELBERO.BaseUI.GenericControl;
using System.Diagnostics;
using System.Runtime.InteropServices;
using DTMCommon;

namespace CYLEVIO {
	/// <summary>
	/// Summary description for DisplayConfigurationInputData.
	/// </summary>
    [ComVisible(false)]
	public class DisplayConfigurationInputData : DTMBaseDisplayControl {
		#region Constructing & Destructing

		/// <summary>
		/// InitializeComponent must run first, because it creates every control that the following
		/// lines configure; changing the order would throw on null fields.
		/// </summary>
		public DisplayConfigurationInputData()
			: base(VAR.MenuConfigurationIOLInputData.ToString()) {
			//
			// This code is required for Windows Form Designer support.
			//
			InitializeComponent();

            this.BackColor = Consts.CCOLOR_DEFBACKCOLOR;

            ShowLogo = false;

            lblHeadline.VariableName = VAR.MenuConfigurationIOLInputDataHeadline.ToString();

            #region Data options frame
            frameDataOptions.VariableName = VAR.InputDataOptionsHeadline.ToString();

            // Both distance-format radios share one variable name, with CheckValue 0 for the
            // "distance" choice and 1 for the "normalized" choice.
            rdDistanceFormat0.VariableName = VAR.DistanceFormat.ToString();
            rdDistanceFormat0.CheckValue = 0;
            rdDistanceFormat0.LabelType = EnumBaseLabelType.Inline;
            // These colours are set after InitializeComponent, so they replace the designer's
            // background colours for these four controls.
            rdDistanceFormat0.BackColor = Color.FromArgb(0, 255, 0);

            rdDistanceFormat1.VariableName = VAR.DistanceFormat.ToString();
            rdDistanceFormat1.CheckValue = 1;
            rdDistanceFormat1.LabelType = EnumBaseLabelType.Inline;
            rdDistanceFormat1.BackColor = Color.FromArgb(0, 255, 0);

            chkDistanceSignalLevel.VariableName = VAR.DistanceSignaLevel.ToString();
            chkDistanceSignalLevel.BackColor = Color.FromArgb(0, 204, 255);

            chkDistanceIO.VariableName = VAR.DistanceIO.ToString();
            chkDistanceIO.BackColor = Color.FromArgb(255, 204, 0);

            lblCDataFormat.VariableName = VAR.DistanceDataFormat.ToString();
            // The caption label and the data-format control share the variable name that
            // InitializeComponent left unset on ctrlDataFormat.
            ctrlDataFormat.VariableName = VAR.DistanceDataFormat.ToString();

            lblCOutputRange.VariableName = VAR.DistanceOutputRange.ToString();
            // The text of lblOutputRange is written directly by UpdateDataFormat.
            lblOutputRange.VariableName = "";
            #endregion

            #region Process data resolution frame
            frameProcessDataResolution.VariableName = VAR.ProcessDataResolution.ToString();

            // CheckValues 0 to 3 follow the designer order 1, 2, 5 and 10 mm per bit, which are
            // the same multipliers UpdateDataFormat picks for resolutions 0 to 3.
            rdProcessDataResolution0.VariableName = VAR.ProcessDataResolution.ToString();
            rdProcessDataResolution0.CheckValue = 0;
            rdProcessDataResolution0.LabelType = EnumBaseLabelType.Inline;

            rdProcessDataResolution1.VariableName = VAR.ProcessDataResolution.ToString();
            rdProcessDataResolution1.CheckValue = 1;
            rdProcessDataResolution1.LabelType = EnumBaseLabelType.Inline;

            rdProcessDataResolution2.VariableName = VAR.ProcessDataResolution.ToString();
            rdProcessDataResolution2.CheckValue = 2;
            rdProcessDataResolution2.LabelType = EnumBaseLabelType.Inline;

            rdProcessDataResolution3.VariableName = VAR.ProcessDataResolution.ToString();
            rdProcessDataResolution3.CheckValue = 3;
            rdProcessDataResolution3.LabelType = EnumBaseLabelType.Inline;
            #endregion

            #region Event no signal frame
            frameEventNoSignal.VariableName = VAR.EventNoSignal.ToString();

            // Three-way choice with CheckValues 0 to 2, in the designer order no event, warning,
            // error.
            rdEventNoSignal0.VariableName = VAR.EventNoSignal.ToString();
            rdEventNoSignal0.CheckValue = 0;
            rdEventNoSignal0.LabelType = EnumBaseLabelType.Inline;

            rdEventNoSignal1.VariableName = VAR.EventNoSignal.ToString();
            rdEventNoSignal1.CheckValue = 1;
            rdEventNoSignal1.LabelType = EnumBaseLabelType.Inline;

            rdEventNoSignal2.VariableName = VAR.EventNoSignal.ToString();
            rdEventNoSignal2.CheckValue = 2;
            rdEventNoSignal2.LabelType = EnumBaseLabelType.Inline;
            #endregion

            #region Event critical temperature frame
            frameCriticalTemperature.VariableName = VAR.EventCriticalTemperature.ToString();

            // Same 0 to 2 layout as the no-signal group, under its own variable name.
            rdCriticalTemperature0.VariableName = VAR.EventCriticalTemperature.ToString();
            rdCriticalTemperature0.CheckValue = 0;
            rdCriticalTemperature0.LabelType = EnumBaseLabelType.Inline;

            rdCriticalTemperature1.VariableName = VAR.EventCriticalTemperature.ToString();
            rdCriticalTemperature1.CheckValue = 1;
            rdCriticalTemperature1.LabelType = EnumBaseLabelType.Inline;

            rdCriticalTemperature2.VariableName = VAR.EventCriticalTemperature.ToString();
            rdCriticalTemperature2.CheckValue = 2;
            rdCriticalTemperature2.LabelType = EnumBaseLabelType.Inline;
            #endregion

            #region Normalization Distance frame

            frameNormalizationDistance.VariableName = VAR.NormalizationDistance.ToString();

            txtNormalizationDistance.VariableName = VAR.NormalizationDistance.ToString();
            // Besides its own variable, the text box carries a separate validation variable name.
            txtNormalizationDistance.ValidationVariableName = VAR.VariableValidate.ToString();

            lblNormalizationDistanceUnit.VariableName = VAR.NormalizationDistance.ToString();
            // Unit label for the normalization distance, shown next to the text box.
            lblNormalizationDistanceUnit.LabelType = EnumBaseLabelType.Unit;


            #endregion 
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Disposes the designer container only on an explicit Dispose, and skips it when the
			// container is null; base.Dispose still runs in both cases.
			if (disposing) {
				if(components != null) 
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Constructing & Destructing

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.lblHeadline = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.frameDataOptions = new CYLEVIO.VDM28GroupBox();
            this.lblOutputRange = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCOutputRange = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCDataFormat = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.chkDistanceIO = new SELBERO.BaseUI.GenericControl.BaseCheckBox();
            this.chkDistanceSignalLevel = new SELBERO.BaseUI.GenericControl.BaseCheckBox();
            this.rdDistanceFormat1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdDistanceFormat0 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.ctrlDataFormat = new CYLEVIO.GenericControl.CtrlDataFormat();
            this.frameNormalizationDistance = new CYLEVIO.VDM28GroupBox();
            this.lblNormalizationDistanceUnit = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtNormalizationDistance = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.frameProcessDataResolution = new CYLEVIO.VDM28GroupBox();
            this.rdProcessDataResolution3 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdProcessDataResolution2 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdProcessDataResolution1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdProcessDataResolution0 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.frameEventNoSignal = new CYLEVIO.VDM28GroupBox();
            this.rdEventNoSignal2 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdEventNoSignal1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdEventNoSignal0 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.frameCriticalTemperature = new CYLEVIO.VDM28GroupBox();
            this.rdCriticalTemperature2 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdCriticalTemperature1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdCriticalTemperature0 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.frameDataOptions.SuspendLayout();
            this.frameNormalizationDistance.SuspendLayout();
            this.frameProcessDataResolution.SuspendLayout();
            this.frameEventNoSignal.SuspendLayout();
            this.frameCriticalTemperature.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeadline
            // 
            this.lblHeadline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.lblHeadline.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadline.Location = new System.Drawing.Point(8, 6);
            this.lblHeadline.Name = "lblHeadline";
            this.lblHeadline.Size = new System.Drawing.Size(748, 28);
            this.lblHeadline.TabIndex = 6;
            this.lblHeadline.Text = "#HEADLINE#";
            this.lblHeadline.UseMnemonic = false;
            this.lblHeadline.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // frameDataOptions
            // 
            this.frameDataOptions.Controls.Add(this.lblOutputRange);
            this.frameDataOptions.Controls.Add(this.lblCOutputRange);
            this.frameDataOptions.Controls.Add(this.lblCDataFormat);
            this.frameDataOptions.Controls.Add(this.chkDistanceIO);
            this.frameDataOptions.Controls.Add(this.chkDistanceSignalLevel);
            this.frameDataOptions.Controls.Add(this.rdDistanceFormat1);
            this.frameDataOptions.Controls.Add(this.rdDistanceFormat0);
            this.frameDataOptions.Controls.Add(this.ctrlDataFormat);
            this.frameDataOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frameDataOptions.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.frameDataOptions.Location = new System.Drawing.Point(12, 48);
            this.frameDataOptions.Name = "frameDataOptions";
            this.frameDataOptions.Size = new System.Drawing.Size(320, 216);
            this.frameDataOptions.TabIndex = 87;
            this.frameDataOptions.TabStop = false;
            this.frameDataOptions.Text = "#IO-Link input data options#";
            this.frameDataOptions.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblOutputRange
            // 
            this.lblOutputRange.BackColor = System.Drawing.Color.Transparent;
            this.lblOutputRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOutputRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutputRange.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.WithoutLabel;
            this.lblOutputRange.Location = new System.Drawing.Point(161, 184);
            this.lblOutputRange.Name = "lblOutputRange";
            this.lblOutputRange.Size = new System.Drawing.Size(152, 20);
            this.lblOutputRange.TabIndex = 95;
            this.lblOutputRange.Text = "#12bit 0-16000mm#";
            this.lblOutputRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOutputRange.UseMnemonic = false;
            this.lblOutputRange.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCOutputRange
            // 
            this.lblCOutputRange.BackColor = System.Drawing.Color.Transparent;
            this.lblCOutputRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCOutputRange.Location = new System.Drawing.Point(8, 180);
            this.lblCOutputRange.Name = "lblCOutputRange";
            this.lblCOutputRange.Size = new System.Drawing.Size(146, 28);
            this.lblCOutputRange.TabIndex = 94;
            this.lblCOutputRange.Text = "#Current output range#";
            this.lblCOutputRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCOutputRange.UseMnemonic = false;
            this.lblCOutputRange.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCDataFormat
            // 
            this.lblCDataFormat.BackColor = System.Drawing.Color.Transparent;
            this.lblCDataFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCDataFormat.Location = new System.Drawing.Point(8, 124);
            this.lblCDataFormat.Name = "lblCDataFormat";
            this.lblCDataFormat.Size = new System.Drawing.Size(120, 20);
            this.lblCDataFormat.TabIndex = 92;
            this.lblCDataFormat.Text = "#Data format#";
            this.lblCDataFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCDataFormat.UseMnemonic = false;
            this.lblCDataFormat.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // ctrlDataFormat
            // 
            this.ctrlDataFormat.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.ctrlDataFormat.AutoWrite = true;
            this.ctrlDataFormat.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.ctrlDataFormat.Location = new System.Drawing.Point(8, 148);
            this.ctrlDataFormat.Name = "ctrlDataFormat";
            this.ctrlDataFormat.Scope = "GLOBAL";
            this.ctrlDataFormat.ShowStatus = false;
            this.ctrlDataFormat.Size = new System.Drawing.Size(305, 28);
            this.ctrlDataFormat.TabIndex = 91;
            this.ctrlDataFormat.UseValidity = true;
            this.ctrlDataFormat.Value = 0;
            this.ctrlDataFormat.VariableName = "";
            // 
            // chkDistanceIO
            // 
            this.chkDistanceIO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.chkDistanceIO.CheckedBackColor = System.Drawing.Color.Empty;
            this.chkDistanceIO.Location = new System.Drawing.Point(8, 96);
            this.chkDistanceIO.Name = "chkDistanceIO";
            this.chkDistanceIO.Size = new System.Drawing.Size(148, 20);
            this.chkDistanceIO.TabIndex = 90;
            this.chkDistanceIO.Text = "#2 bit IO (Q1 / Q2)#";
            this.chkDistanceIO.UncheckedBackColor = System.Drawing.Color.Empty;
            this.chkDistanceIO.UseVisualStyleBackColor = false;
            this.chkDistanceIO.CheckedChanged += new System.EventHandler(this.UpdateDataFormat);
            // 
            // chkDistanceSignalLevel
            // 
            this.chkDistanceSignalLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.chkDistanceSignalLevel.CheckedBackColor = System.Drawing.Color.Empty;
            this.chkDistanceSignalLevel.Location = new System.Drawing.Point(8, 72);
            this.chkDistanceSignalLevel.Name = "chkDistanceSignalLevel";
            this.chkDistanceSignalLevel.Size = new System.Drawing.Size(148, 20);
            this.chkDistanceSignalLevel.TabIndex = 3;
            this.chkDistanceSignalLevel.Text = "#2 bit signal level#";
            this.chkDistanceSignalLevel.UncheckedBackColor = System.Drawing.Color.Empty;
            this.chkDistanceSignalLevel.UseVisualStyleBackColor = false;
            this.chkDistanceSignalLevel.CheckedChanged += new System.EventHandler(this.UpdateDataFormat);
            // 
            // rdDistanceFormat1
            // 
            this.rdDistanceFormat1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdDistanceFormat1.Location = new System.Drawing.Point(8, 48);
            this.rdDistanceFormat1.Name = "rdDistanceFormat1";
            this.rdDistanceFormat1.Size = new System.Drawing.Size(148, 19);
            this.rdDistanceFormat1.TabIndex = 2;
            this.rdDistanceFormat1.Text = "#normalized#";
            this.rdDistanceFormat1.UseVisualStyleBackColor = false;
            this.rdDistanceFormat1.CheckedChanged += new System.EventHandler(this.UpdateDataFormat);
            // 
            // rdDistanceFormat0
            // 
            this.rdDistanceFormat0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdDistanceFormat0.Location = new System.Drawing.Point(8, 24);
            this.rdDistanceFormat0.Name = "rdDistanceFormat0";
            this.rdDistanceFormat0.Size = new System.Drawing.Size(148, 19);
            this.rdDistanceFormat0.TabIndex = 0;
            this.rdDistanceFormat0.Text = "#distance#";
            this.rdDistanceFormat0.UseVisualStyleBackColor = false;
            this.rdDistanceFormat0.CheckedChanged += new System.EventHandler(this.UpdateDataFormat);
            // 
            // frameNormalizationDistance
            // 
            this.frameNormalizationDistance.Controls.Add(this.lblNormalizationDistanceUnit);
            this.frameNormalizationDistance.Controls.Add(this.txtNormalizationDistance);
            this.frameNormalizationDistance.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frameNormalizationDistance.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.frameNormalizationDistance.Location = new System.Drawing.Point(340, 200);
            this.frameNormalizationDistance.Name = "frameNormalizationDistance";
            this.frameNormalizationDistance.Size = new System.Drawing.Size(164, 64);
            this.frameNormalizationDistance.TabIndex = 89;
            this.frameNormalizationDistance.TabStop = false;
            this.frameNormalizationDistance.Text = "#Normalization Distance#";
            this.frameNormalizationDistance.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblNormalizationDistanceUnit
            // 
            this.lblNormalizationDistanceUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNormalizationDistanceUnit.Location = new System.Drawing.Point(96, 24);
            this.lblNormalizationDistanceUnit.Name = "lblNormalizationDistanceUnit";
            this.lblNormalizationDistanceUnit.Size = new System.Drawing.Size(44, 20);
            this.lblNormalizationDistanceUnit.TabIndex = 89;
            this.lblNormalizationDistanceUnit.Text = "#mm#";
            this.lblNormalizationDistanceUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNormalizationDistanceUnit.UseMnemonic = false;
            this.lblNormalizationDistanceUnit.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // txtNormalizationDistance
            // 
            this.txtNormalizationDistance.BackColor = System.Drawing.SystemColors.Window;
            this.txtNormalizationDistance.HelpContextId = null;
            this.txtNormalizationDistance.Location = new System.Drawing.Point(16, 24);
            this.txtNormalizationDistance.MaxLength = 6;
            this.txtNormalizationDistance.Name = "txtNormalizationDistance";
            this.txtNormalizationDistance.Size = new System.Drawing.Size(72, 20);
            this.txtNormalizationDistance.TabIndex = 90;
            this.txtNormalizationDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNormalizationDistance.ValidCharacters = "0123456789";
            this.txtNormalizationDistance.TextChanged += new System.EventHandler(this.UpdateDataFormat);
            // 
            // frameProcessDataResolution
            // 
            this.frameProcessDataResolution.Controls.Add(this.rdProcessDataResolution3);
            this.frameProcessDataResolution.Controls.Add(this.rdProcessDataResolution2);
            this.frameProcessDataResolution.Controls.Add(this.rdProcessDataResolution1);
            this.frameProcessDataResolution.Controls.Add(this.rdProcessDataResolution0);
            this.frameProcessDataResolution.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frameProcessDataResolution.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.frameProcessDataResolution.Location = new System.Drawing.Point(340, 48);
            this.frameProcessDataResolution.Name = "frameProcessDataResolution";
            this.frameProcessDataResolution.Size = new System.Drawing.Size(164, 124);
            this.frameProcessDataResolution.TabIndex = 90;
            this.frameProcessDataResolution.TabStop = false;
            this.frameProcessDataResolution.Text = "#Process Data Resolution#";
            this.frameProcessDataResolution.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // rdProcessDataResolution3
            // 
            this.rdProcessDataResolution3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdProcessDataResolution3.Location = new System.Drawing.Point(8, 96);
            this.rdProcessDataResolution3.Name = "rdProcessDataResolution3";
            this.rdProcessDataResolution3.Size = new System.Drawing.Size(120, 19);
            this.rdProcessDataResolution3.TabIndex = 4;
            this.rdProcessDataResolution3.Text = "#10 mm per bit#";
            this.rdProcessDataResolution3.UseVisualStyleBackColor = false;
            this.rdProcessDataResolution3.CheckedChanged += new System.EventHandler(this.UpdateDataFormat);
            // 
            // rdProcessDataResolution2
            // 
            this.rdProcessDataResolution2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdProcessDataResolution2.Location = new System.Drawing.Point(8, 72);
            this.rdProcessDataResolution2.Name = "rdProcessDataResolution2";
            this.rdProcessDataResolution2.Size = new System.Drawing.Size(120, 19);
            this.rdProcessDataResolution2.TabIndex = 3;
            this.rdProcessDataResolution2.Text = "#5 mm per bit#";
            this.rdProcessDataResolution2.UseVisualStyleBackColor = false;
            this.rdProcessDataResolution2.CheckedChanged += new System.EventHandler(this.UpdateDataFormat);
            // 
            // rdProcessDataResolution1
            // 
            this.rdProcessDataResolution1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdProcessDataResolution1.Location = new System.Drawing.Point(8, 48);
            this.rdProcessDataResolution1.Name = "rdProcessDataResolution1";
            this.rdProcessDataResolution1.Size = new System.Drawing.Size(120, 19);
            this.rdProcessDataResolution1.TabIndex = 2;
            this.rdProcessDataResolution1.Text = "#2 mm per bit#";
            this.rdProcessDataResolution1.UseVisualStyleBackColor = false;
            this.rdProcessDataResolution1.CheckedChanged += new System.EventHandler(this.UpdateDataFormat);
            // 
            // rdProcessDataResolution0
            // 
            this.rdProcessDataResolution0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdProcessDataResolution0.Location = new System.Drawing.Point(8, 24);
            this.rdProcessDataResolution0.Name = "rdProcessDataResolution0";
            this.rdProcessDataResolution0.Size = new System.Drawing.Size(120, 19);
            this.rdProcessDataResolution0.TabIndex = 0;
            this.rdProcessDataResolution0.Text = "#1 mm per bit#";
            this.rdProcessDataResolution0.UseVisualStyleBackColor = false;
            this.rdProcessDataResolution0.CheckedChanged += new System.EventHandler(this.UpdateDataFormat);
            // 
            // frameEventNoSignal
            // 
            this.frameEventNoSignal.Controls.Add(this.rdEventNoSignal2);
            this.frameEventNoSignal.Controls.Add(this.rdEventNoSignal1);
            this.frameEventNoSignal.Controls.Add(this.rdEventNoSignal0);
            this.frameEventNoSignal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frameEventNoSignal.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.frameEventNoSignal.Location = new System.Drawing.Point(512, 48);
            this.frameEventNoSignal.Name = "frameEventNoSignal";
            this.frameEventNoSignal.Size = new System.Drawing.Size(208, 104);
            this.frameEventNoSignal.TabIndex = 91;
            this.frameEventNoSignal.TabStop = false;
            this.frameEventNoSignal.Text = "#Event No Signal#";
            this.frameEventNoSignal.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // rdEventNoSignal2
            // 
            this.rdEventNoSignal2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdEventNoSignal2.Location = new System.Drawing.Point(8, 72);
            this.rdEventNoSignal2.Name = "rdEventNoSignal2";
            this.rdEventNoSignal2.Size = new System.Drawing.Size(120, 19);
            this.rdEventNoSignal2.TabIndex = 6;
            this.rdEventNoSignal2.Text = "#Error#";
            this.rdEventNoSignal2.UseVisualStyleBackColor = false;
            // 
            // rdEventNoSignal1
            // 
            this.rdEventNoSignal1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdEventNoSignal1.Location = new System.Drawing.Point(8, 48);
            this.rdEventNoSignal1.Name = "rdEventNoSignal1";
            this.rdEventNoSignal1.Size = new System.Drawing.Size(120, 19);
            this.rdEventNoSignal1.TabIndex = 5;
            this.rdEventNoSignal1.Text = "#warning#";
            this.rdEventNoSignal1.UseVisualStyleBackColor = false;
            // 
            // rdEventNoSignal0
            // 
            this.rdEventNoSignal0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdEventNoSignal0.Location = new System.Drawing.Point(8, 24);
            this.rdEventNoSignal0.Name = "rdEventNoSignal0";
            this.rdEventNoSignal0.Size = new System.Drawing.Size(120, 19);
            this.rdEventNoSignal0.TabIndex = 4;
            this.rdEventNoSignal0.Text = "#no event#";
            this.rdEventNoSignal0.UseVisualStyleBackColor = false;
            // 
            // frameCriticalTemperature
            // 
            this.frameCriticalTemperature.Controls.Add(this.rdCriticalTemperature2);
            this.frameCriticalTemperature.Controls.Add(this.rdCriticalTemperature1);
            this.frameCriticalTemperature.Controls.Add(this.rdCriticalTemperature0);
            this.frameCriticalTemperature.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frameCriticalTemperature.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.frameCriticalTemperature.Location = new System.Drawing.Point(512, 160);
            this.frameCriticalTemperature.Name = "frameCriticalTemperature";
            this.frameCriticalTemperature.Size = new System.Drawing.Size(208, 104);
            this.frameCriticalTemperature.TabIndex = 92;
            this.frameCriticalTemperature.TabStop = false;
            this.frameCriticalTemperature.Text = "#Event Critical Temperaturel#";
            this.frameCriticalTemperature.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // rdCriticalTemperature2
            // 
            this.rdCriticalTemperature2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdCriticalTemperature2.Location = new System.Drawing.Point(8, 72);
            this.rdCriticalTemperature2.Name = "rdCriticalTemperature2";
            this.rdCriticalTemperature2.Size = new System.Drawing.Size(120, 19);
            this.rdCriticalTemperature2.TabIndex = 6;
            this.rdCriticalTemperature2.Text = "#Error#";
            this.rdCriticalTemperature2.UseVisualStyleBackColor = false;
            // 
            // rdCriticalTemperature1
            // 
            this.rdCriticalTemperature1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdCriticalTemperature1.Location = new System.Drawing.Point(8, 48);
            this.rdCriticalTemperature1.Name = "rdCriticalTemperature1";
            this.rdCriticalTemperature1.Size = new System.Drawing.Size(120, 19);
            this.rdCriticalTemperature1.TabIndex = 5;
            this.rdCriticalTemperature1.Text = "#warning#";
            this.rdCriticalTemperature1.UseVisualStyleBackColor = false;
            // 
            // rdCriticalTemperature0
            // 
            this.rdCriticalTemperature0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.rdCriticalTemperature0.Location = new System.Drawing.Point(8, 24);
            this.rdCriticalTemperature0.Name = "rdCriticalTemperature0";
            this.rdCriticalTemperature0.Size = new System.Drawing.Size(120, 19);
            this.rdCriticalTemperature0.TabIndex = 4;
            this.rdCriticalTemperature0.Text = "#no event#";
            this.rdCriticalTemperature0.UseVisualStyleBackColor = false;
            // 
            // DisplayConfigurationInputData
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.frameCriticalTemperature);
            this.Controls.Add(this.frameEventNoSignal);
            this.Controls.Add(this.frameProcessDataResolution);
            this.Controls.Add(this.frameNormalizationDistance);
            this.Controls.Add(this.frameDataOptions);
            this.Controls.Add(this.lblHeadline);
            this.Name = "DisplayConfigurationInputData";
            this.Size = new System.Drawing.Size(749, 321);
            this.frameDataOptions.ResumeLayout(false);
            this.frameNormalizationDistance.ResumeLayout(false);
            this.frameNormalizationDistance.PerformLayout();
            this.frameProcessDataResolution.ResumeLayout(false);
            this.frameEventNoSignal.ResumeLayout(false);
            this.frameCriticalTemperature.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Member functions

        /// <summary>
        /// Rebuilds the whole summary from current control states, so it gives the same result
        /// whichever of its many subscribed events fired and in whatever order.
        /// </summary>
        private void UpdateDataFormat(object sender, EventArgs e) {
            int signalData = 0;
            string sOutputRange = "";
            string sRangeEnd = "";
            bool bIsDistanceFormat = false;

            // signalData is a 2-bit mask, 1 for the IO check box and 2 for the signal-level check
            // box, so it ranges from 0 to 3.
            if (chkDistanceIO.Checked) signalData++;
            if (chkDistanceSignalLevel.Checked) signalData += 2;

            // Any state other than the distance radio being checked, including neither radio
            // checked, takes the normalized branch.
            if (rdDistanceFormat0.Checked) {
               
                #region Distance

                // Stays 1 when resolution 0 is checked or when no resolution radio is checked.
                int distanceResolution= 1;

                bIsDistanceFormat = true;

                if (rdProcessDataResolution1.Checked) {
                    distanceResolution = 2;
                }
                else if (rdProcessDataResolution2.Checked) {
                    distanceResolution = 5;
                }
                else if (rdProcessDataResolution3.Checked) {
                    distanceResolution = 10;
                }

                // Each 2-bit flag in use leaves fewer value bits, so the range shrinks by four per
                // flag. For example, resolution 5 with only the signal-level box checked gives
                // signalData 2 and 5 × 16384 = 81920 mm.
                switch (signalData) {
                    case 3:
                        sRangeEnd = (distanceResolution*4096).ToString() + " mm";
                        break;
                    case 1:
                    case 2:
                        sRangeEnd = (distanceResolution*16384).ToString() + " mm";
                        break;
                    default:
                        sRangeEnd = (distanceResolution*65536).ToString() + " mm";
                        break;
                }

                #endregion
            }
            else { // rdDistanceFormat1
                #region Normalization distance

                bIsDistanceFormat = false;
                // The text is used as typed; the designer limits it to digits and at most 6
                // characters, and no parsing or range check happens here.
                sRangeEnd = txtNormalizationDistance.Text + " mm";

                #endregion
            }

            // Resolution applies only to the distance format and the normalization distance only
            // to the normalized format, so each input is enabled only for its own format.
            rdProcessDataResolution0.Enabled = bIsDistanceFormat;
            rdProcessDataResolution1.Enabled = bIsDistanceFormat;
            rdProcessDataResolution2.Enabled = bIsDistanceFormat;
            rdProcessDataResolution3.Enabled = bIsDistanceFormat;

            txtNormalizationDistance.Enabled = !bIsDistanceFormat;

            // Uses the same signalData cases as the range end: 3 gives 12 bit, 1 or 2 gives 14
            // bit, and 0 gives 16 bit.
            switch (signalData) {
                case 3:
                    sOutputRange = "12bit 0 - ";
                    break;
                case 1:
                case 2:
                    sOutputRange = "14bit 0 - ";
                    break;
                default:
                    sOutputRange = "16bit 0 - ";
                    break;
            }
            // For the example above, the label reads "14bit 0 - 81920 mm".
            lblOutputRange.Text = sOutputRange + sRangeEnd;

            // ctrlDataFormat receives the raw 0 to 3 mask, not the bit width; it was set up with
            // AutoWrite enabled in the designer.
            ctrlDataFormat.Value = signalData;
        }

        #endregion

        #region Private

        /// <summary>
        /// Container checked in Dispose; InitializeComponent does not assign it.
        /// </summary>
        private System.ComponentModel.Container components;
        private BaseLabel lblHeadline;
        private VDM28GroupBox frameDataOptions;
        /// <summary>
        /// Radio for the "normalized" format, CheckValue 1.
        /// </summary>
        private BaseRadioButton rdDistanceFormat1;
        private BaseRadioButton rdDistanceFormat0;
        private BaseCheckBox chkDistanceSignalLevel;
        private BaseCheckBox chkDistanceIO;
        /// <summary>
        /// Receives signalData from UpdateDataFormat.
        /// </summary>
        private CYLEVIO.GenericControl.CtrlDataFormat ctrlDataFormat;
        private BaseLabel lblCDataFormat;
        private BaseLabel lblCOutputRange;
        private VDM28GroupBox frameNormalizationDistance;
        private BaseLabel lblNormalizationDistanceUnit;
        /// <summary>
        /// Text box for the normalization distance, enabled only in the normalized format.
        /// </summary>
        private BaseTextBox txtNormalizationDistance;
        private VDM28GroupBox frameProcessDataResolution;
        private BaseRadioButton rdProcessDataResolution3;
        private BaseRadioButton rdProcessDataResolution2;
        private BaseRadioButton rdProcessDataResolution1;
        private BaseRadioButton rdProcessDataResolution0;
        private VDM28GroupBox frameEventNoSignal;
        private BaseRadioButton rdEventNoSignal2;
        private BaseRadioButton rdEventNoSignal1;
        private BaseRadioButton rdEventNoSignal0;
        private VDM28GroupBox frameCriticalTemperature;
        private BaseRadioButton rdCriticalTemperature2;
        private BaseRadioButton rdCriticalTemperature1;
        private BaseRadioButton rdCriticalTemperature0;
        /// <summary>
        /// Shows the bit width and range end computed by UpdateDataFormat.
        /// </summary>
        private BaseLabel lblOutputRange;

        #endregion
    }
}
