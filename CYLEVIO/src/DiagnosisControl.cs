/*
 * Shows a scrollable diagnosis display below a header in a WinForms container that is exposed to
 * COM. It follows the same sequence as the other container controls: registration goes through
 * FDTGuiContainerControl, and construction builds the children before the colour and write
 * settings are applied. The write menu chosen here is the diagnosis menu.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

using SELBERO.BaseUI.Container;

namespace CYLEVIO
{
	/// <summary>
	/// Summary description for DiagnosisControl.
	/// </summary>	
	[ProgId("CyleVio.DiagnosisControl")]
	[ComVisible(true)]
	[Guid("5E1F3A37-3C5B-4045-8BF7-61C1427B4864")]
	 public class DiagnosisControl :  FDTBaseContainerControl
	{		
				
		#region Declares
		private global::CYLEVIO.DTMHeaderControl headerControl;
		/// <summary>
		/// This child is docked Fill and set to child index 0, so WinForms docks it last, after the
		/// bottom panel and the header. At the designed height of 475, it gets 475 - 100 - 4 = 371
		/// pixels.
		/// </summary>
		private global::CYLEVIO.DisplayDiagnosis ctrlDiagnosis;
		private System.Windows.Forms.Panel panelBottom;
		private System.ComponentModel.Container components = null;
		#endregion		
				
		#region Registration
		[ComRegisterFunction()]
		static void ComRegister(Type t)
		{
			FDTGuiContainerControl.ComRegisterGui(t);
		}
		[ComUnregisterFunction()]
		static void ComUnregister(Type t)
		{
			FDTGuiContainerControl.ComUnregisterGui(t);
		}
		#endregion
		
		#region Constructor

		/// <summary>
		/// Creates a new instance of <see cref="CYLEVIO.DiagnosisControl"/>.
		/// </summary>
		public DiagnosisControl():base(false)
		{	
			// Required by Designer
			InitializeComponent();
			
			this.BackColor = DTMCommon.Consts.CCOLOR_DEFBACKCOLOR;
			
			DefaultWriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AcceptAll;
			// Writes are accepted under the diagnosis menu name.
			SetWriteMenu(VAR.MenuDiagnosis.ToString());
		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Control.Dispose also disposes the header, the display and the panel that were added
			// to Controls.
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.headerControl = new global::CYLEVIO.DTMHeaderControl();
			this.ctrlDiagnosis = new global::CYLEVIO.DisplayDiagnosis();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// headerControl
			// 
			this.headerControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerControl.Location = new System.Drawing.Point(0, 0);
			this.headerControl.Name = "headerControl";
			this.headerControl.ShowBorder = false;
			this.headerControl.Size = new System.Drawing.Size(651, 100);
			this.headerControl.TabIndex = 0;
			this.headerControl.TabStop = false;
			// 
			// ctrlDiagnosis
			// 
			this.ctrlDiagnosis.AutoScroll = true;
			this.ctrlDiagnosis.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
			this.ctrlDiagnosis.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDiagnosis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDiagnosis.Location = new System.Drawing.Point(0, 100);
			this.ctrlDiagnosis.Name = "ctrlDiagnosis";
			this.ctrlDiagnosis.ShowLogo = false;
			this.ctrlDiagnosis.Size = new System.Drawing.Size(651, 351);
			this.ctrlDiagnosis.TabIndex = 0;
			// 
			// panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 471);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(651, 4);
			this.panelBottom.TabIndex = 4;
			// 
			// DiagnosisControl
			// 
			this.Controls.Add(this.ctrlDiagnosis);
			this.Controls.Add(this.headerControl);
			this.Controls.Add(this.panelBottom);
			this.Name = "DiagnosisControl";
			this.Size = new System.Drawing.Size(651, 475);
			this.Load += new System.EventHandler(this.Control_Load);
			this.Controls.SetChildIndex(this.panelBottom, 0);
			this.Controls.SetChildIndex(this.headerControl, 0);
			this.Controls.SetChildIndex(this.ctrlDiagnosis, 0);
			this.ResumeLayout(false);

		}
		#endregion
						
		private void Control_Load(object sender, System.EventArgs e)
		{
			headerControl.Visible = true;
			ctrlDiagnosis.Visible = true;
		}		
	}
}
