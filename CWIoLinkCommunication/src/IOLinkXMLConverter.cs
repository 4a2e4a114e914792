/*
 * Builds the XML request strings for an IO-Link communication channel and routes the matching
 * responses to interpretation methods by transaction type. Every request is wrapped between the
 * same FDT header and closing tag: connect requests carry the system tag given to the constructor,
 * disconnect uses the reference held by CommModule, and each transaction request uses the CommRef
 * of its info object and stores the result in that object's FieldbusFrameRequest.
 * ConvertTransactionRequest, ConvertIFdtCommunicationEvent_OnTransactionResponse and
 * GetCommRefInTransaction each cover the same seven request kinds, so adding a kind means adding a
 * branch or lookup in all three. A failed connect response raises OnConnectRequestFailed with a
 * reason read from the response.
 */
using System;
using System.Xml;
using CWBaseDefinitions;
using CWGenericBase;
using System.Runtime.InteropServices;

namespace CWIoLinkCommunication
{
    [ComVisible(false)]
    public partial class IOLinkXMLConverter : CWBaseXMLConverter
    {
        /// <summary>
        /// Header shared by every request; it declares the default schema namespace and the fdt
        /// prefix that the write requests use on their CommunicationData element, and it ends with
        /// a newline so the request element starts on its own line.
        /// </summary>
        const string CXML_START = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<FDT xmlns=\"x-schema:FDTIOLinkCommunicationSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\">\n";
        const string CXML_END = "</FDT>";
        /// <summary>
        /// Set once in the constructor and inserted verbatim into the systemTag attribute of every
        /// ConnectRequest.
        /// </summary>
        string m_SystemTag = "";

        /// <summary>
        /// Handlers receive a reason text; the event is raised only from
        /// ConvertIFdtCommunicationEvent_OnConnectResponse when the base reports failure.
        /// </summary>
        public delegate void DelegateOnConnectRequestFailed(string reason);
        public event DelegateOnConnectRequestFailed OnConnectRequestFailed;

        public IOLinkXMLConverter(string systemtag)
        {
            // No check is made here, so a null tag is concatenated later as an empty attribute
            // value.
            m_SystemTag = systemtag;
        }

        #region Communication Functions

        /// <summary>
        /// Liefert die Protokoll-ID des IO-Link-Protokolls.
        /// </summary>
        /// <returns>System.String</returns>
        public override string ProtocolId()
        {
            // The same constant text is returned on every call; it identifies the protocol this
            // converter speaks and has no other use in this class.
            return "2C4CD8B8-D509-4ECB-94A7-019F12569C8B";
        }

        /// <summary>
        /// Erstellt eine XML-Anfrage zur Herstellung einer physikalischen Verbindung im FdtCommunication Interface.
        /// </summary>
        /// <returns>System.String</returns>
        public override string ConnectRequest()
        {
            string strXMLConnectRequest = "";

            strXMLConnectRequest = IOLinkXMLConverter.CXML_START;
            // With a system tag of "Port1" the result is the header, then <ConnectRequest
            // systemTag="Port1"/> with a newline, then </FDT>.
            strXMLConnectRequest += "<ConnectRequest systemTag=\"" + m_SystemTag + "\"/>\n";
            strXMLConnectRequest += IOLinkXMLConverter.CXML_END;

            return strXMLConnectRequest;
        }

        /// <summary>
        /// Erstellt eine XML-Anfrage zur Trennen der physikalischen Verbindung im FdtCommunication Interface.
        /// </summary>
        /// <returns>System.String</returns>
        public override string DisconnectRequest()
        {
            string strXMLDisconnectRequest = "";

            strXMLDisconnectRequest = IOLinkXMLConverter.CXML_START;
            // The reference is read from CommModule at call time rather than passed in, so this
            // must run after the connection has produced one; otherwise whatever CommModule holds
            // at that moment is sent.
            strXMLDisconnectRequest += "<DisconnectRequest communicationReference=\"" + CommModule.CommunicationReference + "\"/>\n";
            strXMLDisconnectRequest += IOLinkXMLConverter.CXML_END;

            return strXMLDisconnectRequest;
        }

