/*
 * Collects an invoice's summary amounts, all starting at zero, plus a per-tax breakdown in Taxes,
 * whose list can be filled but not replaced.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SELSANEX.Services.Shared;

namespace SELSANEX.Services.Service
{
    [ComVisible(false)]
    public class EInvoiceTotals
    {
        public decimal LineTotalAmount = 0m;
        public decimal TaxBasisAmount = 0m;
        public decimal TaxTotalAmount = 0m;
        public decimal GrandTotalAmount = 0m;
        public decimal RoundingAmount = 0m;
        public decimal DuePayableAmount = 0m;
        public readonly List<EInvoiceTax> Taxes = new List<EInvoiceTax>();
    }
}
