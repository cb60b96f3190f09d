using MELROFEN.Client.ClubCollectCOM;
using System.Runtime.InteropServices;

namespace MELROFEN.Client.COM
{
    /// <summary>
    /// Fabrik für Klassen von Funktionalität im Vereinsbeitragsabgleich
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("47D0A086-59BE-45DF-A20F-0F9FF26571DA"), ComVisible(true)]
    [ProgId("MELROFEN.ClubCollectFactory")]
    public class ClubCollectFactory : IClubCollectFactory
    {
        /// <summary>
        /// Returns a new initalized Company
        /// </summary>
        /// <returns></returns>
        public ClubCollectCompany NewCompany()
        {
            // Each call builds a new, independent instance and the factory keeps no state, so COM
            // callers never share an object between two calls.
            return new ClubCollectCompany();
        }

        /// <summary>
        /// Dim a ClubCollectImport  as ClubCollectImport
        /// Set a=A_Fabrik.NewImport()
        /// </summary>
        /// <returns></returns>
        public ClubCollectImport NewImport()
        {
            return new ClubCollectImport();
        }

        /// <summary>
        /// Dim a ClubCollectInvoice  as ClubCollectInvoice
        /// Set a=A_Fabrik.NewInvoice()
        /// </summary>
        /// <returns></returns>
        public ClubCollectInvoice NewInvoice()
        {
            return new ClubCollectInvoice();
        }

        /// <summary>
        /// Dim a ClubCollectInvoice  as ClubCollectInvoiceLine
        /// Set a=A_Fabrik.NewInvoiceLine()
        /// </summary>
        /// <returns></returns>
        public ClubCollectInvoiceLine NewInvoiceLine()
        {
            // Same pattern as the other factory methods: one fresh object per call, which the
            // caller fills and owns.
            return new ClubCollectInvoiceLine();
        }
    }
}
