using System;
using CWGenericBase;
using CWIoLinkCommunication;

namespace CYLEVIO
{
    #region DTMTransactionInfo Class        

    /// <summary>
    /// Contains all info for a transaction. For the DTM there are two different cases: 
    /// On-line-transactions and transaction for setting parameters off-line. 
    /// The member m_ContextInfo is not used for setting parameters off-line.
    /// Additionally to the errorcode, the parameter m_ErrorDescription may be used
    /// to transfer other detailed descriptions.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DTMTransactionInfo : BaseTransactionInfo
    {
        /// <summary>
        /// These timeout constants are not read in this class.
        /// </summary>
        private const int CTIMEOUT_DEF = 200;
        private const int CTIMEOUT_TAG = 400;
        private const int CTIMEOUT_ACTION = 2000;

        #region fields
        private string m_ErrorDescription;

        private PARNAME m_Parname;
        private byte[] m_DataRequest;
        private byte[] m_DataResponse;

        private ACTION m_Action;

        private DTMContextInfo m_ContextInfo;
        private bool m_BackgroundAction;

        #endregion


        /// <summary>
        /// Create transaction for off-line-actions (setting default values, online reset)
        /// </summary>
        /// <param name="action">which action</param>
        /// <param name="invokeid">identifier of an invoke</param>
        /// <param name="parname">parameter name</param>
        public DTMTransactionInfo(ACTION action, string invokeid, PARNAME parname)
        {
            // Offline transactions carry no context and no channel; ConInfo and Channel are null
            // for them.
            InitializeVariables(null, null, action, invokeid, parname, null, false);
        } // DTMTransactionInfo
        /// <summary>
        /// Create transaction for off-line-actions (setting default values, online reset)
        /// </summary>
        /// <param name="action">which action</param>
        /// <param name="invokeid">identifier of an invoke</param>
        /// <param name="parname">parameter name</param>
        /// <param name="backgroundaction">true and the action runs in a special action manager context</param>
        public DTMTransactionInfo(ACTION action, string invokeid, PARNAME parname, bool backgroundaction)
        {
            InitializeVariables(null, null, action, invokeid, parname, null, backgroundaction);
        } // DTMTransactionInfo

        /// <summary>
        /// Create transaction for off-line-actions (setting default values, online reset)
        /// </summary>
        /// <param name="action">which action</param>
        /// <param name="invokeid">identifier of an invoke</param>
        /// <param name="parname">parameter name</param>
        /// <param name="datarequest">bytes to be sent to the device</param>
        public DTMTransactionInfo(ACTION action, string invokeid, PARNAME parname, Byte[] datarequest)
        {
            InitializeVariables(null, null, action, invokeid, parname, datarequest, false);
        } // DTMTransactionInfo

        /// <summary>
        /// Create transaction for on-line-action
        /// </summary>
        public DTMTransactionInfo(DTMContextInfo coninfo, CWChannel channel, ACTION action, string invokeid, PARNAME parname, byte[] datarequest)
        {
            InitializeVariables(coninfo, channel, action, invokeid, parname, datarequest, false);
        } // DTMTransactionInfo
        /// <summary>
        /// All constructors funnel through here so every transaction starts with CommError set to
        /// Error. A caller must clear the error explicitly on success.
        /// </summary>
        private void InitializeVariables(DTMContextInfo coninfo, CWChannel channel, ACTION action, string invokeid, PARNAME parname, byte[] datarequest, bool backgroundaction)
        {
            Channel = channel;
            CommError = CWBaseDefinitions.COMMUNICATION_ERROR.Error;

            m_Parname = parname;
            // The request array is kept by reference; DataRequest returns that same array.
            m_DataRequest = datarequest;

            m_Action = action;
            InvokeID = invokeid;
            m_ContextInfo = coninfo;
            m_BackgroundAction = backgroundaction;
        }


        /// <summary>
        /// get or set an error description 
        /// </summary>
        public string ErrorDescription { get { return m_ErrorDescription; } set { m_ErrorDescription = value; } }
        /// <summary>
        /// get or set the action that this transaction shall perform
        /// </summary>
        public ACTION Action { get { return m_Action; } set { m_Action = value; } }
        /// <summary>
        /// retrieve the data for the request of this transaction
        /// </summary>
        public byte[] DataRequest { get { return m_DataRequest; } }
        /// <summary>
        /// set the response data for this transaction. This needs to be done before calling
        /// ResponseReceived
        /// </summary>
        public byte[] DataResponse { get { return m_DataResponse; } set { m_DataResponse = value; } }
        /// <summary>
        /// retrieve the parameter that shall be acted upon in this transaction
        /// </summary>
        public PARNAME ParameterName { get { return m_Parname; } }
        /// <summary>
        /// retrieve the context that this transaction shall run in 
        /// </summary>
        public DTMContextInfo ConInfo { get { return m_ContextInfo; } }

        /// <summary>
        /// if this is a background action, it should use a special action context
        /// </summary>
        public bool BackgroundAction { get { return m_BackgroundAction; } }
    } // DTMTransactionInfo

    #endregion
}
// namespace
