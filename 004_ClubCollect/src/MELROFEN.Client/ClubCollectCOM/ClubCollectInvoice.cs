/*
 * COM-visible invoice with customer fields and a private list of lines. ComMapper fills it from a
 * response and turns it into a post request. Lines can only be added, not removed, and they keep
 * the order in which they were added.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MELROFEN.Client.ClubCollectCOM
{
    /// <summary>
    /// Rechnung im Vereinsbeitragsabgleich mit Kundendaten und Positionen
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("0DEA20AC-B3CF-4CE4-B675-11AA996A444E"), ComVisible(true)]
    public class ClubCollectInvoice
    {
        /// <summary>
        /// InvoiceLines copies this list into a new array on every read, so changing the returned
        /// array leaves the invoice unchanged.
        /// </summary>
        private readonly List<ClubCollectInvoiceLine> _invoiceLines = new List<ClubCollectInvoiceLine>();

        public string InvoiceId { get; set; }
        public string ImportId { get; set; }
        public string InvoiceNumber { get; set; }
        public string ExternalInvoiceNumber { get; set; }
        public string ClubMembershipNumber { get; set; }
        public string Reference { get; set; }
        public string Locale { get; set; }
        public int AmountTotalCents { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerStreet { get; set; }
        public string CustomerZipcode { get; set; }
        public string CustomerCity { get; set; }
        public string CustomerCountry { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerPhoneNumber { get; set; }

        /// <summary>
        /// Positionen der Rechnung
        /// </summary>
        public ClubCollectInvoiceLine[] InvoiceLines => _invoiceLines.ToArray();

        /// <summary>
        /// Fügt der Rechnung eine Position hinzu
        /// </summary>
        public void AddInvoiceLine(ClubCollectInvoiceLine line)
        {
            // Lines are stored as given, without null or duplicate checks.
            _invoiceLines.Add(line);
        }
    }
}
