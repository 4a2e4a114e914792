/*
 * Hosts the trend page as a COM-visible Windows Forms container, with a borderless header at the
 * top, a DisplayTrend panel filling the middle and a 4-pixel empty bottom panel. The constructor
 * builds the layout, then sets the background colour, the write mode and the write menu name taken
 * from VAR.MenuTrend. Load makes the header and trend panel visible. COM registration and
 * unregistration go through the base GUI helpers.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DTMCommon;

namespace CYLEVIO
{
    /// <summary>
	/// Summary description for TrendControl.
	/// </summary>
	[Guid( "4622B2E1-BEFB-43FE-8179-74ECBEC2D84F" )]
	[ProgId( "CyleVio.TrendControl" )]
    [ComVisible(true)]
    public class TrendControl : SELBERO.BaseUI.Container.FDTBaseContainerControl
    {
        #region Variables

        DTMHeaderControl headerControl;
		private DisplayTrend ctrlTrend;
        private System.Windows.Forms.Panel panelBottom;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor
		
		/// <summary>
		/// Constructor
		/// </summary>
		public TrendControl() : base( false )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            this.BackColor = Consts.CCOLOR_DEFBACKCOLOR;
            DefaultWriteValueMode = SELBERO.BaseUI.enumWriteValueMode.STAY;
			// This passes the member's name as text, so renaming VAR.MenuTrend changes the menu
			// string.
			SetWriteMenu( VAR.MenuTrend.ToString() );
		}

		#endregion

        #region public Overriden Methods

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose call releases the designer container; the base class is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion 

        #endregion

        #region ComRegister

        [ComRegisterFunction]
        static void ComRegister(Type t)
        {
            // COM registration calls this with this control's type and forwards it to the base GUI
            // helper.
            SELBERO.BaseUI.Container.FDTGuiContainerControl.ComRegisterGui(t); //post action
        }

        [ComUnregisterFunction]
        static void ComUnregister(Type t)
        {
            // Counterpart of ComRegister, called on COM unregistration with the same type.
            SELBERO.BaseUI.Container.FDTGuiContainerControl.ComUnregisterGui(t); //post action
        }

		#endregion

		#region Designer-Generated Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.headerControl = new CYLEVIO.DTMHeaderControl();
            this.ctrlTrend = new CYLEVIO.DisplayTrend();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // headerControl
            // 
            this.headerControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerControl.Location = new System.Drawing.Point(0, 0);
            this.headerControl.Name = "headerControl";
            this.headerControl.ShowBorder = false;
            this.headerControl.Size = new System.Drawing.Size(524, 100);
            this.headerControl.TabIndex = 0;
            this.headerControl.TabStop = false;
            // 
            // ctrlTrend
            // 
            this.ctrlTrend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(205)))), ((int)(((byte)(227)))));
            this.ctrlTrend.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.ctrlTrend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTrend.Location = new System.Drawing.Point(0, 100);
            this.ctrlTrend.Name = "ctrlTrend";
            this.ctrlTrend.ShowLogo = false;
            this.ctrlTrend.Size = new System.Drawing.Size(524, 272);
            this.ctrlTrend.TabIndex = 3;
            this.ctrlTrend.TabStop = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 392);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(524, 4);
            this.panelBottom.TabIndex = 4;
            // 
            // TrendControl
            // 
            this.Controls.Add(this.ctrlTrend);
            this.Controls.Add(this.headerControl);
            this.Controls.Add(this.panelBottom);
            this.Name = "TrendControl";
            this.Load += new System.EventHandler(this.Control_Load);
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.headerControl, 0);
            this.Controls.SetChildIndex(this.ctrlTrend, 0);
            this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers

		#region Load
		/// <summary>
		/// Runs once the control first loads; it only shows the two child controls.
		/// </summary>
		private void Control_Load( object sender, EventArgs e )
		{
			headerControl.Visible = true;
			ctrlTrend.Visible = true;
		}
		#endregion

		#endregion

	}
}