        /// <summary>
        /// Verarbeitet die Antwort des FdtCommunication-Interfaces auf ein OnConnectResponse-Request.
        /// </summary>
        /// <param name="response">string XML-Response-Meldung</param>
        /// <param name="CommRef">Ref string Rückgabeparameter für den erstellte CommunicationReference-String. Diese ist bei allen folgendne Anfragen zu verwenden.</param>
        /// <returns>Ist die Verbindung erfolgreich wird true zurückgegeben, ansonsten false</returns>
        public override bool ConvertIFdtCommunicationEvent_OnConnectResponse(string response, ref string CommRef)
        {
            bool bResult = false;
            // The base parses the response and fills CommRef; this override only adds the failure
            // notification on top of that result.
            bResult = base.ConvertIFdtCommunicationEvent_OnConnectResponse(response, ref CommRef);

            // Without a subscribed handler the response is not parsed a second time and the base
            // result is returned unchanged.
            if(!bResult && OnConnectRequestFailed != null)
            {
                // Used when the response parses but has no communicationError attribute.
                string Failure = "Unknown error";
                try
                {
                    XmlSeeker DocSeek = new XmlSeeker(response);
                    // Same path that GetCommError uses, but here the raw attribute text is passed
                    // on instead of being mapped to an enum value.
                    XmlNode Node = DocSeek.SelectSingleNode("//x:FDT/fdt:CommunicationError/@communicationError");
                    if (Node != null)
                    {
                        Failure = Node.Value;
                    }
                }
                catch(Exception exc)
                {
                    // A response that cannot be parsed still produces a notification, with the
                    // exception message as reason, so the handler is called exactly once per
                    // failed response and parse errors do not leave this method.
                    Failure = exc.Message;
                }
                OnConnectRequestFailed(Failure);
            }
            return bResult;
        }


        /// <summary>
        /// Statische Funktion wird nicht benötigt
        /// </summary>
        /// <param name="bResult"></param>
        /// <param name="CInfo"></param>
        /// <returns>System.String</returns>
        public override string ConvertConnectResponse(bool bResult, BaseConnectInfo CInfo)
        {
            // Returns null, so callers get no response string from this converter.
            return null;
        }

        /// <summary>
        /// Statische Funktion wird nicht benötigt
        /// </summary>
        /// <param name="bResult"></param>
        /// <param name="CInfo"></param>
        /// <returns>System.String</returns>
        public override string ConvertDisconnectResponse(bool bResult, BaseConnectInfo CInfo)
        {
            // Returns null, so callers get no response string from this converter.
            return null;
        }

        /// <summary>
        /// Statische Funktion wird nicht benötigt
        /// </summary>
        /// <param name="TInfo"></param>
        /// <param name="error"></param>
        /// <returns>System.Boolean</returns>
        public override bool ConvertFailedTransactionResponse(BaseTransactionInfo TInfo, COMMUNICATION_ERROR error)
        {
            // Always reports failure; the transaction info is left untouched.
            return false;
        }

