/*
 * Polls a connected device for its live measurement and diagnosis data and writes the decoded
 * values into the online dataset of the business object. A form timer fires every 100 ms. On each
 * tick, when no read is outstanding and the DTM is online, it queues one high-priority read of the
 * next index in m_ReadIndices through the communication module. The response arrives through
 * OnTransactionResponse, which decodes the returned bytes into online values and clears
 * m_PendingTransaction so the next tick may send again, keeping at most one read in flight. DTM
 * state changes switch monitoring on and off, and SetQ2InactiveFlag hides the second output's
 * values.
 */
using System;
using System.Windows.Forms;
using CWGenericBase;
using CWBaseDefinitions;
using CWIoLinkCommunication;
using DTMCommon;

namespace CYLEVIO
{
    #region MeasuredValueDiagnosisHelper Class        
    [System.Runtime.InteropServices.ComVisible(false)]
    internal class MeasuredValueDiagnosisHelper : SELBERO.DTM.General.BaseClass, ITransactionCallback
    {

        /// <summary>
        /// Tick period. Because only one read is in flight at a time, a refresh happens no more
        /// often than this interval and no faster than the device answers.
        /// </summary>
        private const int CTIMERINTERVALL_FAST = 100; //ms

        /// <summary>
        /// OFF sends nothing, CYCLICREFRESH reads on every idle tick, and ONESHOT falls back to OFF
        /// after one pass through m_ReadIndices.
        /// </summary>
        private enum HELPERSTATE { OFF, CYCLICREFRESH, ONESHOT }

        /// <summary>
        /// Placeholder written to text values when a read returns no data.
        /// </summary>
        const String CNOVALIDVALUE = "-/-";


        private HELPERSTATE m_State;
        private ModDtmMain m_Dtm;
        private DTMBO m_Bo;
        private DTMComm m_Comm;
        private Timer m_Timer;

        /// <summary>
        /// Position in m_ReadIndices of the next index to read; it wraps to 0 after the last entry.
        /// </summary>
        private int m_NextReadIndex;
        /// <summary>
        /// Indices read in turn; the constructor fills it with the bulk read index only.
        /// </summary>
        private UInt16[] m_ReadIndices;

        /// <summary>
        /// Non-null while a read is queued or awaiting its response; the tick handler sends nothing
        /// until OnTransactionResponse resets it.
        /// </summary>
        private IOLinkReadTransactionInfo m_PendingTransaction;

        /// <summary>
        /// Set only by OnStateChange; the tick handler derives m_State from it.
        /// </summary>
        private bool m_Online;

        /// <summary>
        /// Decoded from each bulk response; each flag that is set shifts the raw signal word right
        /// by two bits.
        /// </summary>
        private bool m_SignalQualityFlag;
        private bool m_BinaryFlag;
        private int m_DataResolution;
        /// <summary>
        /// While true, Q2 output values are neither written nor marked valid.
        /// </summary>
        private bool m_Q2InactiveFlag;


        /// <summary>
        /// Casts the comm module and its BO module to the device-specific types, so the ModDtmMain
        /// passed in must have a DTMComm whose BO module is a DTMBO. The timer starts at once but
        /// sends nothing until the DTM reports online.
        /// </summary>
        public MeasuredValueDiagnosisHelper(ModDtmMain dtm)
            : base(dtm.Tracer)
        {
            Tracer.TraceIn();

            m_Dtm = dtm;
            m_Bo = (DTMBO)dtm.CommModule.BOModule;
            m_Comm = (DTMComm)dtm.CommModule;

            // With a single entry, m_NextReadIndex wraps back to 0 after every accepted request,
            // so every read targets the bulk index.
            m_ReadIndices = new UInt16[1];
            m_ReadIndices[0] = DTMConsts.CINDEX_BULKREAD;


            m_Timer = new Timer();
            m_Timer.Tick += new EventHandler(TimerEventProcessor);
            m_Timer.Interval = CTIMERINTERVALL_FAST;
            m_Timer.Start();

            // Without this subscription m_Online stays false and no read is ever sent.
            m_Dtm.Delegates.DelegateStateChanged += new DelegateStateChanged(OnStateChange);
            Tracer.TraceOut();
        } // Constructor
        protected override bool Dispose(bool disposing)
        {
            bool retVal = false;
            Tracer.TraceIn();
            if (disposing)
            {
                // The timer is stopped before the fields below are nulled, so no later tick
                // reaches m_Comm or m_Bo.
                m_Timer.Stop();
                m_Timer.Dispose();
                m_State = HELPERSTATE.OFF;
                // Removing a freshly created delegate works because delegates compare equal by
                // target and method.
                m_Dtm.Delegates.DelegateStateChanged -= new DelegateStateChanged(OnStateChange);

                retVal = true;
            }

            if (retVal)
            {
                // dispose objects
                m_Timer = null;
                m_Dtm = null;
                m_Bo = null;
                m_Comm = null;
            } // if
            Tracer.TraceOut();
            return retVal;
        } // Dispose

