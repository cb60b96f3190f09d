/*
 * COM-visible invoice line holding an amount in cents and a date. ComMapper sets Date to
 * default(DateTime), 0001-01-01, when the response has no date.
 */
using System;
using System.Runtime.InteropServices;

namespace MELROFEN.Client.ClubCollectCOM
{
    /// <summary>
    /// Rechnungsposition einer ClubCollectInvoice
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("EFEC98DE-3CD7-47BC-A20F-B6172B164F44"), ComVisible(true)]
    public class ClubCollectInvoiceLine
    {
        public string LineId { get; set; }
        public string LineType { get; set; }
        public int AmountCents { get; set; }
        public string Description { get; set; }
        public DateTime Date { get; set; }
    }
}
