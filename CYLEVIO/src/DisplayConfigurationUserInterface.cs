/*
 * Builds a settings page with two pairs of radio buttons, one for the LocalOperation variable and
 * one for IOLed, plus a CtrlLocalControl indicator beside the local-operation frame. The
 * constructor runs InitializeComponent first and then binds each frame and radio button to its
 * variable. Each radio button gets a CheckValue of 0 or 1. The indicator gets an empty variable
 * name. Its Value is set by rdLocalOperation_CheckedChanged, which both local-operation radio
 * buttons call when their checked state changes.
 */
namespace CYLEVIO
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DTMCommon;
    using System.Runtime.InteropServices;
    using SELBERO.BaseUI.GenericControl;

    [ComVisible(false)]
    public class DisplayConfigurationUserInterface : DTMBaseDisplayControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private VDM28GroupBox frameLocalOperation;
        private BaseLabel lblHeadline;
        private VDM28GroupBox frameIOLED;
        private BaseRadioButton rdIOLED1;
        private BaseRadioButton rdLocalOperation1;
        private BaseRadioButton rdLocalOperation0;
        private CtrlLocalControl ctrlLocalControl;
        private BaseRadioButton rdIOLED0;

        public DisplayConfigurationUserInterface() : base(VAR.MenuConfigurationUserInterface.ToString())
        {
            // This call is required by the Windows.Forms Designer.
            //
            InitializeComponent();

            // set the backcolor of this control to the DTM. standard
            this.BackColor = Consts.CCOLOR_DEFBACKCOLOR;
            // hide the Logo
            this.ShowLogo = false;

            this.lblHeadline.VariableName = VAR.MenuConfigurationUserInterfaceHeadline.ToString();
            frameLocalOperation.VariableName = VAR.LocalOperation.ToString();
            // rdLocalOperation0 (CheckValue 0) carries the enabled text and rdLocalOperation1
            // (CheckValue 1) the disabled text.
            this.rdLocalOperation0.VariableName = VAR.LocalOperation.ToString();
            this.rdLocalOperation0.CheckValue = 0;
            this.rdLocalOperation0.LabelType = EnumBaseLabelType.Inline;
            this.rdLocalOperation1.VariableName = VAR.LocalOperation.ToString();
            this.rdLocalOperation1.CheckValue = 1;
            this.rdLocalOperation1.LabelType = EnumBaseLabelType.Inline;

            frameIOLED.VariableName = VAR.IOLed.ToString();
            this.rdIOLED0.VariableName = VAR.IOLed.ToString();
            this.rdIOLED0.CheckValue = 0;
            this.rdIOLED0.LabelType = EnumBaseLabelType.Inline;
            this.rdIOLED1.VariableName = VAR.IOLed.ToString();
            this.rdIOLED1.CheckValue = 1;
            this.rdIOLED1.LabelType = EnumBaseLabelType.Inline;

            // The indicator is not bound to a variable here. The handler below sets its Value.
            ctrlLocalControl.VariableName = "";
        }

        // <summary>
        // Dispose overrides the dispose method to dispose the component list.
        // </summary>
        // <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose(true). The base call runs
            // either way.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // <summary> 
        // Required method for Designer support - do not modify 
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            this.frameLocalOperation = new CYLEVIO.VDM28GroupBox();
            this.rdLocalOperation1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdLocalOperation0 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.lblHeadline = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.frameIOLED = new CYLEVIO.VDM28GroupBox();
            this.rdIOLED0 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdIOLED1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.ctrlLocalControl = new CYLEVIO.CtrlLocalControl();
            this.frameLocalOperation.SuspendLayout();
            this.frameIOLED.SuspendLayout();
            this.SuspendLayout();
            // 
            // frameLocalOperation
            // 
            this.frameLocalOperation.Controls.Add(this.rdLocalOperation1);
            this.frameLocalOperation.Controls.Add(this.rdLocalOperation0);
            this.frameLocalOperation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frameLocalOperation.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.frameLocalOperation.Location = new System.Drawing.Point(12, 44);
            this.frameLocalOperation.Name = "frameLocalOperation";
            this.frameLocalOperation.Size = new System.Drawing.Size(164, 77);
            this.frameLocalOperation.TabIndex = 91;
            this.frameLocalOperation.TabStop = false;
            this.frameLocalOperation.Text = "#Local Operation#";
            this.frameLocalOperation.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // rdLocalOperation1
            // 
            this.rdLocalOperation1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
            this.rdLocalOperation1.Location = new System.Drawing.Point(8, 48);
            this.rdLocalOperation1.Name = "rdLocalOperation1";
            this.rdLocalOperation1.Size = new System.Drawing.Size(120, 19);
            this.rdLocalOperation1.TabIndex = 2;
            this.rdLocalOperation1.Text = "#disabled#";
            this.rdLocalOperation1.UseVisualStyleBackColor = false;
            this.rdLocalOperation1.CheckedChanged += new System.EventHandler(this.rdLocalOperation_CheckedChanged);
            // 
            // rdLocalOperation0
            // 
            this.rdLocalOperation0.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
            this.rdLocalOperation0.Location = new System.Drawing.Point(8, 24);
            this.rdLocalOperation0.Name = "rdLocalOperation0";
            this.rdLocalOperation0.Size = new System.Drawing.Size(104, 19);
            this.rdLocalOperation0.TabIndex = 0;
            this.rdLocalOperation0.Text = "#enabled#";
            this.rdLocalOperation0.UseVisualStyleBackColor = false;
            this.rdLocalOperation0.CheckedChanged += new System.EventHandler(this.rdLocalOperation_CheckedChanged);
            // 
            // lblHeadline
            // 
            this.lblHeadline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeadline.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblHeadline.Location = new System.Drawing.Point(8, 6);
            this.lblHeadline.Name = "lblHeadline";
            this.lblHeadline.Size = new System.Drawing.Size(680, 28);
            this.lblHeadline.TabIndex = 7;
            this.lblHeadline.Text = "#HEADLINE#";
            this.lblHeadline.UseMnemonic = false;
            this.lblHeadline.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // frameIOLED
            // 
            this.frameIOLED.Controls.Add(this.rdIOLED0);
            this.frameIOLED.Controls.Add(this.rdIOLED1);
            this.frameIOLED.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frameIOLED.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.frameIOLED.Location = new System.Drawing.Point(12, 132);
            this.frameIOLED.Name = "frameIOLED";
            this.frameIOLED.Size = new System.Drawing.Size(164, 77);
            this.frameIOLED.TabIndex = 93;
            this.frameIOLED.TabStop = false;
            this.frameIOLED.Text = "#I/O LED#";
            this.frameIOLED.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // rdIOLED0
            // 
            this.rdIOLED0.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
            this.rdIOLED0.Location = new System.Drawing.Point(8, 24);
            this.rdIOLED0.Name = "rdIOLED0";
            this.rdIOLED0.Size = new System.Drawing.Size(104, 19);
            this.rdIOLED0.TabIndex = 0;
            this.rdIOLED0.Text = "#Status Q1#";
            this.rdIOLED0.UseVisualStyleBackColor = false;
            // 
            // rdIOLED1
            // 
            this.rdIOLED1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
            this.rdIOLED1.Location = new System.Drawing.Point(8, 48);
            this.rdIOLED1.Name = "rdIOLED1";
            this.rdIOLED1.Size = new System.Drawing.Size(120, 19);
            this.rdIOLED1.TabIndex = 2;
            this.rdIOLED1.Text = "#Status Q2#";
            this.rdIOLED1.UseVisualStyleBackColor = false;
            // 
            // ctrlLocalControl
            // 
            this.ctrlLocalControl.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.ctrlLocalControl.AutoWrite = true;
            this.ctrlLocalControl.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.ctrlLocalControl.Location = new System.Drawing.Point(188, 60);
            this.ctrlLocalControl.Name = "ctrlLocalControl";
            this.ctrlLocalControl.Scope = "GLOBAL";
            this.ctrlLocalControl.ShowStatus = false;
            this.ctrlLocalControl.Size = new System.Drawing.Size(24, 44);
            this.ctrlLocalControl.TabIndex = 119;
            this.ctrlLocalControl.UseValidity = true;
            this.ctrlLocalControl.Value = 0;
            this.ctrlLocalControl.VariableName = "";
            // 
            // DisplayConfigurationUserInterface
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.ctrlLocalControl);
            this.Controls.Add(this.frameIOLED);
            this.Controls.Add(this.frameLocalOperation);
            this.Controls.Add(this.lblHeadline);
            this.Name = "DisplayConfigurationUserInterface";
            this.Size = new System.Drawing.Size(698, 254);
            this.frameLocalOperation.ResumeLayout(false);
            this.frameIOLED.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Both local-operation radio buttons call this handler, so one click fires it twice: once
        /// for the button being unchecked and once for the button being checked. Both calls read
        /// rdLocalOperation0, so they give the same result.
        /// </summary>
        private void rdLocalOperation_CheckedChanged(object sender, System.EventArgs e)
        {
            // When enabled (CheckValue 0) is checked, this sets 1. When disabled (CheckValue 1) is
            // checked, it sets 2. The indicator's value is one higher than the checked button's
            // CheckValue.
            ctrlLocalControl.Value = rdLocalOperation0.Checked ? 1 : 2;
        }
    }
}
