using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using SDKTYPELIBLib;
using DTMCommon;
using SELBERO.BaseUI.GenericControl;
using SELBERO.BaseUI;
using System.Runtime.InteropServices;

namespace CYLEVIO
{
    [ComVisible(false)]
    public class DisplayAbout : DTMBaseDisplayControl
    {
        private BaseLabel lblCDevice;
        private BaseLabel lblDevice;
        private BaseLabel lblCDtmVersion;
        private BaseLabel lblDtmVersion;
        private BaseLabel lblCBuildDate;
        private BaseLabel lblBuildDate;
        private BaseLabel lblMenuDtmInformation;
        private LinkLabel lblLinkPF;
        private BaseLabel lblCopyright;
        private BaseLabel lblService;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public DisplayAbout()
            : base(VAR.MenuAbout.ToString())
        {
            // Must run first, because the statements below assign to the label fields, which stay
            // null until InitializeComponent creates them.
            InitializeComponent();
            
            this.BackColor = Consts.CCOLOR_DEFBACKCOLOR;

            // These assignments run after InitializeComponent, so they replace the designer texts:
            // the service line ends up empty, and the link label's text becomes what a click
            // opens.
            lblCopyright.Text = "© Example Devices GmbH";
            lblService.Text = "";
            lblLinkPF.Text = "http://www.devicemaker.example";

            // Each caption label and its value label share one VariableName. Only the value label
            // is set to WithoutLabel, which sets the pair apart.
            lblMenuDtmInformation.VariableName = VAR.MenuDtmInformation.ToString();
            lblCDevice.VariableName = VAR.DeviceGroup.ToString();
            lblDevice.VariableName = VAR.DeviceGroup.ToString();
            lblDevice.LabelType = EnumBaseLabelType.WithoutLabel;
            lblCDtmVersion.VariableName = VAR.DtmVersion.ToString();
            lblDtmVersion.VariableName = VAR.DtmVersion.ToString();
            lblDtmVersion.LabelType = EnumBaseLabelType.WithoutLabel;
            lblCBuildDate.VariableName = VAR.DtmBuildDate.ToString();
            lblBuildDate.VariableName = VAR.DtmBuildDate.ToString();
            lblBuildDate.LabelType = EnumBaseLabelType.WithoutLabel;

            ShowLogo = false;
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never assigns components, so it stays null here, and this
                // check keeps Dispose from throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCopyright = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblService = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblMenuDtmInformation = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCDevice = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblDevice = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCDtmVersion = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblDtmVersion = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCBuildDate = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblBuildDate = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblLinkPF = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblCopyright
            // 
            this.lblCopyright.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCopyright.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCopyright.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCopyright.Location = new System.Drawing.Point(156, 160);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(268, 20);
            this.lblCopyright.Supplement = "";
            this.lblCopyright.TabIndex = 12;
            this.lblCopyright.Text = "© 2009 Example Devices GmbH";
            this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCopyright.UseMnemonic = false;
            this.lblCopyright.UseValidity = true;
            this.lblCopyright.VariableName = "";
            this.lblCopyright.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblService
            // 
            this.lblService.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblService.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblService.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblService.Location = new System.Drawing.Point(156, 184);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(268, 20);
            this.lblService.Supplement = "";
            this.lblService.TabIndex = 13;
            this.lblService.Text = "Service: +00-000-000-0000";
            this.lblService.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblService.UseValidity = true;
            this.lblService.VariableName = "";
            this.lblService.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblMenuDtmInformation
            // 
            this.lblMenuDtmInformation.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblMenuDtmInformation.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenuDtmInformation.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblMenuDtmInformation.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblMenuDtmInformation.Location = new System.Drawing.Point(8, 6);
            this.lblMenuDtmInformation.Name = "lblMenuDtmInformation";
            this.lblMenuDtmInformation.Size = new System.Drawing.Size(252, 28);
            this.lblMenuDtmInformation.Supplement = "";
            this.lblMenuDtmInformation.TabIndex = 83;
            this.lblMenuDtmInformation.Text = "#DtmInformatio#";
            this.lblMenuDtmInformation.UseValidity = true;
            this.lblMenuDtmInformation.VariableName = "";
            this.lblMenuDtmInformation.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCDevice
            // 
            this.lblCDevice.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCDevice.BackColor = System.Drawing.Color.Transparent;
            this.lblCDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCDevice.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCDevice.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCDevice.Location = new System.Drawing.Point(28, 40);
            this.lblCDevice.Name = "lblCDevice";
            this.lblCDevice.Size = new System.Drawing.Size(120, 20);
            this.lblCDevice.Supplement = "";
            this.lblCDevice.TabIndex = 85;
            this.lblCDevice.Text = "#Device#";
            this.lblCDevice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCDevice.UseValidity = true;
            this.lblCDevice.VariableName = "";
            this.lblCDevice.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblDevice
            // 
            this.lblDevice.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblDevice.BackColor = System.Drawing.Color.Transparent;
            this.lblDevice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDevice.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblDevice.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblDevice.Location = new System.Drawing.Point(156, 40);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(192, 20);
            this.lblDevice.Supplement = "";
            this.lblDevice.TabIndex = 84;
            this.lblDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDevice.UseValidity = true;
            this.lblDevice.VariableName = "";
            this.lblDevice.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCDtmVersion
            // 
            this.lblCDtmVersion.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCDtmVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblCDtmVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCDtmVersion.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCDtmVersion.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCDtmVersion.Location = new System.Drawing.Point(28, 68);
            this.lblCDtmVersion.Name = "lblCDtmVersion";
            this.lblCDtmVersion.Size = new System.Drawing.Size(120, 20);
            this.lblCDtmVersion.Supplement = "";
            this.lblCDtmVersion.TabIndex = 87;
            this.lblCDtmVersion.Text = "#DtmVersion#";
            this.lblCDtmVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCDtmVersion.UseValidity = true;
            this.lblCDtmVersion.VariableName = "";
            this.lblCDtmVersion.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblDtmVersion
            // 
            this.lblDtmVersion.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblDtmVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblDtmVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDtmVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDtmVersion.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblDtmVersion.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblDtmVersion.Location = new System.Drawing.Point(156, 68);
            this.lblDtmVersion.Name = "lblDtmVersion";
            this.lblDtmVersion.Size = new System.Drawing.Size(192, 20);
            this.lblDtmVersion.Supplement = "";
            this.lblDtmVersion.TabIndex = 86;
            this.lblDtmVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDtmVersion.UseValidity = true;
            this.lblDtmVersion.VariableName = "";
            this.lblDtmVersion.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCBuildDate
            // 
            this.lblCBuildDate.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblCBuildDate.BackColor = System.Drawing.Color.Transparent;
            this.lblCBuildDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCBuildDate.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblCBuildDate.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblCBuildDate.Location = new System.Drawing.Point(28, 96);
            this.lblCBuildDate.Name = "lblCBuildDate";
            this.lblCBuildDate.Size = new System.Drawing.Size(120, 20);
            this.lblCBuildDate.Supplement = "";
            this.lblCBuildDate.TabIndex = 89;
            this.lblCBuildDate.Text = "#BuildDate#";
            this.lblCBuildDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCBuildDate.UseValidity = true;
            this.lblCBuildDate.VariableName = "";
            this.lblCBuildDate.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblBuildDate
            // 
            this.lblBuildDate.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.lblBuildDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBuildDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBuildDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuildDate.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.lblBuildDate.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.lblBuildDate.Location = new System.Drawing.Point(156, 96);
            this.lblBuildDate.Name = "lblBuildDate";
            this.lblBuildDate.Size = new System.Drawing.Size(192, 20);
            this.lblBuildDate.Supplement = "";
            this.lblBuildDate.TabIndex = 88;
            this.lblBuildDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBuildDate.UseValidity = true;
            this.lblBuildDate.VariableName = "";
            this.lblBuildDate.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblLinkPF
            // 
            this.lblLinkPF.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkPF.Location = new System.Drawing.Point(156, 208);
            this.lblLinkPF.Name = "lblLinkPF";
            this.lblLinkPF.Size = new System.Drawing.Size(268, 23);
            this.lblLinkPF.TabIndex = 90;
            this.lblLinkPF.TabStop = true;
            this.lblLinkPF.Text = "http://www.devicemaker.example";
            this.lblLinkPF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLinkPF.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLinkPF_LinkClicked);
            // 
            // DisplayAbout
            // 
            this.Controls.Add(this.lblLinkPF);
            this.Controls.Add(this.lblCBuildDate);
            this.Controls.Add(this.lblBuildDate);
            this.Controls.Add(this.lblCDtmVersion);
            this.Controls.Add(this.lblDtmVersion);
            this.Controls.Add(this.lblCDevice);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.lblMenuDtmInformation);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.lblCopyright);
            this.Name = "DisplayAbout";
            this.Size = new System.Drawing.Size(506, 306);
            this.ResumeLayout(false);

        }

        #endregion

        private void lblLinkPF_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Starts whatever text the link label shows, so changing its Text changes the
                // target. The empty catch drops any failure, so a click with no handler or an
                // unusable string simply does nothing.
                System.Diagnostics.Process.Start(lblLinkPF.Text);
            }
            catch
            {
            }
        }
    }
}
