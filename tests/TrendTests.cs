/*
 * Tests the trend page: loading and saving trend files through the real file dialogs, which a
 * timer answers while they are modal. It also checks that unparsable lines are skipped, that
 * samples written to the TrendData variable are drawn, and that the page follows connection
 * changes. Each test gets a private temporary folder, a frame and the Trend GUI from the
 * constructor. Dispose disconnects if needed, resets the thread culture and deletes the folder
 * with everything saved into it. Chart contents are compared as text built by Points, so curve,
 * time of day and value must all match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxTRVIEWERLib;
using TRVIEWERLib;
using Xunit;

// Tests answer modal dialogs found in Application.OpenForms, which all test threads share: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CYLEVIO.Tests
{
    public class TrendTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format, 32 hex digits, keeps the folders of separate tests apart.
        /// </summary>
        private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "trend" + Guid.NewGuid().ToString("N"));
        private readonly Form m_Form = new Form { Size = new System.Drawing.Size(750, 500) };
        private readonly Frame.FdtFrame m_Frame = Frame.FdtFrame.Create();
        private readonly Control m_Gui;
        /// <summary>
        /// Names the open dialog listed, accumulated over Click calls until cleared.
        /// </summary>
        private readonly List<string> m_Listed = new List<string>();

        /// <summary>The frame opens the DTM's Trend function.</summary>
        public TrendTests()
        {
            Directory.CreateDirectory(m_Dir);
            FrameCallsTests.ForgetFileDialogState();
            // Uses the same one-level group expansion as the parameter tests; Single throws unless
            // exactly one entry is the Trend function.
            m_Gui = m_Frame.CreateGui(m_Frame.Dtm.GetFunctions().Entries.SelectMany(e => e.Group == null ? new[] { e } : e.Group.Entries.ToArray())
                .Single(e => e.FunctionId == (int)FUNCTION.TREND));
            m_Gui.Dock = DockStyle.Fill;
            m_Form.Controls.Add(m_Gui);
            m_Form.Show();
        }

        public void Dispose()
        {
            // Disconnect is called only when a test left the DTM online.
            if (m_Frame.Dtm.OnlineState == CWBaseDefinitions.FDT_STATE.STATE_ONLINE) m_Frame.Disconnect();
            // One test switches the thread to German culture, so the culture is reset to invariant
            // before the next test runs on this thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            m_Form.Dispose();
            Directory.Delete(m_Dir, true);
        }

        /// <summary>
        /// Looked up anew on each use; Single requires exactly one chart in the GUI.
        /// </summary>
        private AxTrend Chart { get { return All(m_Gui).OfType<AxTrend>().Single(); } }

        private static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }

        /// <summary>The user clicks the button and answers the file dialog it opens with the given name; when opening,
        /// the user first goes to the file's folder and the dialog's list of files is kept.</summary>
        private void Click(string button, string fileName)
        {
            // A WinForms timer ticks on the UI thread, and a modal dialog runs its own message
            // loop. The ticks therefore keep arriving while OnClick is blocked inside the dialog.
            Timer t = new Timer { Interval = 50 };
            int ticks = 0;
            t.Tick += (s, e) =>
            {
                // Copied with ToList because accepting a dialog closes it and changes OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A file dialog is recognised by an editable combo box of exactly the base
                    // type, so subclasses do not match.
                    ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (f == m_Form || name == null || f.AcceptButton == null) continue;
                    ListView files = All(f).OfType<ListView>().First();
                    // On the first tick of an open, the folder path is entered and accepted, which
                    // moves the dialog into that folder instead of closing it.
                    if (ticks++ == 0 && button == "btOpen") name.Text = m_Dir;
                    else if (files.Items.Count == 0 && ticks < 40) return; // the file list fills late
                    else
                    {
                        // Stopped before accepting so the closing dialog is not handled twice.
                        // After 40 ticks the name is entered even if the list is still empty.
                        t.Stop();
                        m_Listed.AddRange(files.Items.Cast<ListViewItem>().Select(i => i.Text));
                        name.Text = fileName;
                    }
                    ((Button)f.AcceptButton).PerformClick();
                }
            };
            t.Start();
            // Single requires exactly one control with that name anywhere in the GUI.
            Button b = (Button)All(m_Gui).Single(c => c.Name == button);
            // Raised directly: the designer leaves btSave disabled (Handling hlWrite) and btOpen hidden.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { EventArgs.Empty });
            // Reached only after the dialog has closed and OnClick has returned.
            t.Dispose();
        }

        /// <summary>Runs the window messages until the condition holds or ten seconds are up.</summary>
        private static bool Until(Func<bool> condition)
        {
            for (int i = 0; i < 500 && !condition(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            return condition();
        }

        private List<string> Points()
        {
            List<string> points = new List<string>();
            // Every curve of the enum is read, with points numbered from 1 up to the curve's
            // count. Each point becomes text such as "enA 10:00:00.125 1.25": x is converted from
            // an OLE date to time of day, and y is written in round-trip format with invariant
            // culture.
            foreach (enumCurveNumbers c in Enum.GetValues(typeof(enumCurveNumbers)))
                for (int i = 1; i <= Chart.GetDataXCount(c); i++)
                {
                    double x = 0, y = 0; int o = 0;
                    Chart.GetXData(c, i, ref x, 1);
                    Chart.GetYData(c, i, ref y, ref o, false, 1);
                    points.Add(c + " " + DateTime.FromOADate(x).ToString("HH:mm:ss.fff") + " " + y.ToString("R", System.Globalization.CultureInfo.InvariantCulture));
                }
            return points;
        }

        [Fact]
        public void SavedTrendOpensAsItWasSaved()
        {
            // A decimal-comma culture checks that reading and writing keep the file's dots
            // regardless.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");   // decimal comma
            string recorded = Path.Combine(m_Dir, "recorded.utrend");
            // Six lines: four samples share the first timestamp and two share the second, giving
            // one point each.
            File.WriteAllLines(recorded, new[] {
                "2019/06/12 10:00:00.125: DIST=1.25", "2019/06/12 10:00:00.125: Q1=1", "2019/06/12 10:00:00.125: Q2=0",
                "2019/06/12 10:00:00.125: SIGNAL=3", "2019/06/12 10:00:01.250: DIST=-0.5", "2019/06/12 10:00:01.250: Q1=0" });
            Click("btOpen", recorded);
            List<string> shown = Points();
            Assert.Contains("enA 10:00:00.125 1.25", shown);
            Assert.Contains("enA 10:00:01.250 -0.5", shown);
            Assert.Equal(6, shown.Count);

            Click("btSave", Path.Combine(m_Dir, "saved"));   // the user types a name without extension
            string saved = Path.Combine(m_Dir, "saved.utrend");
            // Saving writes the file back line for line unchanged.
            Assert.Equal(File.ReadAllLines(recorded), File.ReadAllLines(saved));

            // Cleared so that only the second open's listing is checked.
            m_Listed.Clear();
            Click("btOpen", saved);
            Assert.Contains("saved.utrend", m_Listed);       // the open dialog offers the saved file
            Assert.Equal(shown, Points());
        }

        [Fact]
        public void MalformedLinesAreSkipped()
        {
            string file = Path.Combine(m_Dir, "bad.utrend");
            // Only the first line and the lower-case q1 line parse; the invalid month, the unknown
            // name FOO, the garbage line and the empty line are dropped.
            File.WriteAllLines(file, new[] {
                "2019/06/12 10:00:00.125: DIST=1.5", "2019/13/12 10:00:00.250: DIST=2", "2019/06/12 10:00:00.375: FOO=1",
                "garbage", "", "2019/06/12 10:00:00.625: q1=1" });
            Click("btOpen", file);
            // q1 is accepted despite its case and goes to curve enB.
            Assert.Equal(new[] { "enA 10:00:00.125 1.5", "enB 10:00:00.625 1" }, Points());
            // The x range spans exactly the first and last accepted samples.
            Assert.Equal(new DateTime(2019, 6, 12, 10, 0, 0, 125), DateTime.FromOADate(Chart.XScActualRangeMin));
            Assert.Equal(new DateTime(2019, 6, 12, 10, 0, 0, 625), DateTime.FromOADate(Chart.XScActualRangeMax));
        }

        [Fact]
        public void SamplesWrittenToTrendDataReachTheCurves()
        {
            AxTrend chart = Chart;
            CWGenericBase.CWGenericDataType data = m_Frame.Dtm.BOModule.Objects.Single(o => o.Name == "TrendData");
            foreach (string t in new[] { "10:00:00.000", "10:00:00.100", "10:00:00.300" })   // cycle 250 ms: the middle one is dropped
            {
                // Traced: 0.000 is kept, 0.100 lies within 250 ms of it and is dropped, and 0.300
                // is kept, giving two points.
                data.Value = "2019/06/12 " + t + ": DIST=1234";
                data.Value = "2019/06/12 " + t + ": SIGNAL=2";
            }
            Assert.Equal(2, chart.GetDataXCount(enumCurveNumbers.enA));
            double y = 0; int o = 0;
            chart.GetYData(enumCurveNumbers.enA, 2, ref y, ref o, false, 1);
            // 1234 becomes 1.234 on the curve, a factor of 1000 that matches the axis in metres.
            Assert.Equal(1.234, y);
            Assert.Equal(2, chart.GetDataXCount(enumCurveNumbers.enD));
            // While DIST is shown, its axis caption carries "(DIST)"; unticking the box drops it.
            Assert.Equal("Distance [m] (DIST)", chart.get_YScText(enumDataScaleNumbers.enB));

            All(m_Gui).OfType<CheckBox>().Single(c => c.Name == "chkTrendDIST").Checked = false;   // the user unticks DIST
            Assert.False(chart.get_CurveVisible(enumCurveNumbers.enA));
            Assert.True(chart.get_CurveVisible(enumCurveNumbers.enD));
            Assert.Equal("Distance [m]", chart.get_YScText(enumDataScaleNumbers.enB));
        }

        [Fact]
        public void ConnectionNoticesReachTheTrendPage()
        {
            Control open = All(m_Gui).Single(c => c.Name == "btOpen");
            Assert.True(m_Frame.Connect());
            // Once connected, the open button enables and the polled distance is drawn.
            Assert.True(Until(() => open.Enabled && Chart.GetDataXCount(enumCurveNumbers.enA) > 0));   // the polled distance is drawn

            m_Frame.Disconnect();
            // Disconnecting disables the button and empties the curve.
            Assert.True(Until(() => !open.Enabled && Chart.GetDataXCount(enumCurveNumbers.enA) == 0));
        }
    }
}