        /// <summary>
        /// Erstellt eine XML-String zur Anfrage einer Transaktion
        /// </summary>
        /// <param name="TInfo"></param>
        /// <returns>System.Boolean</returns>
        public override bool ConvertTransactionRequest(BaseTransactionInfo TInfo)
        {
            bool bResult = false;
            string strXMLTransactionRequest = "";

            // The type checks run in this order and the first match wins, so a type deriving from
            // an earlier one in the chain would be handled by that earlier branch; an unmatched
            // type leaves FieldbusFrameRequest unchanged and returns false.
            if (TInfo is IOLinkReadTransactionInfo)
            {
                IOLinkReadTransactionInfo t = (TInfo as IOLinkReadTransactionInfo);
                strXMLTransactionRequest = IOLinkXMLConverter.CXML_START;
                // With CommRef "7", ReadIndex 16 and ReadSubIndex 0 the element becomes
                // <ReadRequest communicationReference="7" index="16" subIndex="0"/>.
                strXMLTransactionRequest += "<ReadRequest communicationReference=\"" + t.CommRef +
                                                           "\" index=\"" + t.ReadIndex.ToString() +
                                                           "\" subIndex=\"" + t.ReadSubIndex.ToString() + "\"/>\n";
                strXMLTransactionRequest += IOLinkXMLConverter.CXML_END;

                t.FieldbusFrameRequest = strXMLTransactionRequest;
                bResult = true;
            }
            else
                if (TInfo is IOLinkWriteTransactionInfo)
                {
                    IOLinkWriteTransactionInfo t = (TInfo as IOLinkWriteTransactionInfo);
                    strXMLTransactionRequest = IOLinkXMLConverter.CXML_START;
                    strXMLTransactionRequest += "<WriteRequest communicationReference=\"" + t.CommRef +
                                                    "\" index=\"" + t.WriteIndex.ToString() +
                                                    "\" subIndex=\"" + t.WriteSubIndex.ToString() + "\">\n";
                    // The payload bytes are turned into the attribute text by
                    // BaseFunctions.ConvertByteArrayToString, so the byte format on the wire is
                    // whatever that function produces; no newline follows this element.
                    strXMLTransactionRequest += "<fdt:CommunicationData byteArray=\"" + CWBaseDefinitions.BaseFunctions.ConvertByteArrayToString(t.DataRequest) + "\"/>";
                    strXMLTransactionRequest += "</WriteRequest>";
                    strXMLTransactionRequest += IOLinkXMLConverter.CXML_END;

                    t.FieldbusFrameRequest = strXMLTransactionRequest;
                    bResult = true;
                }
                else
                    if (TInfo is IOLinkReadProcessDataInfo)
                    {
                        IOLinkReadProcessDataInfo t = (TInfo as IOLinkReadProcessDataInfo);
                        strXMLTransactionRequest = IOLinkXMLConverter.CXML_START;
                        // The direction attribute receives the ToString text of IoLinkDirection
                        // as-is, and the element gets an empty body closed explicitly below.
                        strXMLTransactionRequest += "<ReadProcessDataRequest communicationReference=\"" + t.CommRef +
                                                                    "\" direction=\"" + t.IoLinkDirection.ToString() + "\">\n";
                        strXMLTransactionRequest += "</ReadProcessDataRequest>";
                        strXMLTransactionRequest += IOLinkXMLConverter.CXML_END;

                        t.FieldbusFrameRequest = strXMLTransactionRequest;
                        bResult = true;
                    }
                    else
                        if (TInfo is IOLinkWriteOutputProcessDataInfo)
                        {
                            IOLinkWriteOutputProcessDataInfo  t = (TInfo as IOLinkWriteOutputProcessDataInfo);
                            strXMLTransactionRequest = IOLinkXMLConverter.CXML_START;
                            strXMLTransactionRequest += "<WriteOutputProcessDataRequest communicationReference=\"" + t.CommRef +
                                                                      "\" pdValid=\"" + (t.PDValid ? "1" : "0") + "\">\n";
                            strXMLTransactionRequest += "<fdt:CommunicationData byteArray=\"" + CWBaseDefinitions.BaseFunctions.ConvertByteArrayToString(t.DataRequest) + "\"/>";
                            strXMLTransactionRequest += "</WriteOutputProcessDataRequest>";
                            strXMLTransactionRequest += IOLinkXMLConverter.CXML_END;

                            t.FieldbusFrameRequest = strXMLTransactionRequest;
                            bResult = true;
                        }
                        else
                            if (TInfo is IOLinkSubscribeRequestInfo)
                            {
                                IOLinkSubscribeRequestInfo t = (TInfo as IOLinkSubscribeRequestInfo);
                                strXMLTransactionRequest = IOLinkXMLConverter.CXML_START;
                                // Subscribe, unsubscribe and appeared-events requests carry only
                                // the communication reference and an empty element body.
                                strXMLTransactionRequest += "<SubscribeRequest communicationReference=\"" + t.CommRef + "\">\n";
                                strXMLTransactionRequest += "</SubscribeRequest>";
                                strXMLTransactionRequest += IOLinkXMLConverter.CXML_END;

                                t.FieldbusFrameRequest = strXMLTransactionRequest;
                                bResult = true;
                            }
                            else
                                if (TInfo is IOLinkUnsubscribeRequestInfo)
                                {
                                    IOLinkUnsubscribeRequestInfo t = (TInfo as IOLinkUnsubscribeRequestInfo);
                                    strXMLTransactionRequest = IOLinkXMLConverter.CXML_START;
                                    strXMLTransactionRequest += "<UnsubscribeRequest communicationReference=\"" + t.CommRef + "\">\n";
                                    strXMLTransactionRequest += "</UnsubscribeRequest>";
                                    strXMLTransactionRequest += IOLinkXMLConverter.CXML_END;

                                    t.FieldbusFrameRequest = strXMLTransactionRequest;
                                    bResult = true;
                                }
                                else
                                    if (TInfo is IOLinkAppearedEventsRequestInfo)
                                    {
                                        IOLinkAppearedEventsRequestInfo t = (TInfo as IOLinkAppearedEventsRequestInfo);
                                        strXMLTransactionRequest = IOLinkXMLConverter.CXML_START;
                                        strXMLTransactionRequest += "<AppearedEventsRequest communicationReference=\"" + t.CommRef + "\">\n";
                                        strXMLTransactionRequest += "</AppearedEventsRequest>";
                                        strXMLTransactionRequest += IOLinkXMLConverter.CXML_END;

                                        t.FieldbusFrameRequest = strXMLTransactionRequest;
                                        bResult = true;
                                    }

            // True exactly when one of the seven branches built a request.
            return bResult;
        }

