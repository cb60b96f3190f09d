/*
 * Runs the client library against a live HTTP service set by MELROFEN_API_URL and checks what
 * comes back: status codes, content strings and the fields of company, import and invoice objects.
 * Most tests call the clients through their COM interfaces (IWebApiClient, IClubCollectClient).
 * SignedIn gives the import and invoice tests an authenticated client, NewInvoice builds one fixed
 * two-line invoice, and AssertSameInvoice checks a returned invoice against it field by field. The
 * last tests cover calls made without a valid token, several clients running at once on the shared
 * HttpClient, and the mockup client.
 */
using MELROFEN.Client;
using MELROFEN.Client.ClubCollectCOM;
using MELROFEN.Client.COM;
using System;
using System.Linq;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Xunit;

namespace MELROFEN.Tests
{
    /// <summary>
    /// Jobs of MELROFEN.Client through its COM interfaces against the stand-in stubs/ClubSuiteApi, which test.sh starts
    /// with user "kasse", key "geheim-4711", company 4711 "TSV Musterstadt e.V." and version 5.3.0 at MELROFEN_API_URL.
    /// One class: the clients share one HttpClient per process, like the single-threaded desktop program.
    /// </summary>
    public class ClubSuiteApiTests
    {
        private const string User = "kasse";
        private const string Key = "geheim-4711";
        /// <summary>
        /// The variable is joined directly to "updateinfo", so it must end with a slash. If it is
        /// unset, the null joins as empty and the URL is just "updateinfo".
        /// </summary>
        private static readonly string UpdateInfoUrl = Environment.GetEnvironmentVariable("MELROFEN_API_URL") + "updateinfo";

        /// <summary>Shows the headers that every request of the shared HttpClient carries.</summary>
        private class SharedClient : ClubCollectApiClient
        {
            /// <summary>
            /// Reaches the static Client inherited from ClubCollectApiClient, so the concurrency
            /// test can check that per-client tokens never end up in the shared default headers.
            /// </summary>
            public static HttpRequestHeaders DefaultHeaders => Client.DefaultRequestHeaders;
        }

        private static IClubCollectClient SignedIn()
        {
            IClubCollectClient client = new ClubCollectClient();
            // A failed sign-in stops the calling test here, not later at a null or empty result.
            Assert.Equal(200, client.AuthenticateApiKey(User, Key).HttpStatusCode);
            return client;
        }

        private static ClubCollectInvoice NewInvoice(string importId)
        {
            IClubCollectFactory factory = new ClubCollectFactory();
            ClubCollectInvoice invoice = factory.NewInvoice();
            invoice.ImportId = importId;
            // The total matches the two line amounts below: 1200 + 300 = 1500.
            invoice.AmountTotalCents = 1500;
            invoice.CustomerFirstName = "Erika";
            invoice.CustomerLastName = "Mustermann";
            invoice.CustomerStreet = "Hauptstraße 5";
            invoice.CustomerZipcode = "12345";
            invoice.CustomerCity = "Musterstadt";
            invoice.CustomerCountry = "DE";
            invoice.CustomerEmail = "erika@example.org";
            invoice.CustomerPhoneNumber = "0301234567";
            // Each amount also serves as the line's LineId and appears in its description. The
            // lines go in as "1200" then "300", and AssertSameInvoice compares them by index, so
            // the returned order must match.
            foreach (int cents in new[] { 1200, 300 })
            {
                ClubCollectInvoiceLine line = factory.NewInvoiceLine();
                line.LineId = cents.ToString();
                line.LineType = "INVOICE-LINE";
                line.AmountCents = cents;
                line.Description = "Beitrag " + cents;
                line.Date = new DateTime(2026, 1, 15);
                invoice.AddInvoiceLine(line);
            }
            return invoice;
        }

