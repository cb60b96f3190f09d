using System;
using System.Runtime.InteropServices;

namespace SELSANEX.Client.COM
{
    /// <summary>
    /// COM facade for the ZUGFeRD e-invoice converter: build the invoice field
    /// by field, then Validate() and SaveAsXML(). All fault / warning text comes
    /// back in ComResult.Message.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("A2CA40A1-9B20-4E7B-904F-E220916CB03E")]
    public interface IZugferdConverter
    {
        // --- Invoice ---
        [DispId(0)]
        ComResult Create(string invoiceNo, DateTime invoiceDate, string invoiceName);

        // --- Seller (issuer) ---
        [DispId(1)]
        ComResult SetSeller(string name, string street, string zip, string city, string country);

        [DispId(2)]
        ComResult SetSellerTaxIds(string registerNo, string registerCourt, string vatId, string taxNo);

        [DispId(3)]
        ComResult SetSellerContact(string name, string phone, string email);

        // --- Buyer ---
        [DispId(4)]
        ComResult SetBuyer(string name, string street, string zip, string city, string country);

        [DispId(5)]
        ComResult SetBuyerVatId(string vatId);

        [DispId(6)]
        ComResult SetLeitwegId(string leitwegId);

        // --- Line items ---
        // taxCategory "S"= standard rate (use taxPercent), "E"/"Z"/"AE" = exemption
        // categories where taxPercent 0 is correct (see ZugferdService.AddLineItem).
        [DispId(7)]
        ComResult AddLineItem(string description, decimal quantity, string unit,
                              decimal grossAmount, decimal taxPercent, string taxCategory,
                              string exemptionReason);

        // --- Free text / dates / payment ---
        [DispId(8)]
        ComResult AddNote(string note);

        [DispId(9)]
        ComResult SetPaymentTerms(string description, DateTime dueDate);

        [DispId(10)]
        ComResult SetServicePeriod(DateTime startDate, DateTime endDate);

        [DispId(11)]
        ComResult SetDeliveryDate(DateTime deliveryDate);

        [DispId(12)]
        ComResult SetCreditNote(string precedingInvoiceNo, DateTime precedingInvoiceDate);

        // paymentType: "KREDITUEBERWEISUNG" | "SEPALASTSCHRIFT" | free-form fallback
        [DispId(13)]
        ComResult SetPayment(string paymentType, string sellerIban, string sellerAccountHolder,
                             string creditorId, string mandateId, string debtorIban);

        // --- Version/profile AFTER all content, rightmost wins ---
        [DispId(14)]
        ComResult SetVersion(string version);   // "2.3.3" (default) | "2.2.0" (literal fallback)

        [DispId(15)]
        ComResult SetProfile(string profile);   // e.g. "EN16931" (default for business invoices)


        // --- Validate / save ---
        [DispId(16)]
        ComResult Validate();

        [DispId(17)]
        ComResult SaveAsXML(string outputFilePath);

        // --- Totals / taxes (read-only) ---
        // Read-only properties expose DOUBLE for maximum VBA/VB.NET compatibility -
        // decimal does not marshal as a plain COM value in some automation stacks.
        [DispId(18)]
        double LineTotalAmount { get; }

        [DispId(19)]
        double TaxTotalAmount { get; }

        [DispId(20)]
        double GrandTotalAmount { get; }

        [DispId(21)]
        double RoundingAmount { get; }

        [DispId(22)]
        double DuePayableAmount { get; }

        [DispId(23)]
        int TaxCount { get; }

        [DispId(24)]
        ComEInvoiceTax GetTax(int index);   // 1-based index; null if out of range

        // --- Selected ZUGFeRD standard ---
        [DispId(25)]
        string Version { get; }   // e.g. "2.3.3"

        [DispId(26)]
        string Profile { get; }   // e.g. "EN16931"

    }

    /// <summary>
    /// COM-visible value object mirroring SELSANEX.Services.Shared.EInvoiceTax.
    /// Percent/BasisAmount/TaxAmount are double (not decimal) for VBA/VB.NET
    /// automation compatibility.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A2CA40A1-9B20-4E7B-904F-E220916CB03D")]
    public class ComEInvoiceTax
    {
        public string Category;         // tax category code (e.g. "S", "AE")
        public double Percent;
        public double BasisAmount;
        public double TaxAmount;

        public string ExemptionReason;  // empty when not provided
        public string ExemptionCode;
    }
}
