// Stand-in for the FDT frame application's window: the DTM's functions and the frame's own commands.
using System;
using System.Windows.Forms;

namespace Frame
{
    public partial class FrameForm : Form
    {
        public FdtFrame Frame { get; }

        public FrameForm(FdtFrame frame, string[] args)
        {
            Frame = frame;
            Text = "FDT frame";
            OnStart(args);
        }

        /// <summary>The online part (FrameForm.Online.cs) adds its commands and options here.</summary>
        partial void OnStart(string[] args);
        partial void AddOnlineCommands(ToolStripMenuItem menu);
    }
}
