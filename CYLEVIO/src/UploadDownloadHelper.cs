/*
 * Holds a queue of upload or download transactions and serves them one at a time to an action
 * runner through IActionServer. NextTransaction hands out the queue head without removing it and
 * reports progress. TransactionResponse removes the head only when it finished or its error was
 * ignored; after a Retry, the same transaction is served again. When the queue is empty,
 * NextTransaction reports success and resets the transfer mode. Dispose reports a failed finish if
 * progress is still shown.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using SELBERO.DTM.General;
using SELBERO.DTM.Dtm;
using CWBaseDefinitions;
using CWGenericBase;
using CWIoLinkCommunication;

namespace CYLEVIO
{
	[System.Runtime.InteropServices.ComVisible(false)]
	internal class UploadDownloadHelper : SELBERO.DTM.General.BaseClass, IActionServer
	{
		private Queue m_Col;
		private DTMBO m_Bo;
		private ModDtmMain m_Dtm;
		private DTMComm m_Comm;
		private bool m_UploadFlag;
		private string m_InvokeId;
		private bool m_ProgressVisible;
		/// <summary>
		/// m_Max counts every added transaction and never decreases, so it is at least the queue
		/// count and is nonzero whenever the queue is not empty.
		/// </summary>
		private long m_Max;
		private DTMTransactionInfo m_CurrentTransaction;

		public UploadDownloadHelper(bool uploadflag, string invokeid, DTMBO bo, ModDtmMain dtm, DTMComm comm, CWTracer tracer) : base(tracer)
		{
			Tracer.TraceIn();
			m_Col = new Queue();
			m_Bo = bo;
			m_Dtm = dtm;
			m_Comm = comm;
			m_UploadFlag = uploadflag;
			m_InvokeId = invokeid;
			m_Max = 0;
			m_CurrentTransaction = null;
			Tracer.TraceOut();
		}

		/// <summary>
		/// Progress still being visible here means the run ended before the success path cleared
		/// it, so upload or download is reported as failed.
		/// </summary>
		protected override bool Dispose (bool disposing)
		{
			bool ret = false;
			Tracer.TraceIn();
			if (disposing)
			{
				if (m_Dtm != null)
				{
					if (m_ProgressVisible)
					{
						if (m_UploadFlag)
						{
							m_Dtm.Events.OnUploadFinished(m_InvokeId, false);
						}
						else
						{
							m_Dtm.Events.OnDownloadFinished(m_InvokeId, false);
						}
						m_Dtm.Events.OnProgress((m_UploadFlag)? "Upload Parameters" : "Download Parameters", 100, false);
						m_ProgressVisible = false;
					}
				}
				ret = true;
			}

			if (ret)
			{
				m_Col = null;
				m_Bo = null;
				m_Dtm = null;
				m_Comm = null;
			}
			Tracer.TraceOut();
			return ret;
		}

		public void Add(DTMTransactionInfo info)
		{
			Tracer.TraceIn();
			m_Col.Enqueue(info);
            m_Max++;
			Tracer.TraceOut();
		}

		#region IActionServer Members
		bool IActionServer.IsDone()
		{
			bool ret = false;
			ret = (m_Col == null) || (m_Col.Count == 0);
			return ret;
		}

		string IActionServer.InvokeId
		{
			get
			{
				return m_InvokeId;
			}
		}

		/// <summary>
		/// Returns null while a transaction is still awaiting its response. The head is peeked, not
		/// dequeued, so the percentage counts only completed items; with four added items, it shows
		/// 0, 25, 50 and 75. The success report happens only if progress was shown, so an empty
		/// helper reports nothing.
		/// </summary>
		DTMTransactionInfo IActionServer.NextTransaction()
		{
			DTMTransactionInfo ret = null;
			Tracer.TraceIn();

			if (m_CurrentTransaction == null)
			{
				// more elements left in queue -> create next transaction
				if (m_Col.Count > 0)
				{
					ret = (DTMTransactionInfo)m_Col.Peek();
					m_CurrentTransaction = ret;

					m_ProgressVisible = true;
					string operationstring;
					if (m_UploadFlag)
					{
						operationstring = "Upload Parameters";
					}
					else
					{
						operationstring = "Download Parameters";
					}
					m_Dtm.Events.OnProgress(operationstring + " (" + ret.ParameterName.ToString() + ")", ((short)(((float)(m_Max - m_Col.Count)/m_Max)*100)), true);
				}
				else if (m_ProgressVisible)
				{
					if (m_UploadFlag)
					{
						m_Dtm.Events.OnUploadFinished(m_InvokeId, true);
					}
					else
					{
						m_Dtm.Events.OnDownloadFinished(m_InvokeId, true);
                    }
					// free download mode
					m_Dtm.BOModule.GetObject(DATASET.WORKING, (int)VAR.ProcessTransferMode).Value = (int)PROCESSTRANSFERMODE.DIS;
                    
					m_Dtm.Events.OnProgress("Finished", 100, false);
					m_ProgressVisible = false;
				}
			}

			Tracer.TraceOut();
			return ret;
		}

        /// <summary>
        /// A response is ignored unless it belongs to the current head. Abort disposes the helper,
        /// which makes IsDone true. Retry clears the error and leaves the item queued. Ignore or
        /// success dequeues it. In every case m_CurrentTransaction is cleared so NextTransaction
        /// can continue.
        /// </summary>
        bool IActionServer.TransactionResponse(DTMTransactionInfo info)
		{
			bool ret = false;
			bool finish = false;
			string msg = "";

			Tracer.TraceIn();

			lock(this)
			{
				if ((m_Col.Count > 0) && (m_Col.Peek() == info))
				{
					// neue Form mit "Abbrechen" "Wiederholen" "Ignorieren" Optionen
					if (info.CommError != CWBaseDefinitions.COMMUNICATION_ERROR.NONE)
					{
						msg = m_Dtm.GetLangStringMsg((info.Action==ACTION.WRITE)? "MsgWriteError" : "MsgReadError", info.ParameterName.ToString() + "|" + info.CommError.ToString());
						switch (m_Dtm.Dialog.FdtMessageBox(msg, MSGBOXTYPE.ERROR, MSGBOXBTNGROUP.ABORT_RETRY_IGNORE, MSGBOXBTN.ABORT))
						{
							// Abbrechen
							case MSGBOXBTN.ABORT:
							{
								Dispose();
								break;
							}
							// Ignorieren
							case MSGBOXBTN.IGNORE:
							{
								finish = true;
					            break;
							}
							// Wiederholen
							case MSGBOXBTN.RETRY:
							{
								info.CommError = CWBaseDefinitions.COMMUNICATION_ERROR.NONE;
								break;
							}
						}
					}
					// keine Fehler -> Transaktion ist abgeschlossen
					else
					{
						finish = true;
					}

					if (finish)
					{
						m_Col.Dequeue();
					}
					m_CurrentTransaction = null;
					ret = true;
				}
			}

			Tracer.TraceOut();
			return ret;
		}

		#endregion
	}
}
