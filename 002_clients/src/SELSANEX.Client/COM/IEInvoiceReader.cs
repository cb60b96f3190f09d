/*
 * Defines the late-bound COM contract through which COM callers read an electronic invoice. Load
 * takes a file path, SaveXml takes an output path, and read-only properties expose the header,
 * party, total, payment and bank fields. Tax entries and line items are reached by pairing
 * TaxCount or LineCount with GetTax or GetLine.
 */
using System;
using System.Runtime.InteropServices;

namespace SELSANEX.Client.COM
{
    /// <summary>
    /// The Guid fixes the interface identity registered with COM, so changing it leaves COM clients
    /// bound to the old identifier unable to find this interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("671CC20A-DED1-466F-BCDB-DAFC385816E7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEInvoiceReader
    {
        /// <summary>
        /// IDispatch callers resolve member names to these dispatch ids, so each value must stay
        /// unique within the interface. The ids are grouped in ranges (0-5, 10-14, 20-27 and so
        /// on), with gaps between the groups.
        /// </summary>
        [DispId(0)]
        ComResult Load(string path);

        [DispId(1)]
        ComResult SaveXml(string path);

        [DispId(2)]
        bool IsLoaded { get; }

        [DispId(3)]
        bool IsPdf { get; }

        [DispId(4)]
        string Format { get; }

        [DispId(5)]
        string Profile { get; }

        [DispId(10)]
        string InvoiceNo { get; }

        [DispId(11)]
        DateTime InvoiceDate { get; }

        [DispId(12)]
        string InvoiceTypeCode { get; }

        [DispId(13)]
        string Currency { get; }

        [DispId(14)]
        string Notes { get; }

        [DispId(20)]
        string SellerName { get; }

        [DispId(21)]
        string SellerStreet { get; }

        [DispId(22)]
        string SellerZip { get; }

        [DispId(23)]
        string SellerCity { get; }

        [DispId(24)]
        string SellerCountry { get; }

        [DispId(25)]
        string SellerVatId { get; }

        [DispId(26)]
        string SellerTaxNo { get; }

        [DispId(27)]
        string SellerEmail { get; }

        [DispId(30)]
        string BuyerName { get; }

        [DispId(31)]
        string BuyerReference { get; }

        [DispId(40)]
        double LineTotalAmount { get; }

        [DispId(41)]
        double TaxBasisAmount { get; }

        [DispId(42)]
        double TaxTotalAmount { get; }

        [DispId(43)]
        double GrandTotalAmount { get; }

        [DispId(44)]
        double DuePayableAmount { get; }

        [DispId(50)]
        DateTime DueDate { get; }

        [DispId(51)]
        string PaymentTermsText { get; }

        [DispId(52)]
        string PaymentMeansCode { get; }

        [DispId(53)]
        string PaymentReference { get; }

        [DispId(54)]
        string SellerIban { get; }

        [DispId(55)]
        string SellerBic { get; }

        [DispId(60)]
        int TaxCount { get; }

        [DispId(61)]
        ComEInvoiceTax GetTax(int index);

        [DispId(62)]
        int LineCount { get; }

        [DispId(63)]
        ComEInvoiceLine GetLine(int index);
    }
}