        /// <summary>
        /// Verarbeitet und speichert die Antwort des Kommunikationsinterfaces auf eine Tansaktion. Tansaktionen und die Ergebnisse werden im übergegebene TInfo-Struckt nachgehalten.
        /// </summary>
        /// <param name="TInfo">Referenz im BaseTransactionInfo-Struckt welches die Transaktion enthält und die Daten und in dem die Ergebnisse gespeichert werden.</param>
        /// <returns>Bei erfolgreich geparsten Daten wird true zurückgegeben, sonst false</returns>
        public override bool ConvertIFdtCommunicationEvent_OnTransactionResponse(BaseTransactionInfo TInfo)
        {
            bool bResult = false;


            // Mirrors the dispatch order of ConvertTransactionRequest so that a response is
            // interpreted by the method matching the request that produced it; unmatched types
            // return false.
            if (TInfo is IOLinkReadTransactionInfo)
            {
                bResult = InterpretIOLinkReadResponse(TInfo as IOLinkReadTransactionInfo);
            }
            else
            if (TInfo is IOLinkWriteTransactionInfo)
            {
                bResult = InterpretIOLinkWriteResponse(TInfo as IOLinkWriteTransactionInfo);
            }
            else
            if (TInfo is IOLinkReadProcessDataInfo)
            {
                bResult = InterpretIOLinkReadProcessDataResponse(TInfo as IOLinkReadProcessDataInfo);
            }
            else
            if (TInfo is IOLinkWriteOutputProcessDataInfo)
            {
                bResult = InterpretIOLinkWriteOutputProcessDataResponse(TInfo as IOLinkWriteOutputProcessDataInfo);
            }
            else
            if (TInfo is IOLinkSubscribeRequestInfo)
            {
                bResult = InterpretIOLinkSubscribeResponse(TInfo as IOLinkSubscribeRequestInfo);
            }
            else
            if (TInfo is IOLinkUnsubscribeRequestInfo)
            {
                bResult = InterpretIOLinkUnsubscribeResponse(TInfo as IOLinkUnsubscribeRequestInfo);
            }
            else
            if (TInfo is IOLinkAppearedEventsRequestInfo)
            {
                bResult = InterpretIOLinkAppearedEventsRequestInfo(TInfo as IOLinkAppearedEventsRequestInfo);
            }
            return bResult;
        }

