/*
 * Fetches invoices from a remote invoice service for a JSON search request, saves each returned
 * document to disk and, for XML content, to a SQL Server table, then returns the outcome as text.
 * ZALMEZO_GetInvoice reads the filters under FaturaAramaKriteri.FaturaGetir and builds a
 * GetInvoiceRequest that carries the shared _requestHeader. It sends that request through
 * _service.GetInvoice. It then opens one connection from _databaseServerConfigurationEntity and
 * walks the returned array: each invoice with content is written to the incoming or outgoing
 * folder, and XML content is deserialized into InvoiceType and inserted or updated by UUID in the
 * table named by _databaseTable. The caller gets back the serialized invoice array, a serialized
 * service fault or a plain message, and must tell these apart itself.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using Zalmezo.Connector.Service.ZalmezoServiceInterface;
using Zalmezo.Connector.Service.Ubltr;
using Newtonsoft.Json.Linq;

namespace Zalmezo.Connector.Service
{
    public partial class ZalmezoConnectorClient : IZalmezoConnector
    {
        /// <summary>
        /// Takes the whole search request as JSON text; a failure raised inside the try block is
        /// caught below and turned into the returned text, so only the missing-direction check
        /// leaves the method early.
        /// </summary>
        public string ZALMEZO_GetInvoice(string getInvoiceRequestJSON)
        {
            // Assigned on every path that reaches the end: the invoice array on success, or the
            // fault detail or message from one of the catch blocks.
            string result;
            try
            {
                GetInvoiceRequestINVOICE_SEARCH_KEY getInvoiceRequestINVOICE_SEARCH_KEY = new GetInvoiceRequestINVOICE_SEARCH_KEY();
                // Read through dynamic so nested properties can be reached by name; a missing
                // property reads as null, and reading through a null level (a request without
                // FaturaAramaKriteri, say) throws, which the last catch turns into its message.
                dynamic jobject = JObject.Parse(getInvoiceRequestJSON);
                dynamic faturaGetir = jobject.FaturaAramaKriteri.FaturaGetir;
                // The parsed request is logged before any check, so even requests rejected below
                // leave a trace entry.
                Tools.logTrace("ZALMEZO_GetInvoice() request: " + jobject, _traceLog);
                // Each optional filter is copied only when present and non-empty, and its
                // Specified flag is set with it, so unset fields are left out of the request.
                // Dates and the limit are checked as text, since the parser reads a full
                // timestamp as a date and a number as a number.
                if (!string.IsNullOrEmpty(faturaGetir.OlusturmaBaslangicTarihi?.ToString()))
                {
                    // Convert.ToDateTime takes either the DateTime the JSON parser already
                    // produced or a string parsed with the current culture; an unparsable string
                    // throws and ends the whole call through the outer catch.
                    getInvoiceRequestINVOICE_SEARCH_KEY.CR_START_DATE = Convert.ToDateTime(faturaGetir.OlusturmaBaslangicTarihi?.Value);
                    getInvoiceRequestINVOICE_SEARCH_KEY.CR_START_DATESpecified = true;
                }
                if (!string.IsNullOrEmpty(faturaGetir.OlusturmaBitisTarihi?.ToString()))
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.CR_END_DATE = Convert.ToDateTime(faturaGetir.OlusturmaBitisTarihi?.Value);
                    getInvoiceRequestINVOICE_SEARCH_KEY.CR_END_DATESpecified = true;
                }
                else
                {
                    // With no end creation date given, the end is still sent, set to one day from
                    // now; a call at 10:00 today sends 10:00 tomorrow, so the creation range is
                    // always bounded above.
                    getInvoiceRequestINVOICE_SEARCH_KEY.CR_END_DATE = DateTime.Now.AddDays(1);
                    getInvoiceRequestINVOICE_SEARCH_KEY.CR_END_DATESpecified = true;
                }
                if (!string.IsNullOrEmpty(faturaGetir.FaturaBaslangicTarihi?.ToString()))
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.START_DATE = Convert.ToDateTime(faturaGetir.FaturaBaslangicTarihi?.Value);
                    getInvoiceRequestINVOICE_SEARCH_KEY.START_DATESpecified = true;
                }
                if (!string.IsNullOrEmpty(faturaGetir.FaturaBitisTarihi?.ToString()))
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.END_DATE = Convert.ToDateTime(faturaGetir.FaturaBitisTarihi?.Value);
                    getInvoiceRequestINVOICE_SEARCH_KEY.END_DATESpecified = true;
                }
                if (!string.IsNullOrEmpty(faturaGetir.GondericiBirim?.Value))
                {
                    // FROM, TO, ID and UUID have no Specified flag, so they are only assigned when
                    // present and otherwise stay null.
                    getInvoiceRequestINVOICE_SEARCH_KEY.FROM = faturaGetir.GondericiBirim?.Value;
                }
                if (!string.IsNullOrEmpty(faturaGetir.PostaKutusu?.Value))
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.TO = faturaGetir.PostaKutusu?.Value;
                }
                if (!string.IsNullOrEmpty(faturaGetir.Limit?.ToString()))
                {
                    // The limit travels as text; a JSON number 50 becomes "50".
                    getInvoiceRequestINVOICE_SEARCH_KEY.LIMIT = faturaGetir.Limit?.ToString();
                    getInvoiceRequestINVOICE_SEARCH_KEY.LIMITSpecified = true;
                }
                if (faturaGetir.Okundu != null)
                {
                    // Present only counts as not null here, and the value is cast straight to
                    // bool, so a non-boolean value throws and the outer catch returns its message.
                    getInvoiceRequestINVOICE_SEARCH_KEY.READ_INCLUDED = (bool)faturaGetir.Okundu.Value;
                    getInvoiceRequestINVOICE_SEARCH_KEY.READ_INCLUDEDSpecified = true;
                }
                if (faturaGetir.Arsiv != null)
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.ISARCHIVED = (bool)faturaGetir.Arsiv.Value;
                    getInvoiceRequestINVOICE_SEARCH_KEY.ISARCHIVEDSpecified = true;
                }
                if (!string.IsNullOrEmpty(faturaGetir.FaturaNO?.Value))
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.ID = faturaGetir.FaturaNO?.Value;
                }
                if (!string.IsNullOrEmpty(faturaGetir.ETTN?.Value))
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.UUID = faturaGetir.ETTN?.Value;
                }
                // The direction is the one required filter; it is checked after the others are
                // copied, but before anything is sent.
                string yon = faturaGetir.Yon?.Value;
                if (string.IsNullOrEmpty(yon))
                {
                    // This plain-text message is returned as is, without a service call and
                    // without JSON wrapping.
                    return "Fatura yönü belirtilmeden istek gönderilemez.";
                }
                // Plain substring replacement: "GELEN" becomes "IN", "GIDEN" becomes "OUT", and
                // any other text is sent unchanged.
                getInvoiceRequestINVOICE_SEARCH_KEY.DIRECTION = yon.Replace("GIDEN", "OUT").Replace("GELEN", "IN");
                GetInvoiceRequest getInvoiceRequest = new GetInvoiceRequest();
                // Only an Icerik of exactly true asks for full content ("N"); false, a missing
                // property or any other value asks for headers only ("Y").
                getInvoiceRequest.HEADER_ONLY = ((jobject.FaturaAramaKriteri.FaturaGetir.Icerik == true) ? "N" : "Y");
                getInvoiceRequest.INVOICE_SEARCH_KEY = getInvoiceRequestINVOICE_SEARCH_KEY;
                getInvoiceRequest.REQUEST_HEADER = _requestHeader;
                // With no content type given, INVOICE_CONTENT_TYPE keeps the request's default,
                // and the save loop below picks its database work and file extension from whatever
                // value that is.
                if (!string.IsNullOrEmpty(jobject.FaturaAramaKriteri.FaturaGetir.FaturaIcerikTipi?.Value))
                {
                    string icerikTipi = jobject.FaturaAramaKriteri.FaturaGetir.FaturaIcerikTipi?.Value;
                    if (icerikTipi == "XML")
                    {
                        getInvoiceRequest.INVOICE_CONTENT_TYPE = INVOICE_CONTENT_TYPE.XML;
                    }
                    else if (icerikTipi == "PDF")
                    {
                        getInvoiceRequest.INVOICE_CONTENT_TYPE = INVOICE_CONTENT_TYPE.PDF;
                    }
                    else
                    {
                        // "ZIP" maps to ALL, and any other text, for example "HTML", falls back to
                        // XML.
                        getInvoiceRequest.INVOICE_CONTENT_TYPE = (icerikTipi == "ZIP") ? INVOICE_CONTENT_TYPE.ALL : INVOICE_CONTENT_TYPE.XML;
                    }
                }
                // The outgoing request and the raw response are both logged in full, followed by
                // the number of invoices received.
                Tools.logTrace("ZALMEZO_GetInvoice() servicerequest: " + getInvoiceRequest.ToJSONString(), _traceLog);
                // The only remote call; a service fault thrown here skips all saving and lands in
                // the catch blocks at the end.
                INVOICE[] invoices = _service.GetInvoice(getInvoiceRequest);
                Tools.logTrace("ZALMEZO_GetInvoice() serviceresponse: " + invoices.ToJSONString(), _traceLog);
                Tools.logTrace("ZALMEZO_GetInvoice() invoicelistcount: " + invoices.Count(), _traceLog);
                Tools.logTrace("ZALMEZO_GetInvoice() invoicelistlength: " + invoices.Length.ToString(), _traceLog);
                // One connection serves every invoice and is closed when the using block ends; it
                // is opened even when the array is empty.
                using (SqlConnection sqlConnection = new SqlConnection(_databaseServerConfigurationEntity.ConnectionString))
                {
                    sqlConnection.Open();
                    foreach (INVOICE invoice in invoices)
                    {
                        // Invoices without content get neither a file nor a database row, though
                        // they still appear in the returned JSON.
                        if (invoice.CONTENT != null)
                        {
                            string saveFolder = string.Empty;
                            string extension = "xml";
                            // The folder follows the mapped direction: any value starting with
                            // "IN" goes to GelenDir, everything else to GidenDir, each created on
                            // first use.
                            if (getInvoiceRequestINVOICE_SEARCH_KEY.DIRECTION.StartsWith("IN"))
                            {
                                if (!System.IO.Directory.Exists(_databaseServerConfigurationEntity.GelenDir))
                                {
                                    System.IO.Directory.CreateDirectory(_databaseServerConfigurationEntity.GelenDir);
                                }
                                saveFolder = _databaseServerConfigurationEntity.GelenDir;
                            }
                            else
                            {
                                if (!System.IO.Directory.Exists(_databaseServerConfigurationEntity.GidenDir))
                                {
                                    System.IO.Directory.CreateDirectory(_databaseServerConfigurationEntity.GidenDir);
                                }
                                saveFolder = _databaseServerConfigurationEntity.GidenDir;
                            }
                            // The finally block writes the file whatever happens here, so a failed
                            // parse or database write still leaves the document on disk.
                            try
                            {
                                if (getInvoiceRequest.INVOICE_CONTENT_TYPE == INVOICE_CONTENT_TYPE.XML)
                                {
                                    // The content bytes are decoded as UTF-8 text before
                                    // deserializing.
                                    InvoiceType invoiceType = InvoiceType.DeserializeF(System.Text.Encoding.UTF8.GetString(invoice.CONTENT.Value));
                                    SqlCommand select = new SqlCommand("SELECT uuid, aktif FROM [dbo].[" + _databaseTable.FaturaTableName + "] WHERE uuid=@uuid and aktif=1", sqlConnection);
                                    select.Parameters.AddWithValue("@uuid", invoiceType.UUID.Value);
                                    // ExecuteScalar yields the uuid column of the first active
                                    // match, or null when no active row exists.
                                    object invoiceUUIDResult = select.ExecuteScalar();
                                    // The row is inserted only when no active row has the UUID,
                                    // which is unique to each invoice (another sender may use the
                                    // same invoice number); otherwise the UPDATE below rewrites the
                                    // row with that UUID.
                                    if (string.IsNullOrEmpty((string)invoiceUUIDResult))
                                    {
                                        // When only inactive rows carry this UUID, the SELECT
                                        // finds nothing and a new active row is added beside them.
                                        string tableSQL = "INSERT INTO [dbo].[" + _databaseTable.FaturaTableName + "] ( [statu],[yon],[odenecektutar],[fatura_tarih],[dosya_adi],[elektronik],[olusturma_tarihi],[aktif],[guncellenme_tarihi],[fatura_tipi],[fatura_senaryo],[faturano],[currencycode],[uuid],[ubldosya],[okundu],[arsiv],[irsaliye_ref],[irsaliye_tarihi],[red_sebebi],[doviz_kuru],[gonderici_birim],[posta_kutusu],[iptal_tarihi],[earsiv],[gonderici_unvan],[gonderici_vkn],[alici_unvan],[alici_vkn] ) VALUES ( @statu,@yon,@odenecektutar,@fatura_tarih,@dosya_adi,@elektronik,@olusturma_tarihi,@aktif,@guncellenme_tarihi,@fatura_tipi,@fatura_senaryo,@faturano,@currencycode,@uuid,@ubldosya,@okundu,@arsiv,@irsaliye_ref,@irsaliye_tarihi,@red_sebebi,@doviz_kuru,@gonderici_birim,@posta_kutusu,@iptal_tarihi,@earsiv,@gonderici_unvan,@gonderici_vkn,@alici_unvan,@alici_vkn)";
                                        // Despatch references are flattened into comma-joined
                                        // text; two references A1 and A2 give "A1,A2", and their
                                        // issue dates are joined the same way in yyyy-MM-dd
                                        // HH:mm:ss form; no references give empty strings.
                                        string irsaliye_ref = invoiceType.DespatchDocumentReference == null ? string.Empty : string.Join(",", invoiceType.DespatchDocumentReference.Select(t => t.ID).Select(t => t.Value).ToArray());
                                        string irsaliye_tarihi = invoiceType.DespatchDocumentReference == null ? string.Empty : string.Join(",", invoiceType.DespatchDocumentReference.Select(t => t.IssueDate).Select(t => t.Value.ToString("yyyy-MM-dd HH:mm:ss")).ToArray());
                                        SqlCommand insert = new SqlCommand(tableSQL, sqlConnection);
                                        insert.Parameters.AddWithValue("@statu", invoice.HEADER.STATUS + " - " + invoice.HEADER.STATUS_DESCRIPTION);
                                        // Exactly "OUT" stores 1 and every other value stores 2,
                                        // while the folder choice above tests StartsWith("IN"); a
                                        // direction of "X" therefore stores 2 but is saved under
                                        // GidenDir.
                                        insert.Parameters.AddWithValue("@yon", (getInvoiceRequestINVOICE_SEARCH_KEY.DIRECTION == "OUT") ? 1 : 2);
                                        insert.Parameters.AddWithValue("@odenecektutar", invoice.HEADER.PAYABLE_AMOUNT.Value);
                                        insert.Parameters.AddWithValue("@fatura_tarih", invoice.HEADER.ISSUE_DATE);
                                        insert.Parameters.AddWithValue("@dosya_adi", invoice.HEADER.FILENAME);
                                        // elektronik and earsiv are written from the same flag, so
                                        // one is always the negation of the other.
                                        insert.Parameters.AddWithValue("@elektronik", !invoice.HEADER.EARCHIVE);
                                        insert.Parameters.AddWithValue("@olusturma_tarihi", invoice.HEADER.CDATE);
                                        insert.Parameters.AddWithValue("@aktif", 1);
                                        insert.Parameters.AddWithValue("@guncellenme_tarihi", DateTime.Now);
                                        insert.Parameters.AddWithValue("@fatura_tipi", invoiceType.InvoiceTypeCode?.Value);
                                        insert.Parameters.AddWithValue("@fatura_senaryo", invoice.HEADER.PROFILEID);
                                        insert.Parameters.AddWithValue("@faturano", invoiceType.ID?.Value ?? string.Empty);
                                        // An absent or empty document currency is stored as "TRY".
                                        insert.Parameters.AddWithValue("@currencycode", string.IsNullOrEmpty(invoiceType.DocumentCurrencyCode?.Value) ? "TRY" : invoiceType.DocumentCurrencyCode.Value);
                                        insert.Parameters.AddWithValue("@uuid", invoiceType.UUID.Value);
                                        insert.Parameters.AddWithValue("@ubldosya", invoice.CONTENT.Value);
                                        // The read flag is stored as the text "1" or "0", taken
                                        // from the header's MARKED value.
                                        insert.Parameters.AddWithValue("@okundu", invoice.HEADER.MARKED ? "1" : "0");
                                        // arsiv and iptal_tarihi are always written as database
                                        // NULL by this method.
                                        insert.Parameters.AddWithValue("@arsiv", DBNull.Value);
                                        insert.Parameters.AddWithValue("@irsaliye_ref", irsaliye_ref);
                                        insert.Parameters.AddWithValue("@irsaliye_tarihi", irsaliye_tarihi);
                                        insert.Parameters.AddWithValue("@red_sebebi", invoice.HEADER.RESPONSE_CODE + " - " + invoice.HEADER.RESPONSE_DESCRIPTION);
                                        // Without a pricing exchange rate the stored rate is 0.
                                        insert.Parameters.AddWithValue("@doviz_kuru", invoiceType.PricingExchangeRate?.CalculationRate?.Value ?? 0);
                                        insert.Parameters.AddWithValue("@gonderici_birim", invoice.HEADER.FROM);
                                        insert.Parameters.AddWithValue("@posta_kutusu", invoice.HEADER.TO);
                                        insert.Parameters.AddWithValue("@iptal_tarihi", DBNull.Value);
                                        insert.Parameters.AddWithValue("@earsiv", invoice.HEADER.EARCHIVE);
                                        insert.Parameters.AddWithValue("@gonderici_unvan", invoiceType.AccountingSupplierParty.Party.PartyName.Name.Value);
                                        // The tax number is the first party identification whose
                                        // scheme is VKN or TCKN; with none present FirstOrDefault
                                        // yields null, the access throws, and the catch below logs
                                        // it with no row written.
                                        insert.Parameters.AddWithValue("@gonderici_vkn", invoiceType.AccountingSupplierParty.Party.PartyIdentification.Where(t => t.ID.schemeID == "VKN" || t.ID.schemeID == "TCKN").FirstOrDefault().ID.Value);
                                        insert.Parameters.AddWithValue("@alici_unvan", invoiceType.AccountingCustomerParty.Party.PartyName.Name.Value);
                                        insert.Parameters.AddWithValue("@alici_vkn", invoiceType.AccountingCustomerParty.Party.PartyIdentification.Where(t => t.ID.schemeID == "VKN" || t.ID.schemeID == "TCKN").FirstOrDefault().ID.Value);
                                        insert.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        // The UUID appears only in the WHERE clause, so an update
                                        // never changes it.
                                        string tableSQL = "UPDATE [dbo].[" + _databaseTable.FaturaTableName + "] SET [statu] = @statu    ,[faturano] = @faturano    ,[yon] = @yon    ,[odenecektutar] = @odenecektutar    ,[fatura_tarih] = @fatura_tarih    ,[dosya_adi] = @dosya_adi    ,[elektronik] = @elektronik    ,[olusturma_tarihi] = @olusturma_tarihi    ,[aktif] = @aktif    ,[guncellenme_tarihi] = @guncellenme_tarihi    ,[fatura_tipi] = @fatura_tipi    ,[fatura_senaryo] = @fatura_senaryo    ,[currencycode] = @currencycode    ,[ubldosya] = @ubldosya    ,[okundu] = @okundu    ,[arsiv] = @arsiv    ,[irsaliye_ref] = @irsaliye_ref    ,[irsaliye_tarihi] = @irsaliye_tarihi    ,[red_sebebi] = @red_sebebi    ,[doviz_kuru] = @doviz_kuru    ,[gonderici_birim] = @gonderici_birim    ,[posta_kutusu] = @posta_kutusu    ,[iptal_tarihi] = @iptal_tarihi    ,[earsiv] = @earsiv    ,[gonderici_unvan] = @gonderici_unvan    ,[gonderici_vkn] = @gonderici_vkn    ,[alici_unvan] = @alici_unvan    ,[alici_vkn] = @alici_vkn    WHERE uuid=@uuid ";
                                        // Every value is built exactly as in the insert branch, so
                                        // a refetched invoice ends up with the same column values
                                        // as a first insert apart from guncellenme_tarihi.
                                        string irsaliye_ref = invoiceType.DespatchDocumentReference == null ? string.Empty : string.Join(",", invoiceType.DespatchDocumentReference.Select(t => t.ID).Select(t => t.Value).ToArray());
                                        string irsaliye_tarihi = invoiceType.DespatchDocumentReference == null ? string.Empty : string.Join(",", invoiceType.DespatchDocumentReference.Select(t => t.IssueDate).Select(t => t.Value.ToString("yyyy-MM-dd HH:mm:ss")).ToArray());
                                        SqlCommand update = new SqlCommand(tableSQL, sqlConnection);
                                        update.Parameters.AddWithValue("@statu", invoice.HEADER.STATUS + " - " + invoice.HEADER.STATUS_DESCRIPTION);
                                        update.Parameters.AddWithValue("@yon", (getInvoiceRequestINVOICE_SEARCH_KEY.DIRECTION == "OUT") ? 1 : 2);
                                        update.Parameters.AddWithValue("@odenecektutar", invoice.HEADER.PAYABLE_AMOUNT.Value);
                                        update.Parameters.AddWithValue("@fatura_tarih", invoice.HEADER.ISSUE_DATE);
                                        update.Parameters.AddWithValue("@dosya_adi", invoice.HEADER.FILENAME);
                                        update.Parameters.AddWithValue("@elektronik", !invoice.HEADER.EARCHIVE);
                                        update.Parameters.AddWithValue("@olusturma_tarihi", invoice.HEADER.CDATE);
                                        // The WHERE clause matches the UUID regardless of aktif,
                                        // so this also sets any inactive rows with the same UUID
                                        // back to active.
                                        update.Parameters.AddWithValue("@aktif", 1);
                                        update.Parameters.AddWithValue("@guncellenme_tarihi", DateTime.Now);
                                        update.Parameters.AddWithValue("@fatura_tipi", invoiceType.InvoiceTypeCode?.Value);
                                        update.Parameters.AddWithValue("@fatura_senaryo", invoice.HEADER.PROFILEID);
                                        update.Parameters.AddWithValue("@faturano", invoiceType.ID?.Value ?? string.Empty);
                                        update.Parameters.AddWithValue("@currencycode", string.IsNullOrEmpty(invoiceType.DocumentCurrencyCode?.Value) ? "TRY" : invoiceType.DocumentCurrencyCode.Value);
                                        update.Parameters.AddWithValue("@uuid", invoiceType.UUID.Value);
                                        update.Parameters.AddWithValue("@ubldosya", invoice.CONTENT.Value);
                                        update.Parameters.AddWithValue("@okundu", invoice.HEADER.MARKED ? "1" : "0");
                                        update.Parameters.AddWithValue("@arsiv", DBNull.Value);
                                        update.Parameters.AddWithValue("@irsaliye_ref", irsaliye_ref);
                                        update.Parameters.AddWithValue("@irsaliye_tarihi", irsaliye_tarihi);
                                        update.Parameters.AddWithValue("@red_sebebi", invoice.HEADER.RESPONSE_CODE + " - " + invoice.HEADER.RESPONSE_DESCRIPTION);
                                        update.Parameters.AddWithValue("@doviz_kuru", invoiceType.PricingExchangeRate?.CalculationRate?.Value ?? 0);
                                        update.Parameters.AddWithValue("@gonderici_birim", invoice.HEADER.FROM);
                                        update.Parameters.AddWithValue("@posta_kutusu", invoice.HEADER.TO);
                                        update.Parameters.AddWithValue("@iptal_tarihi", DBNull.Value);
                                        update.Parameters.AddWithValue("@earsiv", invoice.HEADER.EARCHIVE);
                                        update.Parameters.AddWithValue("@gonderici_unvan", invoiceType.AccountingSupplierParty.Party.PartyName.Name.Value);
                                        update.Parameters.AddWithValue("@gonderici_vkn", invoiceType.AccountingSupplierParty.Party.PartyIdentification.Where(t => t.ID.schemeID == "VKN" || t.ID.schemeID == "TCKN").FirstOrDefault().ID.Value);
                                        update.Parameters.AddWithValue("@alici_unvan", invoiceType.AccountingCustomerParty.Party.PartyName.Name.Value);
                                        update.Parameters.AddWithValue("@alici_vkn", invoiceType.AccountingCustomerParty.Party.PartyIdentification.Where(t => t.ID.schemeID == "VKN" || t.ID.schemeID == "TCKN").FirstOrDefault().ID.Value);
                                        update.ExecuteNonQuery();
                                    }
                                }
                                else if (getInvoiceRequest.INVOICE_CONTENT_TYPE == INVOICE_CONTENT_TYPE.PDF)
                                {
                                    // PDF and ZIP content is only saved as a file; the database is
                                    // not touched for these types.
                                    extension = "pdf";
                                }
                                else if (getInvoiceRequest.INVOICE_CONTENT_TYPE == INVOICE_CONTENT_TYPE.ALL)
                                {
                                    extension = "zip";
                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors while parsing or writing one invoice are logged and the
                                // loop moves on to the next invoice.
                                Tools.logError(ex.ToString());
                            }
                            finally
                            {
                                // Path.GetFileName drops any directory part of the invoice ID,
                                // keeping the file inside saveFolder; an existing file of the same
                                // name is overwritten, and an exception here escapes to the outer
                                // catch and stops the remaining invoices.
                                System.IO.File.WriteAllBytes(System.IO.Path.Combine(saveFolder, System.IO.Path.GetFileName(invoice.ID + "." + extension)), invoice.CONTENT.Value);
                            }
                        }
                    }
                }
                // The serialized array contains every invoice received, including those whose
                // saving failed.
                result = invoices.ToJSONString();
            }
            catch (FaultException<REQUEST_ERRORType> ex)
            {
                string errorXml = xmlSerializeObject(ex.Detail);
                Tools.logError(ex.ToString());
                Tools.logError(errorXml);
                result = errorXml;
            }
            catch (FaultException ex)
            {
                Tools.logError(ex.ToString());
                // Other service faults return only their message text.
                result = ex.Message;
            }
            catch (Exception ex)
            {
                Tools.logError(ex.ToString());
                // Any other failure, including malformed JSON or an unparsable date, returns only
                // the exception message, while the full exception is logged.
                result = ex.Message;
            }
            return result;
        }
    }
}