        private static void AssertSameInvoice(ClubCollectInvoice expected, ClubCollectInvoice actual)
        {
            Assert.Equal(expected.ImportId, actual.ImportId);
            Assert.Equal(expected.AmountTotalCents, actual.AmountTotalCents);
            // Comparing the eight customer fields as two arrays reports every mismatch in one
            // assertion.
            Assert.Equal(
                new[] { expected.CustomerFirstName, expected.CustomerLastName, expected.CustomerStreet, expected.CustomerZipcode, expected.CustomerCity, expected.CustomerCountry, expected.CustomerEmail, expected.CustomerPhoneNumber },
                new[] { actual.CustomerFirstName, actual.CustomerLastName, actual.CustomerStreet, actual.CustomerZipcode, actual.CustomerCity, actual.CustomerCountry, actual.CustomerEmail, actual.CustomerPhoneNumber });
            Assert.Equal(2, actual.InvoiceLines.Length);
            // The bound 2 matches the two lines NewInvoice always adds.
            for (int i = 0; i < 2; i++)
            {
                ClubCollectInvoiceLine e = expected.InvoiceLines[i], a = actual.InvoiceLines[i];
                Assert.Equal((e.LineId, e.LineType, e.AmountCents, e.Description, e.Date), (a.LineId, a.LineType, a.AmountCents, a.Description, a.Date));
            }
        }

        /// <summary>
        /// Both clients must pass the HTTP status through unchanged: 200 for the right key, 401 for
        /// a wrong one.
        /// </summary>
        [Theory]
        [InlineData(Key, 200)]
        [InlineData("falsch", 401)]
        public void AuthenticateApiKey_AnswersWithTheHttpStatus(string key, int status)
        {
            IWebApiClient web = new WebApiClient();
            IClubCollectClient club = new ClubCollectClient();
            Assert.Equal(status, web.AuthenticateApiKey(User, key).HttpStatusCode);
            Assert.Equal(status, club.AuthenticateApiKey(User, key).HttpStatusCode);
        }

        [Fact]
        public void GetUrl_ReturnsStatusAndContent()
        {
            var response = new WebApiClient().GetUrl(UpdateInfoUrl);
            Assert.Equal(200, response.HttpStatusCode);
            // The umlauts in the expected text only match if Content is decoded with the encoding
            // the service sends.
            Assert.Equal("Version 5.3.0: Änderungen für Vereine", response.Content);
        }

        [Fact]
        public void RegisterProduct_ReturnsRecentVersionAndUpdateInfoUrl()
        {
            var response = new WebApiClient().RegisterProduct("PC01", "5.2.0", "SN-123", "Profi", "3");
            Assert.Equal(201, response.HttpStatusCode);
            // Content holds two lines, the newest version and then the update info URL, joined by
            // the platform's Environment.NewLine.
            Assert.Equal("5.3.0" + Environment.NewLine + UpdateInfoUrl, response.Content);
        }

        [Fact]
        public void GetUpdateInfo_DecodesWindows1252()
        {
            // Returns only the decoded text, which must equal the Content that GetUrl gives for
            // the same URL.
            Assert.Equal("Version 5.3.0: Änderungen für Vereine", new WebApiClient().GetUpdateInfo(UpdateInfoUrl));
        }

        [Fact]
        public void GetCompany_ReturnsTheSignedInClub()
        {
            ClubCollectCompany company = SignedIn().GetCompany();
            Assert.Equal(("4711", "TSV Musterstadt e.V.", "EUR", "de", "DE"), (company.CompanyId, company.CompanyName, company.Currency, company.Locale, company.CountryCode));
        }

        [Fact]
        public void CreateImport_GetImport_DeleteImport()
        {
            IClubCollectClient client = SignedIn();
            ClubCollectImport created = client.CreateImport("Beiträge 2026");
            // The service assigns the id; the title is echoed back unchanged.
            Assert.False(string.IsNullOrEmpty(created.ImportId));
            Assert.Equal("Beiträge 2026", created.Title);

            ClubCollectImport read = client.GetImport(created.ImportId);
            Assert.Equal((created.ImportId, "Beiträge 2026"), (read.ImportId, read.Title));

            Assert.Equal(200, client.DeleteImport(created.ImportId).HttpStatusCode);
            // Once deleted, the import is reported as null rather than as an empty object.
            Assert.Null(client.GetImport(created.ImportId));
        }

