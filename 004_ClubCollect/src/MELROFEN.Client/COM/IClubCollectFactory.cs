/*
 * Dual COM interface whose methods give COM clients new, empty company, import, invoice and
 * invoice-line objects to fill and pass to the client interface.
 */
using MELROFEN.Client.ClubCollectCOM;
using System.Runtime.InteropServices;

namespace MELROFEN.Client.COM
{
    /// <summary>
    /// COM-Schnittstelle der Fabrik für den Vereinsbeitragsabgleich
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("669203F1-D1CA-427E-8F85-9F4349EB0819")]
    public interface IClubCollectFactory
    {
        [DispId(1)]
        ClubCollectCompany NewCompany();

        [DispId(2)]
        ClubCollectImport NewImport();

        [DispId(3)]
        ClubCollectInvoice NewInvoice();

        [DispId(4)]
        ClubCollectInvoiceLine NewInvoiceLine();
    }
}
