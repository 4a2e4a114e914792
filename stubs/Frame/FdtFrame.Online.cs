// Stand-in for the FDT frame application's online part: the IO-Link master it owns with the simulated sensor on
// its port, and the frame commands connect, disconnect, upload and download of the DTM.
using System;

namespace Frame
{
    public partial class FdtFrame
    {
        IoLinkMaster m_Master;

        /// <summary>The simulated sensor on the master's port.</summary>
        public Sensor Sensor { get; } = new Sensor();

        /// <summary>The IO-Link master the DTM is connected through.</summary>
        public IoLinkMaster Master { get { return m_Master ?? (m_Master = new IoLinkMaster(Sensor)); } }

        /// <summary>Result of the last upload: null while it runs (or before any), else whether it succeeded.</summary>
        public bool? UploadResult { get; private set; }
        /// <summary>Result of the last download: null while it runs (or before any), else whether it succeeded.</summary>
        public bool? DownloadResult { get; private set; }

        /// <summary>Hands the DTM the master's channel and connects it; the DTM goes online once it has validated
        /// the device (Dtm.OnlineState).</summary>
        public bool Connect()
        {
            if (Dtm.CommunicationChannel == null)
            {
                Dtm.CommunicationChannel = Master;
                Dtm.UploadFinished += delegate (string invokeId, bool success) { UploadResult = success; };
                Dtm.DownloadFinished += delegate (string invokeId, bool success) { DownloadResult = success; };
            }
            return Dtm.Connect();
        }

        public void Disconnect()
        {
            Dtm.Disconnect();
        }

        public bool Upload()
        {
            UploadResult = null;
            return Dtm.Upload(Guid.NewGuid().ToString());
        }

        public bool Download()
        {
            DownloadResult = null;
            return Dtm.Download(Guid.NewGuid().ToString());
        }

        /// <summary>Sets the simulated distance of the target in front of the sensor (mm).</summary>
        public void SetDistance(double millimetres)
        {
            Sensor.Distance = millimetres;
        }
    }
}
