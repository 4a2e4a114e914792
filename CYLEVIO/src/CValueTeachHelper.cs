/*
 * Runs one teach measurement against the device and stores the result in the teach variable it was
 * given. The constructor locks the eight switch-point determine variables to read-only and writes
 * a single command byte to the system command index. When that write succeeds,
 * OnTransactionResponse starts reading the event code index and repeats the read while the first
 * response byte is 1. A first byte of 0 stores the scaled value. Any other byte, a short buffer or
 * a communication error shows a message instead. Every ending goes through SetState(FINISH), which
 * unlocks the variables and disposes the helper.
 */
using SELBERO.DTM.General;
using SELBERO.DTM.Dtm;
using SELBERO.DTM.DataTypes;
using CWBaseDefinitions;
using CWGenericBase;
using CWIoLinkCommunication;

namespace CYLEVIO
{
	[System.Runtime.InteropServices.ComVisible(false)]
	internal class CValueTeachHelper : SELBERO.DTM.General.BaseClass, ITransactionCallback
	{
		/// <summary>
		/// START locks the determine variables, WAITSTARTTHRESHOLD waits for the command write,
		/// WAITREADVALUE polls the result, and FINISH unlocks the variables and disposes the
		/// helper.
		/// </summary>
		private enum HELPERSTATE { START, WAITSTARTTHRESHOLD, WAITREADVALUE, FINISH }


		private HELPERSTATE m_State;

		private ModDtmMain m_Dtm;
		private DTMBO m_Bo;
		private DTMComm m_Comm;
		private VAR m_TeachVar;

		/// <summary>
		/// The run begins as soon as the object is built; all later steps happen in
		/// OnTransactionResponse, because this object is passed as the callback of every request.
		/// </summary>
		public CValueTeachHelper(ModDtmMain dtm, VAR teachvar) : base(dtm.Tracer)
		{
			Tracer.TraceIn();
			m_Dtm = dtm;
			m_Bo = (DTMBO)dtm.CommModule.BOModule;
			m_Comm = (DTMComm)dtm.CommModule;
			
			m_TeachVar = teachvar;

			m_Dtm.Delegates.DelegateStateChanged += new DelegateStateChanged(OnStateChange);
			SetState(HELPERSTATE.START);

			// The state is set before the request is sent, so a response that arrives at once is
			// already handled as the reply to the command write.
			SetState(HELPERSTATE.WAITSTARTTHRESHOLD);
			m_Comm.TransactionRequest(IOLinkWriteTransactionInfo.MakeWriteTransaction(m_Comm.CommunicationReference, (ushort)VDM28_IOLINK.ADR_SYSTEM_COMMAND, 0, new byte[1]{0xB0}), this);

			Tracer.TraceOut();
		}

		protected override bool Dispose (bool disposing)
		{
			bool ret = false;
			Tracer.TraceIn();

			if (disposing)
			{
                // instant cancel measurement on exit disp system menu
                if (m_State != HELPERSTATE.FINISH)
                {
                    SetState(HELPERSTATE.FINISH);
                }
				
				// Bsp. COM- oder Ereignis-Handler
				if (m_Dtm != null)
				{
					m_Dtm.Delegates.DelegateStateChanged -= new DelegateStateChanged(OnStateChange);
				}

				ret = true;
			}

			if (ret)
			{
				m_Dtm = null;
				m_Bo = null;
				m_Comm = null;
			}
			Tracer.TraceOut();
			return ret;
		}

		# region ** ITransactionCallback Members
		
		void ITransactionCallback.OnTransactionBlockStateChange(TransactionBlock TBlock, TBLOCK_STATE blockState)
		{
		}

