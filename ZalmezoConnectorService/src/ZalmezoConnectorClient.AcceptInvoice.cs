/*
 * Sends an invoice acceptance, signed on the server, to the remote service and returns the reply
 * or the error text as a string. The invoice is picked from the JSON's TicariYanit object, and the
 * request uses this class's shared _requestHeader and _service. Faults are logged and returned,
 * not rethrown.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Newtonsoft.Json.Linq;
using Zalmezo.Connector.Service.ZalmezoServiceInterface;
using System.Xml.Serialization;

namespace Zalmezo.Connector.Service
{
    public partial class ZalmezoConnectorClient : IZalmezoConnector
    {
        public string ZALMEZO_AcceptInvoice(string acceptInvoiceJSON)
        {
            try
            {
                dynamic input = JObject.Parse(acceptInvoiceJSON);
                SendInvoiceResponseWithServerSignRequest request = new SendInvoiceResponseWithServerSignRequest();
                // FaturaNO wins when both are set. If neither is set, the default request, with no
                // header, status or invoice, is still sent.
                if (!string.IsNullOrEmpty(input.TicariYanit?.FaturaNO?.Value))
                {
                    request = new SendInvoiceResponseWithServerSignRequest
                    {
                        REQUEST_HEADER = _requestHeader,
                        STATUS = "KABUL",
                        INVOICE = new[] { new INVOICE { ID = input.TicariYanit.FaturaNO } }
                    };
                }
                else if (!string.IsNullOrEmpty(input.TicariYanit?.ETTN?.Value))
                {
                    request = new SendInvoiceResponseWithServerSignRequest
                    {
                        REQUEST_HEADER = _requestHeader,
                        STATUS = "KABUL",
                        INVOICE = new[] { new INVOICE { UUID = input.TicariYanit.ETTN } }
                    };
                }

                var response = _service.SendInvoiceResponseWithServerSign(request);
                return response.REQUEST_RETURN.ToJSONString();
            }
            catch (FaultException<REQUEST_ERRORType> ex)
            {
                // The typed fault is caught first because FaultException<T> derives from
                // FaultException. Its serialized detail XML is what the caller receives.
                var soapFaultXml = xmlSerializeObject(ex.Detail);
                Tools.logError(ex.ToString());
                Tools.logError(soapFaultXml);
                return soapFaultXml;
            }
            catch (FaultException ex)
            {
                Tools.logError(ex.ToString());
                return ex.Message;
            }
            catch (Exception ex)
            {
                // Any other failure, including malformed JSON, yields only the message text.
                Tools.logError(ex.ToString());
                return ex.Message;
            }
        }
    }
}
