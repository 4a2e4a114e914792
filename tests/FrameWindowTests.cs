/*
 * Opens a FrameForm on a new frame and clicks its menu items directly. A text answer comes first,
 * then the Parameter function's GUI container fills the view. The Information command removes the
 * container and shows the multiline output box. The single-line input box's text is taken by the
 * set-tag command, and the tag then shows up in the next parameters answer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Frame;
using SELBERO.BaseUI.Container;
using Xunit;

namespace CYLEVIO.Tests
{
    // The frame window itself: a GUI function and the frame's text answers share the view, the input box feeds the commands.
    public class FrameWindowTests
    {
        private static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }

        private static ToolStripItem Item(ToolStripItemCollection items, string text) { return items.Cast<ToolStripItem>().Single(i => i.Text == text); }

        [Fact]
        public void GuiFunctionThenTextAnswersShowAndTheInputReachesSetTag()
        {
            using (FrameForm form = new FrameForm(FdtFrame.Create(), new string[0]))
            {
                form.Show();
                ToolStripItemCollection frame = ((ToolStripMenuItem)Item(form.MainMenuStrip.Items, "Frame")).DropDownItems;

                // an answer first: the output box is in the view when the GUI opens
                Item(frame, "Get parameters").PerformClick();
                // Opening the GUI right after a text answer checks that it still takes the view
                // although the output box was shown first.
                Item(form.MainMenuStrip.Items, "Parameter").PerformClick();
                // DoEvents lets the form handle the click before the container is looked up.
                Application.DoEvents();
                FDTBaseContainerControl gui = All(form).OfType<FDTBaseContainerControl>().Single();
                Assert.True(gui.Visible);
                Assert.Equal(DockStyle.Fill, gui.Dock);

                Item(frame, "Information").PerformClick();
                Application.DoEvents();
                // The text answer removes the GUI container from the form entirely; hiding it
                // would not pass this check.
                Assert.Empty(All(form).OfType<FDTBaseContainerControl>());
                TextBox output = All(form).OfType<TextBox>().Single(t => t.Multiline);
                Assert.True(output.Visible);
                Assert.Contains("VDM28-8-L-IO", output.Text);

                // The only single-line TextBox is the input box. Its text becomes the argument of
                // the set-tag command.
                All(form).OfType<TextBox>().Single(t => !t.Multiline).Text = "Tank 7";
                Item(frame, "Set tag (input: tag)").PerformClick();
                Item(frame, "Get parameters").PerformClick();
                Assert.Contains("fdt:tag=\"Tank 7\"", output.Text);
                form.Close();
            }
        }
    }
}