		/// <summary>
		/// A failed transaction in any state shows its error code and ends the run. A successful
		/// response is handled according to the current state.
		/// </summary>
		public void OnTransactionResponse(BaseTransactionInfo TInfo)
		{
			CWGenericDataType varobj;
			if (TInfo.CommError == CWBaseDefinitions.COMMUNICATION_ERROR.NONE)
			{ 
				switch (m_State)
				{
					case HELPERSTATE.WAITSTARTTHRESHOLD:
					{
						// clear v_measrange_state
						SetState(HELPERSTATE.WAITREADVALUE);
						m_Comm.TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(m_Comm.CommunicationReference, (ushort)IoLinkIndexes.EventCode, 0), this);
						break;
					}
					case HELPERSTATE.WAITREADVALUE:
					{
						if (TInfo is IOLinkReadTransactionInfo)
						{
							byte[] bytes = ((IOLinkReadTransactionInfo)TInfo).DataResponse;
							if (bytes == null || bytes.Length < 6)
							{
								// Datapufferlänge passt nicht
								DTMCommon.CToolFunctions.ShowErrorMessage(m_Dtm, "MsgDetermineCommError", "Not enough data received");
								SetState(HELPERSTATE.FINISH);
								break;
							}
					
							// The state stays WAITREADVALUE, so the same read is sent again until
							// the device answers with a first byte other than 1.
							if (bytes[0] == 1)
							{
								// v_measrange not stable: refresh
								m_Comm.TransactionRequest(IOLinkReadTransactionInfo.MakeReadTransaction(m_Comm.CommunicationReference, (ushort)IoLinkIndexes.EventCode, 0), this);
							}
							else if (bytes[0] == 0)
							{
								// get v_measrange
								varobj = m_Bo.GetObject(DATASET.WORKING, (int)m_TeachVar);
								SetState(HELPERSTATE.FINISH);
								// t_measval = value / 10
								varobj.Value = DTMCommon.CToolFunctions.BigEndianBytesToUint(bytes, 2) / 10f;
								varobj.Status = OBJECT_STATUS.NORMAL;
							}
							else
							{
								// parameter got changed -> cancel
								DTMCommon.CToolFunctions.ShowErrorMessage(m_Dtm, "MsgDetermineError", "");
								SetState(HELPERSTATE.FINISH);
							}
						}
						break;
					}
				}
			}
			else
			{
				// Kommunikationsfehler
				DTMCommon.CToolFunctions.ShowErrorMessage(m_Dtm, "MsgDetermineCommError", TInfo.CommError.ToString());
				SetState(HELPERSTATE.FINISH);
			}
		}


		#endregion

		/// <summary>
		/// The state is stored first and its side effects follow. FINISH restores WRITEONLINE only
		/// while communication is set; otherwise the variables stay read-only, and the helper is
		/// disposed either way.
		/// </summary>
		private void SetState(HELPERSTATE newstate)
		{
		 	m_State = newstate;
			switch (m_State)
			{
				case HELPERSTATE.START:
				{
					m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q1SwitchPointAnalogFDetermine).Handling = HANDLING.READONLY;
					m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q1SwitchPointAnalogNDetermine).Handling = HANDLING.READONLY;
					m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q1SwitchPointFDetermine).Handling = HANDLING.READONLY;
					m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q1SwitchPointNDetermine).Handling = HANDLING.READONLY;
					m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q2SwitchPointAnalogFDetermine).Handling = HANDLING.READONLY;
					m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q2SwitchPointAnalogNDetermine).Handling = HANDLING.READONLY;
					m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q2SwitchPointFDetermine).Handling = HANDLING.READONLY;
					m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q2SwitchPointNDetermine).Handling = HANDLING.READONLY;
					break;
				}	
				case HELPERSTATE.FINISH:
				{
					if (m_Bo.IsCommunicationSet)
					{
						m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q1SwitchPointAnalogFDetermine).Handling = HANDLING.WRITEONLINE;
						m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q1SwitchPointAnalogNDetermine).Handling = HANDLING.WRITEONLINE;
						m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q1SwitchPointFDetermine).Handling = HANDLING.WRITEONLINE;
						m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q1SwitchPointNDetermine).Handling = HANDLING.WRITEONLINE;
						m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q2SwitchPointAnalogFDetermine).Handling = HANDLING.WRITEONLINE;
						m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q2SwitchPointAnalogNDetermine).Handling = HANDLING.WRITEONLINE;
						m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q2SwitchPointFDetermine).Handling = HANDLING.WRITEONLINE;
						m_Bo.GetObject(DATASET.WORKING, (int)VAR.Q2SwitchPointNDetermine).Handling = HANDLING.WRITEONLINE;
					}

					Dispose();
					break;
				}
			}
		}

		/// <summary>
		/// When the DTM reports the RECEIVED state, the helper disposes itself, which ends a
		/// running measurement through FINISH.
		/// </summary>
		private void OnStateChange(CWBaseDefinitions.FDT_STATE oldState, CWBaseDefinitions.FDT_STATE newState)
		{
			Tracer.TraceIn();
			switch (newState)
			{
				case FDT_STATE.RECEIVED:
				{
					Dispose();
					break;
				}
			}
			Tracer.TraceOut();
		}
	}
}