        /// <summary>
        /// Method to read the online values one time
        /// </summary>
        internal void OneShot()
        {
            // Ignored after disposal or while cyclic refresh is running.
            if (!IsDisposed && m_State != HELPERSTATE.CYCLICREFRESH)
                m_State = HELPERSTATE.ONESHOT;
        }

        /// <summary>
        /// Toggles only the validity of the two Q2 objects; the response handler also checks this
        /// flag, so Q2 values stay unwritten while it is set.
        /// </summary>
        internal void SetQ2InactiveFlag(bool value)
        {
            m_Q2InactiveFlag = value;

            if (m_Q2InactiveFlag)
            {
                m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.OutputStateQ2).Validity = false;
                m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.OutputStateProcessQ2).Validity = false;
            }
            else
            {
                m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.OutputStateQ2).Validity = true;
                m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.OutputStateProcessQ2).Validity = true;
            }
        }

        /// <summary>
        /// Only ONLINE and OFFLINE change m_Online; other FDT states leave monitoring as it is.
        /// </summary>
        private void OnStateChange(FDT_STATE oldState, FDT_STATE newState)
        {
            Tracer.TraceIn();

            switch (newState)
            {
                case FDT_STATE.STATE_ONLINE: 
                    m_Online = true;
                    UpdateOnlineMonitoring();
                    break;
                case FDT_STATE.STATE_OFFLINE:
                    m_Online = false;
                    UpdateOnlineMonitoring();
                    break;
                default: break;
            }

            Tracer.TraceOut();
        }

        /// <summary>
        /// Going offline stops requests and marks both Q2 objects invalid. Going online needs
        /// nothing here, because the next idle tick switches to cyclic refresh.
        /// </summary>
        private void UpdateOnlineMonitoring()
        {
            if(!m_Online)
            {
                m_State = HELPERSTATE.OFF;

                m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.OutputStateQ2).Validity = false;
                m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.OutputStateProcessQ2).Validity = false;
            }
        }

        private void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
        {
            if (IsDisposed)
                return;

            // This guard keeps at most one read outstanding.
            if(m_PendingTransaction == null)
            {
                // m_State is recomputed here on every idle tick. While online it becomes
                // CYCLICREFRESH, replacing a ONESHOT set by OneShot; while offline it becomes OFF
                // and nothing is sent.
                if (!m_Online)
                    m_State = HELPERSTATE.OFF;
                else
                    m_State = HELPERSTATE.CYCLICREFRESH;

                switch (m_State)
                {
                    case HELPERSTATE.CYCLICREFRESH:
                        m_PendingTransaction = IOLinkReadTransactionInfo.MakeReadTransaction(m_Comm.CommunicationReference, m_ReadIndices[m_NextReadIndex],0);
                        // The index advances only when the request is accepted. A rejected request
                        // clears the pending slot, so the same index is retried on the next tick.
                        if (m_Comm.TransactionRequest(m_PendingTransaction, this, CWBaseDefinitions.TRANSACTION_PRIORITY.High))
                        {
                            m_NextReadIndex++;
                            if (m_NextReadIndex >= m_ReadIndices.Length)
                            {
                                m_NextReadIndex = 0;

                            } // if
                        }
                        else
                            m_PendingTransaction = null;
                        break;
                    case HELPERSTATE.ONESHOT:
                        m_PendingTransaction = IOLinkReadTransactionInfo.MakeReadTransaction(m_Comm.CommunicationReference, m_ReadIndices[m_NextReadIndex],0);
                        if (m_Comm.TransactionRequest(m_PendingTransaction, this, CWBaseDefinitions.TRANSACTION_PRIORITY.High))
                        {
                            m_NextReadIndex++;
                            if (m_NextReadIndex >= m_ReadIndices.Length)
                            {
                                m_NextReadIndex = 0;
                                // After the last index, a one-shot pass ends by returning to OFF.
                                m_State = HELPERSTATE.OFF;
                            } // if
                        }
                        else
                            m_PendingTransaction = null;
                        break;
                } // switch
            } // if
        } // TimerEventProcessor



        /// <summary>
        /// Block state changes need no handling here.
        /// </summary>
        void ITransactionCallback.OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE blockState)
        {
        } // ITransactionCallback.OnTransactionBlockStateChange



        /// <summary>
        /// ITransactionCallback interface method for responses
        /// </summary>
        /// <param name="TInfo">response contents</param>
        public void OnTransactionResponse(BaseTransactionInfo TInfo)
        {
            // check data and update control. then release the transaction

            byte[] data = null;
            DateTime timeStamp;

            int signalWord = 0;                   
            int setValue, resolutionFactor;
            String distanceString;

            // Responses of any other type are ignored, apart from clearing the pending transaction
            // at the end.
            if (TInfo is IOLinkReadTransactionInfo)
            {
                IOLinkReadTransactionInfo ioliReadTrans = TInfo as IOLinkReadTransactionInfo;

                object obj = m_Bo.GetParameterData(ioliReadTrans);
                // When no data is returned, every displayed value is reset to the placeholder, an
                // empty string or 0, so stale readings are not left on screen.
                if (obj == null)
                {
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.DeviceTemperature).Value = "";
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.OutputValueDec).Value = CNOVALIDVALUE;
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.OutputValue).Value = CNOVALIDVALUE;
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.OutputValueHex).Value = CNOVALIDVALUE;
                    m_Bo.FillBoValue(VAR.EmitterColor, false, 0);
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.TeachMode).Value = 0;
                    m_Bo.FillBoValue(VAR.EmitterColor, false, 0);
                    m_Bo.FillBoValue(VAR.DeviceGreenLED, false, 0);
                    m_Bo.FillBoValue(VAR.DeviceYellowLED, false, 0);
                    m_Bo.FillBoValue(VAR.OutputStateQ1, false, 0);
                    m_Bo.FillBoValue(VAR.OutputStateQ2, false, 0);
                    m_Bo.FillBoValue(VAR.OutputStateProcessQ1, false, 0);
                    m_Bo.FillBoValue(VAR.OutputStateProcessQ2, false, 0);
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.LastEventInstance).Value = 0;
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.LastEventMode).Value = 0;
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.LastEventCategory).Value = 0;
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.LastEventCode).Value = CNOVALIDVALUE;
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.ErrorCount).Value = CNOVALIDVALUE;
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.SignalStrength).Value = CNOVALIDVALUE;
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.LastEventQualifier).Value = CNOVALIDVALUE;
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.LocalControl).Value = 0;
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.SetButtonState).Value = 0;
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.SignalLevel).Value = 0;
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.SwitchSetting).Value = 0;
                    m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.TeachMode).Value = 0;
                }
                else
                {
                    // Only the bulk read index is decoded; a response for any other index leaves
                    // the online values unchanged.
                    UInt16 ReadIndex = ioliReadTrans.ReadIndex;

                    switch (ReadIndex)
                    {
                        case DTMConsts.CINDEX_BULKREAD:
                            /***********************************************/

                            int signalQualitySensor = 0;
                            int signalQuality = 0;
                            int signalLevel = 0;
                            int outOfRangeWord = 0;
                            String statusSensor = "";
                            String status = "";
                            byte value = 0;

                            data = (byte[])obj;
                            value = data[2];
                            // Byte 3 bit 1 is the signal quality flag and bit 0 the binary flag;
                            // byte 4 selects the resolution factor.
                            m_SignalQualityFlag = ((data[3] & 0x02) == 0x02);
                            m_BinaryFlag = ((data[3] & 0x01) == 0x01);
                            m_DataResolution = data[4];

                            signalWord = Bit.MakeWord(data[0], data[1]);

                            m_Bo.FillBoValue(VAR.OutputValueHex, false, ("0x" + signalWord.ToString("X4")));
                            m_Bo.FillBoValue(VAR.OutputValueBin, false, ("0b" + Convert.ToString(signalWord, 2).PadLeft(16, '0')));

                            // Each flag that is set adds two to the shift. For example, with both
                            // flags set the shift is 4, so outOfRangeWord = 0xFFFF >> 4 = 0x0FFF,
                            // and a shifted word equal to it is shown as out of range.
                            signalQualitySensor = 0;
                            if(m_BinaryFlag)
                                signalQualitySensor += 2;
                            if(m_SignalQualityFlag)
                                signalQualitySensor += 2;

                            signalWord = signalWord >> signalQualitySensor;
                            outOfRangeWord = 0xffff >> signalQualitySensor;

                            if(signalWord != outOfRangeWord)
                            {
                                switch (value) 
                                {
                                    // When byte 2 is zero, the shifted word is multiplied by the
                                    // resolution factor. For example, a raw 291 with no flags and
                                    // resolution 2 gives 291 × 5 = 1455 mm. Any other value of
                                    // byte 2 scales against the range in bytes 5..7 instead.
                                    case (0): 
                                        switch (m_DataResolution) 
                                        {
                                            case (3): resolutionFactor = 10; break;
                                            case (2): resolutionFactor =  5; break;
                                            case (1): resolutionFactor =  2; break;
                                            default : resolutionFactor =  1; break;
                                        } // switch
                                        signalWord = signalWord*resolutionFactor;
                                        break;

                                    default:
                                        byte[] converter = new Byte[4];
                                        Single fValue = 0;
                                        converter[0] = 0;
                                        converter[1] = data[5];
                                        converter[2] = data[6];
                                        converter[3] = data[7];
                                        // The range comes from bytes 5..7 as a 24-bit big-endian
                                        // value in 0.1 mm, then scaled linearly over the shifted
                                        // full-scale count.
                                        fValue = CToolFunctions.BigEndianBytesToUint(converter, 0)/10f;
                                        // Example: a range value of 50000 gives 5000.0 mm. With no
                                        // flags and a word of 32767, the result is 5000 / 65534 ×
                                        // 32767 ≈ 2499.96, which the cast truncates to 2499 mm.
                                        signalWord = (int)(fValue/((65535-1) >> signalQualitySensor)*signalWord);                                      
                                        break;                                    
                                }    // switch                                                                  
                                distanceString = signalWord.ToString() + " mm";
                            }
                            else
                                distanceString = CToolFunctions.GetLabel(m_Dtm.Resource, "OutOfRange", "out of range", false);

                            m_Bo.FillBoValue(VAR.OutputValueDec, false, distanceString);
                                                      
                            // Byte 11 bit 0 drives Q1, bit 1 drives Q2, and bits 2..3 give the
                            // signal level, which is shown plus one. signalQualitySensor is reused
                            // here to hold the Q1 bit.
                            signalQualitySensor = (data[11] >> 0) & 0x01;
                            signalQuality = (data[11] >> 1) & 0x01;
                            signalLevel = Bit.GetBitRange(data[11], 2, 3);

                            m_Bo.FillBoValue(VAR.OutputStateQ1, false, ((signalQualitySensor == 1) ? 1 : 0));
                            if (m_BinaryFlag) 
                                m_Bo.FillBoValue(VAR.OutputStateProcessQ1, false, ((signalQualitySensor == 1)? 1 : 0));                       

                            // Process Q1 and range extension are valid only in binary mode;
                            // process Q2 also requires Q2 to be active.
                            m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.OutputStateProcessQ1).Validity = m_BinaryFlag;
                            m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.OutputStateProcessQ2).Validity = m_BinaryFlag && !m_Q2InactiveFlag;
                            m_Bo.GetObject(CWBaseDefinitions.DATASET.Online, (int)VAR.RangeExtension).Validity = m_BinaryFlag;

                            if (!m_Q2InactiveFlag)
                            {
                                m_Bo.FillBoValue(VAR.OutputStateQ2, false, ((signalQuality == 1) ? 1 : 0));
                                if (m_BinaryFlag)
                                    m_Bo.FillBoValue(VAR.OutputStateProcessQ2, false, ((signalQuality == 1) ? 1 : 0));
                            } // if


                            m_Bo.FillBoValue(VAR.SignalLevel, false, (signalLevel + 1));

                            // Bytes 8..10 form a 24-bit distance in 0.1 mm. A value of all ones
                            // (0xFFFFFF) shows as out of range and logs 10000000 to the trend.
                            // Otherwise integer division truncates, so 12345 becomes 1234 mm.
                            signalWord = (int)Bit.MakeDWord(Bit.MakeWord(0, data[10]), Bit.MakeWord(data[9], data[8]));
                            if (signalWord == 0xffffff)
                            {
                                setValue = 10000000;
                                statusSensor = CToolFunctions.GetLabel(m_Dtm.Resource, "OutOfRange", "out of range", false);
                            }
                            else
                            {
                                setValue = signalWord / 10;
                                statusSensor = setValue.ToString() + " mm";
                            }
                            m_Bo.FillBoValue(VAR.OutputValue, false, (statusSensor));

                            // The timestamp is formatted as yyyy/MM/dd HH:mm:ss.fff and prefixes
                            // each of the four trend entries below.
                            timeStamp = DateTime.Now;
                            status = timeStamp.ToString("yyyy")
                                + "/" + timeStamp.ToString("MM")
                                + "/" + timeStamp.ToString("dd")
                                + " " + timeStamp.ToString("HH")
                                + ":" + timeStamp.ToString("mm")
                                + ":" + timeStamp.ToString("ss")
                                + "." + timeStamp.ToString("fff");
                            m_Bo.FillBoValue(VAR.TrendData, false, status + ": DIST=" + setValue.ToString("0")); //  in  mm
                            m_Bo.FillBoValue(VAR.TrendData, false, status + ": Q1=" + signalQualitySensor.ToString("0"));
                            // Q2 is logged as 0 while it is inactive.
                            m_Bo.FillBoValue(VAR.TrendData, false, status + ": Q2=" + (m_Q2InactiveFlag ? "0" : signalQuality.ToString("0")));
                            m_Bo.FillBoValue(VAR.TrendData, false, status + ": SIGNAL=" + signalLevel.ToString("0"));

                            // Byte 19 is the device status, shown plus one; bytes 17..18 combine
                            // into the error count.
                            setValue = data[19];
                            m_Bo.FillBoValue(VAR.DeviceStatus, false, setValue + 1);

                            setValue = Bit.MakeWord(data[17], data[18]);
                            statusSensor = setValue.ToString();
                            m_Bo.FillBoValue(VAR.ErrorCount, false, statusSensor);

                            // In byte 14, bits 0..2 are the event instance, bits 4..5 the category
                            // and bits 6..7 the mode, each shown plus one. Bytes 15..16 give the
                            // event code in hex.
                            m_Bo.FillBoValue(VAR.LastEventInstance, false, (data[14] & 0x07) + 1);
                            m_Bo.FillBoValue(VAR.LastEventMode, false,Bit.GetBitRange(data[14], 6, 7) + 1);
                            m_Bo.FillBoValue(VAR.LastEventCategory, false, Bit.GetBitRange(data[14], 4, 5) + 1);
                            m_Bo.FillBoValue(VAR.LastEventCode, false, ("0x" + Bit.MakeWord(data[15], data[16]).ToString("X4")));

                            m_Bo.FillBoValue(VAR.LocalControl, false,Bit.GetBit(data[12],0)+ 1);

                            // Any bit set in the high nibble of byte 13 marks the set button as
                            // pressed; the low nibble is the switch setting, shown plus one.
                            if((data[13] & 0xF0) != 0)
                                value = 1;
                            else
                                value = 0;
                            m_Bo.FillBoValue(VAR.SetButtonState, false, value + 1);
                            m_Bo.FillBoValue(VAR.SetButtonStateLed, false, value == 0?0:1);

                            value = (byte)(data[13] & 0x0F);                           
                            m_Bo.FillBoValue(VAR.SwitchSetting, false, value + 1);

                            // These fields are reloaded here from bytes 6 and 7 and keep those
                            // values until the next response reads bytes 3 and 4 again.
                            m_SignalQualityFlag = ((data[6] & 0x02) == 0x02);
                            m_BinaryFlag = ((data[6] & 0x01) == 0x01);
                            m_DataResolution = data[7];

                            // Byte 12 bit 1 clear gives a red emitter and set gives 0. Bit 2
                            // drives both the green and the yellow LED to their blink colours.
                            if(Bit.GetBit(data[12], 1)==0)
                                value = DTMConsts.CLECCOLOR_RED;
                            else
                               value = 0;
                            m_Bo.FillBoValue(VAR.EmitterColor, false, value);

                            if (Bit.GetBit(data[12], 2) != 0)
                                value = DTMConsts.CLECCOLOR_GREEN_BLINK1;
                            else
                                value = 0;
                            m_Bo.FillBoValue(VAR.DeviceGreenLED, false, value);

                            if (Bit.GetBit(data[12], 2) != 0)
                                value = DTMConsts.CLECCOLOR_YELLOW_BLINK1;
                            else
                                value = 0;
                            m_Bo.FillBoValue(VAR.DeviceYellowLED, false, value);

                            // Byte 20 is shown unsigned as the temperature in °C.
                            m_Bo.FillBoValue(VAR.DeviceTemperature, false, (data[20].ToString() + " °C"));

                            /***********************************************/
                            break;
                    } // switch                                        
                } // if
            } // if

            // remove Transaction
            m_PendingTransaction = null;
        } // ITransactionCallback.OnTransactionResponse
    } // MeasuredValueDiagnosisHelper_Class
    #endregion
}
// namespace
