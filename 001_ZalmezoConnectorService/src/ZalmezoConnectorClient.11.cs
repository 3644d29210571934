using Newtonsoft.Json;

namespace Zalmezo.Connector.Service
{
    public partial class ZalmezoConnectorClient : IZalmezoConnector
    {
    }
}
