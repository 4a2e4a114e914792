using System;
using System.Runtime.InteropServices; 

namespace CYLEVIO 
{
	/// <summary>
	/// Summary description for GroupBox.
	/// </summary>  
	[ComVisible(false)]
	public sealed class VDM28GroupBox : SELBERO.BaseUI.GenericControl.BaseGroupBox
	{
		// import needed windows XP-Theme-Functions // Namespace System.Runtime.InteropServices
		#region Need for Windows Explorer Theming
		[DllImport("uxtheme.dll",EntryPoint="SetWindowTheme",ExactSpelling=true,CharSet=CharSet.Auto)]
		//Windows API call used to set the window theme.
		private extern static int SetWindowTheme(IntPtr hwnd, string pszSubAppName, string pszSubIdList);
		#endregion
		/// <summary>
		/// System flat style lets the window theme draw the frame.
		/// </summary>
		public VDM28GroupBox()
		{
			// use the system flat style
			base.FlatStyle = System.Windows.Forms.FlatStyle.System;
		}

		// hide flat style and keep it system
		private new System.Windows.Forms.FlatStyle FlatStyle 
		{
			get { return System.Windows.Forms.FlatStyle.System; }
			set{} // nothing do to here
		}


		#region Theme Dependant
		//Event raised when handle is first created
		protected override void OnHandleCreated(EventArgs e)
		{
			// set the window theme
			try
			{
				// Any failure from the native theme call is swallowed, so base.OnHandleCreated
				// always runs.
				SetWindowTheme(this.Handle, "", "");
			}
			catch //Unexpected error
			{
			}

			//Call the base
			base.OnHandleCreated(e);

		}
		#endregion
	}
}
