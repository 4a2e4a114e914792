using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CWBaseDefinitions;
using CWGenericBase;
using Frame;
using Xunit;

namespace CYLEVIO.Tests
{
    /// <summary>Measurement and diagnosis: the polling helper reads block 0xED of the simulated sensor while online.</summary>
    public class LiveTests : IDisposable
    {
        FdtFrame m_Frame;
        /// <summary>The frame's master, counting the read requests that pass it; the next read of SlowIndex holds
        /// the communication for half a second.</summary>
        class CountingChannel : CWChannel
        {
            readonly CWChannel m_Master;
            public int Reads;
            public int SlowIndex = -1;
            public CountingChannel(CWChannel master) { m_Master = master; }
            public override void Request(string xmlRequest, Action<string> response)
            {
                if (xmlRequest.Contains("<ReadRequest")) Interlocked.Increment(ref Reads);
                if (xmlRequest.Contains("index=\"" + SlowIndex + "\"")) { SlowIndex = -1; Thread.Sleep(500); }
                m_Master.Request(xmlRequest, response);
            }
        }

        /// <summary>Leaves no DTM polling for the next test.</summary>
        public void Dispose()
        {
            if (m_Frame.Dtm.OnlineState != FDT_STATE.STATE_ONLINE) return;
            m_Frame.Disconnect();
            Until(() => m_Frame.Dtm.OnlineState == FDT_STATE.STATE_OFFLINE);
        }

        static string V(FdtFrame frame, string name)
        {
            return frame.Dtm.BOModule.Objects.Single(o => o.Name == name).String;
        }

        /// <summary>Runs the window messages (the helper's timer) until the condition holds or the time (ms) is up.</summary>
        static bool Until(Func<bool> condition, int milliseconds = 10000)
        {
            for (int i = 0; i < milliseconds / 20 && !condition(); i++) { Application.DoEvents(); Thread.Sleep(20); }
            return condition();
        }

        /// <summary>The frame, created on a thread with a message queue (as the frame's window thread), where the
        /// polling helper's timer runs.</summary>
        FdtFrame Create()
        {
            Application.DoEvents();
            return m_Frame = FdtFrame.Create();
        }

        FdtFrame Online(double distance)
        {
            FdtFrame frame = Create();
            frame.SetDistance(distance);
            Assert.True(frame.Connect());
            Assert.True(Until(() => frame.Dtm.OnlineState == FDT_STATE.STATE_ONLINE && V(frame, "DeviceTemperature") != ""));
            return frame;
        }

        [Fact]
        public void MonitoringBlockFillsTheValuesAndQ1FollowsTheDistance()
        {
            FdtFrame frame = Online(990.4);
            Assert.True(Until(() => V(frame, "OutputValue") == "990 mm"));
            Assert.Equal("0x0F7B", V(frame, "OutputValueHex"));     // 990 << 2 | Q1 | Q2
            Assert.Equal("0b0000111101111011", V(frame, "OutputValueBin"));
            Assert.Equal("990 mm", V(frame, "OutputValueDec"));
            Assert.Equal("1", V(frame, "OutputStateQ1"));
            Assert.Equal("1", V(frame, "OutputStateProcessQ1"));
            Assert.Equal("1", V(frame, "OutputStateQ2"));
            Assert.Equal("4", V(frame, "SignalLevel"));
            Assert.Equal("35 °C", V(frame, "DeviceTemperature"));
            Assert.Equal("0", V(frame, "ErrorCount"));

            frame.SetDistance(1010);                                // beyond Q1's switch point F = 1000 (threshold mode)
            Assert.True(Until(() => V(frame, "OutputValue") == "1010 mm"));
            Assert.Equal("0", V(frame, "OutputStateQ1"));
            Assert.Equal("1", V(frame, "OutputStateQ2"));
            Assert.Empty(frame.Messages);
        }

        [Fact]
        public void DistanceBeyondTheRangeIsOutOfRange()
        {
            FdtFrame frame = Online(9000);
            Assert.True(Until(() => V(frame, "OutputValue") == "out of range"));
            Assert.Equal("out of range", V(frame, "OutputValueDec"));
            Assert.Equal("0", V(frame, "OutputStateQ1"));
            Assert.Equal("1", V(frame, "SignalLevel"));
        }

        [Fact]
        public void NormalizedValueUsesTheRangeWithItsDecimal()
        {
            FdtFrame frame = Create();
            string error;
            Assert.True(frame.Sensor.Write(0x63, new byte[] { 1, 1, 0 }, out error));           // normalized, IO flag
            Assert.True(frame.Sensor.Write(0x44, new byte[] { 0, 0, 0x27, 0x15 }, out error));  // 1000.5 mm
            frame.SetDistance(1000.4);
            Assert.True(frame.Connect());
            Assert.True(Until(() => V(frame, "OutputValue") == "1000 mm"));
            Assert.Equal("1000 mm", V(frame, "OutputValueDec"));   // 1000.5 / 16383 * 16381; with 1000 it was 999
        }

        [Fact]
        public void NoPollingOfflineAndPollingAgainOnline()
        {
            FdtFrame frame = Create();
            CountingChannel channel = new CountingChannel(frame.Master);
            frame.Dtm.CommunicationChannel = channel;
            Assert.True(frame.Connect());
            Assert.True(Until(() => V(frame, "OutputValue") == "1000 mm"));
            channel.SlowIndex = 0xEF;                               // an upload holds the communication ...
            Assert.True(frame.Dtm.Upload("upload"));
            Until(() => false, 300);                                // ... while a poll waits
            frame.Disconnect();                                     // and the disconnect cuts it
            Assert.True(Until(() => frame.Dtm.OnlineState == FDT_STATE.STATE_OFFLINE && V(frame, "OutputValue") == "-/-"));
            Assert.Equal("-/-", V(frame, "OutputValueHex"));
            Assert.Equal("0", V(frame, "OutputStateQ1"));
            int reads = channel.Reads;
            frame.SetDistance(1500);
            Assert.False(Until(() => channel.Reads != reads, 1000));

            Assert.True(frame.Connect());
            Assert.True(Until(() => V(frame, "OutputValue") == "1500 mm"));
        }
    }
}
