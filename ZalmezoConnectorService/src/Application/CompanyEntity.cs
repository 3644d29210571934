/*
 * Plain string holder for one company's settings: service address and credentials, mailbox,
 * invoice note, logo, invoice type, environment and token; no member checks its value.
 */
namespace Zalmezo.Connector.Service.Application
{
    public class CompanyEntity
    {
        public string GondericiBirim { get; set; }
        public string WSAdressUri { get; set; }
        public string WSAdressUserName { get; set; }
        public string WSAdressUserPassword { get; set; }
        public string PostaKutusu { get; set; }
        public string FaturaAciklama { get; set; }
        public string FaturaLogo { get; set; }
        public string FaturaTuru { get; set; }
        public string Environment { get; set; }
        public string Token { get; set; }
    }
}
