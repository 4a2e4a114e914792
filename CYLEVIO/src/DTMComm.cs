using System;
using CWBaseDefinitions;
using CWGenericBase;
using DTMCommon;
using SELBERO.DTM.General;
using CWIoLinkCommunication;

namespace CYLEVIO
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DTMComm : CWBaseDeviceComm
    {
        private IOLinkConnectValidator    m_ConnectValidator;
        private MeasuredValueDiagnosisHelper m_MeasuredValueDiagnosisHelper;
        private IOLinkXMLConverter      m_XmlConverter;
        IOLinkWriteTransactionInfo     m_OutputModeDownloadTransaction;
        IOLinkWriteTransactionInfo     m_DistanceThresholdQ1Transaction;
        IOLinkWriteTransactionInfo     m_DistanceThresholdQ2Transaction;
        IOLinkWriteTransactionInfo     m_CurrentLoopTransaction;

        public DTMComm()
            : base(false)
        {
            // Do not wait for connect to be called when performing ioddUpdates
            Configuration.DirectConnect = true;
            // Peform the transactions on disconnect, dont wait for user commit
            Configuration.PerformTransactionsOnDisconnect = true;
        }

        /// <summary>
        /// Builds the 8-byte current-loop block. Bytes 0-3 hold Q2SwitchPointAnalogN and bytes 4-7 hold
        /// Q2SwitchPointAnalogF, each as the value times 10, cast to uint and written big-endian. For example, 12.5
        /// becomes 125, written as 00 00 00 7D.
        /// </summary>
        private byte[] GetCurrentLoop(Boolean minvaluesupport)
        {
           byte[] data = null;
           uint tenths;
           byte[] uintbuffer = null;
           int i;

           data = new byte[8];
           int outputmode = BOModule.GetObject(DATASET.DS_LOCAL,(int)VAR.Q2ModeAnalog).Int;
           // When the range minimum is requested and Q2ModeAnalog is 2, the validator's range
           // minimum for Q2SwitchPointAnalogN is sent instead of the stored value. OnEventSupportChange rebuilds the
           // block with minvaluesupport false, which restores the stored value.
           if (minvaluesupport && (outputmode == 2))
           {
               // The cast to uint truncates toward zero, so any fraction below 0.1 is lost. For
               // example, 4.06 becomes 40.
               tenths = (uint)(((DTMBO)BOModule).Validator.GetRangeMinValue((int)VAR.Q2SwitchPointAnalogN) * 10);
           }
           else
           {
               tenths = (uint)(BOModule.GetObject(DATASET.DS_LOCAL,(int)VAR.Q2SwitchPointAnalogN).Float * 10);
           }
           uintbuffer = CToolFunctions.BigEndianUintToByteArray(tenths);
           for(i=0; i < 4; i++)
           {
               data[i] = uintbuffer[i];
           }
           tenths = (uint)(BOModule.GetObject(DATASET.DS_LOCAL,(int)VAR.Q2SwitchPointAnalogF).Float * 10);
           uintbuffer = CToolFunctions.BigEndianUintToByteArray(tenths);
           for(i=0; i < 4; i++)
           {
              data[i + 4] = uintbuffer[i];
           }
           return data;
        }

        /// <summary>
        /// Builds the 16-byte Q1 threshold block with four big-endian uint slots, each holding a
        /// value times 10. Bytes 0-3 hold Q1SwitchPointN, bytes 8-11 hold Q1SwitchPointF, and bytes 4-7 and
        /// 12-15 both carry Q1Hysteresis.
        /// </summary>
        private byte[] GetDistanceThresholdQ1(Boolean minvaluesupport) 
        {
           byte[] data = null;
           int mode;
           uint tenths;
           byte[] uintbuffer = null;
           int i;
           data = new byte[16];

           mode =  BOModule.GetObject(DATASET.DS_LOCAL,(int)VAR.Q1Mode).Int;
           // In modes 0 and 1, slot 0 is replaced by the validator's range minimum for Q1SwitchPointN, but
           // only when minvaluesupport is true.
           if(minvaluesupport && ((mode == 0) || (mode == 1)))
           {
               tenths = (uint)(((DTMBO)BOModule).Validator.GetRangeMinValue((int)VAR.Q1SwitchPointN) * 10);
           }
           else
           {
               tenths = (uint)(BOModule.GetObject(DATASET.DS_LOCAL,(int)VAR.Q1SwitchPointN).Float * 10);
           }
           uintbuffer = CToolFunctions.BigEndianUintToByteArray(tenths);
           for(i=0; i < 4; i++)
           {
               data[i] = uintbuffer[i];
           }
           tenths = (uint)(BOModule.GetObject(DATASET.DS_LOCAL,(int)VAR.Q1SwitchPointF).Float * 10);
           uintbuffer = CToolFunctions.BigEndianUintToByteArray(tenths);
           for(i=0; i < 4; i++)
           {
               data[i + 8] = uintbuffer[i];
           }
           
           // In mode 3, the Q1Hysteresis slot is replaced by its range minimum instead.
           if (minvaluesupport && (BOModule.GetObject(DATASET.DS_LOCAL,(int)VAR.Q1Mode).Int == 3))
           {
               tenths = (uint)(((DTMBO)BOModule).Validator.GetRangeMinValue((int)VAR.Q1Hysteresis)  * 10);
           }
           else
           {
               tenths = (uint)(BOModule.GetObject(DATASET.DS_LOCAL,(int)VAR.Q1Hysteresis).Float * 10);
           }
           uintbuffer = CToolFunctions.BigEndianUintToByteArray(tenths);
           // The same four bytes go to offsets 4 and 12, so both slots always stay equal.
           for(i=0; i < 4; i++)
           {
               data[i + 4] = uintbuffer[i];
               data[i + 12] = uintbuffer[i];
           }
           return data;
        }

        /// <summary>
        /// This mirrors GetDistanceThresholdQ1 for Q2, using Q2Mode and Q2SwitchPointN, Q2SwitchPointF and Q2Hysteresis in
        /// the same 16-byte layout.
        /// </summary>
        private byte[] GetDistanceThresholdQ2(Boolean minvaluesupport)
        {
           byte[] data = null;
           int mode;
           uint tenths;
           byte[] uintbuffer = null;
           int i;
           data = new byte[16];

           mode = BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q2Mode).Int;
           if (minvaluesupport && ((mode == 0) || (mode == 1)))
           {
               tenths = (uint)(((DTMBO)BOModule).Validator.GetRangeMinValue((int)VAR.Q2SwitchPointN) * 10);
           }
           else
           {
               tenths = (uint)(BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q2SwitchPointN).Float * 10);
           }
           uintbuffer = CToolFunctions.BigEndianUintToByteArray(tenths);
           for (i = 0; i < 4; i++)
           {
               data[i] = uintbuffer[i];
           }
           tenths = (uint)(BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q2SwitchPointF).Float * 10);
           uintbuffer = CToolFunctions.BigEndianUintToByteArray(tenths);
           for (i = 0; i < 4; i++)
           {
               data[i + 8] = uintbuffer[i];
           }

           if (minvaluesupport && (BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q2Mode).Int == 3))
           {
               tenths = (uint)(((DTMBO)BOModule).Validator.GetRangeMinValue((int)VAR.Q2Hysteresis) * 10);
           }
           else
           {
               tenths = (uint)(BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q2Hysteresis).Float * 10);
           }
           uintbuffer = CToolFunctions.BigEndianUintToByteArray(tenths);
           for (i = 0; i < 4; i++)
           {
               data[i + 4] = uintbuffer[i];
               data[i + 12] = uintbuffer[i];
           }
           return data;
        }


        /// <summary>
        /// Appends the communication error and the description to the text, each only when present,
        /// and shows the message even when info is null.
        /// </summary>
        internal void ShowError(DTMTransactionInfo info, string text)
        {
            if (info != null)
            {
                if (info.CommError != COMMUNICATION_ERROR.NONE)
                {
                    text = text + "\n\nError: " + info.CommError.ToString();
                }
                if ((info.ErrorDescription != null) && (info.ErrorDescription != ""))
                {
                    text = text + "\n(" + info.ErrorDescription + ")";
                }
            }
            DTMModule.Events.OnErrorMessage(text);
        }

        internal void CommError(string errorstr)
        {
            Tracer.TraceIn();

            // An empty string is not reported, so callers can pass "" to stay silent.
            if (errorstr != "")
            {
                DTMModule.Events.OnErrorMessage(errorstr);
            }

            Tracer.TraceOut();
        }

        /// <summary>
        /// Drops the kept references once the download completes, so the support-change handlers
        /// stop patching transactions that have already been sent.
        /// </summary>
        internal void DownloadDone()
        {
           m_OutputModeDownloadTransaction =  null;
           m_DistanceThresholdQ1Transaction = null;
           m_DistanceThresholdQ2Transaction = null;
           m_CurrentLoopTransaction = null;
        }
        
        /// <summary>
        /// Returns false without queuing anything when no communication reference is set.
        /// </summary>
        public Boolean PerformUpload()
        {
            Boolean result = false;

            if (this.CommunicationReference != "")
            {
                TransactionQueue TUpload = GetUploadTransactions();
                // use the as conversion here, because the IDtmOnlineParameters 
                // will ensure that we are initialized before calling this method!
                SELBERO.DTM.BusinessObject.BaseBo callback = this.BOModule as SELBERO.DTM.BusinessObject.BaseBo;
                /* don't dare to destroy the transactions here....*/
                if (TUpload != null)
                {
                    result = this.TransactionRequest(new TransactionBlock(TUpload, (ITransactionCallback)callback, TRANSACTION_TYPE.READ,
                                    TRANSACTION_PRIORITY.PRIORITY_HIGHEST, TBLOCK_ATTRIBUTES.NONE, System.Guid.NewGuid().ToString(), "Upload"));
                }
            }
            return result;
        }

        public Boolean PerformDownload()
        {
            Boolean result = false;

            if (this.CommunicationReference != "")
            {
                TransactionQueue TDownload = GetDownloadTransactions();
                // use the as conversion here, because the IDtmOnlineParameters 
                // will ensure that we are initialized before calling this method!!!
                SELBERO.DTM.BusinessObject.BaseBo callback = this.BOModule as SELBERO.DTM.BusinessObject.BaseBo;

                // If PrepareDownload refuses, the method returns before any transaction is
                // requested.
                if (!callback.PrepareDownload())
                {
                    return false;
                }
                if (TDownload != null)
                {
                    /* don't dare to destroy the transactions here....*/
                    result = this.TransactionRequest(new TransactionBlock(TDownload, (ITransactionCallback)callback, TRANSACTION_TYPE.WRITE,
                         TRANSACTION_PRIORITY.PRIORITY_HIGHEST, TBLOCK_ATTRIBUTES.NONE, System.Guid.NewGuid().ToString(), "Download"));
                }
            }
            return result;
        }

        internal MeasuredValueDiagnosisHelper MeasuredValueDiagnosisHelper
        {
            get
            {
                return m_MeasuredValueDiagnosisHelper;
            }
        }

        /// <summary>
        /// The XML converter and the state-change subscription are set up here. The validator and
        /// the helpers are created later, on the first offline state.
        /// </summary>
        protected override void OnInitialized()
        {
            Tracer.TraceIn();
            base.OnInitialized();

            // Add the XML converter as an IXmlConverter instance
            m_XmlConverter = new IOLinkXMLConverter(DTMModule.SystemTag);
            m_XmlConverter.OnConnectRequestFailed += new IOLinkXMLConverter.DelegateOnConnectRequestFailed(OnConnectRequestFailed);
            this.SetXMLConverter = m_XmlConverter;

            // register for state changes, the validation is performed when we change from
            // the offline state to the online state (may be not from the initial state)...
            CWGenericBase.PacDelegates localDelegates = this.DTMModule.Delegates;
            localDelegates.DelegateStateChanged += new DelegateStateChanged(OnStateChange);
            
           Tracer.TraceOut();


        }

        /// <summary>
        /// Runs after connect validation. On success, it warns once when current-loop output (Q2Functionality ==
        /// 4) is configured but the device reports no support (DeviceCurrentLoop is 0). It then reads back
        /// the identification and setting indices.
        /// </summary>
        private void IOLinkValidateFinished(object source, Boolean success)
        {
            if (success)
            {
                CWGenericDataType modulsupportinfo = null;
                modulsupportinfo =  this.BOModule.GetObject(DATASET.DS_LOCAL,(int)VAR.DeviceCurrentLoop);
                if ((modulsupportinfo.Byte == 0) &&
                    (this.BOModule.GetObject(DATASET.DS_LOCAL,(int)VAR.Q2Functionality).Int == 4))
                {
                    CToolFunctions.ShowErrorMessage(this.DTMModule,"MsgCurrentLoopNotSupported", "");

                }
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, (ushort)VDM28_IOLINK.ADR_MIN_CYCLE_TIME_AND_VENDOR_ID, 0x00), (DTMBO)this.BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, (ushort)VDM28_IOLINK.ADR_VENDOR_NAME, 0x00), (DTMBO)this.BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, (ushort)VDM28_IOLINK.ADR_PRODUCT_ID_SERIES, 0x00), (DTMBO)this.BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, (ushort)VDM28_IOLINK.ADR_ORDER_NUMBER, 0x00), (DTMBO)this.BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, (ushort)VDM28_IOLINK.ADR_ACCESS_CODE, 0x00), (DTMBO)this.BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, (ushort)VDM28_IOLINK.ADR_SERIAL_NUMBER, 0x00), (DTMBO)this.BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, (ushort)VDM28_IOLINK.ADR_FW_VERSION, 0x00), (DTMBO)this.BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, (ushort)VDM28_IOLINK.ADR_HW_VERSION, 0x00), (DTMBO)this.BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, (ushort)VDM28_IOLINK.ADR_DEVICE_LED_OPERATION, 0x00), (DTMBO)this.BOModule);
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, (ushort)VDM28_IOLINK.ADR_SENSOR_OPERATION, 0x00), (DTMBO)this.BOModule);
                // This last read passes an extra false argument, unlike the reads above it.
                TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(CommunicationReference, (ushort)VDM28_IOLINK.ADR_OUTPUTS, 0x00, false), (DTMBO)this.BOModule);   
            }
        }

        /// <summary>
        /// Disposes the validator and the helper and unsubscribes from the converter. Unsubscribing
        /// with a new delegate works because delegates compare by target and method.
        /// </summary>
        protected override void OnRelease()
        {
            Tracer.TraceIn();
            if (m_ConnectValidator != null)
            {
                m_ConnectValidator.Dispose();
                m_ConnectValidator = null;
            }
            if (m_MeasuredValueDiagnosisHelper != null)
            {
                m_MeasuredValueDiagnosisHelper.Dispose();
                m_MeasuredValueDiagnosisHelper = null;
            }
            if (m_XmlConverter != null)
            {
                // The handler is removed before the reference is cleared, so the converter no
                // longer holds this object through the event.
                m_XmlConverter.OnConnectRequestFailed -= new IOLinkXMLConverter.DelegateOnConnectRequestFailed(OnConnectRequestFailed);
                m_XmlConverter = null;
            }
            base.OnRelease();
            Tracer.TraceOut();
        }
        protected override void HandleIDtmOnlineParameter_UploadRequestFailed(string invokeId, String parameterPath)
        {
            CToolFunctions.ShowErrorMessage(DTMModule, "MsgUploadError", "Upload failed");
            base.HandleIDtmOnlineParameter_UploadRequestFailed(invokeId, parameterPath);
            return;
        }

        protected override bool HandleIDtmOnlineParameter_UploadRequest(string invokeId, String parameterPath)
        {
            bool result = false;
            result  = base.HandleIDtmOnlineParameter_UploadRequest(invokeId, parameterPath);
            if (result == false)
            {
                CToolFunctions.ShowErrorMessage(DTMModule, "MsgUploadError", "Upload failed");
            };
            return result;
        }

        protected override void HandleIDtmOnlineParameter_DownloadRequestFailed(string invokeId, String parameterPath)
        {
            CToolFunctions.ShowErrorMessage(DTMModule, "MsgDownloadError", "Download failed");
            base.HandleIDtmOnlineParameter_DownloadRequestFailed(invokeId, parameterPath);
            return;
        }

        /// <summary>
        /// Refuses the download up front when current loop (Q2Functionality == 4) is selected but DeviceCurrentLoop
        /// reports it is unsupported. The base download is then never started.
        /// </summary>
        protected override bool HandleIDtmOnlineParameter_DownloadRequest(string invokeId, String parameterPath)
        {
            //Evaluate mode settings here
            bool result = true;
            if (this.BOModule.GetObject(DATASET.DS_LOCAL,(int)VAR.Q2Functionality).Byte == 4)
            {
                // Current Loop (IO Link) is selected, check wether this is supported
                if (this.BOModule.GetObject(DATASET.DS_LOCAL,(int)VAR.DeviceCurrentLoop).Byte == 0x00)
                {
                    // Current loop is not supported
                    CToolFunctions.ShowErrorMessage(DTMModule,"MsgCurrentLoopNotSupportedDownload", "Download failed");
                    result = false;
                }
            }
            // The base request runs only if the current-loop check passed, so each failure
            // produces a single message.
            if (result == true)
            {
                result = base.HandleIDtmOnlineParameter_DownloadRequest(invokeId, parameterPath);
                if (result == false)
                {
                    CToolFunctions.ShowErrorMessage(DTMModule,"MsgDownloadError", "Download failed");
                };
             }
            return result;
        }

       /// <summary>
       /// Builds the upload queue. Vendor and conformation reads come first, followed by the
       /// identification, status and setting indices, in queue order.
       /// </summary>
       internal TransactionQueue GetUploadTransactions()
        {
           TransactionQueue TUpload = new TransactionQueue();
           String communicationreference = this.CommunicationReference;

            // 239 Vendorcode
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_DEVICE_CONFIGURATION, 0x00));
            // 0 Conformation Code
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_MIN_CYCLE_TIME_AND_VENDOR_ID, 0x00));
            //16 Tag
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_VENDOR_NAME, 0x00));
            //18 Serial number
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_PRODUCT_ID_SERIES, 0x00));
            //19 Application specific tag
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_ORDER_NUMBER, 0x00));
            //20 Function tag
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_ACCESS_CODE, 0x00));
            //21 Location tag 
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_SERIAL_NUMBER, 0x00));
            //23 Lock pin ...
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_FW_VERSION, 0x00));
            //22 Pin code ..
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_HW_VERSION, 0x00));
            //24 Lock Condifiguration
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_TAG, 0x00));

            //Device Status
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_SPEC_CODE_USER_BYTE_1, 0x00));
            //Detailed Device Status              
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_SPEC_CODE_USER_BYTE_2, 0x00));

            //98 Current Output Level
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_MEASUREMENT_AVERAGING, 0x00));
            //67 M_Unitcode 
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_MEASUREMENT_OFFSET, 0x00));
            //99 
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_INPUT_DATA_OPTIONS, 0x00));
            //116
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_EVENT, 0x00));
            //68
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_NORM_DISTANCE, 0x00));
            //113
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_LOCAL_OP, 0x00));
            //126
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_DEVICE_LED_STATE, 0x00));
            //112 Hysteresis Switch Output Latch Timer
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_OUTPUTS, 0x00));
            // Index 0x40 is read here without a label. It is the Q1 threshold block that the
            // download writes.
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_SWITCHPOINT_N1, 0x00));
            //Digital Output I/O Logic
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_SWITCHPOINT_N2, 0x00));
            //Auto Override 0x42
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_SWITCHPOINT_A1, 0x00));
            //Analog Output Mode
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_OUTPUTS_DETAIL, 0x00));
            //POLARITY in DTM differentm corresponding to description
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_DEVICE_LED_OPERATION, 0x00));
            //Filter time in DTM Software Button Timer in Description
            TUpload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_SENSOR_OPERATION, 0x00));
            return TUpload;
        }

        /// <summary>
        /// overriden method to add some transactions before the IOLink update is started
        /// </summary>
        /// <param name="TUpload"></param>
        /// <param name="TCallback"></param>
        protected override void GetUploadTransactions(ref CWGenericBase.TransactionQueue TUpload, ref CWGenericBase.ITransactionCallback TCallback)
        {
           // Both the framework override and PerformUpload use the same queue builder, so the two
           // upload paths read identical indices.
           TUpload = GetUploadTransactions();
           // use the as conversion here, because the IDtmOnlineParameters 
           // will ensure that we are initialized before calling this method!
           TCallback = this.BOModule as ITransactionCallback;
        }
         
        /// <summary>
        /// overriden method to add some transactions before the IOLink download is started
        /// </summary>
        /// <param name="TDownload"></param>
        /// <param name="TCallback"></param>
        protected override void GetDownloadTransactions(ref CWGenericBase.TransactionQueue TDownload, ref CWGenericBase.ITransactionCallback TCallback)
        {
           TDownload = GetDownloadTransactions();
           // use the as conversion here, because the IDtmOnlineParameters 
           // will ensure that we are initialized before calling this method!
           TCallback = this.BOModule as ITransactionCallback;
        }

        /// <summary>
        /// Builds the download queue. The two leading reads come before any write, so
        /// identification is fetched again within the same queue.
        /// </summary>
        internal TransactionQueue GetDownloadTransactions()
        {
           TransactionQueue TDownload = new TransactionQueue();
           String communicationreference = this.CommunicationReference;
           long usercode1 = 0;
           int helpword;
           byte[] data;

            TDownload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_DEVICE_CONFIGURATION, 0x00));
            TDownload.Enqueue(IOLinkReadTransactionInfo.MakeReadTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_MIN_CYCLE_TIME_AND_VENDOR_ID, 0x00));
            //Tag
            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_TAG, 0x00, BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Tag).String));
            //User code 1...
            data = new byte[4];
            // A non-numeric or empty text is sent as 0. Only the lower 32 bits are
            // sent, high word first. For example, 305419896 (0x12345678) is sent as 12 34 56 78.
            Int64.TryParse(BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.UserCode1).String, out usercode1);
            helpword = Bit.HighWord(usercode1);
            data[0] = Bit.HighByte(helpword);
            data[1] = Bit.LowByte(helpword);
            helpword = Bit.LowWord(usercode1);
            data[2] = Bit.HighByte(helpword);
            data[3] = Bit.LowByte(helpword);
            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_SPEC_CODE_USER_BYTE_1, 0x00, data));
            //ApplicationSpecificTag
            data = new byte[2];
            // Only the lower 16 bits of UserCode2 are sent, high byte first. For example, 258 is
            // sent as 01 02.
            helpword = BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.UserCode2).Int;
            data[0] = Bit.HighByte(helpword);
            data[1] = Bit.LowByte(helpword);
            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_SPEC_CODE_USER_BYTE_2, 0x00, data));
            //AutoOverride...0x62
            data = new byte[1];
            data[0] = BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.MeasurementAveraging).Byte;
            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_MEASUREMENT_AVERAGING, 0x00, data));
            //Measurement offset 0x43
            Int32 offset = (Int32)(BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.MeasurementOffset).Float * 10);
            data = CToolFunctions.BigEndianIntToByteArray(offset);
            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_MEASUREMENT_OFFSET, 0x00, data));
            //M_Unitcode 0x63
            data = new byte[3];
            data[0] = BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.DistanceFormat).Byte; 
            data[1] = BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.DistanceIO).Byte;
            // Bit 1 of byte 1 is set when DistanceSignaLevel is 1. It is ORed onto DistanceIO, so bits
            // already set there are kept.
            data[1] |= (byte)((BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.DistanceSignaLevel).Byte == 1) ? 0x02 : 0x00);
            data[2] = BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.ProcessDataResolution).Byte; 
            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_INPUT_DATA_OPTIONS, 0x00, data));
            //Measuring_Range_Unitcode 0x74
            data = new byte[1];
            // EventNoSignal is packed into bits 0-1 and EventCriticalTemperature into bits 2-3 of the single byte.
            Bit.PutBitRange(ref data[0], 0, 1, BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.EventNoSignal).Byte); 
            Bit.PutBitRange(ref data[0], 2, 3, BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.EventCriticalTemperature).Byte); 
            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_EVENT, 0x00, data));
            //Normalization distance 0x44
            UInt32 uiNormDistance = (UInt32)(BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.NormalizationDistance).Float * 10);
            data = CToolFunctions.BigEndianUintToByteArray(uiNormDistance);
            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_NORM_DISTANCE, 0x00, data));
            //SetPoint Change
            data = new byte[1];
            // Any nonzero value of LocalOperation is sent as 0x01.
            if (BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.LocalOperation).Int != 0)
            {
                data[0] = 0x01;
            }
            else
            {
                data[0] = 0x00;
            }
            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction (communicationreference,(ushort)VDM28_IOLINK.ADR_LOCAL_OP,0x00,data));
           //SetPointChangeValue 0x7E
            data = new byte[1];
            data[0] = BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.IOLed).Byte;
            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_DEVICE_LED_STATE, 0x00, data));

            //Beginning 0x40
            data = new byte[6];
            data[0] = BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q1Polarity).Byte;//mode_o1
            data[1] = BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q2Polarity).Byte;//mode_o2
            data[2] = BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q1Functionality).Byte;//action_mode
            data[3] = BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q2Functionality).Byte;//Analog_Mode
            // If current loop is selected but unsupported, 0 is sent in place of 4. If it is
            // supported, Q2Mode is reset to 0 in the local data, and the 0x60
            // write below then sends that 0.
            if (data[3] == 4)// currentloop
            {
                if (BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.DeviceCurrentLoop).Byte == 0)
                {
                    data[3] = 0x00;
                }
                else
                {
                    BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q2Mode).Value = 0;
                }
            }
            data[4] = BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q1PulseExtension).Byte;//act_type
            data[5] = BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q2PulseExtension).Byte;//q2_mode
            // SM128: sometimes the teach meas value is written incorrectly.
            // therefore we need to keep track wether the device has Q2 activated...
            // this is done in the MeasuredValueDiagnosisHelper
            m_MeasuredValueDiagnosisHelper.SetQ2InactiveFlag(data[3] == 3 || data[3] == 4);
            // The output-mode write is kept in a field, so OnCurrentLoopSupportChange can still
            // patch byte 3 before the transaction is performed on disconnect.
            m_OutputModeDownloadTransaction = IOLinkWriteTransactionInfo.MakeWriteTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_OUTPUTS, 0x00, data);
            TDownload.Enqueue(m_OutputModeDownloadTransaction);
            //Q1Distance...q2distance...current
            data = GetDistanceThresholdQ1(true);
            m_DistanceThresholdQ1Transaction = IOLinkWriteTransactionInfo.MakeWriteTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_SWITCHPOINT_N1, 0x00, data);
            TDownload.Enqueue(m_DistanceThresholdQ1Transaction);
            data = GetDistanceThresholdQ2(true);
            m_DistanceThresholdQ2Transaction = IOLinkWriteTransactionInfo.MakeWriteTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_SWITCHPOINT_N2, 0x00, data);
            TDownload.Enqueue(m_DistanceThresholdQ2Transaction);
            data = GetCurrentLoop(true);
            m_CurrentLoopTransaction = IOLinkWriteTransactionInfo.MakeWriteTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_SWITCHPOINT_A1, 0x00, data); ;
            TDownload.Enqueue(m_CurrentLoopTransaction);
            //Operatingmode and Analog Output mode 0x60
            data = new byte[3];
            // Byte 0 holds the Q1 mode and byte 1 holds the Q2 mode. Byte 2 packs Q2ModeAnalogSubstitution into
            // bit 4 and Q2ModeAnalog into bits 0-1, with all other bits zero.
            data[0] = BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q1Mode).Byte;
            data[1] = BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q2Mode).Byte;
            data[2] = 0x00;
            Bit.PutBit(ref data[2], 4, BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q2ModeAnalogSubstitution).Byte);
            Bit.PutBitRange(ref data[2], 0, 1, BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.Q2ModeAnalog).Byte);  
            TDownload.Enqueue(IOLinkWriteTransactionInfo.MakeWriteTransaction(communicationreference, (ushort)VDM28_IOLINK.ADR_OUTPUTS_DETAIL, 0x00, data));
            return TDownload;
        }

        /// <summary>
        /// Returns false until the validator exists. The validator is only created on the first
        /// offline state.
        /// </summary>
        protected override Boolean GetValidationTransactions(ref TransactionQueue TValidation, ref ITransactionCallback TCallback)
        {
            Boolean result = false;
            Tracer.TraceIn();
            if (m_ConnectValidator != null)
            {
                TValidation = m_ConnectValidator.GetValidationTransactions();
                TCallback = m_ConnectValidator as ITransactionCallback;
                result = true;
            }
            Tracer.TraceOut();
            return result;
        }

        /// <summary>
        /// If DeviceCurrentLoop changes to "not supported" while a download is pending with analog mode 4,
        /// byte 3 of the queued write is changed to 0 in place and the user is warned.
        /// </summary>
        private void OnCurrentLoopSupportChange(CWGenericDataType Changed)
        {
            if (m_OutputModeDownloadTransaction != null)
            {
                CWGenericDataType modulsupportinfo = null;
                modulsupportinfo =  this.BOModule.GetObject(DATASET.DS_LOCAL,(int)VAR.DeviceCurrentLoop);
                if ((modulsupportinfo.Byte == 0) &&
                    (m_OutputModeDownloadTransaction.DataRequest[3]== 4))
                {
                    m_OutputModeDownloadTransaction.DataRequest[3] = 0;
                    CToolFunctions.ShowErrorMessage(this.DTMModule,"MsgCurrentLoopNotSupported", "");   
                }
            }
        }

        /// <summary>
        /// When DeviceEventSupport becomes 0, the pending threshold and current-loop writes are rebuilt from
        /// the stored values instead of range minimums. Other values leave them unchanged.
        /// </summary>
        private void OnEventSupportChange(CWGenericDataType Changed)
        {
            if (Changed.Int == 0)
            {
                if (m_DistanceThresholdQ1Transaction != null)
                {
                   m_DistanceThresholdQ1Transaction.DataRequest = GetDistanceThresholdQ1(false);
                }
                if (m_DistanceThresholdQ2Transaction != null)
                {
                    m_DistanceThresholdQ2Transaction.DataRequest = GetDistanceThresholdQ2(false);
                }
                if (m_CurrentLoopTransaction != null)
                {
                   m_CurrentLoopTransaction.DataRequest = GetCurrentLoop(false);
                }
            }
        }

        /// <summary>
        /// The validator, the helper and the change delegates are created only once, on the first
        /// switch to offline. This keeps the delegates from being registered twice on DeviceCurrentLoop and
        /// DeviceEventSupport.
        /// </summary>
        private void OnStateChange(FDT_STATE oldState, FDT_STATE newState)
        {
            Tracer.TraceIn();
            switch (newState)
            {
                case FDT_STATE.STATE_OFFLINE:
                    //IOLink connect validation is also carried out if the device is connected at initialization
                    //go online button is pressed, and you go online in offline mode (must be checked if the device is connected!)
                    if (m_ConnectValidator == null)
                    {
                        // Index 0x00EF is the vendor-code index that is also read first in the
                        // upload and download queues.
                        ushort[] devicestatus = {(ushort)VDM28_IOLINK.ADR_DEVICE_CONFIGURATION};
                        CWGenericDataType modulsupportinfo = null; 
                        m_ConnectValidator = new IOLinkConnectValidator(DTMModule, ((DTMBO)BOModule).IoLinkVendorId1, ((DTMBO)BOModule).IoLinkVendorId2,
                            ((DTMBO)BOModule).IoLinkDeviceId1, ((DTMBO)BOModule).IoLinkDeviceId2, ((DTMBO)BOModule).IoLinkDeviceId3,
                            devicestatus, (DTMBO)this.BOModule);
                        m_ConnectValidator.ValidateFinished += new DelegateValidateFinished(IOLinkValidateFinished);
                        m_MeasuredValueDiagnosisHelper = new MeasuredValueDiagnosisHelper((ModDtmMain)DTMModule);
                        modulsupportinfo =  this.BOModule.GetObject(DATASET.DS_LOCAL,(int)VAR.DeviceCurrentLoop);
                        // These delegates are attached after the helper exists, so the handlers
                        // can rely on the transactions and the helper that the download builds.
                        modulsupportinfo.AddDelegate(new ObjectChanged(OnCurrentLoopSupportChange));
                        modulsupportinfo = this.BOModule.GetObject(DATASET.DS_LOCAL, (int)VAR.DeviceEventSupport);
                        modulsupportinfo.AddDelegate(new ObjectChanged(OnEventSupportChange)); 
                    }
                    break;
                case FDT_STATE.STATE_ONLINE:
                case FDT_STATE.STATE_INITIAL:
                default:
                    break;
            }
            Tracer.TraceOut();
        }

        private void OnConnectRequestFailed(string reason)
        {
            CToolFunctions.ShowErrorMessage(this.DTMModule, "MsgConnectError", reason);
        }
    }
}
