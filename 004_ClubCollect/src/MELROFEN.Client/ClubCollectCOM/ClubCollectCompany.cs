/*
 * COM-visible data holder for a company, filled by ComMapper.MapCompany; AutoDual exposes its
 * properties to both early- and late-bound COM callers.
 */
using System.Runtime.InteropServices;

namespace MELROFEN.Client.ClubCollectCOM
{
    /// <summary>
    /// Verein (Company) im Vereinsbeitragsabgleich
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("F8FA4DA3-C3B0-47AF-B279-AEF4AD2A7681"), ComVisible(true)]
    public class ClubCollectCompany
    {
        public string CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string Currency { get; set; }
        public string Locale { get; set; }
        public string CountryCode { get; set; }
    }
}
