/*
 * Describes the IO-Link transactions a DTM queues: ISDU reads and writes, process data reads and
 * writes, and the subscribe, unsubscribe and appeared-events requests. It also turns each
 * transaction's XML response frame into a CommError and, for reads, the bytes read. Every
 * Interpret method goes through LoadResponse, which parses the frame, checks for a communication
 * error and looks for the expected response element. IOLinkConnectValidator builds a queue of
 * reads with the identity at index 0 first and checks the identity in the answers. When the
 * block's state changes, it raises ValidateFinished. GetValidationTransactions must run before the
 * responses arrive, because it resets the validation flags.
 */
using System;
using System.Text;
using System.Xml;
namespace CWIoLinkCommunication
{
    using CWGenericBase;
    using CWBaseDefinitions;

    /// <summary>ISDU read of one index/subindex; after the response DataResponse holds the bytes read.</summary>
    public class IOLinkReadTransactionInfo : BaseTransactionInfo
    {
        string m_CommRef;
        ushort m_Index;
        byte m_SubIndex;
        /// <summary>
        /// Stored by the factory and exposed through UploadFlag.
        /// </summary>
        bool m_UploadFlag;
        /// <summary>
        /// Stays null until the converter sets it from a ReadResponse, and is set back to null when
        /// a later response fails.
        /// </summary>
        byte[] m_Data;

        public static IOLinkReadTransactionInfo MakeReadTransaction(string commRef, ushort index, byte subIndex)
        {
            // This short form always asks for an upload read, with uploadFlag set to true.
            return MakeReadTransaction(commRef, index, subIndex, true);
        }
        public static IOLinkReadTransactionInfo MakeReadTransaction(string commRef, ushort index, byte subIndex, bool uploadFlag)
        {
            IOLinkReadTransactionInfo t = new IOLinkReadTransactionInfo();
            t.m_CommRef = commRef;
            t.m_Index = index;
            t.m_SubIndex = subIndex;
            t.m_UploadFlag = uploadFlag;
            // The factories are the only shown code that fills these fields, so a read built any
            // other way keeps a null CommRef and index 0.
            t.TransactionType = TRANSACTION_TYPE.READ;
            return t;
        }
        public string CommRef { get { return m_CommRef; } }
        public ushort ReadIndex { get { return m_Index; } }
        public byte ReadSubIndex { get { return m_SubIndex; } }
        public byte[] DataResponse { get { return m_Data; } internal set { m_Data = value; } }
        /// <summary>The bytes read as ASCII text, up to the first NUL.</summary>
        public string DataResponseString
        {
            get
            {
                // With no data (no response yet, or a failed read) the result is an empty string,
                // not null.
                if (m_Data == null) return "";
                // Worked example: the bytes {0x41, 0x42, 0x00, 0x43} give IndexOf 2 and the text
                // "AB". Without a NUL, the whole array is decoded.
                int length = Array.IndexOf(m_Data, (byte)0);
                return Encoding.ASCII.GetString(m_Data, 0, length < 0 ? m_Data.Length : length);
            }
        }
        /// <summary>
        /// With no data this gives 0, which looks the same as a real zero first byte.
        /// </summary>
        public byte DataResponseByte { get { return (m_Data != null && m_Data.Length > 0) ? m_Data[0] : (byte)0; } }
        public bool UploadFlag { get { return m_UploadFlag; } }
    }
    /// <summary>ISDU write of one index/subindex with the bytes in DataRequest.</summary>
    public class IOLinkWriteTransactionInfo : BaseTransactionInfo
    {
        string m_CommRef;
        ushort m_Index;
        byte m_SubIndex;

