/*
 * Loads an electronic invoice file, raw XML or a PDF whose embedded XML is pulled out by
 * PdfAttachmentExtractor, and exposes header fields, the tax breakdown and line items. Load
 * dispatches on the root namespace to ReadCii or ReadUbl, and both fill the same properties
 * through the helpers El, All, Val, Dec, ByScheme and Date, which turn missing elements into null
 * or 0 instead of throwing. An instance can be reused: each Load overwrites earlier values, and
 * SaveXml writes the bytes kept from the last successful load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;
using SELSANEX.Services.Shared;

namespace SELSANEX.Services.Service
{
    /// <summary>
    /// Liest eine E-Rechnung: CII (ZUGFeRD, Factur-X, XRechnung CII) oder UBL (Invoice, CreditNote),
    /// als XML-Datei oder eingebettet in ein PDF (über PdfAttachmentExtractor).
    /// Die Elemente werden über ihre lokalen Namen gesucht (CII: rsm/ram, UBL: cac/cbc).
    /// </summary>
    [ComVisible(false)]
    public class EInvoiceReaderService
    {
        /// <summary>
        /// Compared exactly with the root element's namespace in Load; a document in any other
        /// namespace is rejected even if its element names match.
        /// </summary>
        private const string CiiNamespace = "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100";
        private const string UblInvoiceNamespace = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
        private const string UblCreditNoteNamespace = "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2";

        /// <summary>
        /// Bytes that were actually parsed (the extracted attachment for a PDF), assigned only at
        /// the end of a successful Load and written out by SaveXml.
        /// </summary>
        private byte[] _xml;
        /// <summary>
        /// Both lists start empty and are replaced by new lists in each reader; GetTaxes and
        /// GetLines return these list objects themselves, so a caller's changes stay visible until
        /// the next load.
        /// </summary>
        private List<EInvoiceTax> _taxes = new List<EInvoiceTax>();
        private List<EInvoiceLine> _lines = new List<EInvoiceLine>();

        public bool IsLoaded { get; private set; }
        public bool IsPdf { get; private set; }
        /// <summary>"CII" oder "UBL".</summary>
        public string Format { get; private set; }
        /// <summary>Spezifikationskennung (CII: Guideline-ID, UBL: CustomizationID).</summary>
        public string Profile { get; private set; }
        public string InvoiceNo { get; private set; }
        public DateTime? InvoiceDate { get; private set; }
        public string InvoiceTypeCode { get; private set; }
        public string Currency { get; private set; }
        public string Notes { get; private set; }
        public string SellerName { get; private set; }
        public string SellerStreet { get; private set; }
        public string SellerZip { get; private set; }
        public string SellerCity { get; private set; }
        public string SellerCountry { get; private set; }
        public string SellerVatId { get; private set; }
        public string SellerTaxNo { get; private set; }
        public string SellerEmail { get; private set; }
        public string BuyerName { get; private set; }
        public string BuyerReference { get; private set; }
        /// <summary>
        /// Amounts are 0 both when the element holds zero and when it is missing or empty, since
        /// Dec maps those cases to 0m.
        /// </summary>
        public decimal LineTotalAmount { get; private set; }
        public decimal TaxBasisAmount { get; private set; }
        public decimal TaxTotalAmount { get; private set; }
        public decimal GrandTotalAmount { get; private set; }
        public decimal DuePayableAmount { get; private set; }
        public DateTime? DueDate { get; private set; }
        public string PaymentTermsText { get; private set; }
        public string PaymentMeansCode { get; private set; }
        public string PaymentReference { get; private set; }
        public string SellerIban { get; private set; }
        public string SellerBic { get; private set; }

        public List<EInvoiceTax> GetTaxes() => _taxes;
        public List<EInvoiceLine> GetLines() => _lines;

        public void Load(string path)
        {
            // Cleared first so that if any later step throws, IsLoaded stays false and SaveXml
            // refuses; properties a reader assigned before throwing keep those new values.
            IsLoaded = false;
            if (!File.Exists(path)) throw new FileNotFoundException("Datei nicht gefunden: " + path, path);

            byte[] data = File.ReadAllBytes(path);
            // PDF detection looks at the bytes, not the file extension; for a PDF, a null from the
            // extractor means no embedded invoice was found.
            bool pdf = PdfAttachmentExtractor.IsPdf(data);
            byte[] xml = pdf ? PdfAttachmentExtractor.ExtractInvoiceXml(data) : data;
            if (xml == null) throw new InvalidDataException("Das PDF enthält keine eingebettete E-Rechnung.");

            XElement root;
            try
            {
                // Bytes that aren't well-formed XML, such as a binary file that isn't a PDF, raise
                // XmlException here, which is rethrown as InvalidDataException carrying the parser
                // message.
                using (MemoryStream ms = new MemoryStream(xml))
                    root = XDocument.Load(ms).Root;
            }
            catch (XmlException ex)
            {
                throw new InvalidDataException("Die Datei ist weder eine E-Rechnung (XML) noch ein PDF: " + ex.Message, ex);
            }

            // Dispatch uses the exact namespace URI of the root element; element prefixes don't
            // matter here or in the readers.
            switch (root.Name.NamespaceName)
            {
                case CiiNamespace:
                    ReadCii(root);
                    // Format is set only after the reader returns, so it keeps its previous value
                    // when the reader throws.
                    Format = "CII";
                    break;
                case UblInvoiceNamespace:
                case UblCreditNoteNamespace:
                    ReadUbl(root);
                    Format = "UBL";
                    break;
                default:
                    throw new InvalidDataException("Keine E-Rechnung im Format CII oder UBL: " + root.Name);
            }
            // Assigned together only after parsing succeeded, so _xml, IsPdf and IsLoaded always
            // describe the same load.
            _xml = xml;
            IsPdf = pdf;
            IsLoaded = true;
        }

        /// <summary>Schreibt das XML der geladenen Rechnung (bei PDF das eingebettete).</summary>
        public void SaveXml(string path)
        {
            // The stored bytes are written unchanged, not re-serialised from the parsed tree, so
            // encoding and formatting stay as in the source.
            if (!IsLoaded) throw new InvalidOperationException("Es ist keine E-Rechnung geladen.");
            File.WriteAllBytes(path, _xml);
        }

        private void ReadCii(XElement root)
        {
            // Each section is looked up once; a missing section stays null, and every Val or Dec
            // that starts from it returns null or 0.
            XElement doc = El(root, "ExchangedDocument");
            XElement tx = El(root, "SupplyChainTradeTransaction");
            XElement agreement = El(tx, "ApplicableHeaderTradeAgreement");
            XElement settlement = El(tx, "ApplicableHeaderTradeSettlement");
            XElement seller = El(agreement, "SellerTradeParty");
            XElement sum = El(settlement, "SpecifiedTradeSettlementHeaderMonetarySummation");
            XElement means = El(settlement, "SpecifiedTradeSettlementPaymentMeans");
            XElement terms = El(settlement, "SpecifiedTradePaymentTerms");

            Profile = Val(root, "ExchangedDocumentContext", "GuidelineSpecifiedDocumentContextParameter", "ID");
            InvoiceNo = Val(doc, "ID");
            InvoiceDate = Date(Val(doc, "IssueDateTime", "DateTimeString"));
            InvoiceTypeCode = Val(doc, "TypeCode");
            // string.Join treats a null entry as empty, so a note without Content still adds a
            // separator: notes [no Content, "A"] give "\r\nA".
            Notes = string.Join("\r\n", All(doc, "IncludedNote").Select(n => Val(n, "Content")));
            Currency = Val(settlement, "InvoiceCurrencyCode");
            SellerName = Val(seller, "Name");
            SellerStreet = Val(seller, "PostalTradeAddress", "LineOne");
            SellerZip = Val(seller, "PostalTradeAddress", "PostcodeCode");
            SellerCity = Val(seller, "PostalTradeAddress", "CityName");
            SellerCountry = Val(seller, "PostalTradeAddress", "CountryID");
            // The list can contain null where a registration has no ID; ByScheme skips those
            // because the null-conditional attribute lookup gives null, which never equals a
            // scheme.
            var registrations = All(seller, "SpecifiedTaxRegistration").Select(r => El(r, "ID")).ToList();
            // The ID is chosen by its schemeID attribute; with several matches the first in
            // document order wins, and no match leaves null.
            SellerVatId = ByScheme(registrations, "VA");
            SellerTaxNo = ByScheme(registrations, "FC");
            // The contact e-mail wins; only when it is absent is the party's URI communication
            // with schemeID EM used.
            SellerEmail = Val(seller, "DefinedTradeContact", "EmailURIUniversalCommunication", "URIID")
                ?? ByScheme(All(seller, "URIUniversalCommunication").Select(u => El(u, "URIID")), "EM");
            BuyerName = Val(agreement, "BuyerTradeParty", "Name");
            BuyerReference = Val(agreement, "BuyerReference");
            LineTotalAmount = Dec(sum, "LineTotalAmount");
            TaxBasisAmount = Dec(sum, "TaxBasisTotalAmount");
            TaxTotalAmount = Dec(sum, "TaxTotalAmount");
            GrandTotalAmount = Dec(sum, "GrandTotalAmount");
            DuePayableAmount = Dec(sum, "DuePayableAmount");
            DueDate = Date(Val(terms, "DueDateDateTime", "DateTimeString"));
            PaymentTermsText = Val(terms, "Description");
            PaymentMeansCode = Val(means, "TypeCode");
            PaymentReference = Val(settlement, "PaymentReference");
            SellerIban = Val(means, "PayeePartyCreditorFinancialAccount", "IBANID");
            SellerBic = Val(means, "PayeeSpecifiedCreditorFinancialInstitution", "BICID");

            // One EInvoiceTax per ApplicableTradeTax child of the header settlement, in document
            // order; the line items come from the transaction element instead.
            _taxes = All(settlement, "ApplicableTradeTax").Select(t => new EInvoiceTax
            {
                Category = Val(t, "CategoryCode"),
                Percent = Dec(t, "RateApplicablePercent"),
                BasisAmount = Dec(t, "BasisAmount"),
                TaxAmount = Dec(t, "CalculatedAmount"),
                ExemptionReason = Val(t, "ExemptionReason"),
                ExemptionCode = Val(t, "ExemptionReasonCode")
            }).ToList();
            _lines = All(tx, "IncludedSupplyChainTradeLineItem").Select(l => new EInvoiceLine
            {
                LineId = Val(l, "AssociatedDocumentLineDocument", "LineID"),
                Name = Val(l, "SpecifiedTradeProduct", "Name"),
                Description = Val(l, "SpecifiedTradeProduct", "Description"),
                Quantity = Dec(l, "SpecifiedLineTradeDelivery", "BilledQuantity"),
                UnitCode = (string)El(l, "SpecifiedLineTradeDelivery", "BilledQuantity")?.Attribute("unitCode"),
                NetUnitPrice = Dec(l, "SpecifiedLineTradeAgreement", "NetPriceProductTradePrice", "ChargeAmount"),
                NetAmount = Dec(l, "SpecifiedLineTradeSettlement", "SpecifiedTradeSettlementLineMonetarySummation",
                    "LineTotalAmount"),
                TaxCategory = Val(l, "SpecifiedLineTradeSettlement", "ApplicableTradeTax", "CategoryCode"),
                TaxPercent = Dec(l, "SpecifiedLineTradeSettlement", "ApplicableTradeTax", "RateApplicablePercent")
            }).ToList();
        }

        private void ReadUbl(XElement root)
        {
            // El takes the first match, so with several TaxTotal or PaymentMeans elements only the
            // first is read, both for the totals and for the tax subtotals below.
            XElement seller = El(root, "AccountingSupplierParty", "Party");
            XElement sum = El(root, "LegalMonetaryTotal");
            XElement taxTotal = El(root, "TaxTotal");
            XElement means = El(root, "PaymentMeans");
            var taxSchemes = All(seller, "PartyTaxScheme").ToList();

            Profile = Val(root, "CustomizationID");
            InvoiceNo = Val(root, "ID");
            InvoiceDate = Date(Val(root, "IssueDate"));
            // The two type-code names let the same reader serve Invoice and CreditNote roots.
            InvoiceTypeCode = Val(root, "InvoiceTypeCode") ?? Val(root, "CreditNoteTypeCode");
            Notes = string.Join("\r\n", All(root, "Note").Select(n => n.Value.Trim()));
            Currency = Val(root, "DocumentCurrencyCode");
            SellerName = Val(seller, "PartyLegalEntity", "RegistrationName") ?? Val(seller, "PartyName", "Name");
            SellerStreet = Val(seller, "PostalAddress", "StreetName");
            SellerZip = Val(seller, "PostalAddress", "PostalZone");
            SellerCity = Val(seller, "PostalAddress", "CityName");
            SellerCountry = Val(seller, "PostalAddress", "Country", "IdentificationCode");
            // The comparison with "VAT" is case-sensitive; the tax number is the first scheme
            // whose TaxScheme ID is anything else, including missing, so a party with only a VAT
            // scheme leaves SellerTaxNo null.
            SellerVatId = taxSchemes.Where(s => Val(s, "TaxScheme", "ID") == "VAT")
                .Select(s => Val(s, "CompanyID")).FirstOrDefault();
            SellerTaxNo = taxSchemes.Where(s => Val(s, "TaxScheme", "ID") != "VAT")
                .Select(s => Val(s, "CompanyID")).FirstOrDefault();
            SellerEmail = Val(seller, "Contact", "ElectronicMail") ?? ByScheme(All(seller, "EndpointID"), "EM");
            XElement buyer = El(root, "AccountingCustomerParty", "Party");
            BuyerName = Val(buyer, "PartyLegalEntity", "RegistrationName") ?? Val(buyer, "PartyName", "Name");
            BuyerReference = Val(root, "BuyerReference");
            LineTotalAmount = Dec(sum, "LineExtensionAmount");
            TaxBasisAmount = Dec(sum, "TaxExclusiveAmount");
            TaxTotalAmount = Dec(taxTotal, "TaxAmount");
            GrandTotalAmount = Dec(sum, "TaxInclusiveAmount");
            DuePayableAmount = Dec(sum, "PayableAmount");
            // The root-level DueDate is preferred; the date inside the first PaymentMeans is used
            // only when the root has none.
            DueDate = Date(Val(root, "DueDate") ?? Val(means, "PaymentDueDate"));
            PaymentTermsText = Val(root, "PaymentTerms", "Note");
            PaymentMeansCode = Val(means, "PaymentMeansCode");
            PaymentReference = Val(means, "PaymentID");
            SellerIban = Val(means, "PayeeFinancialAccount", "ID");
            SellerBic = Val(means, "PayeeFinancialAccount", "FinancialInstitutionBranch", "ID");

            _taxes = All(taxTotal, "TaxSubtotal").Select(t => new EInvoiceTax
            {
                Category = Val(t, "TaxCategory", "ID"),
                Percent = Dec(t, "TaxCategory", "Percent"),
                BasisAmount = Dec(t, "TaxableAmount"),
                TaxAmount = Dec(t, "TaxAmount"),
                ExemptionReason = Val(t, "TaxCategory", "TaxExemptionReason"),
                ExemptionCode = Val(t, "TaxCategory", "TaxExemptionReasonCode")
            }).ToList();
            // Invoice and credit-note lines are concatenated so either root is read by the same
            // code; when both occur, all invoice lines come first.
            _lines = All(root, "InvoiceLine").Concat(All(root, "CreditNoteLine")).Select(l =>
            {
                XElement quantity = El(l, "InvoicedQuantity") ?? El(l, "CreditedQuantity");
                return new EInvoiceLine
                {
                    LineId = Val(l, "ID"),
                    Name = Val(l, "Item", "Name"),
                    Description = Val(l, "Item", "Description"),
                    Quantity = Dec(quantity),
                    UnitCode = (string)quantity?.Attribute("unitCode"),
                    NetUnitPrice = Dec(l, "Price", "PriceAmount"),
                    NetAmount = Dec(l, "LineExtensionAmount"),
                    TaxCategory = Val(l, "Item", "ClassifiedTaxCategory", "ID"),
                    TaxPercent = Dec(l, "Item", "ClassifiedTaxCategory", "Percent")
                };
            }).ToList();
        }

        // -- XML-Helfer -------------------------------------------------------

        private static XElement El(XElement e, params string[] path)
        {
            // Each step searches only direct children and takes the first whose local name
            // matches, ignoring namespace; once a step finds nothing, e stays null through the
            // remaining steps.
            foreach (string name in path)
                e = e?.Elements().FirstOrDefault(c => c.Name.LocalName == name);
            return e;
        }

        private static IEnumerable<XElement> All(XElement e, string name)
        {
            // Like El, only direct children are matched by local name; a null parent gives an
            // empty sequence, so callers can chain without null checks.
            return e == null ? Enumerable.Empty<XElement>() : e.Elements().Where(c => c.Name.LocalName == name);
        }

        private static string Val(XElement e, params string[] path)
        {
            // Value joins all descendant text and is then trimmed; an element that exists but is
            // empty gives "" rather than null.
            return El(e, path)?.Value.Trim();
        }

        private static decimal Dec(XElement e, params string[] path)
        {
            // NumberStyles.Number with the invariant culture allows a sign, '.' as decimal point
            // and ',' as group separator: "1,234.50" gives 1234.50, "12,50" gives 1250, and text
            // such as "12 EUR" throws FormatException.
            string v = Val(e, path);
            return string.IsNullOrEmpty(v) ? 0m : decimal.Parse(v, NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        private static string ByScheme(IEnumerable<XElement> ids, string scheme)
        {
            // Null entries and entries without a schemeID never match; the first match in sequence
            // order gives the trimmed text, otherwise null.
            return ids.Where(i => (string)i?.Attribute("schemeID") == scheme).Select(i => i.Value.Trim()).FirstOrDefault();
        }

        // CII: Format 102 (JJJJMMTT), UBL: JJJJ-MM-TT
        private static DateTime? Date(string value)
        {
            DateTime d;
            // Only an eight-digit or a dash-separated year-month-day string parses; null, empty,
            // or a value with a time or offset suffix returns null instead of throwing, and parsed
            // dates have an unspecified kind.
            return DateTime.TryParseExact(value, new[] { "yyyyMMdd", "yyyy-MM-dd" }, CultureInfo.InvariantCulture,
                DateTimeStyles.None, out d) ? d : (DateTime?)null;
        }
    }
}
