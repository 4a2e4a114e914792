/*
 * Builds a settings page with a headline, a group of four radio buttons bound to the
 * MeasurementAveraging variable, and an offset text box with a unit label bound to
 * MeasurementOffset. The constructor runs InitializeComponent first, because the bindings that
 * follow set properties on controls that method creates. Each control is tied to a variable by
 * name, and the radio buttons that share one variable differ only in their CheckValue. Dispose
 * releases the designer container before passing the call to the base class.
 */
namespace CYLEVIO
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DTMCommon;
    using System.Runtime.InteropServices;
    using SELBERO.BaseUI;
    using SELBERO.BaseUI.GenericControl;

    [ComVisible(false)]
    public class DisplayConfigurationMeasurement : DTMBaseDisplayControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private BaseRadioButton rdAveraging0;
        private BaseLabel lblHeadline;
        private BaseRadioButton rdAveraging1;
        private BaseRadioButton rdAveraging2;
        private BaseRadioButton rdAveraging3;
        private VDM28GroupBox frameOffset;
        private BaseLabel lblOffsetUnit;
        private BaseTextBox txtOffset;
        private VDM28GroupBox frameAveraging;

        // <summary>
        // Initializes this class.
        // </summary>
        public DisplayConfigurationMeasurement() : base(VAR.MenuConfigurationMeasurement.ToString())
        {
            // This call is required by the Windows.Forms Designer.
            //
            InitializeComponent();

            // set the backcolor of this control to the DTM. standard
            this.BackColor = Consts.CCOLOR_DEFBACKCOLOR;
            // hide the Logo
            this.ShowLogo = false;

            this.lblHeadline.VariableName = VAR.MenuConfigurationMeasurementHeadline.ToString();
            frameAveraging.VariableName = VAR.MeasurementAveraging.ToString();
            // All four radio buttons share MeasurementAveraging. CheckValue runs from 0 for
            // rdAveraging0 to 3 for rdAveraging3, matching their top-to-bottom order in the frame
            // (y 24, 48, 72, 96).
            this.rdAveraging0.VariableName = VAR.MeasurementAveraging.ToString();
            this.rdAveraging0.CheckValue = 0;
            this.rdAveraging0.LabelType = EnumBaseLabelType.Inline;
            this.rdAveraging1.VariableName = VAR.MeasurementAveraging.ToString();
            this.rdAveraging1.CheckValue = 1;
            this.rdAveraging1.LabelType = EnumBaseLabelType.Inline;
            this.rdAveraging2.VariableName = VAR.MeasurementAveraging.ToString();
            this.rdAveraging2.CheckValue = 2;
            this.rdAveraging2.LabelType = EnumBaseLabelType.Inline;
            this.rdAveraging3.VariableName = VAR.MeasurementAveraging.ToString();
            this.rdAveraging3.CheckValue = 3;
            this.rdAveraging3.LabelType = EnumBaseLabelType.Inline;

            // The frame, the text box and the unit label all use MeasurementOffset. The label is
            // given the Unit type, while the radio buttons use Inline.
            this.frameOffset.VariableName = VAR.MeasurementOffset.ToString();
            this.txtOffset.VariableName = VAR.MeasurementOffset.ToString();
            // Validation goes through a separate variable, VariableValidate, and not through
            // MeasurementOffset itself.
            this.txtOffset.ValidationVariableName = VAR.VariableValidate.ToString();
            this.lblOffsetUnit.VariableName = VAR.MeasurementOffset.ToString();
            this.lblOffsetUnit.LabelType = EnumBaseLabelType.Unit;
        }

        // <summary>
        // Dispose overrides the dispose method to dispose the component list.
        // </summary>
        // <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose(true), and only if the
            // designer filled it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call runs in both cases, so the base control is always released.
            base.Dispose(disposing);
        }

        // <summary> 
        // Required method for Designer support - do not modify 
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            this.lblHeadline = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.frameAveraging = new CYLEVIO.VDM28GroupBox();
            this.rdAveraging3 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdAveraging2 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdAveraging1 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.rdAveraging0 = new SELBERO.BaseUI.GenericControl.BaseRadioButton();
            this.frameOffset = new CYLEVIO.VDM28GroupBox();
            this.lblOffsetUnit = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.txtOffset = new SELBERO.BaseUI.GenericControl.BaseTextBox();
            this.frameAveraging.SuspendLayout();
            this.frameOffset.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeadline
            // 
            this.lblHeadline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeadline.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblHeadline.Location = new System.Drawing.Point(8, 6);
            this.lblHeadline.Name = "lblHeadline";
            this.lblHeadline.Size = new System.Drawing.Size(536, 28);
            this.lblHeadline.TabIndex = 6;
            this.lblHeadline.Text = "#HEADLINE#";
            this.lblHeadline.UseMnemonic = false;
            this.lblHeadline.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // frameAveraging
            // 
            this.frameAveraging.Controls.Add(this.rdAveraging3);
            this.frameAveraging.Controls.Add(this.rdAveraging2);
            this.frameAveraging.Controls.Add(this.rdAveraging1);
            this.frameAveraging.Controls.Add(this.rdAveraging0);
            this.frameAveraging.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frameAveraging.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.frameAveraging.Location = new System.Drawing.Point(12, 48);
            this.frameAveraging.Name = "frameAveraging";
            this.frameAveraging.Size = new System.Drawing.Size(204, 124);
            this.frameAveraging.TabIndex = 87;
            this.frameAveraging.TabStop = false;
            this.frameAveraging.Text = "#Averaging#";
            this.frameAveraging.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // rdAveraging3
            // 
            this.rdAveraging3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
            this.rdAveraging3.Location = new System.Drawing.Point(8, 96);
            this.rdAveraging3.Name = "rdAveraging3";
            this.rdAveraging3.Size = new System.Drawing.Size(120, 16);
            this.rdAveraging3.TabIndex = 4;
            this.rdAveraging3.Text = "#100 ms#";
            this.rdAveraging3.UseVisualStyleBackColor = false;
            // 
            // rdAveraging2
            // 
            this.rdAveraging2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
            this.rdAveraging2.Location = new System.Drawing.Point(8, 72);
            this.rdAveraging2.Name = "rdAveraging2";
            this.rdAveraging2.Size = new System.Drawing.Size(120, 16);
            this.rdAveraging2.TabIndex = 3;
            this.rdAveraging2.Text = "#50 ms (default)#";
            this.rdAveraging2.UseVisualStyleBackColor = false;
            // 
            // rdAveraging1
            // 
            this.rdAveraging1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
            this.rdAveraging1.Location = new System.Drawing.Point(8, 48);
            this.rdAveraging1.Name = "rdAveraging1";
            this.rdAveraging1.Size = new System.Drawing.Size(120, 16);
            this.rdAveraging1.TabIndex = 2;
            this.rdAveraging1.Text = "#20 ms#";
            this.rdAveraging1.UseVisualStyleBackColor = false;
            // 
            // rdAveraging0
            // 
            this.rdAveraging0.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
            this.rdAveraging0.Location = new System.Drawing.Point(8, 24);
            this.rdAveraging0.Name = "rdAveraging0";
            this.rdAveraging0.Size = new System.Drawing.Size(120, 16);
            this.rdAveraging0.TabIndex = 0;
            this.rdAveraging0.Text = "#10 ms#";
            this.rdAveraging0.UseVisualStyleBackColor = false;
            // 
            // frameOffset
            // 
            this.frameOffset.Controls.Add(this.lblOffsetUnit);
            this.frameOffset.Controls.Add(this.txtOffset);
            this.frameOffset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.frameOffset.LabelType = SELBERO.BaseUI.GenericControl.EnumBaseLabelType.Default;
            this.frameOffset.Location = new System.Drawing.Point(12, 184);
            this.frameOffset.Name = "frameOffset";
            this.frameOffset.Size = new System.Drawing.Size(204, 64);
            this.frameOffset.TabIndex = 89;
            this.frameOffset.TabStop = false;
            this.frameOffset.Text = "#Offset#";
            this.frameOffset.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblOffsetUnit
            // 
            this.lblOffsetUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblOffsetUnit.Location = new System.Drawing.Point(96, 24);
            this.lblOffsetUnit.Name = "lblOffsetUnit";
            this.lblOffsetUnit.Size = new System.Drawing.Size(44, 20);
            this.lblOffsetUnit.TabIndex = 89;
            this.lblOffsetUnit.Text = "#mm#";
            this.lblOffsetUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOffsetUnit.UseMnemonic = false;
            this.lblOffsetUnit.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // txtOffset
            // 
            this.txtOffset.BackColor = System.Drawing.SystemColors.Window;
            this.txtOffset.HelpContextId = null;
            this.txtOffset.Location = new System.Drawing.Point(16, 24);
            this.txtOffset.MaxLength = 8;
            this.txtOffset.Name = "txtOffset";
            this.txtOffset.Size = new System.Drawing.Size(72, 20);
            this.txtOffset.TabIndex = 90;
            this.txtOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOffset.ValidCharacters = "-.,0123456789";
            // 
            // DisplayConfigurationMeasurement
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.frameOffset);
            this.Controls.Add(this.frameAveraging);
            this.Controls.Add(this.lblHeadline);
            this.Name = "DisplayConfigurationMeasurement";
            this.Size = new System.Drawing.Size(550, 486);
            this.frameAveraging.ResumeLayout(false);
            this.frameOffset.ResumeLayout(false);
            this.frameOffset.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
