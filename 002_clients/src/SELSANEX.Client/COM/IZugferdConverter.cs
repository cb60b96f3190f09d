using System;
using System.Runtime.InteropServices;

namespace SELSANEX.Client.COM
{
    /// <summary>
    /// Defines the COM interface for the ZugferdConverter class, used to create ZUGFeRD compliant
    /// invoices.
    /// </summary>
    [ComVisible(true)]
    [Guid("A9B7C2FB-86D7-4CE7-BF8D-11A4C48EBEF8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IZugferdConverter
    {

        /// <summary>
        /// Creates a ZUGFeRD Invoice compliant document with specified values.
        /// </summary>
        /// <param name="invoiceNo">The number assigned by the seller to the invoice.</param>
        /// <param name="invoiceDate">The transaction date/time of the invoice.</param>
        /// <param name="invoiceName">The textual name of the document e.g. Invoice.</param>
        /// <returns>The result of the call.</returns>
        [DispId(0)]
        ComResult Create(
            string invoiceNo,
            DateTime invoiceDate,
            string invoiceName);

        /// <summary>
        /// Sets the company details of the Seller company in the invoice.
        /// </summary>
        /// <param name="name">The trading name of the seller.</param>
        /// <param name="street">The first line of the street address of the seller.</param>
        /// <param name="zip">The ZIP code of the company address.</param>
        /// <param name="city">The city of the company address.</param>
        /// <param name="country">The country code of the company address.</param>
        /// <returns>The result of the call.</returns>
        [DispId(1)]
        ComResult SetSeller(
            string name,
            string street,
            string zip,
            string city,
            string country);

        /// <summary>
        /// Sets the register identifiers and the VAT and Tax numbers of the seller.
        /// </summary>
        /// <param name="registerNo">The company register number.</param>
        /// <param name="registerCourt">The company register court.</param>
        /// <param name="vatId">The sellers VAT number for the company.</param>
        /// <param name="taxNo">The sellers tax number for the company.</param>
        /// <returns>The result of the call.</returns>
        [DispId(2)]
        ComResult SetSellerTaxIds(
            string registerNo,
            string registerCourt,
            string vatId,
            string taxNo);

        /// <summary>
        ///  Sets the sellers contact details for the invoice.
        /// </summary>
        /// <param name="name">The name of the seller contact person.</param>
        /// <param name="phone">The direct phone number to call for the invoice.</param>
        /// <param name="email">The email to use when enquiring about this invoice.</param>
        /// <returns>The result of the call.</returns>
        [DispId(3)]
        ComResult SetSellerContact(
            string name,
            string phone,
            string email);

        /// <summary>
        /// Sets the company details of the buyer company in the invoice.
        /// </summary>
        /// <param name="name">The trading name of the Buyer company.</param>
        /// <param name="street">The street address of the buyer company.</param>
        /// <param name="zip">The zip code of the buyer company.</param>
        /// <param name="city">The city of the buyer company.</param>
        /// <param name="country">The country code of the buyer company.</param>
        /// <returns>The result of the call.</returns>
        [DispId(4)]
        ComResult SetBuyer(
            string name,
            string street,
            string zip,
            string city,
            string country);

        /// <summary>
        /// Sets the company buyer VAT id for the invoice.
        /// </summary>
        /// <param name="vatId">The VAT Id of the buyer company.</param>
        /// <returns>The result of the call.</returns>
        [DispId(5)]
        ComResult SetBuyerVatId(string vatId);

        /// <summary>
        /// Sets the buyer reference (Leitweg-ID) for the customer.
        /// </summary>
        /// <param name="leitwegId">The buyer reference for the customer.</param>
        /// <returns>The result of the call.</returns>
        [DispId(6)]
        ComResult SetLeitwegId(string leitwegId);

        /// <summary>
        /// Adds a line item to the invoice.
        /// </summary>
        /// <param name="description">The name of the line item product.</param>
        /// <param name="quantity">The quantity sold.</param>
        /// <param name="unit">The unit of measure e.g Piece, Ea.</param>
        /// <param name="grossAmount">The line item gross amount.</param>
        /// <param name="taxPercent">The tax rate percentage that applies to this line item.</param>
        /// <param name="taxCategory">A ZUGFeRD Tax category code specifying the tax category for this line item.</param>
        /// <param name="exemptionReason">The reason for a tax exemption if applicable otherwise empty.</param>
        /// <returns>The result of the call.</returns>
        [DispId(7)]
        ComResult AddLineItem(
            string description,
            decimal quantity,
            string unit,
            decimal grossAmount,
            decimal taxPercent,
            string taxCategory,
            string exemptionReason);

        /// <summary>
        /// Adds a note to the ZUGFeRD invoice.
        /// </summary>
        /// <param name="note">The note text to add to the invoice.</param>
        /// <returns>The result of the call.</returns>
        [DispId(8)]
        ComResult AddNote(string note);

        /// <summary>
        /// Sets the text and payment due date for the invoice.
        /// </summary>
        /// <param name="description">The textual contents of the payment details for the invoice e.g "cash on delivery"</param>
        /// <param name="dueDate">The date that the payment must be made by.</param>
        /// <returns>The result of the call.</returns>
        [DispId(9)]
        ComResult SetPaymentTerms(string description, DateTime dueDate);

        /// <summary>
        /// Sets the start and end of the service period of the invoice.
        /// </summary>
        /// <param name="startDate">The start date of the service period.</param>
        /// <param name="endDate">The end date of the service period.</param>
        /// <returns>The result of the call.</returns>
        [DispId(10)]
        ComResult SetServicePeriod(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Sets the method of payment e.g credit transfer, cash on delivery etc.
        /// </summary>
        /// <param name="paymentType">The payment type.</param>
        /// <param name="sellerIban">The IBAN of the sellers bank account.</param>
        /// <param name="sellerAccountHolder">The name of the bank account holder.</param>
        /// <param name="creditorId">The SEPA creditor id.</param>
        /// <param name="mandateId">The mandate Id for this direct debit.</param>
        /// <param name="debtorIban">The account to debit e.g for a SEPA direct debit transfer.</param>
        /// <returns>The result of the call.</returns>
        [DispId(11)]
        ComResult SetPayment(
            string paymentType,
            string sellerIban,
            string sellerAccountHolder,
            string creditorId,
            string mandateId,
            string debtorIban);

        /// <summary>
        /// Sets the ZUGFeRD document version to be created.
        /// </summary>
        /// <param name="version">The version string of the ZUGFeRD document.</param>
        /// <returns>The result of the call.</returns>
        [DispId(12)]
        ComResult SetVersion(string version);

        /// <summary>
        /// Sets the document profile type e.g EN16931 or BASIC.
        /// </summary>
        /// <param name="profile">The version profile e.g en16931.</param>
        /// <returns>The result of the call.</returns>
        [DispId(13)]
        ComResult SetProfile(string profile);

        /// <summary>
        /// Validates the ZUGFeRD document.
        /// </summary>
        /// <returns>The result of the validation.</returns>
        [DispId(14)]
        ComResult Validate();

        /// <summary>
        /// Saves the current state of the ZUGFeRD invoice to specified location.
        /// </summary>
        /// <param name="outputFilePath">The file name and optional path to save the XML to.</param>
        /// <returns>The result of the call.</returns>
        [DispId(15)]
        ComResult SaveAsXML(
            string outputFilePath);

        /// <summary>
        /// Gets the total amount of the invoice line items.
        /// </summary>
        [DispId(16)]
        double LineTotalAmount { get; }

        /// <summary>
        /// Gets the total tax amount of the invoice.
        /// </summary>
        [DispId(17)]
        double TaxTotalAmount { get; }

        /// <summary>
        /// Gets the grand total amount of the invoice.
        /// </summary>
        [DispId(18)]
        double GrandTotalAmount { get; }

        /// <summary>
        /// Gets the rounding amount of the invoice.
        /// </summary>
        [DispId(19)]
        double RoundingAmount { get; }

        /// <summary>
        /// Gets the amount due for payment.
        /// </summary>
        [DispId(20)]
        double DuePayableAmount { get; }

        /// <summary>
        /// Gets the number of tax entries in the invoice.
        /// </summary>
        [DispId(21)]
        int TaxCount { get; }

        /// <summary>
        /// Gets a tax entry of the invoice.
        /// </summary>
        /// <param name="index">The zero based index of the tax entry in the invoice.</param>
        /// <returns>The tax entry at the given index.</returns>
        [DispId(22)]
        ComEInvoiceTax GetTax(int index);

        /// <summary>
        /// Gets the version of the ZUGFeRD invoice.
        /// </summary>
        [DispId(23)]
        string Version
        {
            // Version is get-only on this interface. Dispatch callers change it only through
            // SetVersion (DispId 12), and reading it is a separate property-get on DispId 23.
            // Giving the property a setter would add a property-put on DispId 23 alongside the
            // existing method, so callers would see two ways to set the version. Keep the getter
            // and SetVersion as the pair callers use.
            get;
        }

        /// <summary>
        /// Gets the profile type of the invoice.
        /// </summary>
        [DispId(24)]
        string Profile
        {
            // Profile follows the same pattern as Version: it is read through a property-get on
            // DispId 24 and changed only through SetProfile (DispId 13). Because callers bind by
            // DispId, moving this getter or SetProfile to another number breaks existing scripts,
            // even though the declaration order here does not matter.
            get;
        }

        /// <summary>
        /// Sets the delivery date of the service or product.
        /// </summary>
        /// <param name="deliveryDate">The date of delivery.</param>
        /// <returns>The result of the call.</returns>
        [DispId(25)]
        ComResult SetDeliveryDate(
            DateTime deliveryDate);
        /// <summary>
        /// Sets the preceding invoice reference for a credit note.
        /// </summary>
        /// <param name="precedingInvoiceNo">The invoice number of the original invoice being credited.</param>
        /// <param name="precedingInvoiceDate">The date of the original invoice being credited.</param>
        /// <returns>The result of the call.</returns>
        [DispId(26)]
        ComResult SetCreditNote(string precedingInvoiceNo, DateTime precedingInvoiceDate);
    }
}
