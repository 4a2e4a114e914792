// Stand-in for the FDT frame application: creates the DTM by its ProgId and runs its functions.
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
            Application.Run(new Form { Text = "FDT frame" });
        }
    }
}
