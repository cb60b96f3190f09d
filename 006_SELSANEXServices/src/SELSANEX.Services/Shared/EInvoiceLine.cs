using System.Runtime.InteropServices;

namespace SELSANEX.Services.Shared
{
    /// <summary>Eine Rechnungsposition, wie sie aus einer E-Rechnung (CII oder UBL) gelesen wurde.</summary>
    [ComVisible(false)]
    public class EInvoiceLine
    {
        public string LineId;
        public string Name;
        public string Description;
        public decimal Quantity = 0m;
        public string UnitCode;
        public decimal NetUnitPrice = 0m;
        public decimal NetAmount = 0m;
        public string TaxCategory;
        public decimal TaxPercent = 0m;
    }
}
