using System;
using System.Collections.Generic;
using System.Linq;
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

        private CWGenericDataType V(string name) { return m_Frame.Dtm.BOModule.Objects.Single(o => o.Name == name); }

        private static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }

        private static bool Until(Func<bool> condition)
        {
            for (int i = 0; i < 250 && !condition(); i++) { Application.DoEvents(); Thread.Sleep(20); }
            return condition();
        }

        /// <summary>Opens a GUI function of the DTM in the frame's window.</summary>
        private Control Open(FUNCTION function)
        {
            FunctionEntry entry = Flatten(m_Frame.Dtm.GetFunctions()).Single(e => e.FunctionId == (int)function);
            Control gui = m_Frame.CreateGui(entry);
            gui.Dock = DockStyle.Fill;
            m_Form.Controls.Add(gui);
            m_Form.Show();
            return gui;
        }

        private static IEnumerable<FunctionEntry> Flatten(FunctionInfo info)
        {
            return info.Entries.SelectMany(e => e.Group == null ? new[] { e } : Flatten(e.Group));
        }

        private static T Bound<T>(Control gui, string variable) where T : Control
        {
            return All(gui).OfType<T>().Single(c => (string)c.GetType().GetProperty("VariableName").GetValue(c) == variable
                && (!(c is RadioButton) || true));
        }

        private static SELBERO.BaseUI.GenericControl.BaseRadioButton Radio(Control gui, string variable, int value)
        {
            return All(gui).OfType<SELBERO.BaseUI.GenericControl.BaseRadioButton>().Single(r => r.VariableName == variable && r.CheckValue == value);
        }

        /// <summary>The user goes to the button's page and presses it.</summary>
        private static void Press(Button button)
        {
            for (Control p = button.Parent; p != null && !(p is Form); p = p.Parent) p.Visible = true;
            button.PerformClick();
        }

        private void GoOnline()
        {
            Assert.True(m_Frame.Connect());
            Assert.True(Until(() => m_Frame.Dtm.OnlineState == FDT_STATE.STATE_ONLINE && V("IOLinkProtocolVersion").String == "1.1"));
        }

        /// <summary>A press of the button bound to the variable, as the GUI container hands it to the business object.
        /// (The Parameter GUI, which holds the Determine buttons, is not opened here: its trend page is another job's.)</summary>
        private void Press(string variable)
        {
            ((SELBERO.DTM.BusinessObject.BaseBo)m_Frame.Dtm.BOModule).WriteGUIValue(DATASET.PARAMETER, V(variable).Id, 1);
        }

        [Fact]
        public void DetermineTakesTheSensorsDistanceIntoTheSwitchPoint()
        {
            Assert.Equal(HANDLING.NOT_ACCESSIBLE, V("Q1SwitchPointNDetermine").Handling);
            Assert.Equal(HANDLING.NOT_ACCESSIBLE, V("Q2SwitchPointAnalogFDetermine").Handling);
            Assert.Equal(HANDLING.ACCESSIBLE, V("Q1SwitchPointN").Handling);
            GoOnline();
            Assert.Equal(HANDLING.ACCESSIBLE, V("Q1SwitchPointNDetermine").Handling);
            Assert.Equal(HANDLING.ACCESSIBLE, V("Q2SwitchPointAnalogFDetermine").Handling);

            m_Frame.SetDistance(1234.5);
            Press("Q1SwitchPointNDetermine");
            Assert.True(Until(() => V("Q1SwitchPointN").Float == 1234.5f));
            m_Frame.SetDistance(2345.6);
            Press("Q2SwitchPointAnalogFDetermine");
            Assert.True(Until(() => V("Q2SwitchPointAnalogF").Float == 2345.6f));
            Assert.Equal(1234.5f, V("Q1SwitchPointN").Float);
            Assert.Equal(HANDLING.WRITEONLINE, V("Q1SwitchPointNDetermine").Handling);
            Assert.Empty(m_Frame.Messages);
        }

        [Fact]
        public void TeachTheSensorCannotDoShowsItsMessage()
        {
            GoOnline();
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
            m_Frame.Master.Port = null;
            Press("Q2SwitchPointNDetermine");
            Assert.True(Until(() => m_Frame.Messages.Count > 0));
            Assert.StartsWith("Teach-in failed: noConnection", m_Frame.Messages.Single());
        }
    }
}
