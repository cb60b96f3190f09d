/*
 * Stands in for the live client behind the same IClubCollectClient interface, answering every call
 * with built-in data and making no network requests. Only AuthenticateApiKey changes state: one
 * fixed username and key pair replaces _auth with a token. After that, GetImport, CreateImport,
 * DeleteImport and GetInvoice return filled objects; before it they return empty objects or an
 * HttpStatusCode of -1. GetCompany and CreateInvoice skip the token check and always return data.
 */
using MELROFEN.Client.Response;
using System;
using System.Runtime.InteropServices;
using MELROFEN.Client.ClubCollectCOM;

namespace MELROFEN.Client.COM
{
    /// <summary>
    /// ComVisible(false) keeps this class out of COM registration, even though it carries a Guid
    /// and ProgId, unlike ClubCollectClient.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("FB3EC830-FD16-4E84-89EB-32C3A1EE3CB7"), ComVisible(false)]
    [ProgId("MELROFEN.ClubCollectMockupClient")]
    public class ClubCollectMockupClient : IClubCollectClient
    {
        /// <summary>
        /// Starts with a null Token, which is what the other methods test to decide whether a login
        /// happened.
        /// </summary>
        private AuthenticateResponse _auth = new AuthenticateResponse();

        /// <summary>
        /// Authentifizieren gegen webapi. Vor allen anderen Anfragen aufrufen. Achtung Assembly muss von [ComVisible(true)] sein.
        /// </summary>
        /// <param name="apikey">Vereinsmeisterlizenzschlüssel</param>
        /// <returns></returns>
        public ApiResponse AuthenticateApiKey(string username, string apikey)
        {
            // Any other pair returns -1 without touching _auth, so an earlier successful login
            // stays in effect.
            if (username == "glssandbox" && apikey == "superfox")
            {
                _auth = new AuthenticateResponse() { CompanyID = "47110815", Token = "kldjfsdlfjlksdjfksdjfklsdjfkl", Success = true, StatusCode = 200, Username = username };

                return new ApiResponse() { HttpStatusCode = 200 };

            }
            else
            {
                return new ApiResponse() { HttpStatusCode = -1 };
            }


        }

        /// <summary>
        /// Returns the company for the login user
        /// </summary>
        /// <returns></returns>
        public ClubCollectCompany GetCompany()
        {
            return new ClubCollectCompany()
            {
                CompanyId = "47110815",
                Locale = "de",
                Currency = "EUR",
                CountryCode = "DE",
                CompanyName = "Demo Sandbox Mockup User"
            };
        }

        /// <summary>
        /// Gets a specific Import with id. Auth must be given.
        /// </summary>
        /// <param name="importId"></param>
        /// <returns></returns>
        public ClubCollectImport GetImport(string importId)
        {
            if (_auth.Token != null)
            {
                // The id is echoed back unchanged and both amounts are zero, whatever importId
                // holds.
                return new ClubCollectImport()
                {
                    ImportId = importId,
                    PrepaidAmountCents = 0,
                    SettledAmountCents = 0,
                    Title = "Dummy Import"
                };
            }

            return new ClubCollectImport();             
        }

        /// <summary>
        /// Create a Import. Returns the complete clubcollect Import
        /// </summary>
        /// <param name="importname"></param>
        /// <returns></returns>
        public ClubCollectImport CreateImport(string importname)
        {
            if (_auth.Token != null)
            {
                // Each call gets a new random GUID as ImportId, so two calls with the same name
                // give different imports.
                return new ClubCollectImport()
                {
                    ImportId = Guid.NewGuid().ToString(),
                    PrepaidAmountCents = 0,
                    SettledAmountCents = 0,
                    Title = importname
                };
            }

            return new ClubCollectImport();
        }

        /// <summary>
        /// DeleteImport
        /// </summary>
        /// <param name="importId"></param>
        /// <returns></returns>
        public ApiResponse DeleteImport(string importId)
        {
            if (_auth.Token != null)
            {
                // Reports 200 for any id once logged in, and nothing is removed.
                return new ApiResponse() { HttpStatusCode = 200 };
            }

            return new ApiResponse() { HttpStatusCode = -1, Content = "Auth required" };
        }

        /// <summary>
        /// Holt eine Rechnung aus Mail Vereinsbeitragsabgleich
        /// </summary>
        /// <param name="invoiceId"></param>
        /// <returns></returns>
        public ClubCollectInvoice GetInvoice(string invoiceId)
        {
            if (_auth.Token != null)
            {
                // AmountTotalCents of 300 matches the two lines added below (100 + 200). ImportId
                // is a new GUID on every call, so repeated fetches of the same invoiceId differ in
                // that field.
                ClubCollectInvoice invoice = new ClubCollectInvoice
                {
                    InvoiceId = invoiceId,
                    AmountTotalCents = 300,
                    CustomerCountry = "DE",
                    CustomerEmail = "mockup@clubsuite.example",
                    CustomerCity = "Musterstadt",
                    CustomerZipcode = "12345",
                    CustomerFirstName = "Test",
                    CustomerLastName = "Mustermann",
                    CustomerStreet = "Mustergasse",
                    ImportId = Guid.NewGuid().ToString(),
                    ExternalInvoiceNumber = "47110815",
                    InvoiceNumber = "12345678",
                    CustomerPhoneNumber = "",
                    Reference = "Testrechnung",
                    ClubMembershipNumber = "12345",
                    Locale = "de"

                };

                // Line dates are local DateTime.Now at the moment of the call, so they change
                // between calls.
                ClubCollectInvoiceLine line1 = new ClubCollectInvoiceLine()
                {
                    AmountCents = 100,
                    Description = "Testposition 1",
                    LineId = "1",
                    LineType = "INVOICE-LINE",
                    Date = DateTime.Now
                };
                invoice.AddInvoiceLine(line1);

                ClubCollectInvoiceLine line2 = new ClubCollectInvoiceLine()
                {
                    AmountCents = 200,
                    Description = "Testposition 2",
                    LineId = "2",
                    LineType = "INVOICE-LINE",
                    Date = DateTime.Now
                };
                invoice.AddInvoiceLine(line2);

                return invoice;
            }

            return new ClubCollectInvoice();
        }

        /// <summary>
        /// Schickt eine Invoice als Rechnung in MVBA
        /// </summary>
        /// <param name="invoice"></param>
        public ClubCollectInvoice CreateInvoice(ClubCollectInvoice invoice)
        {
            // No login check happens here. The caller's own object is mutated, given a new GUID as
            // InvoiceId, and that same instance is returned.
            invoice.InvoiceId = Guid.NewGuid().ToString();

            return invoice;
        }
    }
}
