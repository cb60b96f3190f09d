/*
 * Declares the dual COM interface through which COM clients authenticate with a user name and API
 * key, read the company, read, create and delete imports, and read and create invoices, all as the
 * COM classes of the ClubCollectCOM namespace.
 */
using MELROFEN.Client.ClubCollectCOM;
using MELROFEN.Client.Response;
using System.Runtime.InteropServices;

namespace MELROFEN.Client.COM
{
    /// <summary>
    /// COM-Schnittstelle der Clients für den Vereinsbeitragsabgleich
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("94208E1D-29DD-46FD-936A-1356FD6F2DAA")]
    public interface IClubCollectClient
    {
        /// <summary>
        /// Late-bound callers bind to these DispIds, so renumbering one breaks them.
        /// </summary>
        [DispId(1)]
        ApiResponse AuthenticateApiKey(string username, string apikey);

        [DispId(2)]
        ClubCollectCompany GetCompany();

        [DispId(3)]
        ClubCollectImport GetImport(string importId);

        [DispId(4)]
        ClubCollectImport CreateImport(string importname);

        [DispId(5)]
        ApiResponse DeleteImport(string importId);

        [DispId(6)]
        ClubCollectInvoice GetInvoice(string invoiceId);

        [DispId(7)]
        ClubCollectInvoice CreateInvoice(ClubCollectInvoice invoice);
    }
}
