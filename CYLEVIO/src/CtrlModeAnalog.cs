/*
 * Displays one of six overlapping pictures, selected by two integers: an analog mode and a
 * substitute value mode. Setting either property calls UpdatePicture, which brings the matching
 * picture to the front.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYLEVIO
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class CtrlModeAnalog : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.PictureBox picData0;
		private System.Windows.Forms.PictureBox picData1;
		/// <summary>
		/// Both modes start at 0, but the constructor does not call UpdatePicture. picData12, added
		/// first, therefore stays in front until a property is set.
		/// </summary>
		private int     m_AnalogMode = 0;
		private System.Windows.Forms.PictureBox picData2;
		private System.Windows.Forms.PictureBox picData11;
		private System.Windows.Forms.PictureBox picData10;
		private System.Windows.Forms.PictureBox picData12;
		private int m_SubstituteValueMode = 0;

		#region Constructor
		public CtrlModeAnalog()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlModeAnalog));
			this.picData0 = new System.Windows.Forms.PictureBox();
			this.picData1 = new System.Windows.Forms.PictureBox();
			this.picData11 = new System.Windows.Forms.PictureBox();
			this.picData10 = new System.Windows.Forms.PictureBox();
			this.picData12 = new System.Windows.Forms.PictureBox();
			this.picData2 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// picData0
			// 
			this.picData0.BackColor = System.Drawing.Color.Transparent;
			this.picData0.Image = ((System.Drawing.Image)(resources.GetObject("picData0.Image")));
			this.picData0.Location = new System.Drawing.Point(0, 0);
			this.picData0.Name = "picData0";
			this.picData0.Size = new System.Drawing.Size(300, 90);
			this.picData0.TabIndex = 1;
			this.picData0.TabStop = false;
			// 
			// picData1
			// 
			this.picData1.BackColor = System.Drawing.Color.Transparent;
			this.picData1.Image = ((System.Drawing.Image)(resources.GetObject("picData1.Image")));
			this.picData1.Location = new System.Drawing.Point(0, 0);
			this.picData1.Name = "picData1";
			this.picData1.Size = new System.Drawing.Size(300, 90);
			this.picData1.TabIndex = 2;
			this.picData1.TabStop = false;
			// 
			// picData11
			// 
			this.picData11.BackColor = System.Drawing.Color.Transparent;
			this.picData11.Image = ((System.Drawing.Image)(resources.GetObject("picData11.Image")));
			this.picData11.Location = new System.Drawing.Point(0, 0);
			this.picData11.Name = "picData11";
			this.picData11.Size = new System.Drawing.Size(300, 90);
			this.picData11.TabIndex = 4;
			this.picData11.TabStop = false;
			// 
			// picData10
			// 
			this.picData10.BackColor = System.Drawing.Color.Transparent;
			this.picData10.Image = ((System.Drawing.Image)(resources.GetObject("picData10.Image")));
			this.picData10.Location = new System.Drawing.Point(0, 0);
			this.picData10.Name = "picData10";
			this.picData10.Size = new System.Drawing.Size(300, 90);
			this.picData10.TabIndex = 5;
			this.picData10.TabStop = false;
			// 
			// picData12
			// 
			this.picData12.BackColor = System.Drawing.Color.Transparent;
			this.picData12.Image = ((System.Drawing.Image)(resources.GetObject("picData12.Image")));
			this.picData12.Location = new System.Drawing.Point(0, 0);
			this.picData12.Name = "picData12";
			this.picData12.Size = new System.Drawing.Size(300, 90);
			this.picData12.TabIndex = 6;
			this.picData12.TabStop = false;
			// 
			// picData2
			// 
			this.picData2.BackColor = System.Drawing.Color.Transparent;
			this.picData2.Image = ((System.Drawing.Image)(resources.GetObject("picData2.Image")));
			this.picData2.Location = new System.Drawing.Point(0, 0);
			this.picData2.Name = "picData2";
			this.picData2.Size = new System.Drawing.Size(300, 90);
			this.picData2.TabIndex = 7;
			this.picData2.TabStop = false;
			// 
			// CtrlModeAnalog
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.picData12);
			this.Controls.Add(this.picData11);
			this.Controls.Add(this.picData10);
			this.Controls.Add(this.picData2);
			this.Controls.Add(this.picData1);
			this.Controls.Add(this.picData0);
			this.Name = "CtrlModeAnalog";
			this.Size = new System.Drawing.Size(300, 96);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// All six pictures overlap at (0,0) with the same size, so the one brought to front is the
		/// one shown. Any non-zero SubstituteValueMode selects the 1x pictures. Any AnalogMode other
		/// than 1 or 2 is treated as 0, so 5 with substitute mode 3 shows picData10.
		/// </summary>
		private void UpdatePicture()
		{
			switch (m_AnalogMode)
			{
				case 1:
					if (m_SubstituteValueMode == 0)
					{
						picData1.BringToFront ();
					}
					else
					{
						picData11.BringToFront ();
					}
					break;
				case 2:
					if (m_SubstituteValueMode == 0)
					{
						picData2.BringToFront ();
					}
					else
					{
						picData12.BringToFront ();
					}
					break;
				default:
					if (m_SubstituteValueMode == 0)
					{
						picData0.BringToFront ();
					}
					else
					{
						picData10.BringToFront ();
					}
					break;
			}
		}

		#region Properties
		public int AnalogMode {
			get { return m_AnalogMode;}
			set 
			{ 
				// Each setter refreshes the picture even when the value is unchanged. Setting both
				// modes calls UpdatePicture twice, and only the second result stays visible.
				m_AnalogMode = value;
				UpdatePicture ();
			}
		}

		public int SubstituteValueMode {
			get { return m_SubstituteValueMode;}
			set 
			{ 
				m_SubstituteValueMode = value;
				UpdatePicture ();
			}
		}
		#endregion
	}
}
