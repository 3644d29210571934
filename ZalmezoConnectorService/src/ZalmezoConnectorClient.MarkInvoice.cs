using Zalmezo.Connector.Service.ZalmezoServiceInterface;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Zalmezo.Connector.Service
{
    public partial class ZalmezoConnectorClient : IZalmezoConnector
    {

        /// <summary>
        /// Takes a JSON request with a FaturaOkunduIsaretle object holding FaturaNO or ETTN and
        /// asks the service to mark that one invoice as READ. Returns the service's answer as JSON,
        /// or the error text after logging it.
        /// </summary>
        public string ZALMEZO_MarkInvoice(string markInvoiceRequestJSON)
        {
            try
            {
                dynamic dmarkInvoiceRequestJSON = JObject.Parse(markInvoiceRequestJSON);
                MarkInvoiceRequest request = new MarkInvoiceRequest();

                // FaturaNO wins when both are given. The ?. chain makes a missing object or
                // property count as empty instead of throwing.
                if (!string.IsNullOrEmpty(dmarkInvoiceRequestJSON.FaturaOkunduIsaretle?.FaturaNO?.Value))

                {
                    // valueSpecified must be true, or XmlSerializer leaves the value out of the
                    // request and READ is never sent.
                    request = new MarkInvoiceRequest()
                    {
                        REQUEST_HEADER = _requestHeader,
                        MARK = new MarkInvoiceRequestMARK()
                        {
                            valueSpecified = true,
                            value = MarkInvoiceRequestMARKValue.READ,
                            INVOICE = new INVOICE[]{new INVOICE
                            {
                                // This assigns the JToken itself, not its .Value. It is converted
                                // to the ID field's type at run time by the dynamic binder.
                                ID = dmarkInvoiceRequestJSON.FaturaOkunduIsaretle.FaturaNO
                            }}
                        }
                    };
                }

                else if (!string.IsNullOrEmpty(dmarkInvoiceRequestJSON.FaturaOkunduIsaretle?.ETTN?.Value))

                {
                    request = new MarkInvoiceRequest()
                    {
                        REQUEST_HEADER = _requestHeader,
                        MARK = new MarkInvoiceRequestMARK()
                        {
                            valueSpecified = true,
                            value = MarkInvoiceRequestMARKValue.READ,
                            INVOICE = new INVOICE[]{new INVOICE
                            {
                                UUID = dmarkInvoiceRequestJSON.FaturaOkunduIsaretle.ETTN
                            }}
                        }
                    };
                }


                // When neither FaturaNO nor ETTN is set, the empty request built above is still
                // sent, with no header and no mark.
                var response = _service.MarkInvoice(request);
                return response.REQUEST_RETURN.ToJSONString();
            }

            catch (FaultException<REQUEST_ERRORType> e)
            {
                // Typed faults carry a structured error body. It is serialized to XML so the
                // caller gets the service's own error detail rather than only the fault message.
                var error_detail = xmlSerializeObject(e.Detail);
                Tools.logError(e.ToString());
                Tools.logError(error_detail);
                return error_detail;
            }
            catch (FaultException e)
            {
                // Catch order matters: the generic FaultException and Exception handlers must
                // follow the typed one or they would swallow it.
                Tools.logError(e.ToString());
                return e.Message;
            }
            catch (Exception e)
            {
                Tools.logError(e.ToString());
                return e.Message;
            }
        }

        /// <summary>
        /// Same request as ZALMEZO_MarkInvoice (FaturaOkunduIsaretle with FaturaNO or ETTN); marks the
        /// invoice UNREAD.
        /// </summary>
        public string ZALMEZO_UnMarkInvoice(string unMarkInvoiceRequestJSON)
        {
            try
            {
                dynamic dunMarkInvoiceRequestJSON = JObject.Parse(unMarkInvoiceRequestJSON);
                MarkInvoiceRequest request = new MarkInvoiceRequest();

                if (!string.IsNullOrEmpty(dunMarkInvoiceRequestJSON.FaturaOkunduIsaretle?.FaturaNO?.Value))
                {
                    request = new MarkInvoiceRequest()
                    {
                        REQUEST_HEADER = _requestHeader,
                        MARK = new MarkInvoiceRequestMARK()
                        {
                            valueSpecified = true,
                            value = MarkInvoiceRequestMARKValue.UNREAD,
                            INVOICE = new INVOICE[] { new INVOICE { ID = dunMarkInvoiceRequestJSON.FaturaOkunduIsaretle.FaturaNO } }
                        }
                    };
                }
                else if (!string.IsNullOrEmpty(dunMarkInvoiceRequestJSON.FaturaOkunduIsaretle?.ETTN?.Value))
                {
                    request = new MarkInvoiceRequest()
                    {
                        REQUEST_HEADER = _requestHeader,
                        MARK = new MarkInvoiceRequestMARK()
                        {
                            valueSpecified = true,
                            value = MarkInvoiceRequestMARKValue.UNREAD,
                            INVOICE = new INVOICE[] { new INVOICE { UUID = dunMarkInvoiceRequestJSON.FaturaOkunduIsaretle.ETTN } }
                        }
                    };
                }

                var response = _service.MarkInvoice(request);
                return response.REQUEST_RETURN.ToJSONString();
            }
            catch (FaultException<REQUEST_ERRORType> e)
            {
                var error_detail = xmlSerializeObject(e.Detail);
                Tools.logError(e.ToString());
                Tools.logError(error_detail);
                return error_detail;
            }
            catch (FaultException e)
            {
                Tools.logError(e.ToString());
                return e.Message;
            }
            catch (Exception e)
            {
                Tools.logError(e.ToString());
                return e.Message;
            }
        }
    }

}
