// Stand-in for the FDT frame application's window: the DTM's functions and the frame's own commands.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CWBaseDefinitions;
using SELBERO.DTM.DataTypes;

namespace Frame
{
    public partial class FrameForm : Form
    {
        public FdtFrame Frame { get; }

        private readonly MenuStrip m_Menu = new MenuStrip();
        private readonly ToolStripMenuItem m_Functions = new ToolStripMenuItem();
        private readonly System.Collections.Generic.List<ToolStripItem> m_FunctionItems = new System.Collections.Generic.List<ToolStripItem>();
        private readonly ToolStripMenuItem m_FrameCommands = new ToolStripMenuItem("Frame");
        // a plain text box beside the menu: Mono's ToolStripTextBox in a menu bar takes no typing
        private readonly TextBox m_Input = new TextBox { Dock = DockStyle.Right, Width = 200 };
        private readonly Panel m_View = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        private readonly TextBox m_Output = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
        private readonly ToolStripStatusLabel m_Status = new ToolStripStatusLabel();

        public FrameForm(FdtFrame frame, string[] args)
        {
            Frame = frame;
            Text = "FDT frame";
            Size = new Size(1100, 800);
            StatusStrip status = new StatusStrip();
            status.Items.Add(m_Status);
            // the menu bar (at its preferred height, lower clips its captions) and the input beside it
            m_Menu.Items.Add(m_FrameCommands);
            m_Menu.Dock = DockStyle.Fill;
            Panel top = new Panel { Dock = DockStyle.Top, Height = m_Menu.PreferredSize.Height };
            top.Controls.Add(m_Menu);
            top.Controls.Add(m_Input);
            new ToolTip().SetToolTip(m_Input, "Input: tag or device type name");
            Controls.Add(m_View);
            Controls.Add(top);
            Controls.Add(status);
            MainMenuStrip = m_Menu;

            BuildFunctions();
            AddCommand("Information", () => ShowText(Frame.Dtm.GetInformation().Xml));
            AddCommand("Device identification (input: type name)", () => ShowText(Frame.GetDeviceIdentification(Input(Frame.Dtm.DtmDeviceName))));
            AddCommand("Get parameters", () => ShowText(Frame.Dtm.GetParameters("")));
            AddCommand("Set tag (input: tag)", () => ShowText("SetParameters: " + Frame.SetTag(Input(""))));
            ToolStripMenuItem docu = new ToolStripMenuItem("Documentation");
            m_FrameCommands.DropDownItems.Add(docu);
            docu.DropDownOpening += (s, e) => BuildDocumentationMenu(docu);
            AddCommand("Save data set...", SaveDataSet);
            AddCommand("Load data set...", LoadDataSet);
            AddCommand("Language: English", () => Frame.Dtm.SetLanguage(0x409));
            AddCommand("Language: German", () => Frame.Dtm.SetLanguage(0x407));
            AddOnlineCommands(m_FrameCommands);

            Frame.FunctionsChanged += BuildFunctions;
            FormClosed += (s, e) => Frame.Dtm.Release();
            // Messages may come from the comm module's worker: show them on the UI thread.
            Frame.ErrorMessage += message => BeginInvoke((Action)(() => MessageBox.Show(this, message, "DTM", MessageBoxButtons.OK, MessageBoxIcon.Error)));
            Frame.AnswerMessageBox = (text, defaultButton) =>
                MessageBox.Show(this, text, "DTM", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    defaultButton == MSGBOXBTN.MSGBOXBTN_NO ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1) == DialogResult.Yes
                    ? MSGBOXBTN.MSGBOXBTN_YES : MSGBOXBTN.MSGBOXBTN_NO;
            m_Status.Text = Frame.Dtm.DtmDeviceName;
            OnStart(args);
        }

        /// <summary>The online part (FrameForm.Online.cs) adds its commands and options here.</summary>
        partial void OnStart(string[] args);
        partial void AddOnlineCommands(ToolStripMenuItem menu);

        /// <summary>The function menu (the menu bar's first entries) as the DTM's function list describes it.</summary>
        private void BuildFunctions()
        {
            foreach (ToolStripItem old in m_FunctionItems)
                m_Menu.Items.Remove(old);
            AddFunctions(m_Functions, Frame.Dtm.GetFunctions());
            m_FunctionItems.Clear();
            foreach (ToolStripItem item in m_Functions.DropDownItems)
                m_FunctionItems.Add(item);
            for (int i = 0; i < m_FunctionItems.Count; i++)
                m_Menu.Items.Insert(i, m_FunctionItems[i]);
        }

        private void AddFunctions(ToolStripMenuItem menu, FunctionInfo info)
        {
            foreach (FunctionEntry entry in info.Entries)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(Caption(entry));
                if (entry.Group != null)
                    AddFunctions(item, entry.Group);
                else
                    item.Click += (s, e) => RunFunction(entry);
                menu.DropDownItems.Add(item);
            }
        }

        /// <summary>A user function brings its label; a standard one is labelled by its application id.</summary>
        private string Caption(FunctionEntry entry)
        {
            return entry.Label != "" ? entry.Label : Frame.Dtm.Resource.GetResourceLabel("APPLIDS", entry.ApplicationId.ToString());
        }

        private void RunFunction(FunctionEntry entry)
        {
            if (entry.GuiProgId == null)
            {
                m_Status.Text = Caption(entry) + ": " + Frame.Invoke(entry);
                return;
            }
            Control gui = Frame.CreateGui(entry);
            gui.Dock = DockStyle.Fill;
            ClearView();
            m_View.Controls.Add(gui);
            m_Status.Text = Caption(entry);
        }

        private void BuildDocumentationMenu(ToolStripMenuItem docu)
        {
            docu.DropDownItems.Clear();
            AddDocumentation(docu, Frame.Dtm.GetFunctions());
        }

        private void AddDocumentation(ToolStripMenuItem docu, FunctionInfo info)
        {
            foreach (FunctionEntry entry in info.Entries)
            {
                if (entry.Group != null)
                    AddDocumentation(docu, entry.Group);
                else
                    docu.DropDownItems.Add(Caption(entry), null, (s, e) => ShowText(Frame.Dtm.GetDocumentation(entry.FunctionId) ?? "No documentation for " + Caption(entry)));
            }
        }

        private void AddCommand(string text, Action command)
        {
            m_FrameCommands.DropDownItems.Add(text, null, (s, e) => command());
        }

        private string Input(string fallback)
        {
            return m_Input.Text != "" ? m_Input.Text : fallback;
        }

        /// <summary>Shows an XML answer (or any text) in the window.</summary>
        private void ShowText(string text)
        {
            ClearView();
            m_Output.Text = (text ?? "").Replace("><", ">\r\n<");
            m_View.Controls.Add(m_Output);
        }

        /// <summary>Empties the view: a GUI control is disposed, the output box is kept for the next answer.</summary>
        private void ClearView()
        {
            foreach (Control old in m_View.Controls)
                if (old != m_Output)
                    old.Dispose();
            m_View.Controls.Clear();
        }

        private void SaveDataSet()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "DTM data set (*.xml)|*.xml" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    File.WriteAllText(dialog.FileName, Frame.Dtm.Save());
        }

        private void LoadDataSet()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "DTM data set (*.xml)|*.xml" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Frame.Dtm.Load(File.ReadAllText(dialog.FileName));
        }
    }
}
