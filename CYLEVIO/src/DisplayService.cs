/*
 * Builds a service page as a Windows Forms user control on DTMBaseDisplayControl, with headed
 * sections for test functions, device versions and IO-Link device info, plus two option groups and
 * two buttons. InitializeComponent creates and places every child control, and the constructor
 * then ties each one to a VAR entry through VariableName. Caption and value labels for the same
 * item share one variable, and each option group is a pair of radio buttons that share one
 * variable with check values 0 and 1. The constructor must call InitializeComponent before any
 * binding, because the fields stay null until it runs.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DTMCommon;
using SELBERO.BaseUI.GenericControl;

namespace CYLEVIO
{
    /// <summary>
    /// Hides this type from COM clients even if the assembly itself is COM-visible.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DisplayService : DTMBaseDisplayControl
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Sized 741 by 4 with no text, so it draws as a thin horizontal rule above the device
        /// version section at y 224.
        /// </summary>
        private VDM28GroupBox groupBox2;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblMenuTestFunction;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCFirmwareVersion;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblFirmwareVersion;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblMenuDeviceVersion;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCHardwareVersion;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblHardwareVersion;
        private VDM28GroupBox groupBox1;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCIOLinkProtocolVersion;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblIOLinkProtocolVersion;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblMenuIOLinkParameter;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCIOLinkCycleTime;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblIOLinkCycleTime;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCIOLinkDataInput;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblIOLinkDataInput;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCIOLinkDataOutput;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblIOLinkDataOutput;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCIOLinkSIOSupport;
        private CtrlSensorFront ctrlSensorFront;
        private VDM28GroupBox frameLocatorIndication;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdLocatorIndication1;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdLocatorIndication0;
        private VDM28GroupBox frameInitialization;
        private SELBERO.BaseUI.GenericControl.BaseButton btFactorySetting;
        private SELBERO.BaseUI.GenericControl.BaseButton btApplicationReset;
        private VDM28GroupBox frameSensorOperation;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdSensorOperation1;
        private SELBERO.BaseUI.GenericControl.BaseRadioButton rdSensorOperation0;
        /// <summary>
        /// Holds all IO-Link rows and the groupBox1 rule; child locations are relative to the
        /// panel, so moving it from y 328 shifts the whole block together.
        /// </summary>
        private System.Windows.Forms.Panel panelIOLink;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblIOLinkSIOSupport;
        #region Construction
        /// <summary>
        /// Passes the name of VAR.MenuService to the base constructor as this page's variable.
        /// </summary>
        public DisplayService()
            : base(VAR.MenuService.ToString(), true)
        {
            /// Required for Windows Form Designer support
            InitializeComponent();
            /// Do not change the method signature of the base class members or some methods will not run during the DD's runtime and design time.
            this.BackColor = Consts.CCOLOR_DEFBACKCOLOR;
            /// the logo is not shown to save ressources, If you need the logo activate this option. The best location for the logo is the header area.
            this.ShowLogo = false;


            this.lblMenuTestFunction.VariableName = VAR.MenuTestFunction.ToString();

            this.frameInitialization.VariableName = VAR.LabelInitialization.ToString();

            this.btApplicationReset.VariableName = VAR.ApplicationReset.ToString();
            this.btFactorySetting.VariableName = VAR.FactorySetting.ToString();

            this.frameLocatorIndication.VariableName = VAR.LocatorIndication.ToString();

            // Both radio buttons bind to LocatorIndication; CheckValue decides which one is
            // checked, 0 for this button and 1 for rdLocatorIndication1.
            this.rdLocatorIndication0.VariableName = VAR.LocatorIndication.ToString();
            this.rdLocatorIndication0.CheckValue = 0;
            this.rdLocatorIndication0.LabelType = EnumBaseLabelType.Custom;

            this.rdLocatorIndication1.VariableName = VAR.LocatorIndication.ToString();
            this.rdLocatorIndication1.CheckValue = 1;
            this.rdLocatorIndication1.LabelType = EnumBaseLabelType.Custom;

            this.frameSensorOperation.VariableName = VAR.SensorOperation.ToString();

            // Same pairing as the locator group: one SensorOperation variable, with check value 0
            // here and 1 on rdSensorOperation1.
            this.rdSensorOperation0.VariableName = VAR.SensorOperation.ToString();
            this.rdSensorOperation0.CheckValue = 0;
            this.rdSensorOperation0.LabelType = EnumBaseLabelType.Custom;

            this.rdSensorOperation1.VariableName = VAR.SensorOperation.ToString();
            this.rdSensorOperation1.CheckValue = 1;
            this.rdSensorOperation1.LabelType = EnumBaseLabelType.Custom;

            this.lblMenuDeviceVersion.VariableName = VAR.MenuDeviceVersion.ToString();
            this.lblCFirmwareVersion.VariableName = VAR.FirmwareVersion.ToString();

            // The value label shares FirmwareVersion with its caption label and differs only in
            // LabelType WithoutLabel; the same caption and value pairing repeats for each version
            // and IO-Link row below.
            this.lblFirmwareVersion.VariableName = VAR.FirmwareVersion.ToString();
            this.lblFirmwareVersion.LabelType = EnumBaseLabelType.WithoutLabel;

            this.lblCHardwareVersion.VariableName = VAR.HardwareVersion.ToString();
            this.lblHardwareVersion.VariableName = VAR.HardwareVersion.ToString();
            this.lblHardwareVersion.LabelType = EnumBaseLabelType.WithoutLabel;

            this.lblMenuIOLinkParameter.VariableName = VAR.MenuIOLinkDeviceInfoService.ToString();

            this.lblCIOLinkProtocolVersion.VariableName = VAR.IOLinkProtocolVersion.ToString();
            this.lblIOLinkProtocolVersion.VariableName = VAR.IOLinkProtocolVersion.ToString();
            this.lblIOLinkProtocolVersion.LabelType = EnumBaseLabelType.WithoutLabel;

            this.lblCIOLinkCycleTime.VariableName = VAR.IOLinkMinCylceTime.ToString();
            this.lblIOLinkCycleTime.VariableName = VAR.IOLinkMinCylceTime.ToString();
            this.lblIOLinkCycleTime.LabelType = EnumBaseLabelType.WithoutLabel;

            this.lblCIOLinkDataInput.VariableName = VAR.IOLinkDataInput.ToString();
            this.lblIOLinkDataInput.VariableName = VAR.IOLinkDataInput.ToString();
            this.lblIOLinkDataInput.LabelType = EnumBaseLabelType.WithoutLabel;

            this.lblCIOLinkDataOutput.VariableName = VAR.IOLinkDataOutput.ToString();
            this.lblIOLinkDataOutput.VariableName = VAR.IOLinkDataOutput.ToString();
            this.lblIOLinkDataOutput.LabelType = EnumBaseLabelType.WithoutLabel;


            this.lblCIOLinkSIOSupport.VariableName = VAR.IOLinkSIOSupport.ToString();
            this.lblIOLinkSIOSupport.VariableName = VAR.IOLinkSIOSupport.ToString();
            // Unlike the other value labels, this one uses Custom rather than WithoutLabel.
            this.lblIOLinkSIOSupport.LabelType = EnumBaseLabelType.Custom;
        }
        #endregion

        /// <summary>
        /// Releases the components container only on an explicit Dispose call, then always calls
        /// the base so that its own resources are freed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Designer generated code

        /// <summary>
        /// Layout is suspended on the three group boxes, the panel and the page while properties
        /// are set and children are added, and ResumeLayout(false) resumes it without forcing an
        /// immediate layout pass. The panel's y of 328 plus its height of 192 ends at 520, inside
        /// the page height of 522; AutoScroll adds scroll bars when the page is shown smaller than
        /// that.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox2 = new VDM28GroupBox();
            lblMenuTestFunction = new SELBERO.BaseUI.GenericControl.BaseLabel();
            lblCFirmwareVersion = new SELBERO.BaseUI.GenericControl.BaseLabel();
            lblFirmwareVersion = new SELBERO.BaseUI.GenericControl.BaseLabel();
            lblMenuDeviceVersion = new SELBERO.BaseUI.GenericControl.BaseLabel();
            lblCHardwareVersion = new SELBERO.BaseUI.GenericControl.BaseLabel();
            lblHardwareVersion = new SELBERO.BaseUI.GenericControl.BaseLabel();
            groupBox1 = new VDM28GroupBox();
            lblCIOLinkProtocolVersion = new SELBERO.BaseUI.GenericControl.BaseLabel();
            lblIOLinkProtocolVersion = new SELBERO.BaseUI.GenericControl.BaseLabel();
            lblMenuIOLinkParameter = new SELBERO.BaseUI.GenericControl.BaseLabel();
            lblCIOLinkCycleTime = new SELBERO.BaseUI.GenericControl.BaseLabel();
            lblIOLinkCycleTime = new SELBERO.BaseUI.GenericControl.BaseLabel();
            lblCIOLinkDataInput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            lblIOLinkDataInput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            lblCIOLinkDataOutput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            lblIOLinkDataOutput = new SELBERO.BaseUI.GenericControl.BaseLabel();
            lblCIOLinkSIOSupport = new SELBERO.BaseUI.GenericControl.BaseLabel();
            lblIOLinkSIOSupport = new SELBERO.BaseUI.GenericControl.BaseLabel();
            ctrlSensorFront = new CtrlSensorFront();
            frameLocatorIndication = new VDM28GroupBox();
            rdLocatorIndication1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            rdLocatorIndication0 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            frameSensorOperation = new VDM28GroupBox();
            rdSensorOperation1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            rdSensorOperation0 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            frameInitialization = new VDM28GroupBox();
            btFactorySetting = new SELBERO.BaseUI.GenericControl.BaseButton();
            btApplicationReset = new SELBERO.BaseUI.GenericControl.BaseButton();
            panelIOLink = new System.Windows.Forms.Panel();
            frameLocatorIndication.SuspendLayout();
            frameSensorOperation.SuspendLayout();
            frameInitialization.SuspendLayout();
            panelIOLink.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox2
            // 
            groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox2.FlatStyle = FlatStyle.System;
            groupBox2.LabelType = EnumBaseLabelType.Default;
            groupBox2.Location = new Point(4, 224);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(741, 4);
            groupBox2.TabIndex = 81;
            groupBox2.TabStop = false;
            groupBox2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblMenuTestFunction
            // 
            lblMenuTestFunction.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMenuTestFunction.Location = new Point(8, 6);
            lblMenuTestFunction.Name = "lblMenuTestFunction";
            lblMenuTestFunction.Size = new Size(252, 28);
            lblMenuTestFunction.TabIndex = 82;
            lblMenuTestFunction.Text = "#TestFunction#";
            lblMenuTestFunction.UseMnemonic = false;
            lblMenuTestFunction.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCFirmwareVersion
            // 
            lblCFirmwareVersion.BackColor = Color.Transparent;
            lblCFirmwareVersion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCFirmwareVersion.Location = new Point(28, 272);
            lblCFirmwareVersion.Name = "lblCFirmwareVersion";
            lblCFirmwareVersion.Size = new Size(176, 20);
            lblCFirmwareVersion.TabIndex = 95;
            lblCFirmwareVersion.Text = "#Firmware#";
            lblCFirmwareVersion.TextAlign = ContentAlignment.MiddleRight;
            lblCFirmwareVersion.UseMnemonic = false;
            lblCFirmwareVersion.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblFirmwareVersion
            // 
            lblFirmwareVersion.BackColor = Color.Transparent;
            lblFirmwareVersion.BorderStyle = BorderStyle.Fixed3D;
            lblFirmwareVersion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFirmwareVersion.Location = new Point(212, 272);
            lblFirmwareVersion.Name = "lblFirmwareVersion";
            lblFirmwareVersion.Size = new Size(120, 20);
            lblFirmwareVersion.TabIndex = 94;
            lblFirmwareVersion.TextAlign = ContentAlignment.MiddleCenter;
            lblFirmwareVersion.UseMnemonic = false;
            lblFirmwareVersion.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblMenuDeviceVersion
            // 
            lblMenuDeviceVersion.BackColor = Color.Transparent;
            lblMenuDeviceVersion.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMenuDeviceVersion.Location = new Point(8, 236);
            lblMenuDeviceVersion.Name = "lblMenuDeviceVersion";
            lblMenuDeviceVersion.Size = new Size(252, 28);
            lblMenuDeviceVersion.TabIndex = 93;
            lblMenuDeviceVersion.Text = "#DeviceVersion#";
            lblMenuDeviceVersion.UseMnemonic = false;
            lblMenuDeviceVersion.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCHardwareVersion
            // 
            lblCHardwareVersion.BackColor = Color.Transparent;
            lblCHardwareVersion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCHardwareVersion.Location = new Point(28, 300);
            lblCHardwareVersion.Name = "lblCHardwareVersion";
            lblCHardwareVersion.Size = new Size(176, 20);
            lblCHardwareVersion.TabIndex = 97;
            lblCHardwareVersion.Text = "#Hardware#";
            lblCHardwareVersion.TextAlign = ContentAlignment.MiddleRight;
            lblCHardwareVersion.UseMnemonic = false;
            lblCHardwareVersion.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblHardwareVersion
            // 
            lblHardwareVersion.BackColor = Color.Transparent;
            lblHardwareVersion.BorderStyle = BorderStyle.Fixed3D;
            lblHardwareVersion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblHardwareVersion.Location = new Point(212, 300);
            lblHardwareVersion.Name = "lblHardwareVersion";
            lblHardwareVersion.Size = new Size(120, 20);
            lblHardwareVersion.TabIndex = 96;
            lblHardwareVersion.TextAlign = ContentAlignment.MiddleCenter;
            lblHardwareVersion.UseMnemonic = false;
            lblHardwareVersion.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.FlatStyle = FlatStyle.System;
            groupBox1.LabelType = EnumBaseLabelType.Default;
            groupBox1.Location = new Point(8, 4);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(739, 4);
            groupBox1.TabIndex = 98;
            groupBox1.TabStop = false;
            groupBox1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCIOLinkProtocolVersion
            // 
            lblCIOLinkProtocolVersion.BackColor = Color.Transparent;
            lblCIOLinkProtocolVersion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCIOLinkProtocolVersion.Location = new Point(36, 52);
            lblCIOLinkProtocolVersion.Name = "lblCIOLinkProtocolVersion";
            lblCIOLinkProtocolVersion.Size = new Size(176, 20);
            lblCIOLinkProtocolVersion.TabIndex = 101;
            lblCIOLinkProtocolVersion.Text = "#ProtocolVersion#";
            lblCIOLinkProtocolVersion.TextAlign = ContentAlignment.MiddleRight;
            lblCIOLinkProtocolVersion.UseMnemonic = false;
            lblCIOLinkProtocolVersion.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblIOLinkProtocolVersion
            // 
            lblIOLinkProtocolVersion.BackColor = Color.Transparent;
            lblIOLinkProtocolVersion.BorderStyle = BorderStyle.Fixed3D;
            lblIOLinkProtocolVersion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIOLinkProtocolVersion.Location = new Point(224, 52);
            lblIOLinkProtocolVersion.Name = "lblIOLinkProtocolVersion";
            lblIOLinkProtocolVersion.Size = new Size(120, 20);
            lblIOLinkProtocolVersion.TabIndex = 100;
            lblIOLinkProtocolVersion.TextAlign = ContentAlignment.MiddleCenter;
            lblIOLinkProtocolVersion.UseMnemonic = false;
            lblIOLinkProtocolVersion.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblMenuIOLinkParameter
            // 
            lblMenuIOLinkParameter.BackColor = Color.Transparent;
            lblMenuIOLinkParameter.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblMenuIOLinkParameter.Location = new Point(16, 16);
            lblMenuIOLinkParameter.Name = "lblMenuIOLinkParameter";
            lblMenuIOLinkParameter.Size = new Size(440, 28);
            lblMenuIOLinkParameter.TabIndex = 99;
            lblMenuIOLinkParameter.Text = "#MenuIOLinkParameter#";
            lblMenuIOLinkParameter.UseMnemonic = false;
            lblMenuIOLinkParameter.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCIOLinkCycleTime
            // 
            lblCIOLinkCycleTime.BackColor = Color.Transparent;
            lblCIOLinkCycleTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCIOLinkCycleTime.Location = new Point(36, 80);
            lblCIOLinkCycleTime.Name = "lblCIOLinkCycleTime";
            lblCIOLinkCycleTime.Size = new Size(176, 20);
            lblCIOLinkCycleTime.TabIndex = 103;
            lblCIOLinkCycleTime.Text = "#CycleTime#";
            lblCIOLinkCycleTime.TextAlign = ContentAlignment.MiddleRight;
            lblCIOLinkCycleTime.UseMnemonic = false;
            lblCIOLinkCycleTime.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblIOLinkCycleTime
            // 
            lblIOLinkCycleTime.BackColor = Color.Transparent;
            lblIOLinkCycleTime.BorderStyle = BorderStyle.Fixed3D;
            lblIOLinkCycleTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIOLinkCycleTime.Location = new Point(224, 80);
            lblIOLinkCycleTime.Name = "lblIOLinkCycleTime";
            lblIOLinkCycleTime.Size = new Size(120, 20);
            lblIOLinkCycleTime.TabIndex = 102;
            lblIOLinkCycleTime.TextAlign = ContentAlignment.MiddleCenter;
            lblIOLinkCycleTime.UseMnemonic = false;
            lblIOLinkCycleTime.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCIOLinkDataInput
            // 
            lblCIOLinkDataInput.BackColor = Color.Transparent;
            lblCIOLinkDataInput.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCIOLinkDataInput.Location = new Point(36, 108);
            lblCIOLinkDataInput.Name = "lblCIOLinkDataInput";
            lblCIOLinkDataInput.Size = new Size(176, 20);
            lblCIOLinkDataInput.TabIndex = 105;
            lblCIOLinkDataInput.Text = "#DataInput#";
            lblCIOLinkDataInput.TextAlign = ContentAlignment.MiddleRight;
            lblCIOLinkDataInput.UseMnemonic = false;
            lblCIOLinkDataInput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblIOLinkDataInput
            // 
            lblIOLinkDataInput.BackColor = Color.Transparent;
            lblIOLinkDataInput.BorderStyle = BorderStyle.Fixed3D;
            lblIOLinkDataInput.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIOLinkDataInput.Location = new Point(224, 108);
            lblIOLinkDataInput.Name = "lblIOLinkDataInput";
            lblIOLinkDataInput.Size = new Size(120, 20);
            lblIOLinkDataInput.TabIndex = 104;
            lblIOLinkDataInput.TextAlign = ContentAlignment.MiddleCenter;
            lblIOLinkDataInput.UseMnemonic = false;
            lblIOLinkDataInput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCIOLinkDataOutput
            // 
            lblCIOLinkDataOutput.BackColor = Color.Transparent;
            lblCIOLinkDataOutput.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCIOLinkDataOutput.Location = new Point(36, 136);
            lblCIOLinkDataOutput.Name = "lblCIOLinkDataOutput";
            lblCIOLinkDataOutput.Size = new Size(176, 20);
            lblCIOLinkDataOutput.TabIndex = 107;
            lblCIOLinkDataOutput.Text = "#DataOutput#";
            lblCIOLinkDataOutput.TextAlign = ContentAlignment.MiddleRight;
            lblCIOLinkDataOutput.UseMnemonic = false;
            lblCIOLinkDataOutput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblIOLinkDataOutput
            // 
            lblIOLinkDataOutput.BackColor = Color.Transparent;
            lblIOLinkDataOutput.BorderStyle = BorderStyle.Fixed3D;
            lblIOLinkDataOutput.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIOLinkDataOutput.Location = new Point(224, 136);
            lblIOLinkDataOutput.Name = "lblIOLinkDataOutput";
            lblIOLinkDataOutput.Size = new Size(120, 20);
            lblIOLinkDataOutput.TabIndex = 106;
            lblIOLinkDataOutput.TextAlign = ContentAlignment.MiddleCenter;
            lblIOLinkDataOutput.UseMnemonic = false;
            lblIOLinkDataOutput.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCIOLinkSIOSupport
            // 
            lblCIOLinkSIOSupport.BackColor = Color.Transparent;
            lblCIOLinkSIOSupport.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCIOLinkSIOSupport.Location = new Point(36, 164);
            lblCIOLinkSIOSupport.Name = "lblCIOLinkSIOSupport";
            lblCIOLinkSIOSupport.Size = new Size(176, 20);
            lblCIOLinkSIOSupport.TabIndex = 109;
            lblCIOLinkSIOSupport.Text = "#SIOSupport#";
            lblCIOLinkSIOSupport.TextAlign = ContentAlignment.MiddleRight;
            lblCIOLinkSIOSupport.UseMnemonic = false;
            lblCIOLinkSIOSupport.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblIOLinkSIOSupport
            // 
            lblIOLinkSIOSupport.BackColor = Color.Transparent;
            lblIOLinkSIOSupport.BorderStyle = BorderStyle.Fixed3D;
            lblIOLinkSIOSupport.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIOLinkSIOSupport.Location = new Point(224, 164);
            lblIOLinkSIOSupport.Name = "lblIOLinkSIOSupport";
            lblIOLinkSIOSupport.Size = new Size(120, 20);
            lblIOLinkSIOSupport.TabIndex = 108;
            lblIOLinkSIOSupport.TextAlign = ContentAlignment.MiddleCenter;
            lblIOLinkSIOSupport.UseMnemonic = false;
            lblIOLinkSIOSupport.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // ctrlSensorFront
            // 
            ctrlSensorFront.Location = new Point(420, 32);
            ctrlSensorFront.Name = "ctrlSensorFront";
            ctrlSensorFront.Size = new Size(52, 184);
            ctrlSensorFront.TabIndex = 110;
            // 
            // frameLocatorIndication
            // 
            frameLocatorIndication.Controls.Add(rdLocatorIndication1);
            frameLocatorIndication.Controls.Add(rdLocatorIndication0);
            frameLocatorIndication.FlatStyle = FlatStyle.System;
            frameLocatorIndication.LabelType = EnumBaseLabelType.Default;
            frameLocatorIndication.Location = new Point(232, 40);
            frameLocatorIndication.Name = "frameLocatorIndication";
            frameLocatorIndication.Size = new Size(164, 77);
            frameLocatorIndication.TabIndex = 111;
            frameLocatorIndication.TabStop = false;
            frameLocatorIndication.Text = "#Locator Indication#";
            frameLocatorIndication.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // rdLocatorIndication1
            // 
            rdLocatorIndication1.BackColor = Color.FromArgb(203, 205, 227);
            rdLocatorIndication1.Location = new Point(8, 48);
            rdLocatorIndication1.Name = "rdLocatorIndication1";
            rdLocatorIndication1.Size = new Size(120, 16);
            rdLocatorIndication1.TabIndex = 2;
            rdLocatorIndication1.Text = "#disabled#";
            rdLocatorIndication1.UseVisualStyleBackColor = false;
            rdLocatorIndication1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // rdLocatorIndication0
            // 
            rdLocatorIndication0.BackColor = Color.FromArgb(203, 205, 227);
            rdLocatorIndication0.Location = new Point(8, 24);
            rdLocatorIndication0.Name = "rdLocatorIndication0";
            rdLocatorIndication0.Size = new Size(120, 16);
            rdLocatorIndication0.TabIndex = 0;
            rdLocatorIndication0.Text = "#enabled#";
            rdLocatorIndication0.UseVisualStyleBackColor = false;
            rdLocatorIndication0.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // frameSensorOperation
            // 
            frameSensorOperation.Controls.Add(rdSensorOperation1);
            frameSensorOperation.Controls.Add(rdSensorOperation0);
            frameSensorOperation.FlatStyle = FlatStyle.System;
            frameSensorOperation.LabelType = EnumBaseLabelType.Default;
            frameSensorOperation.Location = new Point(232, 124);
            frameSensorOperation.Name = "frameSensorOperation";
            frameSensorOperation.Size = new Size(164, 77);
            frameSensorOperation.TabIndex = 113;
            frameSensorOperation.TabStop = false;
            frameSensorOperation.Text = "#Sender Operation#";
            frameSensorOperation.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // rdSensorOperation1
            // 
            rdSensorOperation1.BackColor = Color.FromArgb(203, 205, 227);
            rdSensorOperation1.Location = new Point(8, 48);
            rdSensorOperation1.Name = "rdSensorOperation1";
            rdSensorOperation1.Size = new Size(120, 16);
            rdSensorOperation1.TabIndex = 2;
            rdSensorOperation1.Text = "#enabled#";
            rdSensorOperation1.UseVisualStyleBackColor = false;
            rdSensorOperation1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // rdSensorOperation0
            // 
            rdSensorOperation0.BackColor = Color.FromArgb(203, 205, 227);
            rdSensorOperation0.Location = new Point(8, 24);
            rdSensorOperation0.Name = "rdSensorOperation0";
            rdSensorOperation0.Size = new Size(120, 16);
            rdSensorOperation0.TabIndex = 0;
            rdSensorOperation0.Text = "#disabled#";
            rdSensorOperation0.UseVisualStyleBackColor = false;
            rdSensorOperation0.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // frameInitialization
            // 
            frameInitialization.Controls.Add(btFactorySetting);
            frameInitialization.Controls.Add(btApplicationReset);
            frameInitialization.FlatStyle = FlatStyle.System;
            frameInitialization.LabelType = EnumBaseLabelType.Default;
            frameInitialization.Location = new Point(16, 40);
            frameInitialization.Name = "frameInitialization";
            frameInitialization.Size = new Size(208, 160);
            frameInitialization.TabIndex = 114;
            frameInitialization.TabStop = false;
            frameInitialization.Text = "#Initialization#";
            frameInitialization.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // btFactorySetting
            // 
            btFactorySetting.BackColor = Color.FromArgb(203, 205, 227);
            btFactorySetting.HelpContextId = null;
            btFactorySetting.Location = new Point(16, 40);
            btFactorySetting.Name = "btFactorySetting";
            btFactorySetting.ReadOnlyColor = Color.Empty;
            btFactorySetting.Size = new Size(176, 24);
            btFactorySetting.TabIndex = 91;
            btFactorySetting.Text = "#FactorySetting#";
            btFactorySetting.UseVisualStyleBackColor = false;
            btFactorySetting.ValueColor = SystemColors.Control;
            // 
            // btApplicationReset
            // 
            btApplicationReset.BackColor = Color.FromArgb(203, 205, 227);
            btApplicationReset.HelpContextId = null;
            btApplicationReset.Location = new Point(16, 88);
            btApplicationReset.Name = "btApplicationReset";
            btApplicationReset.ReadOnlyColor = Color.Empty;
            btApplicationReset.Size = new Size(176, 24);
            btApplicationReset.TabIndex = 90;
            btApplicationReset.Text = "#ApplicationReset#";
            btApplicationReset.UseVisualStyleBackColor = false;
            btApplicationReset.ValueColor = SystemColors.Control;
            // 
            // panelIOLink
            // 
            panelIOLink.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelIOLink.Controls.Add(lblCIOLinkProtocolVersion);
            panelIOLink.Controls.Add(lblIOLinkCycleTime);
            panelIOLink.Controls.Add(lblIOLinkDataOutput);
            panelIOLink.Controls.Add(lblCIOLinkDataOutput);
            panelIOLink.Controls.Add(lblCIOLinkSIOSupport);
            panelIOLink.Controls.Add(lblMenuIOLinkParameter);
            panelIOLink.Controls.Add(lblIOLinkSIOSupport);
            panelIOLink.Controls.Add(lblIOLinkDataInput);
            panelIOLink.Controls.Add(lblCIOLinkCycleTime);
            panelIOLink.Controls.Add(lblIOLinkProtocolVersion);
            panelIOLink.Controls.Add(groupBox1);
            panelIOLink.Controls.Add(lblCIOLinkDataInput);
            panelIOLink.Location = new Point(0, 328);
            panelIOLink.Name = "panelIOLink";
            panelIOLink.Size = new Size(756, 192);
            panelIOLink.TabIndex = 115;
            // 
            // DisplayService
            // 
            AutoScroll = true;
            Controls.Add(panelIOLink);
            Controls.Add(frameInitialization);
            Controls.Add(frameSensorOperation);
            Controls.Add(frameLocatorIndication);
            Controls.Add(ctrlSensorFront);
            Controls.Add(lblCHardwareVersion);
            Controls.Add(lblHardwareVersion);
            Controls.Add(lblCFirmwareVersion);
            Controls.Add(lblFirmwareVersion);
            Controls.Add(lblMenuDeviceVersion);
            Controls.Add(lblMenuTestFunction);
            Controls.Add(groupBox2);
            Name = "DisplayService";
            Size = new Size(761, 522);
            frameLocatorIndication.ResumeLayout(false);
            frameSensorOperation.ResumeLayout(false);
            frameInitialization.ResumeLayout(false);
            panelIOLink.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

    }
}
