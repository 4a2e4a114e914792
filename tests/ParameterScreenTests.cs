/*
 * Drives the parameter and about screens the way a user would: it reaches their private controls
 * through reflection, sets them, and checks both what the screens show and the values that land in
 * the DTM's business-object variables. xUnit builds a new test-class instance for each test, so
 * each test gets its own frame and form from the field initialisers. Each test opens one function
 * with Open, and Dispose closes the form afterwards. Each lookup through F names a private field,
 * and a wrong name surfaces as a NullReferenceException inside the test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CWBaseDefinitions;
using CWGenericBase;
using Frame;
using SELBERO.BaseUI.Container;
using Xunit;

namespace CYLEVIO.Tests
{
    /// <summary>The Parameter and About functions, opened as the frame opens a GUI function: by ProgId, then InitializeGui(dtm).</summary>
    public class ParameterScreenTests : IDisposable
    {
        private readonly FdtFrame m_Frame = FdtFrame.Create();
        private readonly Form m_Form = new Form { Width = 1000, Height = 560 };

        private FDTBaseContainerControl Open(string progId)
        {
            // Only one level of grouping is expanded: an entry with a Group is replaced by that
            // group's entries. A function nested deeper is not found, and Single throws unless
            // exactly one entry carries the ProgId.
            var function = m_Frame.Dtm.GetFunctions().Entries.SelectMany(e => e.Group == null ? new[] { e } : e.Group.Entries.ToArray())
                .Single(e => e.GuiProgId == progId);
            // The cast throws InvalidCastException if the frame hands back a GUI that is not a
            // container control.
            var gui = (FDTBaseContainerControl)m_Frame.CreateGui(function);
            gui.Dock = DockStyle.Fill;
            m_Form.Controls.Add(gui);
            // Showing the form and pumping pending messages gives the controls handles and layout.
            // Control.Visible reads false while any parent is hidden, so every page-visibility
            // check depends on this step.
            m_Form.Show();
            Application.DoEvents();
            return gui;
        }

        /// <summary>
        /// Only non-public instance fields declared on the runtime type itself are found, so a
        /// private field of a base class yields null here.
        /// </summary>
        private static T F<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// First throws when no variable has the name, and it takes the earliest match if names
        /// repeat.
        /// </summary>
        private CWGenericDataType V(string name) => m_Frame.Dtm.BOModule.Objects.First(o => o.Name == name);

        public void Dispose() { m_Form.Dispose(); }

        [Fact]
        public void EveryTreeEntryShowsItsPage()
        {
            var gui = Open("CyleVio.ParameterControl");
            var tree = F<C1.Win.C1FlexGrid.C1FlexGrid>(F<object>(gui, "treeControl"), "treeData");
            Assert.True(F<Control>(gui, "dispIdentification").Visible || F<Control>(gui, "dispInfo").Visible);
            Assert.Equal("Identification", tree[0, "TITLE"]);
            // Index i is the page expected for tree row i; rows 1 and 2 both lead to the
            // measurement configuration page.
            string[] pages = { "dispIdentification", "dispConfigurationMeasurement", "dispConfigurationMeasurement", "dispConfigurationInputData",
                "displayConfigurationUserInterface", "dispOutput1", "dispOutput2", "dispDiagnosis", "displayDistance", "dispTrend", "dispService", "dispAbout" };
            // Row 0 is covered by the checks above, so selection starts at row 1 and ends at the
            // about page on row 11.
            for (int row = 1; row < pages.Length; row++)
            {
                tree.Select(row, 0);
                Assert.True(F<Control>(gui, pages[row]).Visible, pages[row]);
                Assert.DoesNotContain("#", (string)tree[row, "TITLE"]);
            }
            Assert.Equal("Output Q2", F<Label>(F<Control>(gui, "dispOutput2"), "lblHeadline").Text);
            Assert.Equal("hysteresis", F<RadioButton>(F<Control>(gui, "dispOutput2"), "rdMode2").Text);
            // The language switch re-texts the already open page and tree rows without reopening
            // the GUI.
            m_Frame.Dtm.SetLanguage(0x407);
            Assert.Equal("Ausgang Q2", F<Label>(F<Control>(gui, "dispOutput2"), "lblHeadline").Text);
            Assert.Equal("Ausgang Q2", tree[6, "TITLE"]);
        }

        [Fact]
        public void EditsOnThePagesReachTheDtmVariables()
        {
            var gui = Open("CyleVio.ParameterControl");
            // Checking a radio button writes its value at once, with no Apply, as the reads right
            // after show.
            F<RadioButton>(F<Control>(gui, "dispConfigurationMeasurement"), "rdAveraging3").Checked = true;
            Assert.Equal(3, V("MeasurementAveraging").Int);
            F<RadioButton>(F<Control>(gui, "displayConfigurationUserInterface"), "rdIOLED1").Checked = true;
            Assert.Equal(1, V("IOLed").Int);
            F<RadioButton>(F<Control>(gui, "dispOutput2"), "rdPolarity1").Checked = true;
            Assert.Equal(1, V("Q2Polarity").Int);
            var tag = F<TextBox>(F<Control>(gui, "dispIdentification"), "txtTag");
            tag.Text = "Line 4";
            // Text-box edits, unlike radio buttons, reach the variable only through Apply.
            F<Button>(gui, "btApply").PerformClick();
            Assert.Equal("Line 4", V("Tag").String);
            // a changed input-data bit: variable, data-format code and the output range text follow
            var inputData = F<Control>(gui, "dispConfigurationInputData");
            F<CheckBox>(inputData, "chkDistanceIO").Checked = true;
            Assert.Equal(1, V("DistanceIO").Int);
            Assert.Equal(1, V("DistanceDataFormat").Int);
            Assert.StartsWith("14bit 0 - 16384", F<Label>(inputData, "lblOutputRange").Text);
            Assert.StartsWith("14bit", V("DistanceOutputRange").String);
            // ProcessDataResolution is kept apart from the distance output range and must not
            // follow the 14-bit change.
            Assert.NotEqual("14bit", V("ProcessDataResolution").String.Split(' ')[0]);
        }

        [Fact]
        public void Q1ModeSetsTheSwitchPointsAndCurrentLoopSwapsInTheAnalogGroup()
        {
            var gui = Open("CyleVio.ParameterControl");
            var q1 = F<Control>(gui, "dispOutput1");
            // Row 5 brings the Q1 page to the front so its text boxes can report Visible as true.
            F<C1.Win.C1FlexGrid.C1FlexGrid>(F<object>(gui, "treeControl"), "treeData").Select(5, 0);
            // radio -> mode: rdMode3 = 0 inactive, rdMode0 = 1 threshold, rdMode1 = 2 window, rdMode2 = 3 hysteresis
            string[] radios = { "rdMode3", "rdMode0", "rdMode1", "rdMode2" };
            // Rows are modes, and columns are the N switch point, the F switch point and the
            // hysteresis. For example, mode 1 (threshold) expects N hidden and invalid while F and
            // hysteresis are shown and valid.
            bool[,] valid = { { false, false, false }, { false, true, true }, { true, true, true }, { true, true, false } };
            for (int mode = 0; mode < 4; mode++)
            {
                F<RadioButton>(q1, radios[mode]).Checked = true;
                Assert.Equal(mode, V("Q1Mode").Int);
                bool[] shown = { F<TextBox>(q1, "txtSwitchPointN").Visible, F<TextBox>(q1, "txtSwitchPointF").Visible, F<TextBox>(q1, "txtHysteresis").Visible };
                string[] vars = { "Q1SwitchPointN", "Q1SwitchPointF", "Q1Hysteresis" };
                for (int i = 0; i < 3; i++)
                {
                    // The variable's Validity and its text box's visibility must both match the
                    // table entry.
                    Assert.True(valid[mode, i] == V(vars[i]).Validity && valid[mode, i] == shown[i], $"mode {mode}: {vars[i]}");
                }
            }
            var panelAnalog = F<Panel>(q1, "panelAnalog");
            // In a WinForms control collection a lower child index sits higher in the z-order, so
            // the digital panel starts in front of the analog one.
            Assert.True(q1.Controls.GetChildIndex(panelAnalog) > q1.Controls.GetChildIndex(F<Panel>(q1, "panelDigital")));
            // Writing the variable directly must update the GUI too: the functionality radio
            // follows, and the analog panel moves in front.
            V("Q1Functionality").Value = 4;
            Assert.True(F<RadioButton>(q1, "rdFunctionality4").Checked);
            Assert.True(q1.Controls.GetChildIndex(panelAnalog) < q1.Controls.GetChildIndex(F<Panel>(q1, "panelDigital")));
            Assert.True(V("MenuQ1OutputIOAnalogParameters").Validity);
            Assert.False(V("MenuQ1OutputIOParameters").Validity);

            var q2 = F<Control>(gui, "dispOutput2");            // tri-state locks pulse extension and polarity as well
            F<C1.Win.C1FlexGrid.C1FlexGrid>(F<object>(gui, "treeControl"), "treeData").Select(6, 0);
            F<RadioButton>(q2, "rdFunctionality3").Checked = true;
            Assert.Equal(3, V("Q2Functionality").Int);
            Assert.False(F<RadioButton>(q2, "rdPulseExtension1").Enabled || F<RadioButton>(q2, "rdPolarity1").Enabled);
        }

        [Theory]
        [InlineData("12x")]
        [InlineData("99999")]
        public void AnInvalidEntryIsRefusedWithItsMessage(string entry)
        {
            var gui = Open("CyleVio.ParameterControl");
            var offset = F<TextBox>(F<Control>(gui, "dispConfigurationMeasurement"), "txtOffset");
            // The value before the edit is kept, so the refusal can be shown to leave it unchanged
            // whatever it was.
            float before = V("MeasurementOffset").Float;
            offset.Text = entry;
            F<Button>(gui, "btApply").PerformClick();
            Assert.Equal(before, V("MeasurementOffset").Float);
            // The message may name the field either by its screen label or by its variable name.
            Assert.Contains(m_Frame.Messages, m => m.StartsWith("Measurement offset") || m.Contains("MeasurementOffset"));
            Assert.Equal("MeasurementOffset", V("LastValidationFailVariable").String);
        }

        [Fact]
        public void DiscardDropsAPendingEditAndApplyWritesIt()
        {
            var gui = Open("CyleVio.ParameterControl");
            var offset = F<TextBox>(F<Control>(gui, "dispConfigurationMeasurement"), "txtOffset");
            var bottom = F<Panel>(gui, "panelBottom");
            offset.Text = "12.5";
            // Typing alone writes nothing; the variable stays at 0 until Apply or Close.
            Assert.Equal(0f, V("MeasurementOffset").Float);
            F<Button>(gui, "btDiscard").PerformClick();
            Assert.Equal(0f, V("MeasurementOffset").Float);
            // Discard also puts the stored value back into the box, shown as "0".
            Assert.Equal("0", offset.Text);
            offset.Text = "12.5";
            F<Button>(gui, "btApply").PerformClick();
            Assert.Equal(12.5f, V("MeasurementOffset").Float);
            Assert.Equal(3, bottom.Controls.Count);
            Assert.Equal("Apply", F<Button>(gui, "btApply").Text);
            offset.Text = "7";
            // Close writes the pending "7" before disposing the GUI, so it acts as an Apply
            // followed by a close.
            F<Button>(gui, "btClose").PerformClick();
            Assert.Equal(7f, V("MeasurementOffset").Float);
            Assert.True(gui.IsDisposed);
        }

        [Theory]
        [InlineData(MSGBOXBTN.MSGBOXBTN_YES, 1000f)]
        [InlineData(MSGBOXBTN.MSGBOXBTN_NO, 4321f)]
        public void TheDefaultsButtonAsksAndOnYesRestoresTheDefaults(MSGBOXBTN answer, float expected)
        {
            var gui = Open("CyleVio.ParameterControl");
            string asked = null;
            // The delegate answers the frame's message box in place of a real dialog, and it keeps
            // the question so the test can prove one was asked.
            m_Frame.AnswerMessageBox = (text, def) => { asked = text; return answer; };
            // Moving the switch point off its default makes a restore visible: YES brings back
            // 1000, and NO leaves 4321.
            V("Q1SwitchPointF").Value = 4321f;
            var button = F<Button>(gui, "btDefaultValues");
            Assert.True(button.Visible && button.Enabled);
            button.PerformClick();
            Assert.False(string.IsNullOrEmpty(asked));
            Assert.Equal(expected, V("Q1SwitchPointF").Float);
        }

        [Fact]
        public void AboutShowsTheDtmVersionAndBuildDate()
        {
            var gui = Open("CyleVio.AboutControl");
            var about = F<Control>(gui, "ctrlAbout");
            Assert.True(about.Visible);
            Assert.Equal("1.0.3.2", F<Label>(about, "lblDtmVersion").Text);
            Assert.Equal("2019-06-12", F<Label>(about, "lblBuildDate").Text);
            Assert.Equal("DTM version", F<Label>(about, "lblCDtmVersion").Text);
        }
    }
}
