using System.Runtime.InteropServices;
using SELSANEX.Services.Shared;

namespace SELSANEX.Client.COM
{
    [ComVisible(false)]
    public class ComDialogResult
    {
        public StatusCode Result;
        public string Message;
        public string ReturnValue;
    }

    [ComVisible(false)]
    public class ComDialogArrayResult
    {
        public StatusCode Result;
        public string Message;
        public string[] ReturnValues;
    }

    /// <summary>
    /// Ergebnis eines COM-Aufrufs: Statuscode, Meldung und optionale Daten.
    /// </summary>
    [ComVisible(false)]
    public class ComResult
    {
        public StatusCode Result;
        public string Message;
        public string Data;
    }

    [ComVisible(false)]
    public class ComEInvoiceTax
    {
        public string Category;
        public double Percent;
        public double BasisAmount;
        public double TaxAmount;
        public string ExemptionReason;
        public string ExemptionCode;
    }

    [ComVisible(false)]
    public class ComEInvoiceLine
    {
        public string LineId;
        public string Name;
        public string Description;
        public double Quantity;
        public string UnitCode;
        public double NetUnitPrice;
        public double NetAmount;
        public string TaxCategory;
        public double TaxPercent;
    }
}
