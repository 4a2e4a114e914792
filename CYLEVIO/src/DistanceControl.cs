/*
 * Shows a distance display below a header in a WinForms container that is exposed to COM. The
 * constructor lays out the header, the display and a 4-pixel bottom panel, then applies the shared
 * background colour. It also sets writes to accept all values under the measurement menu. COM
 * registration and unregistration go through FDTGuiContainerControl.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

using SELBERO.BaseUI.Container;

namespace CYLEVIO
{
	/// <summary>
	/// Summary description for DistanceControl.
	/// </summary>	
	[ComVisible(true)]
	[Guid("3F683113-5180-429F-B2BA-3641506EA56B")]
	[ProgId("CyleVio.DistanceControl")]
	
	
	 public class DistanceControl : FDTBaseContainerControl
	{
				
		#region Declares
		private global::CYLEVIO.DTMHeaderControl headerControl;
		/// <summary>
		/// This child uses its own bold 8.25-point Arial font rather than the container's font. Its
		/// explicit background colour likewise keeps it from taking on the container's colour.
		/// </summary>
		private global::CYLEVIO.DisplayDistance ctrlDistance;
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
		/// Creates a new instance of <see cref="CYLEVIO.DistanceControl"/>.
		/// </summary>
		public DistanceControl():base(false)
		{	
			// Required by Designer
			InitializeComponent();
			
			this.BackColor = DTMCommon.Consts.CCOLOR_DEFBACKCOLOR;
			
			DefaultWriteValueMode = SELBERO.BaseUI.enumWriteValueMode.AcceptAll;
			// The distance view is tied to the measurement menu, not to a menu named after
			// distance.
			SetWriteMenu(VAR.MenuMeasurement.ToString());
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
			// The base call disposes the child controls held in Controls.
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
			this.ctrlDistance = new global::CYLEVIO.DisplayDistance();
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
			// ctrlDistance
			// 
			this.ctrlDistance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(203)), ((System.Byte)(205)), ((System.Byte)(227)));
			this.ctrlDistance.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDistance.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDistance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctrlDistance.Location = new System.Drawing.Point(0, 100);
			this.ctrlDistance.Name = "ctrlDistance";
			this.ctrlDistance.ShowLogo = false;
			this.ctrlDistance.Size = new System.Drawing.Size(524, 272);
			this.ctrlDistance.TabIndex = 3;
			this.ctrlDistance.TabStop = false;
			// 
			// panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 392);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(524, 4);
			this.panelBottom.TabIndex = 4;
			// 
			// DistanceControl
			// 
			this.Controls.Add(this.ctrlDistance);
			this.Controls.Add(this.headerControl);
			this.Controls.Add(this.panelBottom);
			this.Name = "DistanceControl";
			this.Load += new System.EventHandler(this.Control_Load);
			this.Controls.SetChildIndex(this.panelBottom, 0);
			this.Controls.SetChildIndex(this.headerControl, 0);
			this.Controls.SetChildIndex(this.ctrlDistance, 0);
			this.ResumeLayout(false);

		}
		#endregion
						
		/// <summary>
		/// Runs on Load and shows the header and the display.
		/// </summary>
		private void Control_Load(object sender, System.EventArgs e)
		{
			headerControl.Visible = true;
			ctrlDistance.Visible = true;
		}

	}
}
