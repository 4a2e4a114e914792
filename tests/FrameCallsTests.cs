/*
 * Drives one call of the frame per test against a freshly created DTM: information, device
 * identification, tag, documentation, saving and loading, language switch, help and export. The
 * help tests swap the shipped help file for a shell script that writes its own path to a temporary
 * marker file, then put the shipped file back. The export tests answer the modal save dialog from
 * a WinForms timer on the test thread, because Invoke does not return while the dialog is open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CWGenericBase;
using Frame;
using SELBERO.DTM.DataTypes;
using Xunit;

namespace CYLEVIO.Tests
{
    // The frame's calls of issue 4, each through the DTM as FdtFrame creates it.
    public class FrameCallsTests
    {
        /// <summary>
        /// Help files are looked up here as Help/&lt;language folder&gt;/VDM28.HTM.
        /// </summary>
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        private static CWGenericDataType Var(FdtFrame frame, string name) { return DtmTests.Var(frame, name); }
        private static FunctionEntry Function(FdtFrame frame, FUNCTION id) { return DtmTests.Function(frame, id); }

        [Fact]
        public void InformationListsTheDeviceTypesOfTheDeviceList()
        {
            InformationInfo info = FdtFrame.Create().Dtm.GetInformation();

            DeviceTypeInfo type = info.DeviceTypes.Single();
            Assert.Equal("VDM28-8-L-IO", type.Name);
            Assert.Equal("1", type.ManufacturerId);
            Assert.Equal("1049344", type.DeviceTypeId);
            Assert.Equal(new DateTime(2019, 6, 12), type.VersionDate);
            Assert.Contains("version=\"1.0.3.2\"", info.Xml);
        }

        [Fact]
        public void DeviceIdentificationOfKnownAndUnknownTypes()
        {
            FdtFrame frame = FdtFrame.Create();

            string known = frame.GetDeviceIdentification("VDM28-8-L-IO");
            Assert.Contains("fdt:manufacturerId=\"1\"", known);
            Assert.Contains("fdt:deviceTypeId=\"1049344\"", known);
            string unknown = frame.GetDeviceIdentification("VDM99");
            Assert.Contains("<DeviceIdentifications", unknown);
            // The trailing space tells the singular element apart from the plural wrapper, so an
            // unknown type gives the wrapper with no entry in it.
            Assert.DoesNotContain("<DeviceIdentification ", unknown);
        }

        [Fact]
        public void TagWrittenByTheFrameComesBackInTheParameters()
        {
            FdtFrame frame = FdtFrame.Create();

            Assert.True(frame.SetTag("Line 4 / S12"));
            string parameters = frame.Dtm.GetParameters("");
            // SetTag both sets the Tag variable and puts the tag into the parameters XML as
            // fdt:tag.
            Assert.Equal("Line 4 / S12", Var(frame, "Tag").String);
            Assert.Contains("fdt:tag=\"Line 4 / S12\"", parameters);
            Assert.Contains("manufacturerId=\"1\"", parameters);
            Assert.Contains("deviceTypeId=\"1049344\"", parameters);
            Assert.Contains("<Variable name=\"Q1SwitchPointF\" value=\"1000\" unit=\"mm\" />", parameters);
        }

        [Fact]
        public void DocumentationOnlyForTheParameterFunction()
        {
            FdtFrame frame = FdtFrame.Create();

            string docu = frame.Dtm.GetDocumentation((int)FUNCTION.PARAMETER);
            Assert.Contains("<Menu name=\"MenuParameter\" label=\"Parameter\">", docu);
            Assert.Contains("<Variable name=\"Q1SwitchPointF\" label=\"Q1 switch point F\" value=\"1000 mm\" />", docu);
            Assert.Null(frame.Dtm.GetDocumentation((int)FUNCTION.TREND));
        }

        [Fact]
        public void SavedDataSetIsRestoredWithItsValidity()
        {
            FdtFrame first = FdtFrame.Create();
            Var(first, "Q1Mode").Value = 0;
            Var(first, "Tag").Value = "not persistent";
            string saved = first.Dtm.Save();

            FdtFrame second = FdtFrame.Create();
            // A fresh frame's switch point starts out valid, so its being invalid after Load shows
            // that Load replaced the validity as well as the values.
            Assert.True(Var(second, "Q1SwitchPointF").Validity);
            second.Dtm.Load(saved);

            Assert.Equal(0, Var(second, "Q1Mode").Int);
            Assert.False(Var(second, "Q1SwitchPointF").Validity);
            // Tag is not stored by Save, so the loaded frame keeps an empty tag while Q1Mode comes
            // back as 0.
            Assert.Equal("", Var(second, "Tag").String);
            Assert.Equal("1", Var(second, "DtmNumber").String);
        }

        [Fact]
        public void LanguageSwitchRebuildsTheFunctionMenu()
        {
            FdtFrame frame = FdtFrame.Create();
            int changed = 0;
            frame.FunctionsChanged += () => changed++;

            // The counter checks that one language switch raises FunctionsChanged exactly once.
            frame.Dtm.SetLanguage(0x407);

            Assert.Equal(1, changed);
            Assert.Equal("Hilfe...", Function(frame, FUNCTION.HELP).Label);
            frame.Dtm.SetLanguage(0x409);
            Assert.Equal("Help...", Function(frame, FUNCTION.HELP).Label);
        }

        // The shell cannot open a document under Mono; a help file that is an executable script shows which
        // path the shell was given. The shipped file is put back afterwards.
        private static string HelpOpened(int languageId, string scriptAt)
        {
            string file = Path.Combine(Data, "Help", scriptAt, "VDM28.HTM");
            // A GUID in the name keeps markers from different calls or earlier runs apart.
            string marker = Path.Combine(Path.GetTempPath(), "vdm28-help-" + Guid.NewGuid().ToString("N"));
            // The shipped content is read first so that the finally block can restore it even when
            // an assertion fails.
            string shipped = File.ReadAllText(file);
            try
            {
                // The script writes $0, its own path, into the marker, so the marker names the
                // language folder the shell opened.
                File.WriteAllText(file, "#!/bin/sh\necho \"$0\" > '" + marker + "'\n");
                // WaitForExit makes sure the file is executable before Invoke hands it to the
                // shell.
                Process.Start("chmod", "+x \"" + file + "\"").WaitForExit();
                FdtFrame frame = FdtFrame.Create();
                frame.Dtm.SetLanguage(languageId);
                Assert.True(frame.Invoke(Function(frame, FUNCTION.HELP)));
                // Help returns true from Invoke but reports no finished function.
                Assert.Empty(frame.FinishedFunctions);
                // Waits at most 100 × 50 ms = 5 s. It also waits for a non-zero length, because
                // the file can exist before the path is written into it.
                for (int i = 0; i < 100 && !(File.Exists(marker) && new FileInfo(marker).Length > 0); i++)   // the shell creates the file, then writes
                    Thread.Sleep(50);
                return File.ReadAllText(marker);
            }
            finally
            {
                File.WriteAllText(file, shipped);
                // Clears the executable bit that was set above, leaving the file as it was
                // shipped.
                Process.Start("chmod", "-x \"" + file + "\"").WaitForExit();
                File.Delete(marker);
            }
        }

        [Fact]
        public void HelpOpensTheFileOfTheLanguage()
        {
            // Language 0x407 with the script in the 407 folder: the marker path must name 407.
            Assert.Contains("407", HelpOpened(0x407, "407"));
        }

        [Fact]
        public void HelpFallsBackToTheDefaultFile()
        {
            // The script sits only in the 409 folder, so a path naming 409 for language 0x40C
            // shows the default file was opened.
            Assert.Contains("409", HelpOpened(0x40C, "409"));
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            // Depth first, each control comes before its own children, across any depth of
            // nesting.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        /// <summary>Mono's file dialogs keep their last folder and names in ~/.mono/mwf_config; left over from an
        /// earlier run they can keep a dialog from taking the typed name. Each test starts without them.</summary>
        internal static void ForgetFileDialogState()
        {
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config"));
        }

        // The save dialog runs modally on this thread; a timer on the same thread answers it (and closes it
        // if the answer did not).
        private static bool Export(FdtFrame frame, Action<Form> answer)
        {
            ForgetFileDialogState();
            // A WinForms timer ticks on this thread through the message loop that the modal dialog
            // runs, so the answer runs while Invoke is still blocked. The interval is 300 ms.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            bool answered = false;
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                // The first tick that finds a dialog answers it. Any later tick that still finds a
                // dialog closes it, so Invoke returns even if the answer did not end the dialog.
                if (dialog != null && answered)
                    dialog.Close();
                else if (dialog != null)
                {
                    answered = true;
                    answer(dialog);
                }
            };
            timer.Start();
            bool result = frame.Invoke(Function(frame, FUNCTION.EXPORT));
            // Disposing stops the timer so it cannot act on dialogs in later tests.
            timer.Dispose();
            return result;
        }

        [Fact]
        public void ExportWritesTheParametersToTheChosenFile()
        {
            FdtFrame frame = FdtFrame.Create();
            string file = Path.Combine(Path.GetTempPath(), "vdm28-export-" + Guid.NewGuid().ToString("N") + ".txt");

            // Mono's save dialog is a form: its editable combo box takes the name, its Save button confirms.
            Assert.True(Export(frame, dialog =>
            {
                Controls(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                // Replace removes the mnemonic ampersand, so a caption such as "&Save" matches
                // too.
                Controls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            }));

            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Equal("#DEVICE#=VDM28-8-L-IO", lines[0]);
            Assert.StartsWith("#TIME#=" + DateTime.Now.ToString("yyyy/MM/dd"), lines[1]);
            Assert.Contains("Q1SwitchPointF=1000", lines);
            Assert.Equal(((DTMBO)frame.Dtm.BOModule).ParameterList.Count + 2, lines.Length);
            // FinishedFunctions is keyed by the function id as a string. A completed export leaves
            // true under its id.
            Assert.True(frame.FinishedFunctions[((int)FUNCTION.EXPORT).ToString()]);
        }

        [Fact]
        public void CancelledExportWritesNothing()
        {
            FdtFrame frame = FdtFrame.Create();

            Assert.False(Export(frame, dialog => dialog.Close()));
            // Closing the dialog makes Invoke return false and records the export as not finished.
            Assert.False(frame.FinishedFunctions[((int)FUNCTION.EXPORT).ToString()]);
        }
    }
}
