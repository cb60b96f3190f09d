/*
 * COM-visible data holder for an import, filled by ComMapper.MapImport. Amounts are whole cents as
 * int, so 12.50 is stored as 1250.
 */
using System.Runtime.InteropServices;

namespace MELROFEN.Client.ClubCollectCOM
{
    /// <summary>
    /// Import (Sammlung von Rechnungen) im Vereinsbeitragsabgleich
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("CBBD1E25-9613-4355-B652-8DE5F1330D62"), ComVisible(true)]
    public class ClubCollectImport
    {
        public string ImportId { get; set; }
        public string Title { get; set; }
        public int PrepaidAmountCents { get; set; }
        public int SettledAmountCents { get; set; }
    }
}
