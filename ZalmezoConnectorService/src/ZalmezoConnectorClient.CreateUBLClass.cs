/*
 * Turns the JSON request into a UBL-TR XmlDocument in one pass: each row of Satirlar becomes an
 * invoice line with a one-entry tax total, and its tax is merged into a list grouped by rate and
 * exemption code. The groups become the header TaxTotal, whose tax plus the summed line amounts
 * gives the payable amount, while Party fills supplier and customer. The finished InvoiceType is
 * serialized and loaded into an XmlDocument; any exception on the way is logged and yields null.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Zalmezo.Connector.Service.Ubltr;

namespace Zalmezo.Connector.Service
{
    public partial class ZalmezoConnectorClient : IZalmezoConnector
    {
        /// <summary>
        /// Builds the UBL-TR invoice from {"Fatura": {...}}. Line amounts and the tax of each line are
        /// rounded to 2 decimals; tax subtotals are grouped per KDV rate (and exemption code). Returns
        /// null, after logging why, when the invoice cannot be built.
        /// </summary>
        private XmlDocument CreateUBLClass(JObject request)
        {
            try
            {
                // Each throw below lands in the catch at the end, so a bad request gives null plus
                // an error log entry, never an exception.
                JObject fatura = request["Fatura"] as JObject ?? throw new InvalidDataException("Fatura bilgisi yok.");
                JArray satirlar = fatura["Satirlar"] as JArray;
                if (satirlar == null || satirlar.Count == 0) throw new InvalidDataException("Fatura satırı yok.");
                // This one currency stamps every amount's currencyID and decides below whether an
                // exchange rate is written.
                string currency = (string)fatura["ParaBirimi"] ?? "TRY";

                List<taxtotalslistItemType> taxtotalslist = new List<taxtotalslistItemType>();
                List<InvoiceLineType> lines = new List<InvoiceLineType>();
                foreach (JToken satir in satirlar)
                {
                    // AwayFromZero rounding: Miktar 3 and Fiyat 1.115 give 3.345, stored as 3.35,
                    // where banker's rounding would give 3.34. A missing Miktar or Fiyat makes the
                    // cast throw.
                    decimal tutar = Math.Round((decimal)satir["Miktar"] * (decimal)satir["Fiyat"], 2, MidpointRounding.AwayFromZero);
                    // Tax is rounded per line: 3.35 at KdvOrani 18 gives 0.603, kept as 0.60.
                    taxtotalslistItemType lineTax = new taxtotalslistItemType
                    {
                        taxCode = "0015",
                        taxName = "KDV",
                        taxRate = (double)satir["KdvOrani"],
                        calculationSequenceNumeric = 1,
                        percent = (double)satir["KdvOrani"],
                        taxableAmount = (double)tutar,
                        taxAmount = (double)Math.Round(tutar * (decimal)satir["KdvOrani"] / 100, 2, MidpointRounding.AwayFromZero),
                        taxExemptionReasonCode = (string)satir["IstisnaKodu"],
                        taxExemptionReason = (string)satir["IstisnaSebebi"]
                    };
                    lines.Add(new InvoiceLineType
                    {
                        ID = new IDType { Value = (lines.Count + 1).ToString() },
                        InvoicedQuantity = new QuantityType { unitCode = (string)satir["Birim"] ?? "C62", Value = (decimal)satir["Miktar"] },
                        LineExtensionAmount = Amount(tutar, currency),
                        TaxTotal = TaxTotal(new[] { lineTax }, currency),
                        Item = new ItemType { Name = new TextType { Value = (string)satir["UrunAdi"] } },
                        Price = new PriceType { PriceAmount = Amount((decimal)satir["Fiyat"], currency) }
                    });

                    // Groups match on the exact double rate and the exemption code, two null codes
                    // matching each other. Rows at 18, 8 and 18 make two groups: sequence 1 for 18
                    // with both rows summed, sequence 2 for 8.
                    taxtotalslistItemType group = taxtotalslist.FirstOrDefault(t => t.taxRate == lineTax.taxRate && t.taxExemptionReasonCode == lineTax.taxExemptionReasonCode);
                    if (group == null)
                    {
                        lineTax.calculationSequenceNumeric = taxtotalslist.Count + 1;
                        taxtotalslist.Add(lineTax);
                    }
                    else
                    {
                        // The group keeps its first line's exemption reason text; later lines only
                        // add their amounts.
                        group.taxableAmount += lineTax.taxableAmount;
                        group.taxAmount += lineTax.taxAmount;
                    }
                }

                // The header tax is the sum of the group taxes, which are sums of the already
                // rounded per-line taxes.
                TaxTotalType taxTotal = TaxTotal(taxtotalslist, currency);
                // lineTotal sums the rounded line amounts; with no allowances mapped it serves as
                // both LineExtension and TaxExclusive amount, and adding the header tax gives
                // TaxInclusive and Payable: 3.35 plus 0.60 is 3.95.
                decimal lineTotal = lines.Sum(t => t.LineExtensionAmount.Value);
                JArray irsaliyeler = fatura["Irsaliyeler"] as JArray;
                // An empty Aciklama in the request stays empty and so writes no Note; only a
                // missing or null one falls back to the company setting.
                string aciklama = (string)fatura["Aciklama"] ?? _companyConfigurationEntity.FaturaAciklama;

                // Defaults when the request omits them: ProfileID TEMELFATURA, InvoiceTypeCode
                // SATIS, the local current date, and a fresh GUID for a missing or empty ETTN.
                // PricingExchangeRate appears only when currency is not exactly "TRY", a
                // case-sensitive test, and DovizKuru must then be present or the cast throws.
                InvoiceType invoice = new InvoiceType
                {
                    UBLVersionID = new IDType { Value = "2.1" },
                    CustomizationID = new IDType { Value = "TR1.2" },
                    ProfileID = new IDType { Value = (string)fatura["Senaryo"] ?? "TEMELFATURA" },
                    ID = new IDType { Value = (string)fatura["FaturaNO"] },
                    UUID = new IDType { Value = string.IsNullOrEmpty((string)fatura["ETTN"]) ? Guid.NewGuid().ToString() : (string)fatura["ETTN"] },
                    IssueDate = new IssueDateType { Value = ((DateTime?)fatura["FaturaTarihi"] ?? DateTime.Today).Date },
                    InvoiceTypeCode = new CodeType { Value = (string)fatura["FaturaTipi"] ?? "SATIS" },
                    Note = string.IsNullOrEmpty(aciklama) ? null : new[] { new TextType { Value = aciklama } },
                    DocumentCurrencyCode = new CodeType { Value = currency },
                    LineCountNumeric = new NumericType { Value = lines.Count },
                    // Each reference takes the i-th IrsaliyeNO and Tarih; a reference missing one of
                    // them leaves the last lookup empty, which fails the build.
                    DespatchDocumentReference = irsaliyeler?.Select((t, i) => new DocumentReferenceType
                    {
                        ID = new IDType { Value = (string)FindByKeyFromJSONArray(irsaliyeler, "IrsaliyeNO", i) },
                        IssueDate = new IssueDateType { Value = ((DateTime)FindByKeyFromJSONArray(irsaliyeler, "Tarih", i)).Date }
                    }).ToArray(),
                    AccountingSupplierParty = new SupplierPartyType { Party = Party(fatura["Gonderici"]) },
                    AccountingCustomerParty = new CustomerPartyType { Party = Party(fatura["Alici"]) },
                    PricingExchangeRate = currency == "TRY" ? null : new ExchangeRateType
                    {
                        SourceCurrencyCode = new CodeType { Value = currency },
                        TargetCurrencyCode = new CodeType { Value = "TRY" },
                        CalculationRate = new NumericType { Value = (decimal)fatura["DovizKuru"] }
                    },
                    TaxTotal = taxTotal,
                    LegalMonetaryTotal = new MonetaryTotalType
                    {
                        LineExtensionAmount = Amount(lineTotal, currency),
                        TaxExclusiveAmount = Amount(lineTotal, currency),
                        TaxInclusiveAmount = Amount(lineTotal + taxTotal.TaxAmount.Value, currency),
                        PayableAmount = Amount(lineTotal + taxTotal.TaxAmount.Value, currency)
                    },
                    InvoiceLine = lines.ToArray()
                };

                XmlDocument document = new XmlDocument();
                // Serializing and parsing again yields the XmlDocument returned.
                document.LoadXml(invoice.SerializeF());
                return document;
            }
            catch (Exception ex)
            {
                // The full exception text, stack included, goes to the error log.
                Tools.logError(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// A party needs VKN (or else TCKN) and Unvan; Ilce, Il, Ulke and VergiDairesi are optional.
        /// </summary>
        private static PartyType Party(JToken taraf)
        {
            // A VKN key wins when present at all, even empty: {"VKN": ""} picks VKN, finds no id
            // and throws. A null taraf falls to TCKN and throws as well.
            string scheme = taraf?["VKN"] != null ? "VKN" : "TCKN";
            string id = (string)taraf?[scheme], unvan = (string)taraf?["Unvan"];
            if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(unvan)) throw new InvalidDataException("Gönderici ve alıcının VKN/TCKN ve Unvan bilgisi zorunludur.");
            // An absent Ilce or Il omits that element, a missing Ulke becomes Türkiye, and a
            // missing VergiDairesi omits PartyTaxScheme altogether.
            return new PartyType
            {
                PartyIdentification = new[] { new PartyIdentificationType { ID = new IDType { schemeID = scheme, Value = id } } },
                PartyName = new PartyNameType { Name = new TextType { Value = unvan } },
                PostalAddress = new AddressType
                {
                    CitySubdivisionName = Text(taraf["Ilce"]),
                    CityName = Text(taraf["Il"]),
                    Country = new CountryType { Name = new TextType { Value = (string)taraf["Ulke"] ?? "Türkiye" } }
                },
                PartyTaxScheme = taraf["VergiDairesi"] == null ? null : new PartyTaxSchemeType { TaxScheme = new TaxSchemeType { Name = Text(taraf["VergiDairesi"]) } }
            };
        }

        /// <summary>
        /// Sums the double amounts first and rounds once in Amount; ToArray builds the subtotals
        /// immediately rather than lazily.
        /// </summary>
        private static TaxTotalType TaxTotal(IEnumerable<taxtotalslistItemType> taxes, string currency) => new TaxTotalType
        {
            TaxAmount = Amount(taxes.Sum(t => t.taxAmount), currency),
            TaxSubtotal = taxes.Select(t => new TaxSubtotalType
            {
                TaxableAmount = Amount(t.taxableAmount, currency),
                TaxAmount = Amount(t.taxAmount, currency),
                CalculationSequenceNumeric = new NumericType { Value = t.calculationSequenceNumeric },
                Percent = new NumericType { Value = (decimal)t.percent },
                TaxCategory = new TaxCategoryType
                {
                    TaxExemptionReasonCode = t.taxExemptionReasonCode == null ? null : new CodeType { Value = t.taxExemptionReasonCode },
                    TaxExemptionReason = t.taxExemptionReason == null ? null : new TextType { Value = t.taxExemptionReason },
                    TaxScheme = new TaxSchemeType { Name = new TextType { Value = t.taxName }, TaxTypeCode = new CodeType { Value = t.taxCode } }
                }
            }).ToArray()
        };

        private static AmountType Amount(decimal value, string currency) => new AmountType { currencyID = currency, Value = value };

        // Sums kept as double in taxtotalslistItemType are brought back to 2 decimals.
        private static AmountType Amount(double value, string currency) => Amount(Math.Round((decimal)value, 2, MidpointRounding.AwayFromZero), currency);

        /// <summary>
        /// A missing token gives null, so the element is not written.
        /// </summary>
        private static TextType Text(JToken value) => value == null ? null : new TextType { Value = (string)value };
    }
}
