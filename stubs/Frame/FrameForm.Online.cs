// Stand-in for the FDT frame application's window, online part: the start option for other sensor ids and the
// menu commands Connect, Disconnect, Upload, Download and the simulated distance.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Frame
{
    public partial class FrameForm
    {
        /// <summary>Start option "--sensor-ids=V1,V2,D1,D2,D3" (decimal bytes): the simulated sensor reports these
        /// vendor and device ids, e.g. to try the "device not compatible" path.</summary>
        partial void OnStart(string[] args)
        {
            foreach (string arg in args ?? new string[0])
            {
                if (!arg.StartsWith("--sensor-ids=", StringComparison.Ordinal)) continue;
                string[] ids = arg.Substring("--sensor-ids=".Length).Split(',');
                if (ids.Length != 5) continue;
                byte[] b = Array.ConvertAll(ids, s => byte.Parse(s.Trim(), CultureInfo.InvariantCulture));
                Frame.Sensor.SetIds(b[0], b[1], b[2], b[3], b[4]);
            }
        }

        partial void AddOnlineCommands(ToolStripMenuItem menu)
        {
            menu.DropDownItems.Add("Connect", null, delegate { if (!Frame.Connect()) MessageBox.Show(this, "Connect could not be started."); });
            menu.DropDownItems.Add("Disconnect", null, delegate { Frame.Disconnect(); });
            menu.DropDownItems.Add("Upload", null, delegate { if (!Frame.Upload()) MessageBox.Show(this, "Upload could not be started."); });
            menu.DropDownItems.Add("Download", null, delegate { if (!Frame.Download()) MessageBox.Show(this, "Download could not be started."); });
            menu.DropDownItems.Add("Simulated distance...", null, delegate { AskDistance(); });
            // the DTM reports these from its communication thread
            Frame.Dtm.Delegates.DelegateStateChanged += (oldState, newState) => ShowOnline(newState.ToString());
            Frame.Dtm.UploadFinished += (invokeId, success) => ShowOnline(success ? "Upload done" : "Upload failed");
            Frame.Dtm.DownloadFinished += (invokeId, success) => ShowOnline(success ? "Download done" : "Download failed");
        }

        void ShowOnline(string text)
        {
            if (IsHandleCreated) BeginInvoke((Action)delegate { m_Status.Text = Frame.Dtm.DtmDeviceName + ": " + text; });
        }

        void AskDistance()
        {
            using (Form dialog = new Form())
            {
                NumericUpDown value = new NumericUpDown { Minimum = 0, Maximum = 20000, DecimalPlaces = 1, Increment = 10, Value = (decimal)Frame.Sensor.Distance, Left = 10, Top = 10, Width = 120 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 140, Top = 8 };
                dialog.Text = "Simulated distance (mm)";
                dialog.ClientSize = new System.Drawing.Size(230, 45);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.Controls.Add(value);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                if (dialog.ShowDialog(this) == DialogResult.OK) Frame.SetDistance((double)value.Value);
            }
        }
    }
}
