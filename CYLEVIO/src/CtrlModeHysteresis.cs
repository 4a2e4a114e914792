/*
 * Shows one of two overlapping pictures and switches between them whenever the Inverted flag is
 * assigned.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYLEVIO
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class CtrlModeHysteresis : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.PictureBox picData1;
		private System.Windows.Forms.PictureBox picData0;
		/// <summary>
		/// Starts false, but picData1 is added first, so it sits in front until Inverted is first
		/// assigned.
		/// </summary>
		private bool    m_Inverted = false;

		#region Constructor
		public CtrlModeHysteresis()
		{
			InitializeComponent();
		}
		#endregion

		#region Dispose
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose ();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlModeHysteresis));
			this.picData1 = new System.Windows.Forms.PictureBox();
			this.picData0 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// picData1
			// 
			this.picData1.BackColor = System.Drawing.Color.Transparent;
			this.picData1.Image = ((System.Drawing.Image)(resources.GetObject("picData1.Image")));
			this.picData1.Location = new System.Drawing.Point(0, 0);
			this.picData1.Name = "picData1";
			this.picData1.Size = new System.Drawing.Size(300, 90);
			this.picData1.TabIndex = 1;
			this.picData1.TabStop = false;
			// 
			// picData0
			// 
			this.picData0.BackColor = System.Drawing.Color.Transparent;
			this.picData0.Image = ((System.Drawing.Image)(resources.GetObject("picData0.Image")));
			this.picData0.Location = new System.Drawing.Point(0, 0);
			this.picData0.Name = "picData0";
			this.picData0.Size = new System.Drawing.Size(300, 90);
			this.picData0.TabIndex = 2;
			this.picData0.TabStop = false;
			// 
			// CtrlModeHysteresis
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.picData1);
			this.Controls.Add(this.picData0);
			this.Name = "CtrlModeHysteresis";
			this.Size = new System.Drawing.Size(300, 90);
			this.ResumeLayout(false);
		}
		#endregion

		#region Inverted
		public bool Inverted {
			set 
			{ 
				m_Inverted = value;
				// true brings picData1 to the front and false brings picData0. Assigning the same
				// value again still reorders the pictures.
				if (m_Inverted)
				{
					picData1.BringToFront ();
				}
				else
				{
					picData0.BringToFront ();
				}
			}
			get {return m_Inverted;}
		}
		#endregion
	}
}
