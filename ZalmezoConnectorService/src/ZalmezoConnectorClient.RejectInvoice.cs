using System;
using Newtonsoft.Json.Linq;
using System.ServiceModel;

namespace Zalmezo.Connector.Service
{

    public partial class ZalmezoConnectorClient : IZalmezoConnector
    {
        /// <summary>
        /// Builds the rejection request, and the server signs it.
        /// </summary>
        public string ZALMEZO_RejectInvoice(string rejectInvoiceJSON)
        {
            try
            {
                // Malformed JSON throws here and reaches the last catch, which returns only the
                // message.
                dynamic jSonObject = JObject.Parse(rejectInvoiceJSON);

                ZalmezoServiceInterface.SendInvoiceResponseWithServerSignRequest request = new ZalmezoServiceInterface.SendInvoiceResponseWithServerSignRequest();
                // The invoice number takes precedence over the ETTN. The ?. chain and .Value give
                // null when a key is absent, so a missing field falls through instead of throwing.
                if (!String.IsNullOrEmpty(jSonObject.TicariYanit?.FaturaNO?.Value))
                {
                    ZalmezoServiceInterface.SendInvoiceResponseWithServerSignRequest req = new ZalmezoServiceInterface.SendInvoiceResponseWithServerSignRequest();
                    req.REQUEST_HEADER = _requestHeader;
                    // "RED" is the status this service receives as the rejection response.
                    req.STATUS = "RED";
                    // The reason in ACIKLAMA is sent as the only description entry.
                    req.DESCRIPTION = new string[] { jSonObject.TicariYanit.ACIKLAMA };
                    req.INVOICE = new ZalmezoServiceInterface.INVOICE[] { new ZalmezoServiceInterface.INVOICE()
                    {
                        ID = jSonObject.TicariYanit.FaturaNO
                    }};
                    request = req;
                }
                else
                {
                    if (!String.IsNullOrEmpty(jSonObject.TicariYanit?.ETTN?.Value))
                    {
                        ZalmezoServiceInterface.SendInvoiceResponseWithServerSignRequest req = new ZalmezoServiceInterface.SendInvoiceResponseWithServerSignRequest();
                        req.REQUEST_HEADER = _requestHeader;
                        req.STATUS = "RED";
                        req.DESCRIPTION = new string[]
                        {
                            jSonObject.TicariYanit.ACIKLAMA
                        };

                        req.INVOICE = new ZalmezoServiceInterface.INVOICE[]
                        {
                        new ZalmezoServiceInterface.INVOICE(){ UUID = jSonObject.TicariYanit.ETTN }
                        };

                        request = req;
                    }
                }
                // If neither identifier is present, the default-constructed request is sent
                // unchanged.
                var response = _service.SendInvoiceResponseWithServerSign(request);

                return response.REQUEST_RETURN.ToJSONString();
            }
            catch (FaultException<ZalmezoServiceInterface.REQUEST_ERRORType> ex)
            {
                // The fault detail is XML-serialized, then logged and returned, so the caller gets
                // XML text rather than JSON here.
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
                Tools.logError(ex.ToString());
                return ex.Message;
            }
        }
    }
}
