/*
 * Draws a sensor body image with three LED controls laid over it and ties each LED to a device
 * variable by name. InitializeComponent creates the LEDs with empty variable names, and the
 * constructor then sets their names and adjusts their look.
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
	/// Summary description for CtrlSensorFront.
	/// </summary>
	[ComVisible(false)]
	public class CtrlSensorFront : System.Windows.Forms.UserControl
	{
		private CtrlLED ledEmitter;
		private System.Windows.Forms.PictureBox picSensor;
		private CtrlLED ledMark;
		private CtrlLED ledConnect;

		private System.ComponentModel.Container components;

		public CtrlSensorFront()
		{
			InitializeComponent();

			// These assignments must come after InitializeComponent, which creates the LEDs and
			// sets VariableName to an empty string.
			ledEmitter.VariableName = VAR.EmitterColor.ToString();
			ledEmitter.GrayTransparent = true;
            ledEmitter.DrawBorder = false;

			ledMark.VariableName = VAR.DeviceYellowLED.ToString();
			// This replaces the designer's value of false for ledMark and ledConnect. After
			// construction all three LEDs use GrayTransparent and draw no border.
			ledMark.GrayTransparent = true;
            ledMark.Rectangular = true;
			ledMark.DrawBorder = false;

			ledConnect.VariableName = VAR.DeviceGreenLED.ToString();
			ledConnect.GrayTransparent = true;
            ledConnect.Rectangular = true;
            ledConnect.DrawBorder = false;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CtrlSensorFront));
			this.picSensor = new System.Windows.Forms.PictureBox();
			this.ledEmitter = new CYLEVIO.CtrlLED();
			this.ledMark = new CYLEVIO.CtrlLED();
			this.ledConnect = new CYLEVIO.CtrlLED();
			this.SuspendLayout();
			// 
			// picSensor
			// 
			this.picSensor.Image = ((System.Drawing.Image)(resources.GetObject("picSensor.Image")));
			this.picSensor.Location = new System.Drawing.Point(0, 0);
			this.picSensor.Name = "picSensor";
			this.picSensor.Size = new System.Drawing.Size(47, 183);
			this.picSensor.TabIndex = 111;
			this.picSensor.TabStop = false;
			// 
			// ledEmitter
			// 
			this.ledEmitter.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
			this.ledEmitter.BackColor = System.Drawing.SystemColors.Control;
			this.ledEmitter.DrawBorder = true;
			this.ledEmitter.FixColor = 0;
			this.ledEmitter.GradientFill = true;
			this.ledEmitter.GrayTransparent = true;
			this.ledEmitter.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
			this.ledEmitter.Location = new System.Drawing.Point(14, 32);
			this.ledEmitter.Name = "ledEmitter";
			this.ledEmitter.NotValidTransparent = false;
			this.ledEmitter.Rectangular = false;
			this.ledEmitter.Size = new System.Drawing.Size(22, 22);
			this.ledEmitter.TabIndex = 112;
            this.ledEmitter.UseValidity = true;
            this.ledEmitter.VariableName = "";
			// 
			// ledMark
			// 
			this.ledMark.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
			this.ledMark.BackColor = System.Drawing.SystemColors.Control;
			this.ledMark.DrawBorder = true;
			this.ledMark.FixColor = 0;
			this.ledMark.GradientFill = true;
			this.ledMark.GrayTransparent = false;
			this.ledMark.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
			this.ledMark.Location = new System.Drawing.Point(11, 0);
			this.ledMark.Name = "ledMark";
			this.ledMark.NotValidTransparent = false;
			this.ledMark.Rectangular = true;
			this.ledMark.Size = new System.Drawing.Size(13, 12);
			this.ledMark.TabIndex = 113;
            this.ledMark.UseValidity = true;
            this.ledMark.VariableName = "";
			// 
			// ledConnect
			// 
			this.ledConnect.AccessType = SDKTYPELIBLib.enumSDKAccessType.SDKACCESS_READ;
			this.ledConnect.BackColor = System.Drawing.SystemColors.Control;
			this.ledConnect.DrawBorder = true;
			this.ledConnect.FixColor = 0;
			this.ledConnect.GradientFill = true;
			this.ledConnect.GrayTransparent = false;
			this.ledConnect.LabelUsage = SELBERO.BaseUI.enumSDKLabelUsage.NORMAL;
			this.ledConnect.Location = new System.Drawing.Point(24, 0);
			this.ledConnect.Name = "ledConnect";
			this.ledConnect.NotValidTransparent = false;
			this.ledConnect.Rectangular = true;
			this.ledConnect.Size = new System.Drawing.Size(13, 12);
			this.ledConnect.TabIndex = 114;
            this.ledConnect.UseValidity = true;
            this.ledConnect.VariableName = "";
			// 
			// CtrlSensorFront
			// 
			this.Controls.Add(this.ledMark);
			this.Controls.Add(this.ledConnect);
			this.Controls.Add(this.ledEmitter);
			this.Controls.Add(this.picSensor);
			this.Name = "CtrlSensorFront";
			this.Size = new System.Drawing.Size(47, 183);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
