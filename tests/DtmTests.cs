using System.Collections.Generic;
using System.Linq;
using CWGenericBase;
using Frame;
using SELBERO.DTM.DataTypes;
using Xunit;

namespace CYLEVIO.Tests
{
    public class DtmTests
    {
        private static CWGenericDataType Var(FdtFrame frame, string name)
        {
            return frame.Dtm.BOModule.Objects.Single(o => o.Name == name);
        }

        private static IEnumerable<FunctionEntry> All(FunctionInfo info)
        {
            return info.Entries.SelectMany(e => e.Group == null ? new[] { e } : All(e.Group));
        }

        [Fact]
        public void FrameCreatesDtmWithItsFunctionsAndDefaults()
        {
            FdtFrame frame = FdtFrame.Create();

            Assert.Equal("VDM28-8-L-IO", frame.Dtm.DtmDeviceName);
            int[] ids = All(frame.Dtm.GetFunctions()).Select(e => e.FunctionId).ToArray();
            Assert.Equal(new[] { FUNCTION.PARAMETER, FUNCTION.MEASUREMENT, FUNCTION.TREND, FUNCTION.DIAGNOSIS, FUNCTION.SERVICE, FUNCTION.HELP, FUNCTION.EXPORT, FUNCTION.ABOUT }.Select(f => (int)f), ids);
            Assert.Equal(1000f, Var(frame, "Q1SwitchPointF").Float);
            Assert.Empty(frame.Messages);
        }
    }
}
