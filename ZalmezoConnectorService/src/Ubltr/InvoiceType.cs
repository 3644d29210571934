/*
 * Maps part of the UBL-TR Invoice onto classes for XmlSerializer: InvoiceType is the root, and
 * each smaller class is either a cbc leaf holding text plus an optional attribute or a cac
 * aggregate of further elements. DeserializeF reads a whole invoice into these classes, and
 * SerializeF writes one back with default, cac and cbc prefixes. Both share one static serializer.
 * A null field or array writes no element, while value-type fields are always written.
 */
namespace Zalmezo.Connector.Service.Ubltr {
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// UBL-TR 2.1 Invoice: only the elements this library reads and writes, in schema order.
    /// </summary>
    [Serializable, XmlType(Namespace=InvoiceType.Inv), XmlRoot("Invoice", Namespace=InvoiceType.Inv)]
    public partial class InvoiceType {
        /// <summary>
        /// Namespace URIs that the root and every mapped element are bound to; SerializeF gives
        /// them the default, cac and cbc prefixes.
        /// </summary>
        public const string Inv = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
        public const string Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        public const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

        [XmlElement(Namespace=Cbc)] public IDType UBLVersionID;
        [XmlElement(Namespace=Cbc)] public IDType CustomizationID;
        [XmlElement(Namespace=Cbc)] public IDType ProfileID;
        [XmlElement(Namespace=Cbc)] public IDType ID;
        /// <summary>
        /// A bool with no Specified partner, so the element is always written, as false when unset.
        /// </summary>
        [XmlElement(Namespace=Cbc)] public bool CopyIndicator;
        [XmlElement(Namespace=Cbc)] public IDType UUID;
        [XmlElement(Namespace=Cbc)] public IssueDateType IssueDate;
        [XmlElement(Namespace=Cbc)] public CodeType InvoiceTypeCode;
        /// <summary>
        /// Arrays marked with XmlElement are written as repeated sibling elements with no wrapper;
        /// a null array writes none.
        /// </summary>
        [XmlElement("Note", Namespace=Cbc)] public TextType[] Note;
        [XmlElement(Namespace=Cbc)] public CodeType DocumentCurrencyCode;
        [XmlElement(Namespace=Cbc)] public NumericType LineCountNumeric;
        [XmlElement("DespatchDocumentReference", Namespace=Cac)] public DocumentReferenceType[] DespatchDocumentReference;
        [XmlElement(Namespace=Cac)] public SupplierPartyType AccountingSupplierParty;
        [XmlElement(Namespace=Cac)] public CustomerPartyType AccountingCustomerParty;
        [XmlElement(Namespace=Cac)] public ExchangeRateType PricingExchangeRate;
        [XmlElement(Namespace=Cac)] public TaxTotalType TaxTotal;
        [XmlElement(Namespace=Cac)] public MonetaryTotalType LegalMonetaryTotal;
        [XmlElement("InvoiceLine", Namespace=Cac)] public InvoiceLineType[] InvoiceLine;

        /// <summary>
        /// Built once and shared, since constructing an XmlSerializer for a type is costly.
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(InvoiceType));

        public static InvoiceType DeserializeF(string xml) {
            // Leading U+FEFF characters are removed, so text that kept its byte-order mark as a
            // character parses the same as text without it.
            using (StringReader reader = new StringReader(xml.TrimStart('\uFEFF'))) {
                // Elements this class does not map are skipped, so their data is absent if the
                // result is serialized again.
                return (InvoiceType)serializer.Deserialize(reader);
            }
        }

