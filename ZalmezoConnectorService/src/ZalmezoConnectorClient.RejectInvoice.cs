/*
 * Turns a JSON rejection into a server-signed invoice response with status "RED" and sends it
 * through _service. The invoice is identified by TicariYanit.FaturaNO when present, otherwise by
 * TicariYanit.ETTN, and ACIKLAMA becomes the description. The service's REQUEST_RETURN comes back
 * as a JSON string; on failure the error is logged and returned as text instead.
 */
using System;
using Newtonsoft.Json.Linq;
using System.ServiceModel;
using Zalmezo.Connector.Service.ZalmezoServiceInterface;

namespace Zalmezo.Connector.Service
{

    public partial class ZalmezoConnectorClient : IZalmezoConnector
    {
        public string ZALMEZO_RejectInvoice(string rejectInvoiceJSON)
        {
            try
            {
                dynamic jSonObject = JObject.Parse(rejectInvoiceJSON);

                SendInvoiceResponseWithServerSignRequest request = new SendInvoiceResponseWithServerSignRequest();
                // The ?. chain yields null when TicariYanit or FaturaNO is absent, so
                // IsNullOrEmpty covers both missing and blank values; FaturaNO wins over ETTN.
                if (!String.IsNullOrEmpty(jSonObject.TicariYanit?.FaturaNO?.Value))
                {
                    request.REQUEST_HEADER = _requestHeader;
                    request.STATUS = "RED";
                    request.DESCRIPTION = new string[] { jSonObject.TicariYanit.ACIKLAMA };
                    request.INVOICE = new INVOICE[] { new INVOICE()
                    {
                        ID = jSonObject.TicariYanit.FaturaNO
                    }};
                }
                else
                {
                    if (!String.IsNullOrEmpty(jSonObject.TicariYanit?.ETTN?.Value))
                    {
                        request.REQUEST_HEADER = _requestHeader;
                        request.STATUS = "RED";
                        request.DESCRIPTION = new string[]
                        {
                            jSonObject.TicariYanit.ACIKLAMA
                        };

                        request.INVOICE = new INVOICE[]
                        {
                        new INVOICE(){ UUID = jSonObject.TicariYanit.ETTN }
                        };
                    }
                }
                // If neither identifier has text, the request is sent with none of its fields set.
                var response = _service.SendInvoiceResponseWithServerSign(request);

                return response.REQUEST_RETURN.ToJSONString();
            }
            catch (FaultException<REQUEST_ERRORType> ex)
            {
                // This catch must stay above the plain FaultException one, which it derives from;
                // its detail is returned as XML, not JSON.
                var str = xmlSerializeObject(ex.Detail);
                Tools.logError(ex.ToString());
                Tools.logError(str);
                return str;
            }
            catch (FaultException ex)
            {
                Tools.logError(ex.ToString());
                return ex.Message;
            }
            catch (Exception ex)
            {
                // Malformed input makes JObject.Parse throw, ending up here.
                Tools.logError(ex.ToString());
                return ex.Message;
            }
        }
    }
}