        public static IOLinkWriteTransactionInfo MakeWriteTransaction(string commRef, ushort index, byte subIndex, byte[] data)
        {
            IOLinkWriteTransactionInfo t = new IOLinkWriteTransactionInfo();
            t.m_CommRef = commRef;
            t.m_Index = index;
            t.m_SubIndex = subIndex;
            // The array is kept as passed; this overload does not check it for null.
            t.DataRequest = data;
            t.TransactionType = TRANSACTION_TYPE.WRITE;
            return t;
        }
        public static IOLinkWriteTransactionInfo MakeWriteTransaction(string commRef, ushort index, byte subIndex, string data)
        {
            // A null string becomes an empty request. Characters outside ASCII become '?' under
            // Encoding.ASCII, and no NUL terminator is added. For example, "AB" gives {0x41,
            // 0x42}.
            return MakeWriteTransaction(commRef, index, subIndex, Encoding.ASCII.GetBytes(data ?? ""));
        }
        public static IOLinkWriteTransactionInfo MakeWriteTransaction(string commRef, ushort index, byte subIndex, byte[] data, object unused)
        {
            return MakeWriteTransaction(commRef, index, subIndex, data);
        }
        public string CommRef { get { return m_CommRef; } }
        public ushort WriteIndex { get { return m_Index; } }
        public byte WriteSubIndex { get { return m_SubIndex; } }
        public byte[] DataRequest { get; set; }
    }
    /// <summary>
    /// Has no factory: the caller sets CommRef and the direction through the setters, and the
    /// converter fills DataResponse from a ReadProcessDataResponse.
    /// </summary>
    public class IOLinkReadProcessDataInfo : BaseTransactionInfo
    {
        public string CommRef { get; set; }
        public enumIOLinkDirection IoLinkDirection { get; set; }
        public byte[] DataResponse { get; internal set; }
    }
    /// <summary>
    /// Its response is only checked for a WriteOutputProcessDataResponse element; no data comes
    /// back.
    /// </summary>
    public class IOLinkWriteOutputProcessDataInfo : BaseTransactionInfo
    {
        public string CommRef { get; set; }
        public bool PDValid { get; set; }
        public byte[] DataRequest { get; set; }
    }
    /// <summary>
    /// The subscribe, unsubscribe and appeared-events requests carry only CommRef, and their
    /// responses give only success or failure.
    /// </summary>
    public class IOLinkSubscribeRequestInfo : BaseTransactionInfo
    {
        public string CommRef { get; set; }
    }
    public class IOLinkUnsubscribeRequestInfo : BaseTransactionInfo
    {
        public string CommRef { get; set; }
    }
    public class IOLinkAppearedEventsRequestInfo : BaseTransactionInfo
    {
        public string CommRef { get; set; }
    }
    // IOLinkXMLConverter, continued: reading the responses
    public partial class IOLinkXMLConverter
    {
        /// <summary>
        /// Loads the response of a transaction and sets its CommError: NONE when the expected response element is
        /// there, the error of an fdt:CommunicationError, Error for anything else. Returns the response element or null.
        /// </summary>
        private XmlNode LoadResponse(BaseTransactionInfo t, string responseElement)
        {
            XmlDocument xmldoc = new XmlDocument();
            // XPath 1.0 cannot select elements in a default namespace without a prefix, so both
            // schema namespaces are bound to the prefixes x and fdt here.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmldoc.NameTable);
            nsmgr.AddNamespace("x", "x-schema:FDTIOLinkCommunicationSchema.xml");
            nsmgr.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
            try
            {
                // Text that does not parse as XML ends the interpretation with CommError Error and
                // no node.
                xmldoc.LoadXml(t.FieldbusFrameResponse);
            }
            catch (Exception)
            {
                t.CommError = COMMUNICATION_ERROR.Error;
                return null;
            }
            // A result of (COMMUNICATION_ERROR)(-1) is taken to mean the frame reported no
            // communication error.
            COMMUNICATION_ERROR CommError = GetCommError(xmldoc, nsmgr);
            // The expected element must be a direct child of an FDT element in the x namespace, at
            // any depth in the document.
            XmlNode node = xmldoc.SelectSingleNode("//x:FDT/x:" + responseElement, nsmgr);
            // A reported error takes precedence over a response element that is also present, and
            // no node is returned.
            if (CommError != (COMMUNICATION_ERROR)(-1))
            {
                t.CommError = CommError;
                return null;
            }
            // Without an error, a frame that lacks the expected element (for example a
            // WriteResponse when ReadResponse was expected) counts as Error. A non-null node
            // therefore always comes with CommError NONE.
            t.CommError = (node != null) ? COMMUNICATION_ERROR.NONE : COMMUNICATION_ERROR.Error;
            return node;
        }

