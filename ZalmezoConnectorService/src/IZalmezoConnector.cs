/*
 * Declares a COM-visible contract for invoice operations whose arguments and results are mainly
 * strings, with most requests passed as JSON text, so COM callers need no shared .NET types; call
 * order and JSON shapes rest with the implementing class.
 */
using Zalmezo.Connector.Service.Application;
using Zalmezo.Connector.Service.ZalmezoServiceInterface;
using Newtonsoft.Json;
using SharpCompress.Archives;
using SharpCompress.Archives.Zip;
using SharpCompress.Common;
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Zalmezo.Connector.Service {
    /// <summary>
    /// The fixed GUID identifies this interface to COM, so changing it breaks clients bound to it;
    /// Dual allows both IDispatch late binding and direct vtable calls.
    /// </summary>
    [Guid("FC237A52-E124-45EA-ABA5-489F06046470")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IZalmezoConnector {
        /// <summary>
        /// Empty-string defaults let COM callers leave out both arguments.
        /// </summary>
        string ZALMEZO_Login(string login = "", string password = "");
        bool ZALMEZO_Logout();
        string ZALMEZO_SendInvoice(string sendInvoiceRequestJSON, string postaKutusu, bool earsiv);
        string ZALMEZO_GetInvoice(string getInvoiceRequestJSON);
        string ZALMEZO_GetInvoiceStatus(string getInvoiceStatusRequestJSON);
        string ZALMEZO_MarkInvoice(string markInvoiceRequestJSON);
        string ZALMEZO_UnMarkInvoice(string unMarkInvoiceRequestJSON);
        string ZALMEZO_AcceptInvoice(string acceptInvoiceJSON);
        string ZALMEZO_RejectInvoice(string rejectInvoiceJSON);
        string ZALMEZO_CancelInvoice(string cancelInvoiceJSON);
        string ZALMEZO_GetUserList();
        string ZALMEZO_CheckUserByIdentifier(string vkn_tckn);
        void OverrideDatabaseConfiguration(string serverName, string databaseName, string databaseUser, string databasePassword);
    }
}
