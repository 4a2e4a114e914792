/*
 * Hosts the service page as a COM-visible Windows Forms container, with a header docked at the
 * top, a DisplayService panel filling the middle and a 4-pixel empty panel at the bottom. The
 * constructor builds this layout, sets the background colour and write mode, and names the write
 * menu. Load then makes the header and service panel visible.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SELBERO.BaseUI.Container;
using DTMCommon;

namespace CYLEVIO
{
	///  <summary>
	/// Summary description for Control.
	/// </summary>
	[Guid( "EB5D1092-4210-417C-B4AA-B8F6FA3CAF68" )]
	[ProgId( "CyleVio.ServiceControl" )]
	[ComVisible( true )]
	public class ServiceControl : FDTBaseContainerControl
	{
		#region Variables

		DTMHeaderControl headerControl;
		private CYLEVIO.DisplayService ctrlService;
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
		public ServiceControl() : base( false )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.BackColor = Consts.CCOLOR_DEFBACKCOLOR;
			DefaultWriteValueMode = SELBERO.BaseUI.enumWriteValueMode.STAY;
			// The menu name is the enum member's text, so renaming VAR.MenuService changes the
			// string passed here.
			SetWriteMenu( VAR.MenuService.ToString() );
		}

		#endregion

		#region Public Overriden Methods

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call releases the designer container; the base class is
			// disposed in both cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}

			base.Dispose( disposing );
		}
		#endregion

		#endregion

		#region ComRegister

		[ComRegisterFunction]
		static void ComRegister( Type t )
		{
			// COM registration calls this with this control's type and hands it to the base GUI
			// helper.
			FDTGuiContainerControl.ComRegisterGui( t ); //post action
		}

		[ComUnregisterFunction]
		static void ComUnregister( Type t )
		{
			// Counterpart of ComRegister, called on COM unregistration with the same type.
			FDTGuiContainerControl.ComUnregisterGui( t ); //post action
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
            this.ctrlService = new CYLEVIO.DisplayService();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // headerControl
            // 
            this.headerControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerControl.Location = new System.Drawing.Point( 0, 0 );
            this.headerControl.Name = "headerControl";
            this.headerControl.Size = new System.Drawing.Size( 524, 100 );
            this.headerControl.TabIndex = 0;
            this.headerControl.TabStop = false;
            // 
            // ctrlService
            // 
            this.ctrlService.AutoScroll = true;
            this.ctrlService.ClipRectangle = new System.Drawing.Rectangle( 0, 0, 0, 0 );
            this.ctrlService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlService.Location = new System.Drawing.Point( 0, 100 );
            this.ctrlService.Name = "ctrlService";
            this.ctrlService.ShowLogo = false;
            this.ctrlService.Size = new System.Drawing.Size( 524, 292 );
            this.ctrlService.TabIndex = 0;
            // 
            // panelBottom
            // 
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point( 0, 392 );
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size( 524, 4 );
            this.panelBottom.TabIndex = 4;
            // 
            // ServiceControl
            // 
            this.Controls.Add( this.ctrlService );
            this.Controls.Add( this.headerControl );
            this.Controls.Add( this.panelBottom );
            this.Name = "ServiceControl";
            this.Load += new System.EventHandler( this.Control_Load );
            this.ResumeLayout( false );

		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Runs once the control first loads, after the constructor has set up the layout.
		/// </summary>
		private void Control_Load( object sender, EventArgs e )
		{
			headerControl.Visible = true;
			ctrlService.Visible = true;
		}

		#endregion
	}
}
