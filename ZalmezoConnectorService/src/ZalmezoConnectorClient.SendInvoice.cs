/*
 * Sends one invoice to the remote e-invoice service and records the result locally. The JSON
 * request is turned into UBL XML, parsed into an InvoiceType to read the sender and receiver tax
 * IDs, and packed with the shared request header into a single-invoice SendInvoiceRequest. After
 * the service answers, the row for the returned UUID is inserted or updated in the configured
 * invoice table, and the sent XML is written to the outgoing folder. Every outcome comes back as a
 * string: the UBL XML on success, or an error text or serialized fault detail on failure.
 */
using Zalmezo.Connector.Service.ZalmezoServiceInterface;
using Zalmezo.Connector.Service.Ubltr;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.Text;

namespace Zalmezo.Connector.Service
{
	#region COM Interface
	public partial class ZalmezoConnectorClient : IZalmezoConnector
	{
		#region ZALMEZO_SendInvoice

		public string ZALMEZO_SendInvoice(string sendInvoiceRequestJSON, string postaKutusu, Boolean earsiv)
		{
			// Exceptions never leave this method; the catch blocks below turn each one into the
			// returned string, so callers can only tell success from failure by the content.
			try
			{
				List<INVOICE> invoices = new List<INVOICE>();

				// Malformed JSON throws here and ends in the last catch, which returns the
				// parser's message.
				dynamic request = JObject.Parse(sendInvoiceRequestJSON);

				// The result is dynamic, so InnerXml below is resolved at run time.
				dynamic invoiceRequest = CreateUBLClass(request);

				// A null UBL result stops the send before any service call, log entry or database
				// work, and a fixed error text is returned.
				if (invoiceRequest == null)
				{
					return "UBL oluşturulurken hata oluştu.";
				}

				Tools.logTrace("ZALMEZO_SendInvoice() request: " + request, _traceLog);
				Tools.logTrace("ZALMEZO_SendInvoice() ubl: " + invoiceRequest.InnerXml, _traceLog);


				// The UBL text is read back into the typed invoice model so parties, totals and
				// references can be reached as properties; the same object is serialized again for
				// sending.
				InvoiceType invoiceXml = InvoiceType.DeserializeF(invoiceRequest.InnerXml);

				// First throws when a party has no identification with scheme VKN or TCKN; the
				// last catch then returns that message and nothing is sent.
				string receiverVkn = invoiceXml.AccountingCustomerParty.Party.PartyIdentification.Where(t => t.ID.schemeID == "VKN" || t.ID.schemeID == "TCKN").First().ID.Value;
				string senderVkn = invoiceXml.AccountingSupplierParty.Party.PartyIdentification.Where(t => t.ID.schemeID == "VKN" || t.ID.schemeID == "TCKN").First().ID.Value;

				INVOICE invoice = new INVOICE();

				string xmlData = invoiceXml.SerializeF();
				// Each match of timeZoneRegex is replaced by its first capture group, so the bytes
				// sent, stored in the database and written to disk are this rewritten text, not
				// the raw serialization.
				xmlData = timeZoneRegex.Replace(xmlData, "$1");
				invoice.CONTENT = new base64Binary { Value = Encoding.UTF8.GetBytes(xmlData) };
				invoices.Add(invoice);

				// The caller's earsiv flag becomes the invoice header's EARCHIVE value, which
				// later fills both the earsiv column and its inverse, elektronik.
				invoice.HEADER = new INVOICEHEADER { EARCHIVE = earsiv };

				SendInvoiceRequest sendInvoiceRequest = new SendInvoiceRequest();
				// The sender alias always comes from the company configuration, while the receiver
				// alias below is the postaKutusu argument.
				sendInvoiceRequest.SENDER = new SendInvoiceRequestSENDER { vkn = senderVkn, alias = _companyConfigurationEntity.GondericiBirim };

				// The same _requestHeader field is reused on every call.
				sendInvoiceRequest.REQUEST_HEADER = _requestHeader;

				sendInvoiceRequest.RECEIVER = new SendInvoiceRequestRECEIVER { vkn = receiverVkn, alias = postaKutusu };

				sendInvoiceRequest.INVOICE = invoices.ToArray();

				Tools.logTrace("ZALMEZO_SendInvoice() servicerequest: " + sendInvoiceRequest.ToJSONString(), _traceLog);

				// A SOAP fault thrown here skips all database and file work and is handled by the
				// FaultException catches.
				SendInvoiceResponse response = _service.SendInvoice(sendInvoiceRequest);

				Tools.logTrace("ZALMEZO_SendInvoice() serviceresponse: " + response.ToJSONString(), _traceLog);

				// From here on the service has already accepted the invoice, so a failure below
				// still returns an error string to the caller even though the invoice was sent.
				using (SqlConnection dbConnection = new SqlConnection(_databaseServerConfigurationEntity.ConnectionString))
				{
					dbConnection.Open();

					// Single throws unless the response holds exactly one invoice, which matches
					// the one invoice sent.
					INVOICE invoiceResponse = response.INVOICE.Single();

					string saveFolder = string.Empty;
					string extension = "xml";

					// The outgoing folder is created if it does not exist, before the try block,
					// so the finally block always has a folder to write into.
					if (!Directory.Exists(_databaseServerConfigurationEntity.GidenDir)) Directory.CreateDirectory(_databaseServerConfigurationEntity.GidenDir);
					saveFolder = _databaseServerConfigurationEntity.GidenDir;

					// Database errors are logged and rethrown, so the caller gets the error
					// message instead of the XML.
					try
					{
						if (invoice.CONTENT != null)
						{
							// Only active rows (aktif=1) count; the table name comes from
							// configuration and the UUID is passed as a parameter.
							SqlCommand select = new SqlCommand("SELECT uuid, aktif FROM [dbo].[" + _databaseTable.FaturaTableName + "] WHERE uuid=@uuid and aktif=1", dbConnection);
							select.Parameters.AddWithValue("@uuid", invoiceResponse.UUID);
							object invoiceUUIDResult = select.ExecuteScalar();

							// ExecuteScalar returns the first column of the first row, or null
							// when there is no row. A new row is inserted only when no active row
							// has the UUID, which is unique to each invoice; the same invoice
							// number can belong to another sender's invoice.
							if (string.IsNullOrEmpty((string)invoiceUUIDResult))
							{
								// The insert sets aktif to 1, so a later send with the same UUID
								// finds this row and takes the update branch.
								string tableSQL = "INSERT INTO [dbo].[" + _databaseTable.FaturaTableName +
										 "] ( [statu],[yon],[odenecektutar],[fatura_tarih],[dosya_adi],[elektronik],[olusturma_tarihi],[aktif]" +
										 ",[guncellenme_tarihi],[fatura_tipi],[fatura_senaryo],[faturano],[currencycode],[uuid],[ubldosya],[okundu],[arsiv],[irsaliye_ref]" +
										 ",[irsaliye_tarihi],[red_sebebi],[doviz_kuru],[gonderici_birim],[posta_kutusu],[iptal_tarihi],[earsiv],[gonderici_unvan],[gonderici_vkn],[alici_unvan],[alici_vkn] " +
										 ") VALUES ( @statu,@yon,@odenecektutar,@fatura_tarih,@dosya_adi,@elektronik,@olusturma_tarihi,@aktif,@guncellenme_tarihi" +
										 ",@fatura_tipi,@fatura_senaryo,@faturano,@currencycode,@uuid,@ubldosya,@okundu,@arsiv,@irsaliye_ref,@irsaliye_tarihi,@red_sebebi" +
										 ",@doviz_kuru,@gonderici_birim,@posta_kutusu,@iptal_tarihi,@earsiv,@gonderici_unvan,@gonderici_vkn,@alici_unvan,@alici_vkn)";

								// Despatch reference IDs are joined with commas, and the next line
								// joins their issue dates, formatted to the second, in the same
								// order; with no references both are empty strings.
								string irsaliyeref = invoiceXml.DespatchDocumentReference == null ? string.Empty : string.Join(",", invoiceXml.DespatchDocumentReference.Select(t => t.ID).Select(t => t.Value).ToArray());
								string irsaliyetarih = invoiceXml.DespatchDocumentReference == null ? string.Empty : string.Join(",", invoiceXml.DespatchDocumentReference.Select(t => t.IssueDate).Select(t => t.Value.ToString("yyyy-MM-dd HH:mm:ss")).ToArray());

								SqlCommand insert = new SqlCommand(tableSQL, dbConnection);

								// If HEADER is null both parts are null and the stored text is
								// just " -  "; with STATUS "A" and description "B" it is "A -  B".
								insert.Parameters.AddWithValue("@statu", invoiceResponse.HEADER?.STATUS + " -  " + invoiceResponse.HEADER?.STATUS_DESCRIPTION);
								insert.Parameters.AddWithValue("@yon", 1);
								insert.Parameters.AddWithValue("@odenecektutar", invoiceXml.LegalMonetaryTotal.PayableAmount.Value);
								insert.Parameters.AddWithValue("@fatura_tarih", invoiceXml.IssueDate.Value);
								insert.Parameters.AddWithValue("@dosya_adi", "");
								// elektronik is the inverse of the e-archive flag: an e-archive
								// send stores elektronik false and earsiv true.
								insert.Parameters.AddWithValue("@elektronik", !invoice.HEADER.EARCHIVE);
								insert.Parameters.AddWithValue("@olusturma_tarihi", DateTime.Now);
								insert.Parameters.AddWithValue("@aktif", 1);
								insert.Parameters.AddWithValue("@guncellenme_tarihi", DateTime.Now);
								insert.Parameters.AddWithValue("@fatura_tipi", invoiceXml.InvoiceTypeCode?.Value);
								insert.Parameters.AddWithValue("@fatura_senaryo", invoiceXml.ProfileID.Value);
								// The invoice number comes from the service response, not from the
								// UBL, and is stored as an empty string when the response has
								// none.
								insert.Parameters.AddWithValue("@faturano", invoiceResponse.ID ?? string.Empty);
								// A missing or empty document currency is stored as "TRY".
								insert.Parameters.AddWithValue("@currencycode", string.IsNullOrEmpty(invoiceXml.DocumentCurrencyCode?.Value) ? "TRY" : invoiceXml.DocumentCurrencyCode.Value);
								insert.Parameters.AddWithValue("@uuid", invoiceResponse.UUID);
								insert.Parameters.AddWithValue("@ubldosya", invoice.CONTENT.Value);
								insert.Parameters.AddWithValue("@okundu", DBNull.Value);
								insert.Parameters.AddWithValue("@arsiv", DBNull.Value);
								insert.Parameters.AddWithValue("@irsaliye_ref", irsaliyeref);
								insert.Parameters.AddWithValue("@irsaliye_tarihi", irsaliyetarih);
								insert.Parameters.AddWithValue("@red_sebebi", DBNull.Value);
								// With no pricing exchange rate or calculation rate, 0 is stored.
								insert.Parameters.AddWithValue("@doviz_kuru", invoiceXml.PricingExchangeRate?.CalculationRate?.Value ?? 0);
								insert.Parameters.AddWithValue("@gonderici_birim", sendInvoiceRequest.SENDER.alias);
								insert.Parameters.AddWithValue("@posta_kutusu", sendInvoiceRequest.RECEIVER.alias);
								insert.Parameters.AddWithValue("@iptal_tarihi", DBNull.Value);
								insert.Parameters.AddWithValue("@earsiv", invoice.HEADER.EARCHIVE);
								insert.Parameters.AddWithValue("@gonderici_unvan", invoiceXml.AccountingSupplierParty.Party.PartyName.Name.Value);
								// The same VKN/TCKN filter already succeeded with First when the
								// request was built, so FirstOrDefault finds a match here too.
								insert.Parameters.AddWithValue("@gonderici_vkn", invoiceXml.AccountingSupplierParty.Party.PartyIdentification.Where(t => t.ID.schemeID == "VKN" || t.ID.schemeID == "TCKN").FirstOrDefault().ID.Value);
								insert.Parameters.AddWithValue("@alici_unvan", invoiceXml.AccountingCustomerParty.Party.PartyName.Name.Value);
								insert.Parameters.AddWithValue("@alici_vkn", invoiceXml.AccountingCustomerParty.Party.PartyIdentification.Where(t => t.ID.schemeID == "VKN" || t.ID.schemeID == "TCKN").FirstOrDefault().ID.Value);

								insert.ExecuteNonQuery();
							}
							else
							{
								// The update matches on the UUID and takes the invoice number
								// from the response, so a number given on a resend is kept.
								string tableSQL = "UPDATE [dbo].[" + _databaseTable.FaturaTableName +
										 "] SET [statu] = @statu" +
										 "    ,[faturano] = @faturano" +
										 "    ,[yon] = @yon" +
										 "    ,[odenecektutar] = @odenecektutar" +
										 "    ,[fatura_tarih] = @fatura_tarih" +
										 "    ,[dosya_adi] = @dosya_adi" +
										 "    ,[elektronik] = @elektronik" +
										 "    ,[olusturma_tarihi] = @olusturma_tarihi" +
										 "    ,[aktif] = @aktif" +
										 "    ,[guncellenme_tarihi] = @guncellenme_tarihi" +
										 "    ,[fatura_tipi] = @fatura_tipi" +
										 "    ,[fatura_senaryo] = @fatura_senaryo" +
										 "    ,[currencycode] = @currencycode" +
										 "    ,[ubldosya] = @ubldosya" +
										 "    ,[okundu] = @okundu" +
										 "    ,[arsiv] = @arsiv" +
										 "    ,[irsaliye_ref] = @irsaliye_ref" +
										 "    ,[irsaliye_tarihi] = @irsaliye_tarihi" +
										 "    ,[red_sebebi] = @red_sebebi" +
										 "    ,[doviz_kuru] = @doviz_kuru" +
										 "    ,[gonderici_birim] = @gonderici_birim" +
										 "    ,[posta_kutusu] = @posta_kutusu" +
										 "    ,[iptal_tarihi] = @iptal_tarihi" +
										 "    ,[earsiv] = @earsiv" +
										 "    ,[gonderici_unvan] = @gonderici_unvan" +
										 "    ,[gonderici_vkn] = @gonderici_vkn" +
										 "    ,[alici_unvan] = @alici_unvan" +
										 "    ,[alici_vkn] = @alici_vkn" +
										 "    WHERE uuid=@uuid ";

								// These values are built exactly as in the insert branch; a change
								// to one branch's columns or formats must be made in the other as
								// well.
								string irsaliyeref = invoiceXml.DespatchDocumentReference == null ? string.Empty : string.Join(",", invoiceXml.DespatchDocumentReference.Select(t => t.ID).Select(t => t.Value).ToArray());
								string irsaliyetarih = invoiceXml.DespatchDocumentReference == null ? string.Empty : string.Join(",", invoiceXml.DespatchDocumentReference.Select(t => t.IssueDate).Select(t => t.Value.ToString("yyyy-MM-dd HH:mm:ss")).ToArray());

								SqlCommand update = new SqlCommand(tableSQL, dbConnection);

								update.Parameters.AddWithValue("@statu", invoiceResponse.HEADER?.STATUS + " -  " + invoiceResponse.HEADER?.STATUS_DESCRIPTION);
								update.Parameters.AddWithValue("@yon", 1);
								update.Parameters.AddWithValue("@odenecektutar", invoiceXml.LegalMonetaryTotal.PayableAmount.Value);
								update.Parameters.AddWithValue("@fatura_tarih", invoiceXml.IssueDate.Value);
								update.Parameters.AddWithValue("@dosya_adi", "");
								update.Parameters.AddWithValue("@elektronik", !invoice.HEADER.EARCHIVE);
								// Each update also sets olusturma_tarihi to the current time, so a
								// resend replaces the stored creation time.
								update.Parameters.AddWithValue("@olusturma_tarihi", DateTime.Now);
								update.Parameters.AddWithValue("@aktif", 1);
								update.Parameters.AddWithValue("@guncellenme_tarihi", DateTime.Now);
								update.Parameters.AddWithValue("@fatura_tipi", invoiceXml.InvoiceTypeCode?.Value);
								update.Parameters.AddWithValue("@fatura_senaryo", invoiceXml.ProfileID.Value);
								update.Parameters.AddWithValue("@faturano", invoiceResponse.ID ?? string.Empty);
								update.Parameters.AddWithValue("@currencycode", string.IsNullOrEmpty(invoiceXml.DocumentCurrencyCode?.Value) ? "TRY" : invoiceXml.DocumentCurrencyCode.Value);
								update.Parameters.AddWithValue("@uuid", invoiceResponse.UUID);
								update.Parameters.AddWithValue("@ubldosya", invoice.CONTENT.Value);
								update.Parameters.AddWithValue("@okundu", DBNull.Value);
								update.Parameters.AddWithValue("@arsiv", DBNull.Value);
								update.Parameters.AddWithValue("@irsaliye_ref", irsaliyeref);
								update.Parameters.AddWithValue("@irsaliye_tarihi", irsaliyetarih);
								update.Parameters.AddWithValue("@red_sebebi", DBNull.Value);
								update.Parameters.AddWithValue("@doviz_kuru", invoiceXml.PricingExchangeRate?.CalculationRate?.Value ?? 0);
								update.Parameters.AddWithValue("@gonderici_birim", sendInvoiceRequest.SENDER.alias);
								update.Parameters.AddWithValue("@posta_kutusu", sendInvoiceRequest.RECEIVER.alias);
								update.Parameters.AddWithValue("@iptal_tarihi", DBNull.Value);
								update.Parameters.AddWithValue("@earsiv", invoice.HEADER.EARCHIVE);
								update.Parameters.AddWithValue("@gonderici_unvan", invoiceXml.AccountingSupplierParty.Party.PartyName.Name.Value);
								update.Parameters.AddWithValue("@gonderici_vkn", invoiceXml.AccountingSupplierParty.Party.PartyIdentification.Where(t => t.ID.schemeID == "VKN" || t.ID.schemeID == "TCKN").FirstOrDefault().ID.Value);
								update.Parameters.AddWithValue("@alici_unvan", invoiceXml.AccountingCustomerParty.Party.PartyName.Name.Value);
								update.Parameters.AddWithValue("@alici_vkn", invoiceXml.AccountingCustomerParty.Party.PartyIdentification.Where(t => t.ID.schemeID == "VKN" || t.ID.schemeID == "TCKN").FirstOrDefault().ID.Value);

								update.ExecuteNonQuery();
							}
						}
					}
					catch (Exception e)
					{
						Tools.logError(e.ToString());
						throw;
					}
					finally
					{
						// The file is named by the returned UUID plus ".xml" and holds the same
						// bytes that were sent; because it is in finally it is written even when
						// the database step fails, and a resend with the same UUID overwrites it.
						File.WriteAllBytes(Path.Combine(saveFolder, invoiceResponse.UUID + "." + extension), invoice.CONTENT.Value);
					}

				}

				// The returned XML is the UBL as first built, before re-serialization and the time
				// zone rewrite, so it can differ from the bytes that were sent and saved.
				return invoiceRequest.InnerXml;
			}
			catch (FaultException<REQUEST_ERRORType> fe)
			{
				// Typed service faults return their detail serialized as XML; this catch must stay
				// before the plain FaultException catch, which would otherwise take these faults
				// first.
				string exStr = xmlSerializeObject(fe.Detail);
				Tools.logError(fe.ToString());
				Tools.logError(exStr);
				return exStr;
			}
			catch (FaultException e)
			{
				Tools.logError(e.ToString());
				return e.Message;
			}
			catch (Exception e)
			{
				Tools.logError(e.ToString());
				return e.Message;
			}
		}
		#endregion
	}
	#endregion
}
