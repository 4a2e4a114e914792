// Stand-in for the IO-Link master (communication DTM and gateway) the frame connects the device DTM through:
// takes the FDT IO-Link XML requests (ConnectRequest, DisconnectRequest, ReadRequest, WriteRequest) and answers
// each asynchronously with an FDT IO-Link XML response carrying fdt:CommunicationData or fdt:CommunicationError,
// from the state of the sensor on its port.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using CWBaseDefinitions;
using CWGenericBase;

namespace Frame
{
    public class IoLinkMaster : CWChannel
    {
        const string XmlStart = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<FDT xmlns=\"x-schema:FDTIOLinkCommunicationSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\">\n";
        const string XmlEnd = "</FDT>";
        readonly object m_Lock = new object();
        readonly HashSet<string> m_Connections = new HashSet<string>();
        int m_NextReference;

        public IoLinkMaster(Sensor sensor) { Port = sensor; }

        /// <summary>The sensor plugged into the master's port; null: none (requests answer noConnection).</summary>
        public Sensor Port { get; set; }

        public override void Request(string xmlRequest, Action<string> response)
        {
            ThreadPool.QueueUserWorkItem(delegate { response(Answer(xmlRequest)); });
        }

        string Answer(string xmlRequest)
        {
            XmlElement request;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlRequest);
                request = null;
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                    if (node is XmlElement) { request = (XmlElement)node; break; }
            }
            catch (XmlException)
            {
                return Error("abort");
            }
            if (request == null) return Error("abort");
            Sensor sensor = Port;
            string reference = request.GetAttribute("communicationReference");
            lock (m_Lock)
            {
                if (request.LocalName == "ConnectRequest")
                {
                    if (sensor == null) return Error("noConnection");
                    reference = "IOLink-Port1-" + (++m_NextReference);
                    m_Connections.Add(reference);
                    return XmlStart + "<ConnectResponse communicationReference=\"" + reference + "\"/>\n" + XmlEnd;
                }
                if (!m_Connections.Contains(reference)) return Error("invalidCommunicationReference");
                if (request.LocalName == "DisconnectRequest")
                {
                    m_Connections.Remove(reference);
                    return XmlStart + "<DisconnectResponse communicationReference=\"" + reference + "\"/>\n" + XmlEnd;
                }
            }
            if (sensor == null) return Error("noConnection");
            ushort index;
            byte subIndex;
            if (!ushort.TryParse(request.GetAttribute("index"), out index) || !byte.TryParse(request.GetAttribute("subIndex"), out subIndex))
                return Error("abort");
            string error;
            string attributes = " communicationReference=\"" + reference + "\" index=\"" + index + "\" subIndex=\"" + subIndex + "\"";
            switch (request.LocalName)
            {
                case "ReadRequest":
                    // Only the index reaches the sensor: the parsed subIndex is only echoed in the
                    // response, so every subindex reads the whole entry, whereas in IO-Link
                    // subindex 0 addresses the whole record and a nonzero subindex addresses one
                    // element of it.
                    byte[] data = sensor.Read(index, out error);
                    if (data == null) return Error(error);
                    return XmlStart + "<ReadResponse" + attributes + ">\n<fdt:CommunicationData byteArray=\"" +
                        BaseFunctions.ConvertByteArrayToString(data) + "\"/>\n</ReadResponse>\n" + XmlEnd;
                case "WriteRequest":
                    XmlNode payload = request.SelectSingleNode("*[local-name()='CommunicationData']/@byteArray");
                    if (payload == null) return Error("abort");
                    // A write likewise replaces the whole entry, whatever the subIndex.
                    if (!sensor.Write(index, BaseFunctions.ConvertStringToByteArray(payload.Value), out error)) return Error(error);
                    return XmlStart + "<WriteResponse" + attributes + "/>\n" + XmlEnd;
            }
            return Error("dtmSpecific");
        }

        static string Error(string communicationError)
        {
            return XmlStart + "<fdt:CommunicationError communicationError=\"" + communicationError + "\"/>\n" + XmlEnd;
        }
    }
}