        /// <summary>
        /// Holt die CommRef-String aus einem übergebenen XMLTransaktionsdokument
        /// </summary>
        /// <param name="strXMLTransactionDoc">XML Transkationsdokument</param>
        /// <returns>System.String CommRef</returns>
        public override string GetCommRefInTransaction(string strXMLTransactionDoc)
        {
            // Returned unchanged when none of the request elements is found.
            string CommRef = "";
            XmlSeeker DocSeek = null;
            XmlNode messageNode = null;

            DocSeek = new XmlSeeker(strXMLTransactionDoc);
            // The paths are tried one by one and the first match wins, so a document holding
            // several request elements yields the reference of the earliest one in this order:
            // read, write, read process data, appeared events, write output process data,
            // subscribe, unsubscribe.
            messageNode = DocSeek.SelectSingleNode("//x:FDT/x:ReadRequest/@communicationReference");
            if (messageNode == null)
            {
                messageNode = DocSeek.SelectSingleNode("//x:FDT/x:WriteRequest/@communicationReference");
                if (messageNode == null)
                {
                    messageNode = DocSeek.SelectSingleNode("//x:FDT/x:ReadProcessDataRequest/@communicationReference");
                    if (messageNode == null)
                    {
                        messageNode = DocSeek.SelectSingleNode("//x:FDT/x:AppearedEventsRequest/@communicationReference");
                        if (messageNode == null)
                        {
                            messageNode = DocSeek.SelectSingleNode("//x:FDT/x:WriteOutputProcessDataRequest/@communicationReference");
                            // These two lookups sit inside the innermost branch, so they are only
                            // tried after all five earlier paths have failed.
                            if (messageNode == null) messageNode = DocSeek.SelectSingleNode("//x:FDT/x:SubscribeRequest/@communicationReference");
                            if (messageNode == null) messageNode = DocSeek.SelectSingleNode("//x:FDT/x:UnsubscribeRequest/@communicationReference");
                        }
                    }
                }
            }

            // InnerXml of the attribute node is taken as the reference text.
            if (messageNode != null) CommRef = messageNode.InnerXml;

            return CommRef;
        }

        #endregion

        /// <summary>
        /// Holt aus dem übergebenen XmlDocument die gesendente Fehlermeldung des Kommunikationsinterfaces und gibt diese als Enumarationstyp zurück. Falls keine Fehler vorhanden ist, wird -1 zurückgegegen. 
        /// </summary>
        /// <param name="xmldoc">System.Xml.XmlDocument</param>
        /// <param name="nsmgr">System.Xml.XmlNamespaceManager</param>
        /// <returns>CWBaseDefinitions.COMMUNICATION_ERROR</returns>
        private COMMUNICATION_ERROR GetCommError(XmlDocument xmldoc, XmlNamespaceManager nsmgr)
        {
            // The cast -1 marks that no error node was found; callers compare against this cast
            // value to tell no error from a known one.
            COMMUNICATION_ERROR CommError = (COMMUNICATION_ERROR)(-1);
            XmlNode CmdErrNode = null;

            // Relies on the caller's namespace manager to resolve the x and fdt prefixes used in
            // the path.
            CmdErrNode = xmldoc.SelectSingleNode("//x:FDT/fdt:CommunicationError/@communicationError", nsmgr);
            if (CmdErrNode != null)
            {
                // Matching is exact and case-sensitive; any other text, for example "Timeout" or
                // an empty attribute, falls to COMMUNICATION_ERROR.Error.
                switch (CmdErrNode.InnerText)
                {
                    case "abort": CommError = COMMUNICATION_ERROR.abort; break;
                    case "busy": CommError = COMMUNICATION_ERROR.busy; break;
                    case "invalidCommunicationReference": CommError = COMMUNICATION_ERROR.invalidCommunicationReference; break;
                    case "noConnection": CommError = COMMUNICATION_ERROR.noConnection; break;
                    case "noParallelServices": CommError = COMMUNICATION_ERROR.noParallelServices; break;
                    case "noPendingRequest": CommError = COMMUNICATION_ERROR.noPendingRequest; break;
                    case "timeout": CommError = COMMUNICATION_ERROR.timeout; break;
                    case "dtmSpecific": CommError = COMMUNICATION_ERROR.dtmSpecific; break;
                    default: CommError = COMMUNICATION_ERROR.Error; break;
                }
            }
            return CommError;
        }


        #region ICmmunicationXMLConverter Member

        /// <summary>
        /// Returns null, so building a transaction object from an incoming XML document is not
        /// supported by this converter.
        /// </summary>
        public override BaseTransactionInfo ConvertTransactionRequest(CWGenericBase.CWChannel channel, string invokeId, string strXMLDoc)
        {
            return null;
        }

        /// <summary>
        /// Always returns false without touching the transaction info.
        /// </summary>
        public override bool ConvertTransactionResponse(BaseTransactionInfo TInfo)
        {
            return false;
        }

        #endregion
    }
}
