/*
 * Command-line harness that calls the MELROFEN.Client COM classes through their interfaces: the
 * first argument picks a job and the rest are its positional arguments. Web API and factory jobs
 * run without login and return at once. Every other word first authenticates with ClubCollect
 * using USER and KEY from args[1] and args[2], then makes its request on the same client. Results
 * go to the console through the Print overloads. The exit code is 1 for a missing or unknown job
 * and 0 otherwise.
 */
using MELROFEN.Client;
using MELROFEN.Client.ClubCollectCOM;
using MELROFEN.Client.COM;
using MELROFEN.Client.Response;
using System;

namespace MELROFEN.Example
{
    /// <summary>
    /// Spielt das Desktop-Programm: ruft die COM-Klassen von MELROFEN.Client über ihre Schnittstellen auf.
    /// Die Web-API-Adresse kommt aus der Umgebungsvariable MELROFEN_API_URL.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: MELROFEN.Example.exe JOB ARGS...\n" +
                    "  webauth USER KEY | geturl URL | register MACHINE VERSION SERIAL EDITION MODULES | updateinfo URL\n" +
                    "  auth USER KEY | company USER KEY | createimport USER KEY TITLE | getimport USER KEY ID\n" +
                    "  deleteimport USER KEY ID | getinvoice USER KEY ID | factory\n" +
                    "  createinvoice USER KEY IMPORTID FIRST LAST STREET ZIP CITY COUNTRY EMAIL PHONE CENTS:TEXT...");
                return 1;
            }

            // All three clients are created up front for every job, even for jobs that use only
            // one of them.
            IWebApiClient web = new WebApiClient();
            IClubCollectFactory factory = new ClubCollectFactory();
            IClubCollectClient club = new ClubCollectClient();
            string job = args[0];
            switch (job)
            {
                case "webauth": Print(web.AuthenticateApiKey(args[1], args[2])); return 0;
                case "geturl": Print(web.GetUrl(args[1])); return 0;
                case "register": Print(web.RegisterProduct(args[1], args[2], args[3], args[4], args[5])); return 0;
                case "updateinfo": Console.WriteLine(web.GetUpdateInfo(args[1])); return 0;
                case "factory":
                    Console.WriteLine($"{factory.NewCompany()} {factory.NewImport()} {factory.NewInvoice()} {factory.NewInvoiceLine()}");
                    return 0;
            }

            // ClubCollect: jede Anfrage beginnt mit der Anmeldung
            ApiResponse auth = club.AuthenticateApiKey(args[1], args[2]);
            // auth only prints the login response. An unknown word also passes through the login
            // above before the default branch reports it.
            if (job == "auth")
            {
                Print(auth);
                return 0;
            }

            switch (job)
            {
                case "company":
                    ClubCollectCompany c = club.GetCompany();
                    Console.WriteLine(c == null ? "null" : $"CompanyId={c.CompanyId} CompanyName={c.CompanyName} Currency={c.Currency} Locale={c.Locale} CountryCode={c.CountryCode}");
                    break;
                // For these jobs args[3] is the title or the import or invoice ID, coming after
                // USER and KEY.
                case "createimport": Print(club.CreateImport(args[3])); break;
                case "getimport": Print(club.GetImport(args[3])); break;
                case "deleteimport": Print(club.DeleteImport(args[3])); break;
                case "getinvoice": Print(club.GetInvoice(args[3])); break;
                case "createinvoice":
                    ClubCollectInvoice invoice = factory.NewInvoice();
                    invoice.ImportId = args[3];
                    invoice.CustomerFirstName = args[4];
                    invoice.CustomerLastName = args[5];
                    invoice.CustomerStreet = args[6];
                    invoice.CustomerZipcode = args[7];
                    invoice.CustomerCity = args[8];
                    invoice.CustomerCountry = args[9];
                    invoice.CustomerEmail = args[10];
                    invoice.CustomerPhoneNumber = args[11];
                    for (int i = 12; i < args.Length; i++)
                    {
                        // The split limit of 2 keeps colons inside the text: 1500:Beitrag: März
                        // gives 1500 and "Beitrag: März". Without a colon, cents[1] throws
                        // IndexOutOfRangeException, and a non-integer amount makes int.Parse throw
                        // FormatException.
                        string[] cents = args[i].Split(new[] { ':' }, 2);
                        ClubCollectInvoiceLine line = factory.NewInvoiceLine();
                        line.LineId = (i - 11).ToString();
                        line.LineType = "INVOICE-LINE";
                        line.AmountCents = int.Parse(cents[0]);
                        line.Description = cents[1];
                        line.Date = DateTime.Today;
                        invoice.AddInvoiceLine(line);
                        // The total is kept in step with the lines: amounts 1500 and 250 raise
                        // AmountTotalCents by 1750.
                        invoice.AmountTotalCents += line.AmountCents;
                    }
                    Print(club.CreateInvoice(invoice));
                    break;
                default:
                    Console.WriteLine("unknown job " + job);
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Each Print overload writes the literal null for a null result, so a missing object shows
        /// up on the console instead of throwing.
        /// </summary>
        private static void Print(ApiResponse r)
        {
            Console.WriteLine(r == null ? "null" : $"HttpStatusCode={r.HttpStatusCode}\nContent={r.Content}");
        }

        private static void Print(ClubCollectImport i)
        {
            Console.WriteLine(i == null ? "null" : $"ImportId={i.ImportId} Title={i.Title} PrepaidAmountCents={i.PrepaidAmountCents} SettledAmountCents={i.SettledAmountCents}");
        }

        private static void Print(ClubCollectInvoice v)
        {
            if (v == null)
            {
                Console.WriteLine("null");
                return;
            }
            Console.WriteLine($"InvoiceId={v.InvoiceId} InvoiceNumber={v.InvoiceNumber} ImportId={v.ImportId} AmountTotalCents={v.AmountTotalCents}");
            Console.WriteLine($"Customer={v.CustomerFirstName} {v.CustomerLastName}, {v.CustomerStreet}, {v.CustomerZipcode} {v.CustomerCity}, {v.CustomerCountry}, {v.CustomerEmail}, {v.CustomerPhoneNumber}");
            foreach (ClubCollectInvoiceLine l in v.InvoiceLines)
            {
                Console.WriteLine($"  line {l.LineId} {l.LineType} {l.AmountCents} {l.Description} {l.Date:yyyy-MM-dd}");
            }
        }
    }
}
