/*
 * Shows one of three overlapping images of equal size at the same spot. The visible image is the
 * one in front, so the others are covered rather than hidden. The Inverted and TriState setters
 * each store their flag and then call UpdatePicture. UpdatePicture brings the chosen image
 * forward, so the picture follows whatever the two flags were last set to.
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
	/// Summary description for CtrlModeInactive.
	/// </summary>
	[ComVisible(false)]
	public class CtrlModeInactive : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.PictureBox picData1;
		private System.Windows.Forms.PictureBox picData0;

		private bool m_Inverted;
		private System.Windows.Forms.PictureBox picDataTriState;
		private bool m_TriState;

		public CtrlModeInactive()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlModeInactive));
			this.picData1 = new System.Windows.Forms.PictureBox();
			this.picData0 = new System.Windows.Forms.PictureBox();
			this.picDataTriState = new System.Windows.Forms.PictureBox();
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
			// picDataTriState
			// 
			this.picDataTriState.BackColor = System.Drawing.Color.Transparent;
			this.picDataTriState.Image = ((System.Drawing.Image)(resources.GetObject("picDataTriState.Image")));
			this.picDataTriState.Location = new System.Drawing.Point(0, 0);
			this.picDataTriState.Name = "picDataTriState";
			this.picDataTriState.Size = new System.Drawing.Size(300, 90);
			this.picDataTriState.TabIndex = 3;
			this.picDataTriState.TabStop = false;
			// 
			// CtrlModeInactive
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.picDataTriState);
			this.Controls.Add(this.picData0);
			this.Controls.Add(this.picData1);
			this.Name = "CtrlModeInactive";
			this.Size = new System.Drawing.Size(300, 90);
			this.ResumeLayout(false);
		}
		#endregion

		// get the proper picture to display
		private void UpdatePicture()
		{
            // TriState takes priority over Inverted: if both are true, the tri-state image is
            // shown. Inverted only decides between the other two images once TriState is false.
            if (m_TriState)
            {
                picDataTriState.BringToFront();
            }
            else if (m_Inverted)
            {
				picData1.BringToFront();
            }
            else
            {
				picData0.BringToFront();
            }
		}

		public bool Inverted
		{
			get { return m_Inverted; }
			set
			{
				m_Inverted = value;
				UpdatePicture();
			}
		}

		public bool TriState
		{
			get { return m_TriState; }
            set
            {
                m_TriState = value;
                UpdatePicture();
            }
        }
    }
}
