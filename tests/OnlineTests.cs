/*
 * Goes online against the simulated sensor through FdtFrame and checks the results in the DTM's
 * parameter data set: identification filled on connect, refusal of other device ids, upload,
 * download round trips, a download refused before sending, and the master's error code word.
 * Connect, Upload and Download return at once, and their outcome arrives later. Each test
 * therefore polls with Until for the state, the nullable UploadResult or DownloadResult, or the
 * messages.
 */
using System;
using System.Linq;
using System.Threading;
using CWBaseDefinitions;
using CWGenericBase;
using Frame;
using Xunit;

namespace CYLEVIO.Tests
{
    /// <summary>Going online against the simulated sensor: connect and validate, upload, download, refusals, errors.</summary>
    public class OnlineTests
    {
        /// <summary>
        /// VAR is fetched by reflection from the assembly holding ModDtmMain. V parses a name into
        /// its value, so a misspelled name throws in Enum.Parse.
        /// </summary>
        static readonly Type Var = typeof(CYLEVIO.ModDtmMain).Assembly.GetType("CYLEVIO.VAR");

        static CWGenericDataType V(FdtFrame frame, string name)
        {
            return frame.Dtm.BOModule.GetObject(DATASET.PARAMETER, (int)Enum.Parse(Var, name));
        }

        static bool Until(Func<bool> condition)
        {
            // Polls at most 250 × 20 ms = 5 s, sleeping without pumping window messages.
            for (int i = 0; i < 250 && !condition(); i++) Thread.Sleep(20);
            return condition();
        }

        static FdtFrame Online()
        {
            FdtFrame frame = FdtFrame.Create();
            Assert.True(frame.Connect());
            // Besides the online state, it waits for EmitterColor to reach 5, so that each test
            // starts after the values read on connect have arrived.
            Assert.True(Until(() => frame.Dtm.OnlineState == FDT_STATE.STATE_ONLINE && V(frame, "EmitterColor").Int == 5));
            return frame;
        }

        [Fact]
        public void ConnectValidatesAndFillsIdentification()
        {
            FdtFrame frame = Online();
            Assert.Equal("1.0", V(frame, "HardwareVersion").String);
            Assert.Equal("1.1", V(frame, "IOLinkProtocolVersion").String);
            Assert.Equal("Dordevel+Quadalio GmbH", V(frame, "DeviceManufacturer").String);
            Assert.Equal("VDM28-8-L-IO", V(frame, "DeviceType").String);
            Assert.Equal("267075-100001", V(frame, "DeviceOrder").String);
            Assert.Equal("40000000012345", V(frame, "DeviceSerial").String);
            Assert.Equal("1.2.0", V(frame, "FirmwareVersion").String);
            Assert.Equal("0x0001", V(frame, "VendorIdHex").String);
            Assert.Equal("0x100300", V(frame, "DeviceIdHex").String);
            Assert.Equal("1", V(frame, "FunctionId").String);
            Assert.Equal("3.0 ms", V(frame, "IOLinkMinCylceTime").String);
            Assert.Empty(frame.Messages);
        }

        [Fact]
        public void SensorWithOtherIdsIsRefusedAndDisconnected()
        {
            FdtFrame frame = FdtFrame.Create();
            // The sensor is given other ids, so the validation on connect refuses it. The result
            // is one message, an empty communication reference and then the offline state.
            frame.Sensor.SetIds(0, 1, 16, 4, 0);
            Assert.True(frame.Connect());
            Assert.True(Until(() => frame.Messages.Count > 0 && frame.Dtm.CommModule.CommunicationReference == ""));
            Assert.Contains("Device ID2(4) invalid", frame.Messages.Single());
            // The pause gives the disconnect time to finish before the state is checked.
            Thread.Sleep(200);
            Assert.Equal(FDT_STATE.STATE_OFFLINE, frame.Dtm.OnlineState);
        }

        [Fact]
        public void UploadFillsTheSensorsValues()
        {
            FdtFrame frame = Online();
            Assert.True(frame.Upload());
            // UploadResult stays null while the upload runs and then holds its outcome.
            Assert.True(Until(() => frame.UploadResult != null));
            Assert.True(frame.UploadResult);
            Assert.Equal(1000f, V(frame, "Q1SwitchPointF").Float);
            Assert.Equal(3000f, V(frame, "Q2SwitchPointF").Float);
            Assert.Equal(2, V(frame, "MeasurementAveraging").Int);
            Assert.Equal("***", V(frame, "Tag").String);
        }

        [Fact]
        public void DownloadedDecimalValuesComeBackEqual()
        {
            FdtFrame frame = Online();
            V(frame, "Q1SwitchPointF").Value = 1234.5f;
            V(frame, "MeasurementOffset").Value = -12.5f;
            Assert.True(frame.Download());
            Assert.True(Until(() => frame.DownloadResult != null));
            Assert.True(frame.DownloadResult);
            // The values are overwritten before the upload, so the equal values read afterwards
            // must have come from the sensor.
            V(frame, "Q1SwitchPointF").Value = 1f;
            V(frame, "MeasurementOffset").Value = 0f;
            Assert.True(frame.Upload());
            Assert.True(Until(() => frame.UploadResult != null));
            Assert.Equal(1234.5f, V(frame, "Q1SwitchPointF").Float);
            Assert.Equal(-12.5f, V(frame, "MeasurementOffset").Float);
        }

        [Fact]
        public void DownloadWorksAfterGoingOfflineAndOnlineAgain()
        {
            FdtFrame frame = Online();
            frame.Disconnect();
            Assert.True(Until(() => frame.Dtm.OnlineState == FDT_STATE.STATE_OFFLINE));
            Assert.True(frame.Connect());
            Assert.True(Until(() => frame.Dtm.OnlineState == FDT_STATE.STATE_ONLINE));
            // Checks that a download still succeeds after a full offline-online cycle on the same
            // frame.
            Assert.True(frame.Download());
            Assert.True(Until(() => frame.DownloadResult != null));
            Assert.True(frame.DownloadResult);
        }

        [Fact]
        public void CurrentLoopDownloadIsRefusedWhenTheSensorHasNone()
        {
            FdtFrame frame = Online();
            Assert.True(Until(() => V(frame, "DeviceCurrentLoop").Int == 0));
            // Download returns false at once here, with a single message, and the sensor's setting
            // 0x70 stays six zero bytes, so nothing was written.
            V(frame, "Q2Functionality").Value = 4;
            Assert.False(frame.Download());
            Assert.Single(frame.Messages);
            Assert.Equal(new byte[6], frame.Sensor.Setting(0x70));
        }

        [Fact]
        public void MasterErrorIsShownAsItsCodeWord()
        {
            FdtFrame frame = Online();
            // With no port, the master's request fails, UploadResult becomes false and a message
            // carries the code word noConnection.
            frame.Master.Port = null;
            Assert.True(frame.Upload());
            Assert.True(Until(() => frame.UploadResult != null));
            Assert.False(frame.UploadResult);
            Assert.Contains(frame.Messages, m => m.Contains("noConnection"));
        }

        [Fact]
        public void ConnectWithoutDeviceShowsTheMastersError()
        {
            FdtFrame frame = FdtFrame.Create();
            frame.Master.Port = null;
            // Connect is accepted even without a device. The master's error then arrives as the
            // only message, and the communication reference stays empty.
            Assert.True(frame.Connect());
            Assert.True(Until(() => frame.Messages.Count > 0));
            Assert.Contains("noConnection", frame.Messages.Single());
            Assert.Equal("", frame.Dtm.CommModule.CommunicationReference);
        }
    }
}
