using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace CYLEVIO {
    /// <summary>
    /// The "Identification" Display
    /// </summary>
    [ComVisible(false)]
    public class DisplayIdentification : DTMBaseDisplayControl {

        /// <summary>
        /// Standard Constructor
        /// </summary>
        public DisplayIdentification() : base(VAR.MenuIdentification.ToString()) {
            InitializeComponent();

            //set bg color to DTMCommon.Consts.CCOLOR_DEFBACKCOLOR
            this.BackColor = DTMCommon.Consts.CCOLOR_DEFBACKCOLOR;

            //set ShowLogo to false
            this.ShowLogo = false;
            
			// Fill in the variable names of the controls
            this.lblMenuSensorInformation.VariableName = VAR.MenuSensorInfo.ToString();
            this.lblCVendor.VariableName = VAR.DeviceManufacturer.ToString();
            this.txtVendor.VariableName = VAR.DeviceManufacturer.ToString();
            this.lblCDeviceType.VariableName = VAR.DeviceType.ToString();
            this.txtDeviceType.VariableName = VAR.DeviceType.ToString();
            this.lblCDeviceFunctions.VariableName = VAR.DeviceFunction.ToString();
            this.txtDeviceFunctions.VariableName = VAR.DeviceFunction.ToString();
            this.lblCOrderNumber.VariableName = VAR.DeviceOrder.ToString();
            this.txtOrderNumber.VariableName = VAR.DeviceOrder.ToString();
            this.lblCSerialNumber.VariableName = VAR.DeviceSerial.ToString();
            this.txtSerialNumber.VariableName = VAR.DeviceSerial.ToString();

            //IO-Link Device Info
            this.lblMenuIOLinkDeviceInfo.VariableName = VAR.MenuIOLinkDeviceInfo.ToString();
            this.lblCDecimal.VariableName = VAR.Decimal.ToString();
            this.lblCHexdecimal.VariableName = VAR.HexaDecimal.ToString();
            this.lblCVendorID.VariableName = VAR.VendorId.ToString();
            this.txtVendorID.VariableName = VAR.VendorId.ToString();
            this.txtVendorIDHex.VariableName = VAR.VendorIdHex.ToString();
            this.lblCDeviceID.VariableName = VAR.DeviceId.ToString();
            this.txtDeviceID.VariableName = VAR.DeviceId.ToString();
            this.txtDeviceIDHex.VariableName = VAR.DeviceIdHex.ToString();
            this.lblCFunctionID.VariableName = VAR.FunctionId.ToString();
            this.txtFunctionID.VariableName = VAR.FunctionId.ToString();
            this.txtFunctionIDHex.VariableName = VAR.FunctionIdHex.ToString();

            //User Specific Info
            this.lblMenuUserSpecificInfo.VariableName = VAR.MenuUserSpecificInfo.ToString();
            this.lblCTag.VariableName = VAR.Tag.ToString();
            this.txtTag.VariableName = VAR.Tag.ToString();
            this.lblCUserCode1.VariableName = VAR.UserCode1.ToString();
            this.txtUserCode1.VariableName = VAR.UserCode1.ToString(); 
            this.txtUserCode1.ValidCharacters = DTMCommon.DTMConsts.CVALIDINTCHARS; 
            this.txtUserCode1.ValidationVariableName = VAR.VariableValidate.ToString();            
            this.lblCUserCode2.VariableName = VAR.UserCode2.ToString();
            this.txtUserCode2.VariableName = VAR.UserCode2.ToString(); 
            this.txtUserCode2.ValidCharacters = DTMCommon.DTMConsts.CVALIDINTCHARS; 
            this.txtUserCode2.ValidationVariableName = VAR.VariableValidate.ToString();                        
        }

        /// <summary>
        /// overriden to dispose me.
        /// </summary>
        protected override void Dispose(bool disposing) {
            //dispose when appropriate.
            if (disposing && (components != null)) {
                components.Dispose();
            }

            //base dispose too.
            base.Dispose(disposing);
        }

        #region VS Generated Code

        //vs stuff from here on.  do not edit here.
        private SELBERO.BaseUI.GenericControl.BaseLabel lblMenuSensorInformation;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCVendor;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtVendor;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtDeviceType;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCDeviceType;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtDeviceFunctions;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCDeviceFunctions;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtOrderNumber;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCOrderNumber;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtSerialNumber;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSerialNumber;
        private VDM28GroupBox groupSep1;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblMenuIOLinkDeviceInfo;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtVendorID;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCVendorID;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtDeviceID;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCDeviceID;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtFunctionID;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCFunctionID;
        private VDM28GroupBox groupBox1;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblMenuUserSpecificInfo;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtTag;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCTag;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtUserCode1;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCUserCode1;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtUserCode2;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCUserCode2;
                
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCHexdecimal;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCDecimal;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtFunctionIDHex;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtDeviceIDHex;
        private SELBERO.BaseUI.GenericControl.BaseTextBox txtVendorIDHex;
        private Panel panelIOLink;
        private Label label1;
        private Label label2;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// VS stuff to initialise screen.
        /// </summary>
        private void InitializeComponent() {
            this.lblMenuSensorInformation = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCVendor = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtVendor = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.txtDeviceType = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.lblCDeviceType = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtDeviceFunctions = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.lblCDeviceFunctions = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtOrderNumber = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.lblCOrderNumber = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtSerialNumber = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.lblCSerialNumber = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.groupSep1 = new CYLEVIO.VDM28GroupBox();
            this.lblMenuIOLinkDeviceInfo = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtVendorID = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.lblCVendorID = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtDeviceID = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.lblCDeviceID = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtFunctionID = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.lblCFunctionID = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.groupBox1 = new CYLEVIO.VDM28GroupBox();
            this.lblMenuUserSpecificInfo = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtTag = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.lblCTag = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtUserCode1 = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.lblCUserCode1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtUserCode2 = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.lblCUserCode2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCHexdecimal = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCDecimal = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtFunctionIDHex = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.txtDeviceIDHex = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.txtVendorIDHex = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.panelIOLink = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelIOLink.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMenuSensorInformation
            // 
            this.lblMenuSensorInformation.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblMenuSensorInformation.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMenuSensorInformation.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblMenuSensorInformation.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblMenuSensorInformation.Location = new System.Drawing.Point(8, 6);
            this.lblMenuSensorInformation.Name = "lblMenuSensorInformation";
            this.lblMenuSensorInformation.Size = new System.Drawing.Size(508, 28);
            this.lblMenuSensorInformation.Supplement = "";
            this.lblMenuSensorInformation.TabIndex = 6;
            this.lblMenuSensorInformation.Text = "#MenuSensorInformation#";
            this.lblMenuSensorInformation.UseValidity = true;
            this.lblMenuSensorInformation.VariableName = "";
            this.lblMenuSensorInformation.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCVendor
            // 
            this.lblCVendor.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCVendor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCVendor.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCVendor.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCVendor.Location = new System.Drawing.Point(36, 44);
            this.lblCVendor.Name = "lblCVendor";
            this.lblCVendor.Size = new System.Drawing.Size(136, 20);
            this.lblCVendor.Supplement = "";
            this.lblCVendor.TabIndex = 1;
            this.lblCVendor.Text = "#Vendor#";
            this.lblCVendor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCVendor.UseValidity = true;
            this.lblCVendor.VariableName = "";
            this.lblCVendor.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // txtVendor
            // 
            this.txtVendor.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.txtVendor.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.txtVendor.Location = new System.Drawing.Point(180, 44);
            this.txtVendor.MaxLength = 32;
            this.txtVendor.Name = "txtVendor";
            this.txtVendor.ReadOnly = true;
            this.txtVendor.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtVendor.Size = new System.Drawing.Size(240, 20);
            this.txtVendor.TabIndex = 5;
            this.txtVendor.TabStop = false;
            this.txtVendor.Text = "";
            this.txtVendor.UseValidity = true;
            this.txtVendor.ValidationVariableName = "";
            this.txtVendor.ValidCharacters = "";
            this.txtVendor.VariableName = "";
            // 
            // txtDeviceType
            // 
            this.txtDeviceType.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.txtDeviceType.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.txtDeviceType.Location = new System.Drawing.Point(180, 68);
            this.txtDeviceType.MaxLength = 32;
            this.txtDeviceType.Name = "txtDeviceType";
            this.txtDeviceType.ReadOnly = true;
            this.txtDeviceType.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtDeviceType.Size = new System.Drawing.Size(240, 20);
            this.txtDeviceType.TabIndex = 9;
            this.txtDeviceType.TabStop = false;
            this.txtDeviceType.Text = "";
            this.txtDeviceType.UseValidity = true;
            this.txtDeviceType.ValidationVariableName = "";
            this.txtDeviceType.ValidCharacters = "";
            this.txtDeviceType.VariableName = "";
            // 
            // lblCDeviceType
            // 
            this.lblCDeviceType.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCDeviceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCDeviceType.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCDeviceType.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCDeviceType.Location = new System.Drawing.Point(36, 68);
            this.lblCDeviceType.Name = "lblCDeviceType";
            this.lblCDeviceType.Size = new System.Drawing.Size(136, 20);
            this.lblCDeviceType.Supplement = "";
            this.lblCDeviceType.TabIndex = 8;
            this.lblCDeviceType.Text = "#DeviceType#";
            this.lblCDeviceType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCDeviceType.UseValidity = true;
            this.lblCDeviceType.VariableName = "";
            this.lblCDeviceType.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // txtDeviceFunctions
            // 
            this.txtDeviceFunctions.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.txtDeviceFunctions.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.txtDeviceFunctions.Location = new System.Drawing.Point(180, 92);
            this.txtDeviceFunctions.MaxLength = 32;
            this.txtDeviceFunctions.Name = "txtDeviceFunctions";
            this.txtDeviceFunctions.ReadOnly = true;
            this.txtDeviceFunctions.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtDeviceFunctions.Size = new System.Drawing.Size(240, 20);
            this.txtDeviceFunctions.TabIndex = 11;
            this.txtDeviceFunctions.TabStop = false;
            this.txtDeviceFunctions.Text = "";
            this.txtDeviceFunctions.UseValidity = true;
            this.txtDeviceFunctions.ValidationVariableName = "";
            this.txtDeviceFunctions.ValidCharacters = "";
            this.txtDeviceFunctions.VariableName = "";
            // 
            // lblCDeviceFunctions
            // 
            this.lblCDeviceFunctions.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCDeviceFunctions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCDeviceFunctions.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCDeviceFunctions.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCDeviceFunctions.Location = new System.Drawing.Point(36, 92);
            this.lblCDeviceFunctions.Name = "lblCDeviceFunctions";
            this.lblCDeviceFunctions.Size = new System.Drawing.Size(136, 20);
            this.lblCDeviceFunctions.Supplement = "";
            this.lblCDeviceFunctions.TabIndex = 10;
            this.lblCDeviceFunctions.Text = "#DeviceFunctions#";
            this.lblCDeviceFunctions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCDeviceFunctions.UseValidity = true;
            this.lblCDeviceFunctions.VariableName = "";
            this.lblCDeviceFunctions.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.txtOrderNumber.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.txtOrderNumber.Location = new System.Drawing.Point(180, 116);
            this.txtOrderNumber.MaxLength = 32;
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.ReadOnly = true;
            this.txtOrderNumber.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtOrderNumber.Size = new System.Drawing.Size(240, 20);
            this.txtOrderNumber.TabIndex = 13;
            this.txtOrderNumber.TabStop = false;
            this.txtOrderNumber.Text = "";
            this.txtOrderNumber.UseValidity = true;
            this.txtOrderNumber.ValidationVariableName = "";
            this.txtOrderNumber.ValidCharacters = "";
            this.txtOrderNumber.VariableName = "";
            // 
            // lblCOrderNumber
            // 
            this.lblCOrderNumber.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCOrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCOrderNumber.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCOrderNumber.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCOrderNumber.Location = new System.Drawing.Point(36, 116);
            this.lblCOrderNumber.Name = "lblCOrderNumber";
            this.lblCOrderNumber.Size = new System.Drawing.Size(136, 20);
            this.lblCOrderNumber.Supplement = "";
            this.lblCOrderNumber.TabIndex = 12;
            this.lblCOrderNumber.Text = "#OrderNumber#";
            this.lblCOrderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCOrderNumber.UseValidity = true;
            this.lblCOrderNumber.VariableName = "";
            this.lblCOrderNumber.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.txtSerialNumber.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.txtSerialNumber.Location = new System.Drawing.Point(180, 140);
            this.txtSerialNumber.MaxLength = 32;
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.ReadOnly = true;
            this.txtSerialNumber.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtSerialNumber.Size = new System.Drawing.Size(240, 20);
            this.txtSerialNumber.TabIndex = 15;
            this.txtSerialNumber.TabStop = false;
            this.txtSerialNumber.Text = "";
            this.txtSerialNumber.UseValidity = true;
            this.txtSerialNumber.ValidationVariableName = "";
            this.txtSerialNumber.ValidCharacters = "";
            this.txtSerialNumber.VariableName = "";
            // 
            // lblCSerialNumber
            // 
            this.lblCSerialNumber.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCSerialNumber.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCSerialNumber.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCSerialNumber.Location = new System.Drawing.Point(36, 140);
            this.lblCSerialNumber.Name = "lblCSerialNumber";
            this.lblCSerialNumber.Size = new System.Drawing.Size(136, 20);
            this.lblCSerialNumber.Supplement = "";
            this.lblCSerialNumber.TabIndex = 14;
            this.lblCSerialNumber.Text = "#SerialNumber#";
            this.lblCSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSerialNumber.UseValidity = true;
            this.lblCSerialNumber.VariableName = "";
            this.lblCSerialNumber.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // groupSep1
            // 
            this.groupSep1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.groupSep1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupSep1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupSep1.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.groupSep1.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.groupSep1.Location = new System.Drawing.Point(8, 168);
            this.groupSep1.Name = "groupSep1";
            this.groupSep1.Size = new System.Drawing.Size(560, 4);
            this.groupSep1.TabIndex = 16;
            this.groupSep1.TabStop = false;
            this.groupSep1.UseValidity = true;
            this.groupSep1.VariableName = "";
            this.groupSep1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblMenuIOLinkDeviceInfo
            // 
            this.lblMenuIOLinkDeviceInfo.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblMenuIOLinkDeviceInfo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMenuIOLinkDeviceInfo.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblMenuIOLinkDeviceInfo.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblMenuIOLinkDeviceInfo.Location = new System.Drawing.Point(12, 24);
            this.lblMenuIOLinkDeviceInfo.Name = "lblMenuIOLinkDeviceInfo";
            this.lblMenuIOLinkDeviceInfo.Size = new System.Drawing.Size(508, 28);
            this.lblMenuIOLinkDeviceInfo.Supplement = "";
            this.lblMenuIOLinkDeviceInfo.TabIndex = 17;
            this.lblMenuIOLinkDeviceInfo.Text = "#MenuIOLinkDeviceInfo#";
            this.lblMenuIOLinkDeviceInfo.UseValidity = true;
            this.lblMenuIOLinkDeviceInfo.VariableName = "";
            this.lblMenuIOLinkDeviceInfo.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // txtVendorID
            // 
            this.txtVendorID.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.txtVendorID.BackColor = System.Drawing.SystemColors.Window;
            this.txtVendorID.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.txtVendorID.Location = new System.Drawing.Point(180, 84);
            this.txtVendorID.MaxLength = 32;
            this.txtVendorID.Name = "txtVendorID";
            this.txtVendorID.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtVendorID.Size = new System.Drawing.Size(116, 20);
            this.txtVendorID.TabIndex = 21;
            this.txtVendorID.Text = "";
            this.txtVendorID.UseValidity = true;
            this.txtVendorID.ValidationVariableName = "";
            this.txtVendorID.ValidCharacters = "";
            this.txtVendorID.VariableName = "";
            // 
            // lblCVendorID
            // 
            this.lblCVendorID.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCVendorID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCVendorID.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCVendorID.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCVendorID.Location = new System.Drawing.Point(36, 84);
            this.lblCVendorID.Name = "lblCVendorID";
            this.lblCVendorID.Size = new System.Drawing.Size(136, 20);
            this.lblCVendorID.Supplement = "";
            this.lblCVendorID.TabIndex = 20;
            this.lblCVendorID.Text = "#VendorId#";
            this.lblCVendorID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCVendorID.UseValidity = true;
            this.lblCVendorID.VariableName = "";
            this.lblCVendorID.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // txtDeviceID
            // 
            this.txtDeviceID.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.txtDeviceID.BackColor = System.Drawing.SystemColors.Window;
            this.txtDeviceID.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.txtDeviceID.Location = new System.Drawing.Point(180, 108);
            this.txtDeviceID.MaxLength = 32;
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtDeviceID.Size = new System.Drawing.Size(116, 20);
            this.txtDeviceID.TabIndex = 23;
            this.txtDeviceID.Text = "";
            this.txtDeviceID.UseValidity = true;
            this.txtDeviceID.ValidationVariableName = "";
            this.txtDeviceID.ValidCharacters = "";
            this.txtDeviceID.VariableName = "";
            // 
            // lblCDeviceID
            // 
            this.lblCDeviceID.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCDeviceID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCDeviceID.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCDeviceID.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCDeviceID.Location = new System.Drawing.Point(36, 108);
            this.lblCDeviceID.Name = "lblCDeviceID";
            this.lblCDeviceID.Size = new System.Drawing.Size(136, 20);
            this.lblCDeviceID.Supplement = "";
            this.lblCDeviceID.TabIndex = 22;
            this.lblCDeviceID.Text = "#DeviceID#";
            this.lblCDeviceID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCDeviceID.UseValidity = true;
            this.lblCDeviceID.VariableName = "";
            this.lblCDeviceID.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // txtFunctionID
            // 
            this.txtFunctionID.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.txtFunctionID.BackColor = System.Drawing.SystemColors.Window;
            this.txtFunctionID.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.txtFunctionID.Location = new System.Drawing.Point(180, 132);
            this.txtFunctionID.MaxLength = 32;
            this.txtFunctionID.Name = "txtFunctionID";
            this.txtFunctionID.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtFunctionID.Size = new System.Drawing.Size(116, 20);
            this.txtFunctionID.TabIndex = 25;
            this.txtFunctionID.Text = "";
            this.txtFunctionID.UseValidity = true;
            this.txtFunctionID.ValidationVariableName = "";
            this.txtFunctionID.ValidCharacters = "";
            this.txtFunctionID.VariableName = "";
            // 
            // lblCFunctionID
            // 
            this.lblCFunctionID.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCFunctionID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCFunctionID.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCFunctionID.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCFunctionID.Location = new System.Drawing.Point(36, 132);
            this.lblCFunctionID.Name = "lblCFunctionID";
            this.lblCFunctionID.Size = new System.Drawing.Size(136, 20);
            this.lblCFunctionID.Supplement = "";
            this.lblCFunctionID.TabIndex = 24;
            this.lblCFunctionID.Text = "#FunctionID#";
            this.lblCFunctionID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCFunctionID.UseValidity = true;
            this.lblCFunctionID.VariableName = "";
            this.lblCFunctionID.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.groupBox1.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.groupBox1.Location = new System.Drawing.Point(8, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 4);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.UseValidity = true;
            this.groupBox1.VariableName = "";
            this.groupBox1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblMenuUserSpecificInfo
            // 
            this.lblMenuUserSpecificInfo.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblMenuUserSpecificInfo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblMenuUserSpecificInfo.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblMenuUserSpecificInfo.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblMenuUserSpecificInfo.Location = new System.Drawing.Point(8, 180);
            this.lblMenuUserSpecificInfo.Name = "lblMenuUserSpecificInfo";
            this.lblMenuUserSpecificInfo.Size = new System.Drawing.Size(504, 28);
            this.lblMenuUserSpecificInfo.Supplement = "";
            this.lblMenuUserSpecificInfo.TabIndex = 27;
            this.lblMenuUserSpecificInfo.Text = "#MenuUserSpecificInfo#";
            this.lblMenuUserSpecificInfo.UseValidity = true;
            this.lblMenuUserSpecificInfo.VariableName = "";
            this.lblMenuUserSpecificInfo.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // txtTag
            // 
            this.txtTag.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.txtTag.BackColor = System.Drawing.SystemColors.Window;
            this.txtTag.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.txtTag.Location = new System.Drawing.Point(180, 216);
            this.txtTag.MaxLength = 32;
            this.txtTag.Name = "txtTag";
            this.txtTag.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtTag.Size = new System.Drawing.Size(240, 20);
            this.txtTag.TabIndex = 29;
            this.txtTag.TabStop = false;
            this.txtTag.Text = "";
            this.txtTag.UseValidity = true;
            this.txtTag.ValidationVariableName = "";
            this.txtTag.ValidCharacters = "";
            this.txtTag.VariableName = "";
            // 
            // lblCTag
            // 
            this.lblCTag.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCTag.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCTag.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCTag.Location = new System.Drawing.Point(36, 216);
            this.lblCTag.Name = "lblCTag";
            this.lblCTag.Size = new System.Drawing.Size(136, 20);
            this.lblCTag.Supplement = "";
            this.lblCTag.TabIndex = 28;
            this.lblCTag.Text = "#Tag#";
            this.lblCTag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCTag.UseValidity = true;
            this.lblCTag.VariableName = "";
            this.lblCTag.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // txtUserCode1
            // 
            this.txtUserCode1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.txtUserCode1.BackColor = System.Drawing.SystemColors.Window;
            this.txtUserCode1.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.txtUserCode1.Location = new System.Drawing.Point(180, 240);
            this.txtUserCode1.MaxLength = 10;
            this.txtUserCode1.Name = "txtUserCode1";
            this.txtUserCode1.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtUserCode1.Size = new System.Drawing.Size(116, 20);
            this.txtUserCode1.TabIndex = 31;
            this.txtUserCode1.TabStop = false;
            this.txtUserCode1.Text = "";
            this.txtUserCode1.UseValidity = true;
            this.txtUserCode1.ValidationVariableName = "";
            this.txtUserCode1.ValidCharacters = "";
            this.txtUserCode1.VariableName = "";
            // 
            // lblCUserCode1
            // 
            this.lblCUserCode1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCUserCode1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCUserCode1.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCUserCode1.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCUserCode1.Location = new System.Drawing.Point(36, 240);
            this.lblCUserCode1.Name = "lblCUserCode1";
            this.lblCUserCode1.Size = new System.Drawing.Size(136, 20);
            this.lblCUserCode1.Supplement = "";
            this.lblCUserCode1.TabIndex = 30;
            this.lblCUserCode1.Text = "#UserCode1#";
            this.lblCUserCode1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCUserCode1.UseValidity = true;
            this.lblCUserCode1.VariableName = "";
            this.lblCUserCode1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // txtUserCode2
            // 
            this.txtUserCode2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.txtUserCode2.BackColor = System.Drawing.SystemColors.Window;
            this.txtUserCode2.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.txtUserCode2.Location = new System.Drawing.Point(180, 264);
            this.txtUserCode2.MaxLength = 5;
            this.txtUserCode2.Name = "txtUserCode2";
            this.txtUserCode2.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtUserCode2.Size = new System.Drawing.Size(116, 20);
            this.txtUserCode2.TabIndex = 33;
            this.txtUserCode2.TabStop = false;
            this.txtUserCode2.Text = "";
            this.txtUserCode2.UseValidity = true;
            this.txtUserCode2.ValidationVariableName = "";
            this.txtUserCode2.ValidCharacters = "";
            this.txtUserCode2.VariableName = "";
            // 
            // lblCUserCode2
            // 
            this.lblCUserCode2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCUserCode2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCUserCode2.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCUserCode2.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCUserCode2.Location = new System.Drawing.Point(36, 264);
            this.lblCUserCode2.Name = "lblCUserCode2";
            this.lblCUserCode2.Size = new System.Drawing.Size(136, 20);
            this.lblCUserCode2.Supplement = "";
            this.lblCUserCode2.TabIndex = 32;
            this.lblCUserCode2.Text = "#UserCode2#";
            this.lblCUserCode2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCUserCode2.UseValidity = true;
            this.lblCUserCode2.VariableName = "";
            this.lblCUserCode2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCHexdecimal
            // 
            this.lblCHexdecimal.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCHexdecimal.BackColor = System.Drawing.Color.Transparent;
            this.lblCHexdecimal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCHexdecimal.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCHexdecimal.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCHexdecimal.Location = new System.Drawing.Point(304, 56);
            this.lblCHexdecimal.Name = "lblCHexdecimal";
            this.lblCHexdecimal.Size = new System.Drawing.Size(120, 20);
            this.lblCHexdecimal.Supplement = "";
            this.lblCHexdecimal.TabIndex = 104;
            this.lblCHexdecimal.Text = "#Value#";
            this.lblCHexdecimal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCHexdecimal.UseValidity = true;
            this.lblCHexdecimal.VariableName = "";
            this.lblCHexdecimal.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCDecimal
            // 
            this.lblCDecimal.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCDecimal.BackColor = System.Drawing.Color.Transparent;
            this.lblCDecimal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCDecimal.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCDecimal.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCDecimal.Location = new System.Drawing.Point(176, 56);
            this.lblCDecimal.Name = "lblCDecimal";
            this.lblCDecimal.Size = new System.Drawing.Size(120, 20);
            this.lblCDecimal.Supplement = "";
            this.lblCDecimal.TabIndex = 102;
            this.lblCDecimal.Text = "#Value#";
            this.lblCDecimal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCDecimal.UseValidity = true;
            this.lblCDecimal.VariableName = "";
            this.lblCDecimal.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // txtFunctionIDHex
            // 
            this.txtFunctionIDHex.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.txtFunctionIDHex.BackColor = System.Drawing.SystemColors.Window;
            this.txtFunctionIDHex.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.txtFunctionIDHex.Location = new System.Drawing.Point(304, 132);
            this.txtFunctionIDHex.MaxLength = 32;
            this.txtFunctionIDHex.Name = "txtFunctionIDHex";
            this.txtFunctionIDHex.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtFunctionIDHex.Size = new System.Drawing.Size(116, 20);
            this.txtFunctionIDHex.TabIndex = 107;
            this.txtFunctionIDHex.Text = "";
            this.txtFunctionIDHex.UseValidity = true;
            this.txtFunctionIDHex.ValidationVariableName = "";
            this.txtFunctionIDHex.ValidCharacters = "";
            this.txtFunctionIDHex.VariableName = "";
            // 
            // txtDeviceIDHex
            // 
            this.txtDeviceIDHex.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.txtDeviceIDHex.BackColor = System.Drawing.SystemColors.Window;
            this.txtDeviceIDHex.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.txtDeviceIDHex.Location = new System.Drawing.Point(304, 108);
            this.txtDeviceIDHex.MaxLength = 32;
            this.txtDeviceIDHex.Name = "txtDeviceIDHex";
            this.txtDeviceIDHex.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtDeviceIDHex.Size = new System.Drawing.Size(116, 20);
            this.txtDeviceIDHex.TabIndex = 106;
            this.txtDeviceIDHex.Text = "";
            this.txtDeviceIDHex.UseValidity = true;
            this.txtDeviceIDHex.ValidationVariableName = "";
            this.txtDeviceIDHex.ValidCharacters = "";
            this.txtDeviceIDHex.VariableName = "";
            // 
            // txtVendorIDHex
            // 
            this.txtVendorIDHex.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.txtVendorIDHex.BackColor = System.Drawing.SystemColors.Window;
            this.txtVendorIDHex.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.txtVendorIDHex.Location = new System.Drawing.Point(304, 84);
            this.txtVendorIDHex.MaxLength = 32;
            this.txtVendorIDHex.Name = "txtVendorIDHex";
            this.txtVendorIDHex.ReadOnlyBackColor = System.Drawing.Color.Empty;
            this.txtVendorIDHex.Size = new System.Drawing.Size(116, 20);
            this.txtVendorIDHex.TabIndex = 105;
            this.txtVendorIDHex.Text = "";
            this.txtVendorIDHex.UseValidity = true;
            this.txtVendorIDHex.ValidationVariableName = "";
            this.txtVendorIDHex.ValidCharacters = "";
            this.txtVendorIDHex.VariableName = "";
            // 
            // panelIOLink
            // 
            this.panelIOLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelIOLink.Controls.Add(this.lblMenuIOLinkDeviceInfo);
            this.panelIOLink.Controls.Add(this.lblCDecimal);
            this.panelIOLink.Controls.Add(this.txtFunctionIDHex);
            this.panelIOLink.Controls.Add(this.txtDeviceIDHex);
            this.panelIOLink.Controls.Add(this.txtVendorID);
            this.panelIOLink.Controls.Add(this.lblCHexdecimal);
            this.panelIOLink.Controls.Add(this.lblCVendorID);
            this.panelIOLink.Controls.Add(this.txtVendorIDHex);
            this.panelIOLink.Controls.Add(this.lblCDeviceID);
            this.panelIOLink.Controls.Add(this.txtFunctionID);
            this.panelIOLink.Controls.Add(this.lblCFunctionID);
            this.panelIOLink.Controls.Add(this.txtDeviceID);
            this.panelIOLink.Controls.Add(this.groupBox1);
            this.panelIOLink.Location = new System.Drawing.Point(0, 296);
            this.panelIOLink.Name = "panelIOLink";
            this.panelIOLink.Size = new System.Drawing.Size(574, 156);
            this.panelIOLink.TabIndex = 108;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(304, 240);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 20);
            this.label1.TabIndex = 109;
            this.label1.Text = "(32 bit)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(304, 264);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 20);
            this.label2.TabIndex = 110;
            this.label2.Text = "(16 bit)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DisplayIdentification
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelIOLink);
            this.Controls.Add(this.txtUserCode2);
            this.Controls.Add(this.txtUserCode1);
            this.Controls.Add(this.txtTag);
            this.Controls.Add(this.txtSerialNumber);
            this.Controls.Add(this.txtOrderNumber);
            this.Controls.Add(this.txtDeviceFunctions);
            this.Controls.Add(this.txtDeviceType);
            this.Controls.Add(this.txtVendor);
            this.Controls.Add(this.lblCUserCode2);
            this.Controls.Add(this.lblCUserCode1);
            this.Controls.Add(this.lblCTag);
            this.Controls.Add(this.lblMenuUserSpecificInfo);
            this.Controls.Add(this.groupSep1);
            this.Controls.Add(this.lblCSerialNumber);
            this.Controls.Add(this.lblCOrderNumber);
            this.Controls.Add(this.lblCDeviceFunctions);
            this.Controls.Add(this.lblCDeviceType);
            this.Controls.Add(this.lblCVendor);
            this.Controls.Add(this.lblMenuSensorInformation);
            this.Name = "DisplayIdentification";
            this.Size = new System.Drawing.Size(572, 456);
            this.panelIOLink.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