        private byte[] ResponseData(XmlNode node)
        {
            XmlAttribute data = null;
            // Only direct children are searched, matched by local name in any namespace. If
            // several CommunicationData children carry byteArray, the last one wins.
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.LocalName == "CommunicationData" && child.Attributes["byteArray"] != null)
                {
                    data = child.Attributes["byteArray"];
                }
            }
            // With no such child, an empty string is passed to the conversion.
            return CWBaseDefinitions.BaseFunctions.ConvertStringToByteArray(data != null ? data.Value : "");
        }

        private bool InterpretIOLinkReadResponse(IOLinkReadTransactionInfo t)
        {
            XmlNode node = LoadResponse(t, "ReadResponse");
            // On failure DataResponse is cleared, so a value from an earlier response cannot be
            // mistaken for this one.
            t.DataResponse = (node != null) ? ResponseData(node) : null;
            return node != null;
        }
        private bool InterpretIOLinkWriteResponse(IOLinkWriteTransactionInfo t)
        {
            return LoadResponse(t, "WriteResponse") != null;
        }
        private bool InterpretIOLinkReadProcessDataResponse(IOLinkReadProcessDataInfo t)
        {
            XmlNode node = LoadResponse(t, "ReadProcessDataResponse");
            t.DataResponse = (node != null) ? ResponseData(node) : null;
            return node != null;
        }
        private bool InterpretIOLinkWriteOutputProcessDataResponse(IOLinkWriteOutputProcessDataInfo t)
        {
            return LoadResponse(t, "WriteOutputProcessDataResponse") != null;
        }
        private bool InterpretIOLinkSubscribeResponse(IOLinkSubscribeRequestInfo t)
        {
            return LoadResponse(t, "SubscribeResponse") != null;
        }
        private bool InterpretIOLinkUnsubscribeResponse(IOLinkUnsubscribeRequestInfo t)
        {
            return LoadResponse(t, "UnsubscribeResponse") != null;
        }
        private bool InterpretIOLinkAppearedEventsRequestInfo(IOLinkAppearedEventsRequestInfo t)
        {
            return LoadResponse(t, "AppearedEventsResponse") != null;
        }
    }
    /// <summary>
    /// success is true only when validation completed with the identity matched and no failed read.
    /// </summary>
    public delegate void DelegateValidateFinished(object source, bool success);
    /// <summary>
    /// Checks after connect that the device is the expected one: reads the identity (index 0) and the extra indices,
    /// compares the vendor and device ids and raises ValidateFinished. Every answer read is also handed to the
    /// callback given (the business object), so the identity and the extra indices are shown and evaluated there.
    /// </summary>
    public class IOLinkConnectValidator : IDisposable, ITransactionCallback
    {
        CWBaseDTM m_Dtm;
        /// <summary>
        /// Five bytes in order: vendorId1, vendorId2, deviceId1, deviceId2, deviceId3. They are
        /// compared with bytes 7 to 11 of the index 0 answer.
        /// </summary>
        byte[] m_Identity;
        ushort[] m_ReadIndices;
        ITransactionCallback m_Callback;
        /// <summary>
        /// Set only by the index 0 answer, and reset for each new validation queue.
        /// </summary>
        bool m_IdentityValid;
        /// <summary>
        /// Set by any response that is not a successful read, and reset for each new validation
        /// queue.
        /// </summary>
        bool m_Failed;

        public IOLinkConnectValidator(CWBaseDTM dtm, byte vendorId1, byte vendorId2, byte deviceId1, byte deviceId2, byte deviceId3, ushort[] additionalReadIndices, ITransactionCallback callback)
        {
            m_Dtm = dtm;
            m_Identity = new byte[] { vendorId1, vendorId2, deviceId1, deviceId2, deviceId3 };
            // A null list becomes empty, so only the identity read is queued.
            m_ReadIndices = additionalReadIndices ?? new ushort[0];
            m_Callback = callback;
        }
        public event DelegateValidateFinished ValidateFinished;
        public TransactionQueue GetValidationTransactions()
        {
            TransactionQueue queue = new TransactionQueue();
            // Reads the communication reference from the DTM's CommModule once, and every queued
            // read uses it.
            string commRef = m_Dtm.CommModule.CommunicationReference;
            // Resetting here lets one validator check the device again on a later connect.
            m_IdentityValid = false;
            m_Failed = false;
            // Subindex 0 selects the whole index. The identity read is queued first, ahead of the
            // additional indices.
            queue.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(commRef, 0x0000, 0));
            for (int i = 0; i < m_ReadIndices.Length; i++)
            {
                queue.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(commRef, m_ReadIndices[i], 0));
            }
            return queue;
        }
        public void Dispose()
        {
            // After Dispose no one is notified and no response is forwarded, although responses
            // still update the flags.
            ValidateFinished = null;
            m_Callback = null;
        }
        public void OnTransactionResponse(BaseTransactionInfo TInfo)
        {
            IOLinkReadTransactionInfo readinfo = TInfo as IOLinkReadTransactionInfo;
            // A response that is not a read, or that has any CommError, fails the whole validation
            // and is not forwarded to the callback.
            if (readinfo == null || TInfo.CommError != COMMUNICATION_ERROR.NONE)
            {
                m_Failed = true;
                return;
            }
            if (readinfo.ReadIndex == 0x0000)
            {
                byte[] data = readinfo.DataResponse;
                // The answer must hold at least 12 bytes. The loop stops at the first mismatch,
                // for example an 11-byte answer is invalid without any comparison, while a 12-byte
                // answer with bytes 7 to 11 equal to m_Identity is valid.
                m_IdentityValid = (data != null) && (data.Length >= 12);
                for (int i = 0; m_IdentityValid && i < m_Identity.Length; i++)
                {
                    m_IdentityValid = (data[7 + i] == m_Identity[i]);
                }
            }
            // Forwarded after the identity check, for index 0 and the additional indices alike.
            if (m_Callback != null) m_Callback.OnTransactionResponse(TInfo);
        }
        public void OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE blockState)
        {
            // Every block state change raises the event, and any state other than CLOSED reports
            // false.
            bool success = (blockState == TBLOCK_STATE.CLOSED) && m_IdentityValid && !m_Failed;
            if (ValidateFinished != null) ValidateFinished(this, success);
        }
    }
    // The teach result index (DTMConsts.CINDEX_THRESHOLD_DETERMINE): status, unused, distance x10 (big-endian).
    public enum IoLinkIndexes : ushort
    {
        EventCode = 0x49,
    }
}
