// Stand-in for the FDT frame application: the start. Creates the DTM by its ProgId and shows the frame window.
using System;
using System.Windows.Forms;

namespace Frame
{
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new FrameForm(FdtFrame.Create(), args));
        }
    }
}
