/*
 * Shows one of two overlapping 300x90 images, chosen by the Inverted flag. Both boxes sit at the
 * origin with transparent backgrounds, and the visible one is whichever was last brought to the
 * front.
 */
#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

#endregion

namespace CYLEVIO
{
	/// <summary>
	/// Summary description for CtrlModeThreshold.
	/// </summary>
	[ComVisible(false)]
	public class CtrlModeThreshold : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.PictureBox picData1;
		private System.Windows.Forms.PictureBox picData0;

		private bool m_Inverted;

		public CtrlModeThreshold()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlModeThreshold));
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
			// CtrlModeThreshold
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.picData1);
			this.Controls.Add(this.picData0);
			this.Name = "CtrlModeThreshold";
			this.Size = new System.Drawing.Size(300, 90);
			this.ResumeLayout(false);
		}
		#endregion

		public bool Inverted
		{
			get { return m_Inverted; }
			set 
			{
				m_Inverted = value;
				// Every assignment re-runs this choice, even one that repeats the current value.
				// True brings picData1 forward, false brings picData0 forward, and neither box is
				// ever hidden.
				if (m_Inverted)
				{
					picData1.BringToFront();
				}
				else
				{
					picData0.BringToFront();
				}
			}
		}
	}
}
