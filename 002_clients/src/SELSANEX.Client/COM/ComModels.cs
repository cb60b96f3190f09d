/*
 * Plain field-only classes that carry results and data across the COM boundary. ComResult and
 * ComDialogResult are COM-visible with AutoDual interfaces, so clients see their public fields
 * directly. ComDialogArrayResult and ComEInvoiceLine are marked as not COM-visible.
 */
using System.Runtime.InteropServices;
using SELSANEX.Services.Shared;

namespace SELSANEX.Client.COM
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("16B64211-1103-4DA7-BA2C-38D5663C7898")]
    public class ComDialogResult
    {
        public StatusCode Result;
        public string Message;
        public string ReturnValue;
        public string FileName;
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
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("16B64211-1103-4DA7-BA2C-38D5663C7897")]
    public class ComResult
    {
        public StatusCode Result;
        public string Message;
        /// <summary>
        /// Optional payload. In these classes it holds cipher or plain text, the detected e-invoice
        /// format after a load, or the diagnostic assembly list.
        /// </summary>
        public string Data;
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
