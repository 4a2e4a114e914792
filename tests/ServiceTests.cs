/*
 * Runs teach-in and service commands against the frame's simulated sensor and checks their effect
 * on the business-object variables and on the sensor's own settings. Controls are found by walking
 * the whole control tree and matching the variable they are bound to. Press skips the GUI and
 * writes 1 to the business object, as a button press would. Most tests call GoOnline first, and
 * every asynchronous result is awaited with Until, which keeps pumping window messages so replies
 * reach the controls. Message boxes are answered through the frame's AnswerMessageBox delegate,
 * and reported messages collect in the frame's Messages list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CWBaseDefinitions;
using CWGenericBase;
using Frame;
using SELBERO.DTM.DataTypes;
using Xunit;

namespace CYLEVIO.Tests
{
    /// <summary>Teach-in (Determine buttons) and the Service page, online against the simulated sensor,
    /// through the controls the frame opens.</summary>
    public class ServiceTests : IDisposable
    {
        private readonly Form m_Form = new Form();
        private readonly FdtFrame m_Frame = FdtFrame.Create();

        public void Dispose() { m_Form.Dispose(); }

        /// <summary>
        /// Single throws when the name is missing or repeated.
        /// </summary>
        private CWGenericDataType V(string name) { return m_Frame.Dtm.BOModule.Objects.Single(o => o.Name == name); }

        /// <summary>
        /// Depth-first, each control followed by all its descendants; the sequence is lazy, so it
        /// reflects the tree at the time it is enumerated.
        /// </summary>
        private static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }

        private static bool Until(Func<bool> condition)
        {
            // Runs at most 250 rounds of DoEvents plus a 20 ms sleep, roughly five seconds. The
            // condition is evaluated once more afterwards, so the result reflects the state after
            // the last pump.
            for (int i = 0; i < 250 && !condition(); i++) { Application.DoEvents(); Thread.Sleep(20); }
            return condition();
        }

        /// <summary>Opens a GUI function of the DTM in the frame's window.</summary>
        private Control Open(FUNCTION function)
        {
            // Flatten descends through nested groups of any depth, and the entry is matched by
            // function id.
            FunctionEntry entry = Flatten(m_Frame.Dtm.GetFunctions()).Single(e => e.FunctionId == (int)function);
            Control gui = m_Frame.CreateGui(entry);
            gui.Dock = DockStyle.Fill;
            m_Form.Controls.Add(gui);
            m_Form.Show();
            return gui;
        }

        private static IEnumerable<FunctionEntry> Flatten(FunctionInfo info)
        {
            // A group entry is replaced by its flattened members and does not appear itself.
            return info.Entries.SelectMany(e => e.Group == null ? new[] { e } : Flatten(e.Group));
        }

        private static SELBERO.BaseUI.GenericControl.BaseButton Button(Control gui, string variable)
        {
            // Exactly one button may be bound to the variable, or Single throws.
            return All(gui).OfType<SELBERO.BaseUI.GenericControl.BaseButton>().Single(b => b.VariableName == variable);
        }

        private static SELBERO.BaseUI.GenericControl.BaseRadioButton Radio(Control gui, string variable, int value)
        {
            // Radio buttons that share a variable are told apart by the value they write when
            // checked.
            return All(gui).OfType<SELBERO.BaseUI.GenericControl.BaseRadioButton>().Single(r => r.VariableName == variable && r.CheckValue == value);
        }

        private void GoOnline()
        {
            Assert.True(m_Frame.Connect());
            // Reaching the online state is not enough: the tests proceed only once SensorOperation
            // also reads 1.
            Assert.True(Until(() => m_Frame.Dtm.OnlineState == FDT_STATE.STATE_ONLINE && V("SensorOperation").Int == 1));
        }

        /// <summary>A press of the button bound to the variable, as the GUI container hands it to the business object.</summary>
        private void Press(string variable)
        {
            ((SELBERO.DTM.BusinessObject.BaseBo)m_Frame.Dtm.BOModule).WriteGUIValue(DATASET.PARAMETER, V(variable).Id, 1);
        }

        /// <summary>The user picks the row of the Parameter GUI's tree that shows the wanted page.</summary>
        private static void ShowPage(Control gui, int row)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // Both fields are private, so they are read by reflection. Selecting a row of the grid
            // changes the shown page as a click would.
            object tree = gui.GetType().GetField("treeControl", flags).GetValue(gui);
            ((C1.Win.C1FlexGrid.C1FlexGrid)tree.GetType().GetField("treeData", flags).GetValue(tree)).Select(row, 0);
        }

        [Fact]
        public void DetermineTakesTheSensorsDistanceIntoTheSwitchPoint()
        {
            Control gui = Open(FUNCTION.PARAMETER);
            Button q1F = Button(gui, "Q1SwitchPointFDetermine"), q1N = Button(gui, "Q1SwitchPointNDetermine"), q2AnalogF = Button(gui, "Q2SwitchPointAnalogFDetermine");
            // The Determine buttons stay disabled while offline.
            Assert.False(q1F.Enabled || q2AnalogF.Enabled);
            Assert.Equal(HANDLING.ACCESSIBLE, V("Q1SwitchPointF").Handling);
            GoOnline();
            // Enabling follows the online state through the message pump, so it is awaited rather
            // than asserted at once.
            Assert.True(Until(() => q1F.Enabled && q2AnalogF.Enabled));

            // The simulated sensor reports this distance, which the determine command copies into
            // the switch point.
            m_Frame.SetDistance(1234.5);
            // Row 5 shows the Q1 page and row 6 the Q2 page.
            ShowPage(gui, 5);
            Assert.True(q1F.Visible);
            Assert.False(q1N.Visible);                          // threshold mode: the N row is hidden
            q1F.PerformClick();
            // The taught value arrives asynchronously and must equal the distance exactly as a
            // float.
            Assert.True(Until(() => V("Q1SwitchPointF").Float == 1234.5f));
            m_Frame.SetDistance(2345.6);
            ShowPage(gui, 6);
            q2AnalogF.PerformClick();
            Assert.True(Until(() => V("Q2SwitchPointAnalogF").Float == 2345.6f));
            ShowPage(gui, 5);
            // Going to the Q2 page and back leaves the N row hidden and the taught F value in
            // place.
            Assert.False(q1N.Visible);
            Assert.Equal(1234.5f, V("Q1SwitchPointF").Float);
            Assert.Equal(HANDLING.WRITEONLINE, V("Q1SwitchPointFDetermine").Handling);
            Assert.Empty(m_Frame.Messages);
        }

        [Fact]
        public void TeachTheSensorCannotDoShowsItsMessage()
        {
            GoOnline();
            // With the distance at 9000 the simulated sensor refuses the teach. The DTM reports
            // exactly one message, and the switch point keeps its 1000.
            m_Frame.SetDistance(9000);
            Press("Q1SwitchPointFDetermine");
            Assert.True(Until(() => m_Frame.Messages.Count > 0));
            Assert.Equal("Teach-in failed.", m_Frame.Messages.Single());
            Assert.Equal(1000f, V("Q1SwitchPointF").Float);
            Assert.Equal(HANDLING.WRITEONLINE, V("Q1SwitchPointFDetermine").Handling);
        }

        [Fact]
        public void TeachWithoutAnswerShowsTheCommunicationError()
        {
            GoOnline();
            // With no port the master cannot reach the sensor, and the failure text carries the
            // communication error.
            m_Frame.Master.Port = null;
            Press("Q2SwitchPointNDetermine");
            Assert.True(Until(() => m_Frame.Messages.Contains("Teach-in failed: noConnection")));
        }

        /// <summary>Switching output Q1 as the sensor's monitoring block shows it.</summary>
        private bool SensorQ1()
        {
            string error;
            // The result is bit 0 of byte 11 of the block Read returns; the error text is not
            // checked.
            return (m_Frame.Sensor.Read(0xED, out error)[11] & 1) != 0;
        }

        [Fact]
        public void ServiceControlsActOnTheSensor()
        {
            Control gui = Open(FUNCTION.SERVICE);
            Button factory = Button(gui, "FactorySetting"), reset = Button(gui, "ApplicationReset");
            RadioButton locatorOn = Radio(gui, "LocatorIndication", 0), sensorOff = Radio(gui, "SensorOperation", 0);
            Assert.Equal(new[] { "enabled", "disabled" }, new[] { locatorOn.Text, sensorOff.Text });   // the designer's keys, labelled
            // Every service control is disabled while offline.
            Assert.False(factory.Enabled || reset.Enabled || locatorOn.Enabled || sensorOff.Enabled);
            GoOnline();
            Assert.True(Until(() => factory.Enabled && reset.Enabled && locatorOn.Enabled && sensorOff.Enabled));

            // application reset: Q1 starts anew, so inside its hysteresis band (F 1000 mm + 5 mm) it is off
            m_Frame.SetDistance(900);
            // At 900 mm, below F, Q1 is on.
            Assert.True(SensorQ1());
            m_Frame.SetDistance(1003);
            // 1003 mm lies inside the band from 1000 to 1005, so Q1 keeps its earlier on state
            // until the reset clears it.
            Assert.True(SensorQ1());
            reset.PerformClick();
            Assert.True(Until(() => !SensorQ1()));

            locatorOn.Checked = true;
            // Checking the radio writes its check value 0, which is read back from the sensor
            // side.
            Assert.True(Until(() => m_Frame.Sensor.Setting(0x7F)[0] == 0));
            sensorOff.Checked = true;
            Assert.True(Until(() => m_Frame.Sensor.Setting(0x72)[0] == 0));

            // factory settings, confirmed: the sensor's factory values come back in a fresh upload
            string error;
            // The tag is changed both in the sensor and in the variable, so the factory reset has
            // to overwrite both.
            m_Frame.Sensor.Write(0x18, Encoding.ASCII.GetBytes("Line 4"), out error);
            V("Tag").Value = "Line 4";
            m_Frame.AnswerMessageBox = (text, defaultButton) => MSGBOXBTN.MSGBOXBTN_YES;
            factory.PerformClick();
            // The factory values arrive through an upload, so all three variables are awaited
            // together.
            Assert.True(Until(() => V("Tag").String == "***" && V("SensorOperation").Int == 1 && V("LocatorIndication").Int == 1));
            Assert.Equal("***", Encoding.ASCII.GetString(m_Frame.Sensor.Setting(0x18)));
            Assert.Empty(m_Frame.Messages);
        }

        [Fact]
        public void FactorySettingsAnsweredNoSendsNothing()
        {
            Control gui = Open(FUNCTION.SERVICE);
            GoOnline();
            string error, question = null;
            m_Frame.Sensor.Write(0x18, Encoding.ASCII.GetBytes("Line 4"), out error);
            // The delegate answers with whatever default button the DTM passes and records the
            // question.
            m_Frame.AnswerMessageBox = (text, defaultButton) => { question = text; return defaultButton; };
            Button factory = Button(gui, "FactorySetting");
            Assert.True(Until(() => factory.Enabled));
            factory.PerformClick();
            // A refusal changes nothing observable, so a fixed wait gives any stray write time to
            // land before the sensor is checked.
            Thread.Sleep(300);
            Assert.Equal("Reset the device to its factory settings?", question);
            // The sensor still holds the tag written before, which shows that no factory command
            // was sent.
            Assert.Equal("Line 4", Encoding.ASCII.GetString(m_Frame.Sensor.Setting(0x18)));
        }
    }
}
