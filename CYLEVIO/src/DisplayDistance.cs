/*
 * Shows one variable's value as large centred text, with labels and LEDs bound to the signal level
 * and two output states beneath it. Calling IBaseVariableManager.InitializeControl registers this
 * control as a read observer of OutputValue. Updates then arrive through OnUpdate, are moved to
 * the UI thread, stored in m_Value, and trigger a repaint. OnPaint sizes the font to fit the panel
 * and sets ClipRectangle before the base class paints.
 */
namespace CYLEVIO
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using CWGenericSDKModule;
    using DTMCommon;
    using SELBERO.BaseUI;
    using SELBERO.BaseUI.GenericControl;
    using SDKTYPELIBLib;

    [ComVisible(false)]
    public class DisplayDistance : DTMBaseDisplayControl,  IBaseVariableManager, IXPObserverCallback
    {

        /// <summary>
        /// An empty string means no value has arrived, and OnPaint then draws no text and clears
        /// ClipRectangle.
        /// </summary>
        private string m_Value = "";
        public DisplayDistance() : base(VAR.MenuMeasurement.ToString())
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            this.BackColor = Consts.CCOLOR_DEFBACKCOLOR;

            this.ShowLogo = false;

            // These bindings must follow InitializeComponent, because the designer code sets every
            // VariableName to an empty string and would overwrite them.
            this.lblHeadline.VariableName = VAR.MenuMeasurement.ToString();
            this.lblCSignalLevel.VariableName = VAR.SignalLevel.ToString();
            this.ctrlSignalLevel.VariableName = VAR.SignalLevel.ToString();

            this.lblCState.VariableName = VAR.LabelOutputStatusMeasure.ToString();
            this.lblCStateQ1.VariableName = VAR.OutputStateQ1.ToString();
            this.lblCStateQ2.VariableName = VAR.OutputStateQ2.ToString();
            this.ledStateQ1.VariableName = VAR.OutputStateQ1.ToString();
            this.ledStateQ2.VariableName = VAR.OutputStateQ2.ToString();

            // User painting with double buffering keeps the large text from flickering on each
            // value update, and ResizeRedraw repaints on resize so the font size is worked out
            // again.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
		}



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here, and only when called with disposing
			// true.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        private System.ComponentModel.Container components = null;
        private CWGenericSDKModule.IXPComponentManager m_ComponentManager;
        private IBaseDisplayManager m_DisplayManager;
        /// <summary>
        /// Taken from SDKComponentObserverDesc.GetNextId and passed to the observer registered in
        /// InitializeControl.
        /// </summary>
        private int m_SDKVariableId;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblHeadline;
        private CYLEVIO.GenericControl.CtrlSignalLevel ctrlSignalLevel;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCSignalLevel;
        private CYLEVIO.CtrlLED ledStateQ2;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCStateQ2;
        private CYLEVIO.CtrlLED ledStateQ1;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCStateQ1;
        private SELBERO.BaseUI.GenericControl.BaseLabel lblCState;

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblHeadline = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.ctrlSignalLevel = new CYLEVIO.GenericControl.CtrlSignalLevel();
            this.lblCSignalLevel = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.ledStateQ2 = new CYLEVIO.CtrlLED();
            this.lblCStateQ2 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.ledStateQ1 = new CYLEVIO.CtrlLED();
            this.lblCStateQ1 = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.lblCState = new SELBERO.BaseUI.GenericControl.BaseLabel();
            this.SuspendLayout();
            // 
            // lblHeadline
            // 
            this.lblHeadline.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadline.Location = new System.Drawing.Point(8, 6);
            this.lblHeadline.Name = "lblHeadline";
            this.lblHeadline.Size = new System.Drawing.Size(252, 28);
            this.lblHeadline.TabIndex = 84;
            this.lblHeadline.Text = "#DtmInformatio#";
            this.lblHeadline.UseMnemonic = false;
            this.lblHeadline.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // ctrlSignalLevel
            // 
            this.ctrlSignalLevel.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.ctrlSignalLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlSignalLevel.AutoWrite = true;
            this.ctrlSignalLevel.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.ctrlSignalLevel.Location = new System.Drawing.Point(168, 346);
            this.ctrlSignalLevel.Name = "ctrlSignalLevel";
            this.ctrlSignalLevel.Scope = "GLOBAL";
            this.ctrlSignalLevel.ShowStatus = false;
            this.ctrlSignalLevel.Size = new System.Drawing.Size(52, 20);
            this.ctrlSignalLevel.TabIndex = 119;
            this.ctrlSignalLevel.UseValidity = true;
            this.ctrlSignalLevel.Value = 0;
            this.ctrlSignalLevel.VariableName = "";
            // 
            // lblCSignalLevel
            // 
            this.lblCSignalLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCSignalLevel.BackColor = System.Drawing.Color.Transparent;
            this.lblCSignalLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSignalLevel.Location = new System.Drawing.Point(8, 340);
            this.lblCSignalLevel.Name = "lblCSignalLevel";
            this.lblCSignalLevel.Size = new System.Drawing.Size(154, 32);
            this.lblCSignalLevel.TabIndex = 118;
            this.lblCSignalLevel.Text = "#Signal-Level#";
            this.lblCSignalLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCSignalLevel.UseMnemonic = false;
            this.lblCSignalLevel.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // ledStateQ2
            // 
            this.ledStateQ2.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.ledStateQ2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ledStateQ2.AutoWrite = true;
            this.ledStateQ2.BackColor = System.Drawing.Color.Transparent;
            this.ledStateQ2.DrawBorder = true;
            this.ledStateQ2.FixColor = 0;
            this.ledStateQ2.GradientFill = true;
            this.ledStateQ2.GrayTransparent = false;
            this.ledStateQ2.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.ledStateQ2.Location = new System.Drawing.Point(328, 382);
            this.ledStateQ2.Name = "ledStateQ2";
            this.ledStateQ2.NotValidTransparent = true;
            this.ledStateQ2.Rectangular = false;
            this.ledStateQ2.ShowStatus = false;
            this.ledStateQ2.Size = new System.Drawing.Size(24, 24);
            this.ledStateQ2.TabIndex = 116;
            this.ledStateQ2.TabStop = false;
            this.ledStateQ2.UseValidity = true;
            this.ledStateQ2.VariableName = "";
            // 
            // lblCStateQ2
            // 
            this.lblCStateQ2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCStateQ2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCStateQ2.Location = new System.Drawing.Point(264, 378);
            this.lblCStateQ2.Name = "lblCStateQ2";
            this.lblCStateQ2.Size = new System.Drawing.Size(56, 32);
            this.lblCStateQ2.TabIndex = 117;
            this.lblCStateQ2.Text = "#Q2#";
            this.lblCStateQ2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCStateQ2.UseMnemonic = false;
            this.lblCStateQ2.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // ledStateQ1
            // 
            this.ledStateQ1.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
            this.ledStateQ1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ledStateQ1.AutoWrite = true;
            this.ledStateQ1.BackColor = System.Drawing.Color.Transparent;
            this.ledStateQ1.DrawBorder = true;
            this.ledStateQ1.FixColor = 0;
            this.ledStateQ1.GradientFill = true;
            this.ledStateQ1.GrayTransparent = false;
            this.ledStateQ1.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
            this.ledStateQ1.Location = new System.Drawing.Point(228, 382);
            this.ledStateQ1.Name = "ledStateQ1";
            this.ledStateQ1.NotValidTransparent = true;
            this.ledStateQ1.Rectangular = false;
            this.ledStateQ1.ShowStatus = false;
            this.ledStateQ1.Size = new System.Drawing.Size(24, 24);
            this.ledStateQ1.TabIndex = 114;
            this.ledStateQ1.TabStop = false;
            this.ledStateQ1.UseValidity = true;
            this.ledStateQ1.VariableName = "";
            // 
            // lblCStateQ1
            // 
            this.lblCStateQ1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCStateQ1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCStateQ1.Location = new System.Drawing.Point(168, 378);
            this.lblCStateQ1.Name = "lblCStateQ1";
            this.lblCStateQ1.Size = new System.Drawing.Size(56, 32);
            this.lblCStateQ1.TabIndex = 115;
            this.lblCStateQ1.Text = "#Q1#";
            this.lblCStateQ1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCStateQ1.UseMnemonic = false;
            this.lblCStateQ1.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // lblCState
            // 
            this.lblCState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCState.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCState.Location = new System.Drawing.Point(8, 376);
            this.lblCState.Name = "lblCState";
            this.lblCState.Size = new System.Drawing.Size(154, 32);
            this.lblCState.TabIndex = 113;
            this.lblCState.Text = "#Status#";
            this.lblCState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCState.UseMnemonic = false;
            this.lblCState.WriteValueMode = SELBERO.BaseUI.enumWriteValueMode.Default;
            // 
            // DisplayDistance
            // 
            this.Controls.Add(this.ctrlSignalLevel);
            this.Controls.Add(this.lblCSignalLevel);
            this.Controls.Add(this.ledStateQ2);
            this.Controls.Add(this.lblCStateQ2);
            this.Controls.Add(this.ledStateQ1);
            this.Controls.Add(this.lblCStateQ1);
            this.Controls.Add(this.lblCState);
            this.Controls.Add(this.lblHeadline);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DisplayDistance";
            this.Size = new System.Drawing.Size(620, 420);
            this.ResumeLayout(false);

        }
		#endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics grfx = e.Graphics;

            // This is the starting size. The loop adds a point before its first measure and steps
            // back one after its last, so the smallest font drawn is 10.
            int fontsize = 10;
            Font font = new Font("ARIAL", fontsize);
            SizeF size;
            Brush brush;
            StringFormat format = new StringFormat();
            if (this.m_Value != "")
            {
                // The reference text sets the smallest width the font is sized for, so short
                // values do not get huge text. For example, "25 mm" has 5 characters, fewer than
                // 8, so the font is sized for "10000 mm".
                String reference = "10000 mm";
                if (this.m_Value.Length > reference.Length)
                {
                    reference = this.m_Value;
                }

                // Grows the font one point at a time until the reference text no longer fits the
                // panel in width or height, then steps back to the last size that fit.
                do
                {
                    font.Dispose();
                    font = new Font("ARIAL", ++fontsize);
                    size = grfx.MeasureString(reference, font);
                }
                while (size.Width < this.Width && size.Height < this.Height);
                font.Dispose();
                font = new Font("ARIAL", --fontsize);
                size = grfx.MeasureString(reference, font);
                // The left edge centres the full measured width, but the rectangle itself is 75%
                // of that size. For example, with Width 620 and a measured width of 400, x is 110
                // and the width is 300.
                this.ClipRectangle = new Rectangle((this.Width - (int)(size.Width)) / 2, 30, (int)(0.75 *  size.Width), (int)(0.75 * size.Height));
                // The base is painted after ClipRectangle is set, so it uses the rectangle for the
                // current value.
                base.OnPaint(e);

                brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                format.Alignment = System.Drawing.StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                // The text is centred horizontally on Width/2, and its vertical centre is 30 plus
                // 75% of the measured height.
                grfx.DrawString(this.m_Value, font, brush, this.Width / 2, 30 + (int)(0.75 * size.Height), format);
                brush.Dispose();
                font.Dispose();
            }
            else
            {
                font.Dispose();
                // With no value, an empty rectangle goes to the base paint instead.
                this.ClipRectangle = Rectangle.Empty;
                base.OnPaint(e);
            }
            format.Dispose();

            grfx = null;
        }

		#region IBaseVariableManager Implementation 

        void IBaseVariableManager.InitializeControl(CWGenericSDKModule.IXPComponentManager componentmanager, IBaseDisplayManager displaymanager)
		{
            this.m_ComponentManager = componentmanager;
            this.m_DisplayManager = displaymanager;
            m_SDKVariableId = SDKComponentObserverDesc.GetNextId();
            // Only the VALUE attribute of OutputValue is observed, with this control as the
            // callback that receives updates.
            m_ComponentManager.AddComponent(VAR.OutputValue.ToString(), new CWGenericSDKModule.CWSingleObserver(SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ, VAR.OutputValue.ToString(), this, m_SDKVariableId, new SDKTYPELIBLib.enumSDKStdAttributeObserver[] { enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE }));
		}

        /// <summary>
        /// This signature matches DoOnUpdate so it can be queued through BeginInvoke.
        /// </summary>
        private delegate void DoOnUpdateDelegate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

        private void DoOnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
        {
            // This check is repeated because a call queued by BeginInvoke can run after the
            // control has been disposed.
            if (!this.IsDisposed)
            {
            

                switch (enObserver)
                {
                    case enumSDKStdAttributeObserver.SDKSTDATTRIBUTE_VALUE:
                        {
                            // Any value type is stored as its text form, and that text is what
                            // OnPaint draws.
                            this.m_Value = newValue.ToString();
                            // Invalidate(false) marks only this control for repainting, not its
                            // child controls.
                            this.Invalidate(false);
                            break;
                        }

                    default:
                        break;
                }
            }
        }

        void IXPObserverCallback.OnUpdate(int iVariable, SDKTYPELIBLib.enumSDKStdAttributeObserver enObserver, object newValue)
        {
            if (!this.IsDisposed)
            {
                // Updates may come from a thread other than the UI thread. BeginInvoke posts the
                // call to the UI thread without blocking the caller.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new DoOnUpdateDelegate(DoOnUpdate), iVariable, enObserver, newValue);
                }
                else
                {
                    DoOnUpdate(iVariable, enObserver, newValue);            
                }
            }
        }

		#endregion

    }
}