        public string SerializeF() {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", Inv);
            ns.Add("cac", Cac);
            ns.Add("cbc", Cbc);
            using (MemoryStream ms = new MemoryStream()) {
                // UTF8Encoding(false) writes no byte-order mark, so the returned string starts
                // directly with the XML declaration.
                using (XmlWriter writer = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true })) {
                    serializer.Serialize(writer, this, ns);
                }
                // Reached after the inner using has closed the writer, so ToArray sees all of its
                // flushed output.
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cbc)]
    public partial class IDType {
        /// <summary>
        /// Written as a schemeID attribute only when not null.
        /// </summary>
        [XmlAttribute] public string schemeID;
        [XmlText] public string Value;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cbc)]
    public partial class CodeType {
        [XmlText] public string Value;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cbc)]
    public partial class TextType {
        [XmlText] public string Value;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cbc)]
    public partial class NumericType {
        /// <summary>
        /// Decimal text keeps the value's own scale: 18m writes 18 and 18.00m writes 18.00.
        /// </summary>
        [XmlText] public decimal Value;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cbc)]
    public partial class AmountType {
        [XmlAttribute] public string currencyID;
        /// <summary>
        /// No rounding happens here; the value is written as given, and currencyID is left out when
        /// null.
        /// </summary>
        [XmlText] public decimal Value;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cbc)]
    public partial class QuantityType {
        /// <summary>
        /// unitCode, like the other attributes here, is left out when null.
        /// </summary>
        [XmlAttribute] public string unitCode;
        [XmlText] public decimal Value;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cbc)]
    public partial class IssueDateType {
        /// <summary>
        /// DataType date writes only yyyy-MM-dd, so any time part is dropped on output.
        /// </summary>
        [XmlText(DataType="date")] public DateTime Value;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class DocumentReferenceType {
        /// <summary>
        /// Uses the same IDType and IssueDateType leaves as the root, so a null ID or date simply
        /// omits that element.
        /// </summary>
        [XmlElement(Namespace=InvoiceType.Cbc)] public IDType ID;
        [XmlElement(Namespace=InvoiceType.Cbc)] public IssueDateType IssueDate;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class SupplierPartyType {
        [XmlElement(Namespace=InvoiceType.Cac)] public PartyType Party;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class CustomerPartyType {
        [XmlElement(Namespace=InvoiceType.Cac)] public PartyType Party;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class PartyType {
        /// <summary>
        /// Repeated PartyIdentification elements, each holding one scheme-tagged ID.
        /// </summary>
        [XmlElement("PartyIdentification", Namespace=InvoiceType.Cac)] public PartyIdentificationType[] PartyIdentification;
        [XmlElement(Namespace=InvoiceType.Cac)] public PartyNameType PartyName;
        /// <summary>
        /// Omitted entirely when null; inside it each null part is omitted too.
        /// </summary>
        [XmlElement(Namespace=InvoiceType.Cac)] public AddressType PostalAddress;
        [XmlElement(Namespace=InvoiceType.Cac)] public PartyTaxSchemeType PartyTaxScheme;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class PartyIdentificationType {
        [XmlElement(Namespace=InvoiceType.Cbc)] public IDType ID;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class PartyNameType {
        [XmlElement(Namespace=InvoiceType.Cbc)] public TextType Name;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class AddressType {
        [XmlElement(Namespace=InvoiceType.Cbc)] public TextType CitySubdivisionName;
        [XmlElement(Namespace=InvoiceType.Cbc)] public TextType CityName;
        [XmlElement(Namespace=InvoiceType.Cac)] public CountryType Country;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class CountryType {
        [XmlElement(Namespace=InvoiceType.Cbc)] public TextType Name;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class PartyTaxSchemeType {
        /// <summary>
        /// Only TaxScheme is mapped inside PartyTaxScheme, so a party's tax office travels as that
        /// TaxScheme's Name.
        /// </summary>
        [XmlElement(Namespace=InvoiceType.Cac)] public TaxSchemeType TaxScheme;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class ExchangeRateType {
        [XmlElement(Namespace=InvoiceType.Cbc)] public CodeType SourceCurrencyCode;
        [XmlElement(Namespace=InvoiceType.Cbc)] public CodeType TargetCurrencyCode;
        /// <summary>
        /// Rate between SourceCurrencyCode and TargetCurrencyCode, written with the decimal's own
        /// scale.
        /// </summary>
        [XmlElement(Namespace=InvoiceType.Cbc)] public NumericType CalculationRate;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class TaxTotalType {
        /// <summary>
        /// Total tax of the document or of one line; TaxSubtotal splits it per category.
        /// </summary>
        [XmlElement(Namespace=InvoiceType.Cbc)] public AmountType TaxAmount;
        [XmlElement("TaxSubtotal", Namespace=InvoiceType.Cac)] public TaxSubtotalType[] TaxSubtotal;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class TaxSubtotalType {
        [XmlElement(Namespace=InvoiceType.Cbc)] public AmountType TaxableAmount;
        [XmlElement(Namespace=InvoiceType.Cbc)] public AmountType TaxAmount;
        /// <summary>
        /// Position of this subtotal among its siblings, as a number.
        /// </summary>
        [XmlElement(Namespace=InvoiceType.Cbc)] public NumericType CalculationSequenceNumeric;
        [XmlElement(Namespace=InvoiceType.Cbc)] public NumericType Percent;
        [XmlElement(Namespace=InvoiceType.Cac)] public TaxCategoryType TaxCategory;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class TaxCategoryType {
        /// <summary>
        /// With no exemption both elements stay null and so are not written.
        /// </summary>
        [XmlElement(Namespace=InvoiceType.Cbc)] public CodeType TaxExemptionReasonCode;
        [XmlElement(Namespace=InvoiceType.Cbc)] public TextType TaxExemptionReason;
        [XmlElement(Namespace=InvoiceType.Cac)] public TaxSchemeType TaxScheme;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class TaxSchemeType {
        [XmlElement(Namespace=InvoiceType.Cbc)] public TextType Name;
        [XmlElement(Namespace=InvoiceType.Cbc)] public CodeType TaxTypeCode;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class MonetaryTotalType {
        /// <summary>
        /// Document totals, each an AmountType carrying its own currencyID; this class computes
        /// none of them and only carries what it is given.
        /// </summary>
        [XmlElement(Namespace=InvoiceType.Cbc)] public AmountType LineExtensionAmount;
        [XmlElement(Namespace=InvoiceType.Cbc)] public AmountType TaxExclusiveAmount;
        [XmlElement(Namespace=InvoiceType.Cbc)] public AmountType TaxInclusiveAmount;
        [XmlElement(Namespace=InvoiceType.Cbc)] public AmountType PayableAmount;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class InvoiceLineType {
        /// <summary>
        /// Each line carries its own TaxTotal besides the invoice-level one, and its quantity and
        /// amounts carry their own unitCode and currencyID.
        /// </summary>
        [XmlElement(Namespace=InvoiceType.Cbc)] public IDType ID;
        [XmlElement(Namespace=InvoiceType.Cbc)] public QuantityType InvoicedQuantity;
        [XmlElement(Namespace=InvoiceType.Cbc)] public AmountType LineExtensionAmount;
        [XmlElement(Namespace=InvoiceType.Cac)] public TaxTotalType TaxTotal;
        [XmlElement(Namespace=InvoiceType.Cac)] public ItemType Item;
        [XmlElement(Namespace=InvoiceType.Cac)] public PriceType Price;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class ItemType {
        [XmlElement(Namespace=InvoiceType.Cbc)] public TextType Name;
    }

    [Serializable, XmlType(Namespace=InvoiceType.Cac)]
    public partial class PriceType {
        [XmlElement(Namespace=InvoiceType.Cbc)] public AmountType PriceAmount;
    }
}