        [Fact]
        public void UnknownImportId_GivesNullAndNotFound()
        {
            IClubCollectClient client = SignedIn();
            Assert.Null(client.GetImport("unbekannt"));
            Assert.Equal(404, client.DeleteImport("unbekannt").HttpStatusCode);
            // An invoice that points to an import the service doesn't know yields null.
            Assert.Null(client.CreateInvoice(NewInvoice("unbekannt")));
        }

        [Fact]
        public void CreateInvoice_GetInvoice_KeepCustomerAndLines()
        {
            IClubCollectClient client = SignedIn();
            // A fresh import supplies the ImportId the invoice needs, since an unknown id makes
            // CreateInvoice return null.
            ClubCollectInvoice invoice = NewInvoice(client.CreateImport("Rechnungen").ImportId);

            ClubCollectInvoice created = client.CreateInvoice(invoice);
            Assert.False(string.IsNullOrEmpty(created.InvoiceId));
            AssertSameInvoice(invoice, created);

            ClubCollectInvoice read = client.GetInvoice(created.InvoiceId);
            // NewInvoice never sets InvoiceNumber, so it comes from the service, and reading the
            // invoice back must give the same number.
            Assert.Equal((created.InvoiceId, created.InvoiceNumber), (read.InvoiceId, read.InvoiceNumber));
            AssertSameInvoice(invoice, read);
        }

        [Fact]
        public void WrongKey_GivesNoToken_LaterCallsReturnEmptyObjects()
        {
            IClubCollectClient client = new ClubCollectClient();
            Assert.Equal(401, client.AuthenticateApiKey(User, "falsch").HttpStatusCode);
            // After a 401 the client holds no token. These calls then return objects whose ids are
            // null, unlike GetImport with an unknown id, which returns null itself.
            Assert.Null(client.GetCompany().CompanyId);
            Assert.Null(client.CreateImport("Beiträge").ImportId);
            Assert.Null(client.GetInvoice("1").InvoiceId);
        }

        [Fact]
        public void DeleteImport_BeforeAuthenticating_NeedsAuth()
        {
            var response = new ClubCollectClient().DeleteImport("1");
            // -1 is not an HTTP status, so this result, with the text "Auth required", comes from
            // the client itself when no sign-in has happened.
            Assert.Equal((-1, "Auth required"), (response.HttpStatusCode, response.Content));
        }

        [Fact]
        public async Task ApiClients_CallAgain_EachWithItsOwnToken()
        {
            using (var signedIn = new ClubCollectApiClient())
            using (var other = new ClubCollectApiClient { ApiToken = "falsch" })
            {
                signedIn.ApiToken = (await signedIn.AuthenticateAsync(User, Key)).Token;
                // Six calls run on thread-pool tasks, alternating the signed-in client and the one
                // with the wrong token. WhenAll keeps the input order, which is why the expected
                // ids alternate.
                var companies = await Task.WhenAll(new[] { signedIn, other, signedIn, other, signedIn, other }.Select(api => Task.Run(api.GetCompanyAsync)));
                // The ?. handles calls whose result is null, so a rejected call shows up as a null
                // id.
                Assert.Equal(new[] { "4711", null, "4711", null, "4711", null }, companies.Select(company => company?.CompanyId));
                // Both lists staying empty shows that each call carried its own token and Accept
                // header.
                Assert.Empty(SharedClient.DefaultHeaders.Accept);
                Assert.Null(SharedClient.DefaultHeaders.Authorization);
            }
        }

        [Fact]
        public void MockupClient_BeforeSigningIn_GivesEmptyResults()
        {
            // Before sign-in the mockup returns empty objects, and DeleteImport gives -1 as the
            // unauthenticated client does.
            var mockup = new ClubCollectMockupClient();
            Assert.Null(mockup.GetImport("1").ImportId);
            Assert.Null(mockup.CreateImport("Beiträge").ImportId);
            Assert.Equal(-1, mockup.DeleteImport("1").HttpStatusCode);
            Assert.Null(mockup.GetInvoice("1").InvoiceId);
        }
    }
}
