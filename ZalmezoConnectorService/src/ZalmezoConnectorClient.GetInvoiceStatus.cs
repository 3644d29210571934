using System;
using System.ServiceModel;
using Newtonsoft.Json.Linq;
using Zalmezo.Connector.Service.ZalmezoServiceInterface;

namespace Zalmezo.Connector.Service
{
    public partial class ZalmezoConnectorClient : IZalmezoConnector
    {
        public string ZALMEZO_GetInvoiceStatus(string getInvoiceStatusRequestJSON)
        {
            try
            {
                dynamic data = JObject.Parse(getInvoiceStatusRequestJSON);
                var request = new GetInvoiceStatusRequest();
                request.INVOICE = new INVOICE();
                request.REQUEST_HEADER = _requestHeader;
                // Direction is mandatory; a missing FaturaDurumu object or an empty Yon returns
                // this plain message instead of JSON, before any service call.
                if (data.FaturaDurumu == null || String.IsNullOrEmpty(data.FaturaDurumu?.Yon?.Value))
                {
                    return "Yön belirtilmelidir";
                }
                request.INVOICE.HEADER = new INVOICEHEADER()
                {
                    DIRECTION = (string)data.FaturaDurumu.Yon.Value.Replace("GIDEN", "OUT").Replace("GELEN", "IN")
                };
                // FaturaNO wins when both identifiers are given; if neither is present the request
                // goes out with only the direction set.
                if (!String.IsNullOrEmpty(data.FaturaDurumu?.FaturaNO?.Value))
                {
                    request.INVOICE.ID = data.FaturaDurumu.FaturaNO;
                }
                else if (!String.IsNullOrEmpty(data.FaturaDurumu?.ETTN?.Value))
                {
                    request.INVOICE.UUID = data.FaturaDurumu.ETTN;
                }
                var response = _service.GetInvoiceStatus(request);
                return response.ToJSONString();
            }
            catch (FaultException<REQUEST_ERRORType> error)
            {
                // The serialized fault detail is both logged and returned, so callers receive XML
                // rather than JSON here.
                var errorxml = xmlSerializeObject(error.Detail);
                Tools.logError(error.ToString());
                Tools.logError(errorxml);
                return errorxml;
            }
            catch (FaultException error)
            {
                Tools.logError(error.ToString());
                return error.Message;
            }
            catch (Exception exception)
            {
                Tools.logError(exception.ToString());
                return exception.Message;
            }
        }
    }
}
