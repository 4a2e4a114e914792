using System.Windows.Forms;
using CWGenericBase;

namespace CYLEVIO
{
    #region DTMContextInfo Class			

    /// <summary>
    /// Encapsulates a context, i.e. transaction informations and status.
    /// You may obtain the short address from it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DTMContextInfo : BaseContextInfo
    {
        /// <summary>
        /// The short address is fixed at construction; only the long address and the state change
        /// later.
        /// </summary>
        private byte m_ShortAddress;
        private byte[] m_LongAddress;
        private DTMCONTEXT_STATE m_State;

        /// <summary>
        /// create a new context for this short address
        /// </summary>
        /// <param name="invokeid">identifier of an invoke</param>
        /// <param name="shortaddress">the short address</param>
        public DTMContextInfo(string invokeid, string commref, byte shortaddress)
            : base(invokeid, commref)
        {
            m_ShortAddress = shortaddress;
        } // DTMContextInfo
        /// <summary>
        /// set the state  of the communication. 
        /// Once the state of the context is ONLINE, it can not be changed.
        /// </summary>
        /// <param name="state">new state</param>
        /// <returns>current state</returns>
        public DTMCONTEXT_STATE SetState(DTMCONTEXT_STATE state)
        {
            if (m_State < DTMCONTEXT_STATE.ONLINE)
                m_State = state;

            return m_State;
        } // SetState

        /// <summary>
        /// retrieve the state of the communication.
        /// </summary>
        public DTMCONTEXT_STATE State { get { return m_State; } }

        /// <summary>
        /// retrieve the short address for which this context was created
        /// </summary>
        public byte ShortAddress { get { return m_ShortAddress; } }

        /// <summary>
        /// Assign a long address to this context. This will set the context to state ONLINE.
        /// If a wrong one was assigned, the context is no longer applicable.
        /// </summary>
        /// <param name="longaddress">a long address</param>
        public void SetLongAddress(byte[] longaddress)
        {
            m_LongAddress = longaddress;
            m_State = DTMCONTEXT_STATE.ONLINE;
        } // SetLongAddress
        /// <summary>
        /// Assign a long address to this context.  
        /// </summary>
        /// <param name="longaddress">a long address</param>
        /// <param name="updatecontextinfo">if this is specified as true, this will set the context to state ONLINE. </param>
        public void SetLongAddress(byte[] longaddress, bool updatecontextinfo)
        {
            m_LongAddress = longaddress;
            if (updatecontextinfo)
                m_State = DTMCONTEXT_STATE.ONLINE;
        } // SetLongAddress
        /// <summary>
        /// Get the long address of the device identified by this context
        /// </summary>
        public byte[] LongAddress { get { return m_LongAddress; } }
    } // DTMContextInfo_Class

    #endregion
} // namespace
