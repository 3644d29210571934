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
        public string ZALMEZO_GetInvoice(string getInvoiceRequestJSON)
        {
            string result;
            try
            {
                GetInvoiceRequestINVOICE_SEARCH_KEY getInvoiceRequestINVOICE_SEARCH_KEY = new GetInvoiceRequestINVOICE_SEARCH_KEY();
                dynamic jobject = JObject.Parse(getInvoiceRequestJSON);
                dynamic obj = jobject.FaturaAramaKriteri.FaturaGetir;
                Tools.logTrace("ZALMEZO_GetInvoice() request: " + jobject, _traceLog);
                // Each optional filter is copied only when present and non-empty, and its
                // Specified flag is set with it, so unset fields are left out of the request.
                // Dates and the limit are checked as text, since the parser reads a full
                // timestamp as a date and a number as a number.
                if (!string.IsNullOrEmpty(obj.OlusturmaBaslangicTarihi?.ToString()))
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.CR_START_DATE = Convert.ToDateTime(obj.OlusturmaBaslangicTarihi?.Value);
                    getInvoiceRequestINVOICE_SEARCH_KEY.CR_START_DATESpecified = true;
                }
                if (!string.IsNullOrEmpty(obj.OlusturmaBitisTarihi?.ToString()))
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.CR_END_DATE = Convert.ToDateTime(obj.OlusturmaBitisTarihi?.Value);
                    getInvoiceRequestINVOICE_SEARCH_KEY.CR_END_DATESpecified = true;
                }
                else
                {
                    // With no creation end date, the search runs up to one day after the current
                    // local time, so invoices created today are still included.
                    getInvoiceRequestINVOICE_SEARCH_KEY.CR_END_DATE = DateTime.Now.AddDays(1.0);
                    getInvoiceRequestINVOICE_SEARCH_KEY.CR_END_DATESpecified = true;
                }
                if (!string.IsNullOrEmpty(obj.FaturaBaslangicTarihi?.ToString()))
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.START_DATE = Convert.ToDateTime(obj.FaturaBaslangicTarihi?.Value);
                    getInvoiceRequestINVOICE_SEARCH_KEY.START_DATESpecified = true;
                }
                if (!string.IsNullOrEmpty(obj.FaturaBitisTarihi?.ToString()))
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.END_DATE = Convert.ToDateTime(obj.FaturaBitisTarihi?.Value);
                    getInvoiceRequestINVOICE_SEARCH_KEY.END_DATESpecified = true;
                }
                if (!string.IsNullOrEmpty(obj.GondericiBirim?.Value))
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.FROM = obj.GondericiBirim?.Value;
                }
                if (!string.IsNullOrEmpty(obj.PostaKutusu?.Value))
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.TO = obj.PostaKutusu?.Value;
                }
                if (!string.IsNullOrEmpty(obj.Limit?.ToString()))
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.LIMIT = obj.Limit?.ToString();
                    getInvoiceRequestINVOICE_SEARCH_KEY.LIMITSpecified = true;
                }
                // Okundu and Arsiv are cast straight to bool, so they must be JSON booleans when
                // present.
                if (obj.Okundu != null)
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.READ_INCLUDED = (bool)obj.Okundu.Value;
                    getInvoiceRequestINVOICE_SEARCH_KEY.READ_INCLUDEDSpecified = true;
                }
                if (obj.Arsiv != null)
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.ISARCHIVED = (bool)obj.Arsiv.Value;
                    getInvoiceRequestINVOICE_SEARCH_KEY.ISARCHIVEDSpecified = true;
                }
                if (!string.IsNullOrEmpty(obj.FaturaNO?.Value))
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.ID = obj.FaturaNO?.Value;
                }
                if (!string.IsNullOrEmpty(obj.ETTN?.Value))
                {
                    getInvoiceRequestINVOICE_SEARCH_KEY.UUID = obj.ETTN?.Value;
                }
                string text = obj.Yon?.Value;
                // Direction is the only required field; without it the method returns a plain
                // message instead of JSON, and no service call is made.
                if (string.IsNullOrEmpty(text))
                {
                    result = "Fatura yönü belirtilmeden istek gönderilemez.";
                    return result;
                }
                // GIDEN becomes OUT and GELEN becomes IN. Any other value is passed through
                // unchanged, and the folder choice below treats anything not starting with "IN" as
                // outgoing.
                getInvoiceRequestINVOICE_SEARCH_KEY.DIRECTION = text.Replace("GIDEN", "OUT").Replace("GELEN", "IN");
                GetInvoiceRequest getInvoiceRequest = new GetInvoiceRequest();
                // Only an explicit true for Icerik asks for content (HEADER_ONLY "N"); when it is
                // missing or false, only headers come back, CONTENT stays null and the loop skips
                // every invoice.
                getInvoiceRequest.HEADER_ONLY = ((jobject.FaturaAramaKriteri.FaturaGetir.Icerik == true) ? "N" : "Y");
                getInvoiceRequest.INVOICE_SEARCH_KEY = getInvoiceRequestINVOICE_SEARCH_KEY;
                getInvoiceRequest.REQUEST_HEADER = _requestHeader;
                if (!string.IsNullOrEmpty(jobject.FaturaAramaKriteri.FaturaGetir.FaturaIcerikTipi?.Value))
                {
                    string text2 = jobject.FaturaAramaKriteri.FaturaGetir.FaturaIcerikTipi?.Value;
                    if (!(text2 == "XML"))
                    {
                        if (!(text2 == "PDF"))
                        {
                            string text3 = jobject.FaturaAramaKriteri.FaturaGetir.FaturaIcerikTipi?.Value;
                            // Any content type other than XML, PDF or ZIP is requested as XML; ZIP
                            // maps to ALL. When no content type is given at all,
                            // INVOICE_CONTENT_TYPE keeps its default, and later the file extension
                            // stays "xml" unless that default is PDF or ALL.
                            getInvoiceRequest.INVOICE_CONTENT_TYPE = (text3 == "ZIP") ? INVOICE_CONTENT_TYPE.ALL : INVOICE_CONTENT_TYPE.XML;
                        }
                        else
                        {
                            getInvoiceRequest.INVOICE_CONTENT_TYPE = INVOICE_CONTENT_TYPE.PDF;
                        }
                    }
                    else
                    {
                        getInvoiceRequest.INVOICE_CONTENT_TYPE = INVOICE_CONTENT_TYPE.XML;
                    }
                }
                Tools.logTrace("ZALMEZO_GetInvoice() servicerequest: " + getInvoiceRequest.ToJSONString(), _traceLog);
                INVOICE[] invoice = _service.GetInvoice(getInvoiceRequest);
                Tools.logTrace("ZALMEZO_GetInvoice() serviceresponse: " + invoice.ToJSONString(), _traceLog);
                Tools.logTrace("ZALMEZO_GetInvoice() invoicelistcount: " + invoice.Count<INVOICE>(), _traceLog);
                Tools.logTrace("ZALMEZO_GetInvoice() invoicelistlength: " + invoice.Length.ToString(), _traceLog);
                // One connection is opened for the whole batch, even when no XML rows will be
                // written.
                using (SqlConnection sqlConnection = new SqlConnection(_databaseServerConfigurationEntity.ConnectionString))
                {
                    sqlConnection.Open();
                    foreach (INVOICE invoice2 in invoice)
                    {
                        if (invoice2.CONTENT != null)
                        {
                            string text4 = string.Empty;
                            string text5 = "xml";
                            // The folder is created on first use, and each invoice is filed by
                            // direction, incoming or outgoing.
                            if (getInvoiceRequestINVOICE_SEARCH_KEY.DIRECTION.StartsWith("IN"))
                            {
                                if (!System.IO.Directory.Exists(_databaseServerConfigurationEntity.GelenDir))
                                {
                                    System.IO.Directory.CreateDirectory(_databaseServerConfigurationEntity.GelenDir);
                                }
                                text4 = _databaseServerConfigurationEntity.GelenDir;
                            }
                            else
                            {
                                if (!System.IO.Directory.Exists(_databaseServerConfigurationEntity.GidenDir))
                                {
                                    System.IO.Directory.CreateDirectory(_databaseServerConfigurationEntity.GidenDir);
                                }
                                text4 = _databaseServerConfigurationEntity.GidenDir;
                            }
                            try
                            {
                                // Only XML content is parsed and stored in the table; PDF and ZIP
                                // content is written to disk without a database record.
                                if (getInvoiceRequest.INVOICE_CONTENT_TYPE == INVOICE_CONTENT_TYPE.XML)
                                {
                                    InvoiceType invoiceType = InvoiceType.DeserializeF(System.Text.Encoding.UTF8.GetString(invoice2.CONTENT.Value));
                                    SqlCommand sqlCommand2 = new SqlCommand("SELECT uuid, aktif FROM [dbo].[" + _databaseTable.FaturaTableName + "] WHERE uuid=@uuid and aktif=1", sqlConnection);
                                    sqlCommand2.Parameters.AddWithValue("@uuid", invoiceType.UUID.Value);
                                    object obj3 = sqlCommand2.ExecuteScalar();
                                    // The row is inserted only when no active row has the UUID,
                                    // which is unique to each invoice (another sender may use the
                                    // same invoice number); otherwise the UPDATE below rewrites the
                                    // row with that UUID.
                                    if (string.IsNullOrEmpty((string)obj3))
                                    {
                                        string cmdText = "INSERT INTO [dbo].[" + _databaseTable.FaturaTableName + "] ( [statu],[yon],[odenecektutar],[fatura_tarih],[dosya_adi],[elektronik],[olusturma_tarihi],[aktif],[guncellenme_tarihi],[fatura_tipi],[fatura_senaryo],[faturano],[currencycode],[uuid],[ubldosya],[okundu],[arsiv],[irsaliye_ref],[irsaliye_tarihi],[red_sebebi],[doviz_kuru],[gonderici_birim],[posta_kutusu],[iptal_tarihi],[earsiv],[gonderici_unvan],[gonderici_vkn],[alici_unvan],[alici_vkn] ) VALUES ( @statu,@yon,@odenecektutar,@fatura_tarih,@dosya_adi,@elektronik,@olusturma_tarihi,@aktif,@guncellenme_tarihi,@fatura_tipi,@fatura_senaryo,@faturano,@currencycode,@uuid,@ubldosya,@okundu,@arsiv,@irsaliye_ref,@irsaliye_tarihi,@red_sebebi,@doviz_kuru,@gonderici_birim,@posta_kutusu,@iptal_tarihi,@earsiv,@gonderici_unvan,@gonderici_vkn,@alici_unvan,@alici_vkn)";
                                        // Despatch references are stored as comma-joined lists,
                                        // with dates kept in the same order; two references give
                                        // something like "A1,A2" and "2024-01-05
                                        // 00:00:00,2024-01-06 00:00:00".
                                        string irsaliye_ref = (invoiceType.DespatchDocumentReference == null) ? string.Empty : string.Join(",", invoiceType.DespatchDocumentReference.Select((DocumentReferenceType t) => t.ID).Select((IDType t) => t.Value).ToArray<string>());
                                        string irsaliye_tarihi = (invoiceType.DespatchDocumentReference == null) ? string.Empty : string.Join(",", invoiceType.DespatchDocumentReference.Select((DocumentReferenceType t) => t.IssueDate).Select((IssueDateType t) => t.Value.ToString("yyyy-MM-dd HH:mm:ss")).ToArray<string>());
                                        SqlCommand sqlCommand3 = new SqlCommand(cmdText, sqlConnection);
                                        sqlCommand3.Parameters.AddWithValue("@statu", string.Concat(new string[]
                                        {
                                            invoice2.HEADER.STATUS,
                                            " - ",
                                            invoice2.HEADER.STATUS_DESCRIPTION
                                        }));
                                        // The yon column stores 1 for outgoing and 2 for anything
                                        // else.
                                        sqlCommand3.Parameters.AddWithValue("@yon", (getInvoiceRequestINVOICE_SEARCH_KEY.DIRECTION == "OUT") ? 1 : 2);
                                        sqlCommand3.Parameters.AddWithValue("@odenecektutar", invoice2.HEADER.PAYABLE_AMOUNT.Value);
                                        sqlCommand3.Parameters.AddWithValue("@fatura_tarih", invoice2.HEADER.ISSUE_DATE);
                                        sqlCommand3.Parameters.AddWithValue("@dosya_adi", invoice2.HEADER.FILENAME);
                                        // elektronik is the inverse of the e-archive flag, and
                                        // earsiv stores the flag itself.
                                        sqlCommand3.Parameters.AddWithValue("@elektronik", !invoice2.HEADER.EARCHIVE);
                                        sqlCommand3.Parameters.AddWithValue("@olusturma_tarihi", invoice2.HEADER.CDATE);
                                        sqlCommand3.Parameters.AddWithValue("@aktif", 1);
                                        sqlCommand3.Parameters.AddWithValue("@guncellenme_tarihi", DateTime.Now);
                                        sqlCommand3.Parameters.AddWithValue("@fatura_tipi", (invoiceType.InvoiceTypeCode?.Value));
                                        sqlCommand3.Parameters.AddWithValue("@fatura_senaryo", invoice2.HEADER.PROFILEID);
                                        sqlCommand3.Parameters.AddWithValue("@faturano", (invoiceType.ID?.Value ?? string.Empty));
                                        // An absent or empty document currency is stored as TRY.
                                        sqlCommand3.Parameters.AddWithValue("@currencycode", (string.IsNullOrEmpty(invoiceType.DocumentCurrencyCode?.Value)) ? "TRY" : invoiceType.DocumentCurrencyCode.Value);
                                        sqlCommand3.Parameters.AddWithValue("@uuid", invoiceType.UUID.Value);
                                        sqlCommand3.Parameters.AddWithValue("@ubldosya", invoice2.CONTENT.Value);
                                        sqlCommand3.Parameters.AddWithValue("@okundu", invoice2.HEADER.MARKED ? "1" : "0");
                                        sqlCommand3.Parameters.AddWithValue("@arsiv", DBNull.Value);
                                        sqlCommand3.Parameters.AddWithValue("@irsaliye_ref", irsaliye_ref);
                                        sqlCommand3.Parameters.AddWithValue("@irsaliye_tarihi", irsaliye_tarihi);
                                        sqlCommand3.Parameters.AddWithValue("@red_sebebi", invoice2.HEADER.RESPONSE_CODE + " - " + invoice2.HEADER.RESPONSE_DESCRIPTION);
                                        SqlParameterCollection parameters = sqlCommand3.Parameters;
                                        string parameterName = "@doviz_kuru";
                                        decimal? calculationRate = invoiceType.PricingExchangeRate?.CalculationRate?.Value;
                                        // With no exchange rate, zero is stored rather than NULL.
                                        parameters.AddWithValue(parameterName, calculationRate ?? default(decimal));
                                        sqlCommand3.Parameters.AddWithValue("@gonderici_birim", invoice2.HEADER.FROM);
                                        sqlCommand3.Parameters.AddWithValue("@posta_kutusu", invoice2.HEADER.TO);
                                        sqlCommand3.Parameters.AddWithValue("@iptal_tarihi", DBNull.Value);
                                        sqlCommand3.Parameters.AddWithValue("@earsiv", invoice2.HEADER.EARCHIVE);
                                        sqlCommand3.Parameters.AddWithValue("@gonderici_unvan", invoiceType.AccountingSupplierParty.Party.PartyName.Name.Value);
                                        // The first party identification with scheme VKN or TCKN
                                        // is used; if there is none, FirstOrDefault returns null,
                                        // and the exception is logged by the inner catch.
                                        sqlCommand3.Parameters.AddWithValue("@gonderici_vkn", invoiceType.AccountingSupplierParty.Party.PartyIdentification.Where((PartyIdentificationType t) => t.ID.schemeID == "VKN" || t.ID.schemeID == "TCKN").FirstOrDefault<PartyIdentificationType>().ID.Value);
                                        sqlCommand3.Parameters.AddWithValue("@alici_unvan", invoiceType.AccountingCustomerParty.Party.PartyName.Name.Value);
                                        sqlCommand3.Parameters.AddWithValue("@alici_vkn", invoiceType.AccountingCustomerParty.Party.PartyIdentification.Where((PartyIdentificationType t) => t.ID.schemeID == "VKN" || t.ID.schemeID == "TCKN").FirstOrDefault<PartyIdentificationType>().ID.Value);
                                        sqlCommand3.ExecuteNonQuery();
                                    }
                                    else
                                    {
                                        // The UUID appears only in the WHERE clause, so an update
                                        // never changes it.
                                        string cmdText2 = "UPDATE [dbo].[" + _databaseTable.FaturaTableName + "] SET [statu] = @statu    ,[faturano] = @faturano    ,[yon] = @yon    ,[odenecektutar] = @odenecektutar    ,[fatura_tarih] = @fatura_tarih    ,[dosya_adi] = @dosya_adi    ,[elektronik] = @elektronik    ,[olusturma_tarihi] = @olusturma_tarihi    ,[aktif] = @aktif    ,[guncellenme_tarihi] = @guncellenme_tarihi    ,[fatura_tipi] = @fatura_tipi    ,[fatura_senaryo] = @fatura_senaryo    ,[currencycode] = @currencycode    ,[ubldosya] = @ubldosya    ,[okundu] = @okundu    ,[arsiv] = @arsiv    ,[irsaliye_ref] = @irsaliye_ref    ,[irsaliye_tarihi] = @irsaliye_tarihi    ,[red_sebebi] = @red_sebebi    ,[doviz_kuru] = @doviz_kuru    ,[gonderici_birim] = @gonderici_birim    ,[posta_kutusu] = @posta_kutusu    ,[iptal_tarihi] = @iptal_tarihi    ,[earsiv] = @earsiv    ,[gonderici_unvan] = @gonderici_unvan    ,[gonderici_vkn] = @gonderici_vkn    ,[alici_unvan] = @alici_unvan    ,[alici_vkn] = @alici_vkn    WHERE uuid=@uuid ";
                                        string irsaliye_ref2 = (invoiceType.DespatchDocumentReference == null) ? string.Empty : string.Join(",", invoiceType.DespatchDocumentReference.Select((DocumentReferenceType t) => t.ID).Select((IDType t) => t.Value).ToArray<string>());
                                        string irsaliye_tarihi2 = (invoiceType.DespatchDocumentReference == null) ? string.Empty : string.Join(",", invoiceType.DespatchDocumentReference.Select((DocumentReferenceType t) => t.IssueDate).Select((IssueDateType t) => t.Value.ToString("yyyy-MM-dd HH:mm:ss")).ToArray<string>());
                                        SqlCommand sqlCommand4 = new SqlCommand(cmdText2, sqlConnection);
                                        sqlCommand4.Parameters.AddWithValue("@statu", string.Concat(new string[]
                                        {
                                            invoice2.HEADER.STATUS,
                                            " - ",
                                            invoice2.HEADER.STATUS_DESCRIPTION
                                        }));
                                        sqlCommand4.Parameters.AddWithValue("@yon", (getInvoiceRequestINVOICE_SEARCH_KEY.DIRECTION == "OUT") ? 1 : 2);
                                        sqlCommand4.Parameters.AddWithValue("@odenecektutar", invoice2.HEADER.PAYABLE_AMOUNT.Value);
                                        sqlCommand4.Parameters.AddWithValue("@fatura_tarih", invoice2.HEADER.ISSUE_DATE);
                                        sqlCommand4.Parameters.AddWithValue("@dosya_adi", invoice2.HEADER.FILENAME);
                                        sqlCommand4.Parameters.AddWithValue("@elektronik", !invoice2.HEADER.EARCHIVE);
                                        sqlCommand4.Parameters.AddWithValue("@olusturma_tarihi", invoice2.HEADER.CDATE);
                                        sqlCommand4.Parameters.AddWithValue("@aktif", 1);
                                        sqlCommand4.Parameters.AddWithValue("@guncellenme_tarihi", DateTime.Now);
                                        sqlCommand4.Parameters.AddWithValue("@fatura_tipi", invoiceType.InvoiceTypeCode?.Value);
                                        sqlCommand4.Parameters.AddWithValue("@fatura_senaryo", invoice2.HEADER.PROFILEID);
                                        sqlCommand4.Parameters.AddWithValue("@faturano", (invoiceType.ID?.Value ?? string.Empty));
                                        sqlCommand4.Parameters.AddWithValue("@currencycode", (string.IsNullOrEmpty(invoiceType.DocumentCurrencyCode?.Value)) ? "TRY" : invoiceType.DocumentCurrencyCode.Value);
                                        sqlCommand4.Parameters.AddWithValue("@uuid", invoiceType.UUID.Value);
                                        sqlCommand4.Parameters.AddWithValue("@ubldosya", invoice2.CONTENT.Value);
                                        sqlCommand4.Parameters.AddWithValue("@okundu", invoice2.HEADER.MARKED ? "1" : "0");
                                        sqlCommand4.Parameters.AddWithValue("@arsiv", DBNull.Value);
                                        sqlCommand4.Parameters.AddWithValue("@irsaliye_ref", irsaliye_ref2);
                                        sqlCommand4.Parameters.AddWithValue("@irsaliye_tarihi", irsaliye_tarihi2);
                                        sqlCommand4.Parameters.AddWithValue("@red_sebebi", invoice2.HEADER.RESPONSE_CODE + " - " + invoice2.HEADER.RESPONSE_DESCRIPTION);
                                        SqlParameterCollection parameters2 = sqlCommand4.Parameters;
                                        string parameterName2 = "@doviz_kuru";
                                        decimal? calculationRate = invoiceType.PricingExchangeRate?.CalculationRate?.Value;
                                        parameters2.AddWithValue(parameterName2, calculationRate ?? default(decimal));
                                        sqlCommand4.Parameters.AddWithValue("@gonderici_birim", invoice2.HEADER.FROM);
                                        sqlCommand4.Parameters.AddWithValue("@posta_kutusu", invoice2.HEADER.TO);
                                        sqlCommand4.Parameters.AddWithValue("@iptal_tarihi", DBNull.Value);
                                        sqlCommand4.Parameters.AddWithValue("@earsiv", invoice2.HEADER.EARCHIVE);
                                        sqlCommand4.Parameters.AddWithValue("@gonderici_unvan", invoiceType.AccountingSupplierParty.Party.PartyName.Name.Value);
                                        sqlCommand4.Parameters.AddWithValue("@gonderici_vkn", invoiceType.AccountingSupplierParty.Party.PartyIdentification.Where((PartyIdentificationType t) => t.ID.schemeID == "VKN" || t.ID.schemeID == "TCKN").FirstOrDefault<PartyIdentificationType>().ID.Value);
                                        sqlCommand4.Parameters.AddWithValue("@alici_unvan", invoiceType.AccountingCustomerParty.Party.PartyName.Name.Value);
                                        sqlCommand4.Parameters.AddWithValue("@alici_vkn", invoiceType.AccountingCustomerParty.Party.PartyIdentification.Where((PartyIdentificationType t) => t.ID.schemeID == "VKN" || t.ID.schemeID == "TCKN").FirstOrDefault<PartyIdentificationType>().ID.Value);
                                        sqlCommand4.ExecuteNonQuery();
                                    }
                                }
                                else if (getInvoiceRequest.INVOICE_CONTENT_TYPE == INVOICE_CONTENT_TYPE.PDF)
                                {
                                    text5 = "pdf";
                                }
                                else if (getInvoiceRequest.INVOICE_CONTENT_TYPE == INVOICE_CONTENT_TYPE.ALL)
                                {
                                    text5 = "zip";
                                }
                            }
                            catch (Exception value)
                            {
                                // A parsing or database error for one invoice is logged and the
                                // loop goes on with the next one.
                                Tools.logError(value.ToString());
                            }
                            finally
                            {
                                // The finally block writes the file for every invoice that has
                                // content, even when parsing or the database step threw;
                                // GetFileName strips any directory part from the provider's ID, so
                                // the file always lands in the chosen folder.
                                string text6 = System.IO.Path.Combine(text4, System.IO.Path.GetFileName(invoice2.ID + "." + text5));
                                System.IO.File.WriteAllBytes(text6, invoice2.CONTENT.Value);
                            }
                        }
                    }
                }
                // On success the full provider response, content included, is returned as JSON.
                result = invoice.ToJSONString<INVOICE[]>();
            }
            catch (FaultException<REQUEST_ERRORType> faultException)
            {
                string text7 = xmlSerializeObject(faultException.Detail);
                Tools.logError(faultException.ToString());
                Tools.logError(text7);
                result = text7;
            }
            catch (FaultException faultException2)
            {
                Tools.logError(faultException2.ToString());
                result = faultException2.Message;
            }
            catch (Exception value2)
            {
                Tools.logError(value2.ToString());
                result = value2.Message;
            }
            return result;
        }
    }
}
