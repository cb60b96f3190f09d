// Stand-in for s2industries.ZUGFeRD (not served): writes an InvoiceDescriptor as
// UN/CEFACT Cross Industry Invoice (rsm:CrossIndustryInvoice, D16B) in the element order of
// ZUGFeRD 2.x / Factur-X; empty values and groups are left out.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace s2industries.ZUGFeRD
{
    internal sealed class CiiWriter
    {
        private static readonly XNamespace Rsm = "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100";
        private static readonly XNamespace Ram =
            "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100";
        private static readonly XNamespace Udt = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100";
        private static readonly XNamespace Qdt = "urn:un:unece:uncefact:data:standard:QualifiedDataType:100";

        private readonly InvoiceOptions _options;

        internal CiiWriter(InvoiceOptions options)
        {
            _options = options ?? new InvoiceOptions();
        }

        /// <summary>
        /// In this stub, every profile other than EN16931 gets the XRechnung 3.0 identifier under
        /// version 2.3 and the XRechnung exception under 2.0. The library instead gives Basic,
        /// Extended and its other profiles their own guideline identifiers.
        /// </summary>
        internal static string GuidelineId(ZUGFeRDVersion version, Profile profile)
        {
            if (profile == Profile.EN16931) return "urn:cen.eu:en16931:2017";
            if (version == ZUGFeRDVersion.Version23)
                return "urn:cen.eu:en16931:2017#compliant#urn:xeinkauf.de:kosit:xrechnung_3.0";
            throw new NotSupportedException("Profile XRechnung is not available for ZUGFeRD 2.0.");
        }

        internal XDocument Write(InvoiceDescriptor d, ZUGFeRDVersion version, Profile profile)
        {
            string currency = d.Currency.ToString();
            var terms = d.PaymentTerms.Select((t, i) => Group("SpecifiedTradePaymentTerms",
                Text("Description", t.Key), Date("DueDateDateTime", t.Value),
                i == 0 ? Text("DirectDebitMandateID", d.MandateId) : null)).ToList();
            if (terms.Count == 0)
                terms.Add(Group("SpecifiedTradePaymentTerms", Text("DirectDebitMandateID", d.MandateId)));

            return new XDocument(new XElement(Rsm + "CrossIndustryInvoice",
                new XAttribute(XNamespace.Xmlns + "rsm", Rsm), new XAttribute(XNamespace.Xmlns + "ram", Ram),
                new XAttribute(XNamespace.Xmlns + "qdt", Qdt), new XAttribute(XNamespace.Xmlns + "udt", Udt),
                new XElement(Rsm + "ExchangedDocumentContext",
                    Group("BusinessProcessSpecifiedDocumentContextParameter", Text("ID", d.BusinessProcess)),
                    Group("GuidelineSpecifiedDocumentContextParameter", Text("ID", GuidelineId(version, profile)))),
                new XElement(Rsm + "ExchangedDocument",
                    Text("ID", d.InvoiceNo),
                    Text("Name", d.Name),
                    Text("TypeCode", ((int)d.Type).ToString(CultureInfo.InvariantCulture)),
                    Date("IssueDateTime", d.InvoiceDate),
                    d.Notes.Select(n => Group("IncludedNote", Text("Content", n)))),
                new XElement(Rsm + "SupplyChainTradeTransaction",
                    d.TradeLineItems.Select(Line),
                    new XElement(Ram + "ApplicableHeaderTradeAgreement",
                        Text("BuyerReference", d.ReferenceOrderNo),
                        TradeParty("SellerTradeParty", d.Seller),
                        TradeParty("BuyerTradeParty", d.Buyer)),
                    Group("ApplicableHeaderTradeDelivery",
                        Group("ActualDeliverySupplyChainEvent", Date("OccurrenceDateTime", d.ActualDeliveryDate))),
                    new XElement(Ram + "ApplicableHeaderTradeSettlement",
                        Text("CreditorReferenceID", d.CreditorId),
                        Text("PaymentReference", d.PaymentReference),
                        Text("InvoiceCurrencyCode", currency),
                        d.PaymentMeans == null ? null : Group("SpecifiedTradeSettlementPaymentMeans",
                            Text("TypeCode", ((int)d.PaymentMeans).ToString(CultureInfo.InvariantCulture)),
                            Group("PayerPartyDebtorFinancialAccount", Text("IBANID", d.DebtorIban)),
                            Group("PayeePartyCreditorFinancialAccount", Text("IBANID", d.CreditorIban),
                                Text("AccountName", d.CreditorAccountName))),
                        d.Taxes.Select(Tax),
                        Group("BillingSpecifiedPeriod",
                            Date("StartDateTime", d.BillingPeriodStart), Date("EndDateTime", d.BillingPeriodEnd)),
                        terms,
                        new XElement(Ram + "SpecifiedTradeSettlementHeaderMonetarySummation",
                            Text("LineTotalAmount", Amount(d.LineTotalAmount)),
                            Text("TaxBasisTotalAmount", Amount(d.TaxBasisAmount)),
                            new XElement(Ram + "TaxTotalAmount", new XAttribute("currencyID", currency),
                                Amount(d.TaxTotalAmount)),
                            Text("RoundingAmount", d.RoundingAmount == null ? null : Amount(d.RoundingAmount.Value)),
                            Text("GrandTotalAmount", Amount(d.GrandTotalAmount)),
                            Text("DuePayableAmount", Amount(d.DuePayableAmount))),
                        Group("InvoiceReferencedDocument", Text("IssuerAssignedID", d.PrecedingInvoiceNo),
                            Text("TypeCode", d.PrecedingInvoiceTypeCode),
                            Date("FormattedIssueDateTime", d.PrecedingInvoiceDate, Qdt))))));
        }

        private XElement Line(TradeLineItem l)
        {
            return new XElement(Ram + "IncludedSupplyChainTradeLineItem",
                Group("AssociatedDocumentLineDocument", Text("LineID", l.Id)),
                Group("SpecifiedTradeProduct", Text("Name", l.Name)),
                Group("SpecifiedLineTradeAgreement",
                    Group("NetPriceProductTradePrice", Text("ChargeAmount", Number(l.UnitPrice)))),
                Group("SpecifiedLineTradeDelivery", new XElement(Ram + "BilledQuantity",
                    new XAttribute("unitCode", l.UnitCode.ToString()), Number(l.Quantity))),
                Group("SpecifiedLineTradeSettlement",
                    Group("ApplicableTradeTax", Text("TypeCode", l.TaxType.ToString()),
                        Text("CategoryCode", l.CategoryCode.ToString()),
                        // no rate for "not subject to VAT" (BR-O-05)
                        l.CategoryCode == TaxCategoryCodes.O ? null : Text("RateApplicablePercent", Number(l.TaxPercent))),
                    Group("SpecifiedTradeSettlementLineMonetarySummation",
                        Text("LineTotalAmount", Amount(l.LineTotalAmount)))));
        }

        private XElement Tax(TradeTax t)
        {
            return new XElement(Ram + "ApplicableTradeTax",
                Text("CalculatedAmount", Amount(t.TaxAmount)),
                Text("TypeCode", t.TypeCode.ToString()),
                Text("ExemptionReason", t.ExemptionReason),
                Text("BasisAmount", Amount(t.BasisAmount)),
                Text("AllowanceChargeBasisAmount",
                    t.AllowanceChargeBasisAmount == null ? null : Amount(t.AllowanceChargeBasisAmount.Value)),
                Text("CategoryCode", t.CategoryCode.ToString()),
                Text("ExemptionReasonCode", t.ExemptionReasonCode?.ToString().Replace('_', '-')),
                t.CategoryCode == TaxCategoryCodes.O ? null : Text("RateApplicablePercent", Number(t.Percent)));
        }

        private XElement TradeParty(string name, Party p)
        {
            if (p == null) return null;
            return Group(name,
                Text("ID", p.ID),
                Text("Name", p.Name),
                Text("Description", p.Description),
                p.LegalOrganization == null ? null : Group("SpecifiedLegalOrganization",
                    Text("ID", p.LegalOrganization.ID, p.LegalOrganization.SchemeId),
                    Text("TradingBusinessName", p.LegalOrganization.TradingBusinessName)),
                Group("DefinedTradeContact",
                    Text("PersonName", p.ContactName),
                    Text("DepartmentName", p.ContactOrgUnit),
                    Group("TelephoneUniversalCommunication", Text("CompleteNumber", p.ContactPhone)),
                    Group("EmailURIUniversalCommunication", Text("URIID", p.ContactEmail))),
                Group("PostalTradeAddress",
                    Text("PostcodeCode", p.Postcode),
                    Text("LineOne", p.Street),
                    Text("CityName", p.City),
                    Text("CountryID", p.Country.ToString())),
                Group("URIUniversalCommunication",
                    Text("URIID", p.ElectronicAddress, p.ElectronicAddressScheme == ElectronicAddressSchemeIdentifiers.LeitwegID
                        ? "0204" : p.ElectronicAddressScheme.ToString())),
                p.TaxRegistrations.Select(r =>
                    Group("SpecifiedTaxRegistration", Text("ID", r.Value, r.Key.ToString()))));
        }

        // ram element with child elements; null when nothing is inside
        private static XElement Group(string name, params object[] content)
        {
            var e = new XElement(Ram + name, content);
            return e.HasElements ? e : null;
        }

        // ram element with a text value; null when the value is empty
        private XElement Text(string name, string value, string schemeId = null)
        {
            if (string.IsNullOrEmpty(value)) return null;
            return new XElement(Ram + name, schemeId == null ? null : new XAttribute("schemeID", schemeId),
                _options.AutomaticallyCleanInvalidCharacters ? Clean(value) : value);
        }

        private static XElement Date(string name, DateTime? date, XNamespace ns = null)
        {
            if (date == null) return null;
            return new XElement(Ram + name, new XElement((ns ?? Udt) + "DateTimeString", new XAttribute("format", "102"),
                date.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture)));
        }

        private static string Amount(decimal value) => value.ToString("0.00", CultureInfo.InvariantCulture);

        private static string Number(decimal value) => value.ToString("0.0###", CultureInfo.InvariantCulture);

        // drops characters XML 1.0 cannot carry (control characters, lone surrogates)
        private static string Clean(string value)
        {
            var sb = new StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                if (XmlConvert.IsXmlChar(value[i]))
                    sb.Append(value[i]);
                else if (i + 1 < value.Length && XmlConvert.IsXmlSurrogatePair(value[i + 1], value[i]))
                    sb.Append(value, i++, 2);
            }
            return sb.ToString();
        }
    }
}
