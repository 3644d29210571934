/*
 * Three service operations wrap calls to a remote service, and each returns a string whether it
 * succeeds or fails. Each builds a request carrying the shared `_requestHeader`, calls `_service`,
 * and on failure logs through `Tools.logError`. Typed faults return their XML-serialized detail;
 * other exceptions return their message. Invoice cancellation picks the invoice by number or by
 * ETTN from input JSON. The user list operation unpacks a binary reply into XML documents and
 * refills a PK and a GB table. The identifier check returns any matching users as JSON.
 */
using Zalmezo.Connector.Service.ZalmezoServiceInterface;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
using System.Xml;

namespace Zalmezo.Connector.Service
{
    public partial class ZalmezoConnectorClient : IZalmezoConnector
    {
        /// <summary>
        /// Expects JSON with a `FaturaIptal` object, and `FaturaNO` wins over `ETTN`. For example,
        /// `{"FaturaIptal":{"FaturaNO":"A1","ETTN":"x"}}` sends one INVOICE with only ID "A1". If
        /// neither field has a non-empty value, INVOICE is left unset and the request is still
        /// sent.
        /// </summary>
        public string ZALMEZO_CancelInvoice(string cancelInvoiceJSON)
        {
            try
            {
                // Parsed as dynamic so the null-conditional chains below can read absent
                // properties. A missing `FaturaIptal` or field ends up as null, and
                // `IsNullOrEmpty` then treats it as not given.
                dynamic cancelInvoice = JObject.Parse(cancelInvoiceJSON);
                CancelInvoiceRequest req = new CancelInvoiceRequest()
                {
                    REQUEST_HEADER = this._requestHeader
                };
                if (!string.IsNullOrEmpty(cancelInvoice.FaturaIptal?.FaturaNO?.Value))
                {
                    req.INVOICE = new INVOICE[]
                                 {
                     new INVOICE(){
                          // The explicit cast turns the dynamic token value into a string for the
                          // typed ID property; `UUID` below gets the same cast.
                          ID = ((string)(cancelInvoice.FaturaIptal.FaturaNO.Value))
                     }
                                 };
                }
                else if (!string.IsNullOrEmpty(cancelInvoice.FaturaIptal?.ETTN?.Value))
                {
                    req.INVOICE = new INVOICE[]
                                 {
                     new INVOICE(){
                      UUID = ((string)(cancelInvoice.FaturaIptal.ETTN.Value))
                     }
                                 };
                }
                CancelInvoiceResponse response = _service.CancelInvoice(req);
                // Only `REQUEST_RETURN` of the reply is passed back, rendered to JSON by the
                // `ToJSONString` extension.
                return response.REQUEST_RETURN.ToJSONString();
            }
            catch (System.ServiceModel.FaultException<REQUEST_ERRORType> excep)
            {
                // The fault detail is serialized to XML, logged after the exception, and returned.
                // The caller receives the service's structured error text instead of a message.
                var errorString = xmlSerializeObject(excep.Detail);
                Tools.logError(excep.ToString());
                Tools.logError(errorString);
                return errorString;
            }
            catch (System.ServiceModel.FaultException excep)
            {
                Tools.logError(excep.ToString());
                return excep.Message;
            }
            catch (Exception excep)
            {
                Tools.logError(excep.ToString());
                return excep.Message;
            }
        }
        /// <summary>
        /// Fetches the full user list as a binary payload and rebuilds the two local tables from
        /// it. Returns an empty string on success, or error text produced by the outer handlers.
        /// </summary>
        public string ZALMEZO_GetUserList()
        {
            try
            {
                GetUserListBinaryRequest req = new GetUserListBinaryRequest()
                {
                    REQUEST_HEADER = this._requestHeader
                };
                GetUserListBinaryResponse res = _service.GetUserListBinary(req);
                // Each entry's `Value` is treated below as the text of one XML document, so the
                // reply may hold several documents, each parsed separately.
                var entries = Tools.zip2XmlNew(res.Item.Value);

                // One connection and one transaction hold the whole refill: both tables are
                // truncated once, then the users of every entry are added. Any failure rolls the
                // tables back to their earlier rows and is returned as the error.
                using (SqlConnection connection = new SqlConnection(_databaseServerConfigurationEntity.ConnectionString))
                {
                    connection.Open();
                    SqlTransaction transaction = connection.BeginTransaction();

                    try
                    {
                        // The table name comes from `_databaseTable` and is placed in the
                        // statement text, because table names cannot be passed as SQL parameters.
                        // The PK table is emptied before the GB table.
                        SqlCommand deleteCommandPK = new SqlCommand("TRUNCATE TABLE [dbo].[" + _databaseTable.GibUserListPKName + "]", connection, transaction);
                        deleteCommandPK.ExecuteScalar();

                        SqlCommand deleteCommandGB = new SqlCommand("TRUNCATE TABLE [dbo].[" + _databaseTable.GibUserListGBName + "]", connection, transaction);
                        deleteCommandGB.ExecuteScalar();

                        foreach (var pair in entries)
                        {
                            String content = pair.Value;
                            var doc = new XmlDocument();
                            // The string is re-encoded to UTF-8 bytes before loading, through the
                            // `LoadBytearray` extension on `XmlDocument`.
                            doc.LoadBytearray(System.Text.Encoding.UTF8.GetBytes(content));

                            // Takes the first Items node; if none exists this throws and the
                            // catch below rolls back.
                            XmlNode userList = doc.SelectNodes("GetUserListResponse/Items")[0];
                            foreach (XmlNode el in userList.ChildNodes)
                            {
                                // Every listed child element is required on each user node; a
                                // missing one throws, which rolls back the whole refill.
                                var identifier = el.SelectSingleNode("IDENTIFIER").InnerText;
                                var alias = el.SelectSingleNode("ALIAS").InnerText;
                                var title = el.SelectSingleNode("TITLE").InnerText;
                                var type = el.SelectSingleNode("TYPE").InnerText;
                                var registerTime = el.SelectSingleNode("REGISTER_TIME").InnerText;
                                var unit = el.SelectSingleNode("UNIT").InnerText;
                                var aliasCreationTime = el.SelectSingleNode("ALIAS_CREATION_TIME").InnerText;

                                // Rows are routed by UNIT: "GB" goes to the GB table and "PK" to
                                // the PK table. A node with any other unit value is read but not
                                // stored. The comparison is case-sensitive, so "gb" is skipped.
                                if (unit == "GB")
                                {
                                    // Both insert branches share one column list. `aktif` is
                                    // always 1, and the two time fields are passed as the raw text
                                    // read from XML, so the database does any conversion.
                                    var insertCommand = @"INSERT INTO [dbo].[" + _databaseTable.GibUserListGBName + "]  ([vkn] ,[etiket] ,[unvan] ,[tip] ,[gib_kayit_tarihi] ,[aktif] ,[etiket_tarihi]    ) VALUES (   @vkn , @etiket , @unvan , @tip , @gib_kayit_tarihi , @aktif , @etiket_tarihi )";
                                    SqlCommand command = new SqlCommand(insertCommand, connection, transaction);
                                    command.Parameters.AddWithValue("@vkn", identifier);
                                    command.Parameters.AddWithValue("@etiket", alias);
                                    command.Parameters.AddWithValue("@unvan", title);
                                    command.Parameters.AddWithValue("@tip", type);
                                    command.Parameters.AddWithValue("@gib_kayit_tarihi", registerTime);
                                    command.Parameters.AddWithValue("@aktif", 1);
                                    command.Parameters.AddWithValue("@etiket_tarihi", aliasCreationTime);
                                    command.ExecuteNonQuery();
                                }
                                else if (unit == "PK")
                                {
                                    var insertCommand = @"INSERT INTO [dbo].[" + _databaseTable.GibUserListPKName + "]  ([vkn] ,[etiket] ,[unvan] ,[tip] ,[gib_kayit_tarihi] ,[aktif] ,[etiket_tarihi]    ) VALUES (   @vkn , @etiket , @unvan , @tip , @gib_kayit_tarihi , @aktif , @etiket_tarihi )";
                                    SqlCommand command = new SqlCommand(insertCommand, connection, transaction);
                                    command.Parameters.AddWithValue("@vkn", identifier);
                                    command.Parameters.AddWithValue("@etiket", alias);
                                    command.Parameters.AddWithValue("@unvan", title);
                                    command.Parameters.AddWithValue("@tip", type);
                                    command.Parameters.AddWithValue("@gib_kayit_tarihi", registerTime);
                                    command.Parameters.AddWithValue("@aktif", 1);
                                    command.Parameters.AddWithValue("@etiket_tarihi", aliasCreationTime);
                                    command.ExecuteNonQuery();
                                }
                            }
                        }
                        // Commit happens only after every entry and every user node has been
                        // inserted. A partial list is never kept.
                        transaction.Commit();
                    }
                    catch (Exception excep)
                    {
                        Tools.logError(excep.ToString());
                        transaction.Rollback();
                        // Rethrowing hands the error to the outer handlers, which log it a second
                        // time and return its message as the result.
                        throw;
                    }
                }
                // An empty string marks success for this operation; no count of stored users is
                // returned.
                return "";
            }
            catch (System.ServiceModel.FaultException<REQUEST_ERRORType> excep)
            {
                var errorString = xmlSerializeObject(excep.Detail);
                Tools.logError(excep.ToString());
                Tools.logError(errorString);
                return errorString;
            }
            catch (System.ServiceModel.FaultException excep)
            {
                Tools.logError(excep.ToString());
                return excep.Message;
            }
            catch (Exception excep)
            {
                Tools.logError(excep.ToString());
                return excep.Message;
            }
        }
        /// <summary>
        /// Sends a single `GIBUSER` with only `IDENTIFIER` set to the given tax or identity number.
        /// If the service matches any users, all of them are returned as a JSON array.
        /// </summary>
        public string ZALMEZO_CheckUserByIdentifier(string vkn_tckn)
        {
            try
            {
                CheckUserRequest req = new CheckUserRequest()
                {
                    USER = new GIBUSER(),
                    REQUEST_HEADER = this._requestHeader
                };

                // The identifier is passed through unchanged; an empty or null value is still sent
                // and left to the service to reject.
                req.USER.IDENTIFIER = vkn_tckn;

                GIBUSER[] res = _service.CheckUser(req);
                // An empty reply array gives `string.Empty`, the same value `ZALMEZO_GetUserList`
                // uses for success. Here it means the identifier is not registered.
                if (res.Length > 0)
                {
                    return res.ToJSONString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (System.ServiceModel.FaultException<REQUEST_ERRORType> excep)
            {
                var errorString = xmlSerializeObject(excep.Detail);
                Tools.logError(excep.ToString());
                Tools.logError(errorString);
                return errorString;
            }
            catch (System.ServiceModel.FaultException excep)
            {
                Tools.logError(excep.ToString());
                return excep.Message;
            }
            catch (Exception excep)
            {
                Tools.logError(excep.ToString());
                return excep.Message;
            }
        }
    }
}
