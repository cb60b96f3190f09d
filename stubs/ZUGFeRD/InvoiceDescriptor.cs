// Stand-in for s2industries.ZUGFeRD (not served): the invoice descriptor, written from the calls
// ZugferdService makes. It holds what the setters and Add methods receive; Save writes it as CII XML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace s2industries.ZUGFeRD
{
    public class LegalOrganization
    {
        public LegalOrganization(string schemeId, string id, string tradingBusinessName)
        {
            SchemeId = schemeId;
            ID = id;
            TradingBusinessName = tradingBusinessName;
        }

        public string SchemeId { get; }
        public string ID { get; }
        public string TradingBusinessName { get; }
    }

    internal sealed class Party
    {
        public string Name, Postcode, City, Street, ID, Description;
        public CountryCodes Country;
        public LegalOrganization LegalOrganization;
        public string ContactName, ContactOrgUnit, ContactEmail, ContactPhone;
        public string ElectronicAddress;
        public ElectronicAddressSchemeIdentifiers ElectronicAddressScheme;
        public readonly List<KeyValuePair<TaxRegistrationSchemeID, string>> TaxRegistrations =
            new List<KeyValuePair<TaxRegistrationSchemeID, string>>();
    }

    internal sealed class TradeLineItem
    {
        public string Id, Name;
        public QuantityCodes UnitCode;
        public decimal Quantity, UnitPrice, LineTotalAmount, TaxPercent;
        public TaxTypes TaxType;
        public TaxCategoryCodes CategoryCode;
    }

    internal sealed class TradeTax
    {
        public decimal BasisAmount, Percent, TaxAmount;
        public decimal? AllowanceChargeBasisAmount;
        public TaxTypes TypeCode;
        public TaxCategoryCodes CategoryCode;
        public TaxExemptionReasonCodes? ExemptionReasonCode;
        public string ExemptionReason;
    }

    public class InvoiceDescriptor
    {
        public string InvoiceNo { get; set; }
        public DateTime InvoiceDate { get; set; }
        public CurrencyCodes Currency { get; set; }
        public string Name { get; set; }
        public InvoiceType Type { get; set; } = InvoiceType.Invoice;
        public string BusinessProcess { get; set; }
        /// <summary>Buyer reference (BT-10).</summary>
        public string ReferenceOrderNo { get; set; }
        public DateTime? ActualDeliveryDate { get; set; }
        public string PaymentReference { get; set; }

        internal readonly List<string> Notes = new List<string>();
        internal Party Seller, Buyer;
        internal readonly List<TradeLineItem> TradeLineItems = new List<TradeLineItem>();
        internal readonly List<TradeTax> Taxes = new List<TradeTax>();
        internal readonly List<KeyValuePair<string, DateTime?>> PaymentTerms = new List<KeyValuePair<string, DateTime?>>();
        internal DateTime? BillingPeriodStart, BillingPeriodEnd;
        internal string PrecedingInvoiceNo, PrecedingInvoiceTypeCode;
        internal DateTime? PrecedingInvoiceDate;
        internal PaymentMeansTypeCodes? PaymentMeans;
        internal string CreditorId, MandateId, DebtorIban, CreditorIban, CreditorAccountName;
        internal decimal LineTotalAmount, TaxBasisAmount, TaxTotalAmount, GrandTotalAmount, DuePayableAmount;
        internal decimal? RoundingAmount;

        public static InvoiceDescriptor CreateInvoice(string invoiceNo, DateTime invoiceDate, CurrencyCodes currency)
        {
            return new InvoiceDescriptor { InvoiceNo = invoiceNo, InvoiceDate = invoiceDate, Currency = currency };
        }

        public void AddNote(string note) => Notes.Add(note);

        public void AddInvoiceReferencedDocument(string id, DateTime? issueDate, string typeCode)
        {
            PrecedingInvoiceNo = id;
            PrecedingInvoiceDate = issueDate;
            PrecedingInvoiceTypeCode = typeCode;
        }

        public void SetSeller(string name, string postcode, string city, string street, CountryCodes country,
            string id = null, LegalOrganization legalOrganization = null, string description = null)
        {
            Seller = new Party { Name = name, Postcode = postcode, City = city, Street = street, Country = country,
                ID = id, LegalOrganization = legalOrganization, Description = description };
        }

        public void SetBuyer(string name, string postcode, string city, string street, CountryCodes country)
        {
            Buyer = new Party { Name = name, Postcode = postcode, City = city, Street = street, Country = country };
        }

        /// <summary>
        /// In this stub, contact, tax registrations and electronic address are stored on the Seller
        /// object. SetSeller must therefore run before SetSellerContact, AddSellerTaxRegistration
        /// and SetSellerElectronicAddress, or they throw a NullReferenceException, and a later
        /// SetSeller discards them. The same holds for Buyer with SetBuyer, AddBuyerTaxRegistration
        /// and SetBuyerElectronicAddress. The library keeps these in separate properties, so the
        /// call order does not matter there.
        /// </summary>
        public void SetSellerContact(string name, string orgunit, string emailAddress, string phoneno)
        {
            Seller.ContactName = name;
            Seller.ContactOrgUnit = orgunit;
            Seller.ContactEmail = emailAddress;
            Seller.ContactPhone = phoneno;
        }

        public void AddSellerTaxRegistration(string no, TaxRegistrationSchemeID scheme) =>
            Seller.TaxRegistrations.Add(new KeyValuePair<TaxRegistrationSchemeID, string>(scheme, no));

        public void AddBuyerTaxRegistration(string no, TaxRegistrationSchemeID scheme) =>
            Buyer.TaxRegistrations.Add(new KeyValuePair<TaxRegistrationSchemeID, string>(scheme, no));

        public void SetSellerElectronicAddress(string address, ElectronicAddressSchemeIdentifiers scheme)
        {
            Seller.ElectronicAddress = address;
            Seller.ElectronicAddressScheme = scheme;
        }

        public void SetBuyerElectronicAddress(string address, ElectronicAddressSchemeIdentifiers scheme)
        {
            Buyer.ElectronicAddress = address;
            Buyer.ElectronicAddressScheme = scheme;
        }

        public void SetBillingPeriod(DateTime? start, DateTime? end)
        {
            BillingPeriodStart = start;
            BillingPeriodEnd = end;
        }

        public void AddTradeLineItem(string id, string name, QuantityCodes unitCode, decimal quantity,
            decimal unitPrice, decimal lineTotalAmount, TaxTypes taxType, TaxCategoryCodes categoryCode,
            decimal taxPercent)
        {
            TradeLineItems.Add(new TradeLineItem { Id = id, Name = name, UnitCode = unitCode, Quantity = quantity,
                UnitPrice = unitPrice, LineTotalAmount = lineTotalAmount, TaxType = taxType,
                CategoryCode = categoryCode, TaxPercent = taxPercent });
        }

        public void AddApplicableTradeTax(decimal basisAmount, decimal percent, decimal taxAmount, TaxTypes typeCode,
            TaxCategoryCodes categoryCode, decimal? allowanceChargeBasisAmount,
            TaxExemptionReasonCodes? exemptionReasonCode, string exemptionReason)
        {
            Taxes.Add(new TradeTax { BasisAmount = basisAmount, Percent = percent, TaxAmount = taxAmount,
                TypeCode = typeCode, CategoryCode = categoryCode,
                AllowanceChargeBasisAmount = allowanceChargeBasisAmount,
                ExemptionReasonCode = exemptionReasonCode, ExemptionReason = exemptionReason });
        }

        public void SetPaymentMeans(PaymentMeansTypeCodes code) => PaymentMeans = code;

        public void SetPaymentMeansSepaDirectDebit(string sepaCreditorIdentifier, string sepaMandateReference)
        {
            PaymentMeans = PaymentMeansTypeCodes.SEPADirectDebit;
            CreditorId = sepaCreditorIdentifier;
            MandateId = sepaMandateReference;
        }

        public void AddDebitorFinancialAccount(string iban) => DebtorIban = iban;

        public void AddCreditorFinancialAccount(string iban, string accountName = null)
        {
            CreditorIban = iban;
            CreditorAccountName = accountName;
        }

        public void AddTradePaymentTerms(string description, DateTime? dueDate) =>
            PaymentTerms.Add(new KeyValuePair<string, DateTime?>(description, dueDate));

        public void SetTotals(decimal lineTotalAmount, decimal taxBasisTotalAmount, decimal taxTotalAmount,
            decimal grandTotalAmount, decimal duePayableAmount, decimal? roundingAmount = null)
        {
            LineTotalAmount = lineTotalAmount;
            TaxBasisAmount = taxBasisTotalAmount;
            TaxTotalAmount = taxTotalAmount;
            GrandTotalAmount = grandTotalAmount;
            DuePayableAmount = duePayableAmount;
            RoundingAmount = roundingAmount;
        }

        /// <summary>Writes the invoice as UTF-8 CII XML into the stream (left open).</summary>
        public void Save(Stream stream, ZUGFeRDVersion version, Profile profile, ZUGFeRDFormats format,
            InvoiceOptions options)
        {
            // The format argument is ignored and CII is always written, whereas the library writes
            // UBL when ZUGFeRDFormats.UBL is passed.
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
                new CiiWriter(options).Write(this, version, profile).Save(writer);
        }
    }
}
