using System;
using System.Runtime.InteropServices;

namespace SELSANEX.Client.COM
{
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
        /// <summary>
        /// These are binary doubles; compare with a tolerance, since 0.1 + 0.2 is not exactly 0.3.
        /// </summary>
        public double Percent;
        public double BasisAmount;
        public double TaxAmount;

        public string ExemptionReason;  // empty when not provided
        public string ExemptionCode;
    }
}
