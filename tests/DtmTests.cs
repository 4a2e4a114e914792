/*
 * Tests of the DTM as FdtFrame.Create builds it: its device name, the order of its function ids, a
 * default variable value, and that creating it leaves no messages. The internal helpers Var and
 * Function are shared with the other test classes, which look up variables and function entries
 * through them.
 */
using System.Collections.Generic;
using System.Linq;
using CWGenericBase;
using Frame;
using SELBERO.DTM.DataTypes;
using Xunit;

namespace CYLEVIO.Tests
{
    // The start: the DTM as FdtFrame creates it, its data set and the rules it rests on.
    public class DtmTests
    {
        internal static CWGenericDataType Var(FdtFrame frame, string name)
        {
            // Single throws when no object or more than one object has the name, so a misspelled
            // name fails the test at once.
            return frame.Dtm.BOModule.Objects.Single(o => o.Name == name);
        }

        internal static IEnumerable<FunctionEntry> All(FunctionInfo info)
        {
            // An entry with a Group is replaced by its group's entries, flattened depth first; the
            // group entry itself is never yielded, so Function finds only leaf entries.
            return info.Entries.SelectMany(e => e.Group == null ? new[] { e } : All(e.Group));
        }

        internal static FunctionEntry Function(FdtFrame frame, FUNCTION id)
        {
            return All(frame.Dtm.GetFunctions()).Single(e => e.FunctionId == (int)id);
        }

        [Fact]
        public void FrameCreatesDtmWithItsFunctionsAndDefaults()
        {
            FdtFrame frame = FdtFrame.Create();

            Assert.Equal("VDM28-8-L-IO", frame.Dtm.DtmDeviceName);
            int[] ids = All(frame.Dtm.GetFunctions()).Select(e => e.FunctionId).ToArray();
            // Assert.Equal compares the sequences in order, so this also checks the order of the
            // flattened menu.
            Assert.Equal(new[] { FUNCTION.PARAMETER, FUNCTION.MEASUREMENT, FUNCTION.TREND, FUNCTION.DIAGNOSIS, FUNCTION.SERVICE, FUNCTION.HELP, FUNCTION.EXPORT, FUNCTION.ABOUT }.Select(f => (int)f), ids);
            Assert.Equal(1000f, Var(frame, "Q1SwitchPointF").Float);
            Assert.Empty(frame.Messages);
        }
    }
}
