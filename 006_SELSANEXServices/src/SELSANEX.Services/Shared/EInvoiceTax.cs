/*
 * Describes one invoice tax entry: category, rate, basis and tax amount, plus exemption reason and
 * code, which start as null.
 */
using System.Runtime.InteropServices;
using SELSANEX.Services.Shared;

namespace SELSANEX.Services.Shared
{
    [ComVisible(false)]
    public class EInvoiceTax
    {
        public string Category;
        public decimal Percent = 0m;
        public decimal BasisAmount = 0m;
        public decimal TaxAmount = 0m;
        public string ExemptionReason = null;
        public string ExemptionCode = null;
    }
}
