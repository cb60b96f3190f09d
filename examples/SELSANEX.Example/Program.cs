/*
 * Command-line harness that plays the desktop program against the SELSANEX.Client COM classes. The
 * first argument selects a job, and the remaining ones are shifted into a, so a[0] is the first
 * argument after the word. File system, Azure Blob Storage, MinIO/S3 and WebDAV jobs use helper
 * methods that initialise a client from the leading arguments and hook up console progress.
 * Dialog, diagnostics, e-invoice and encryption jobs call their classes directly. Any job that
 * returns normally ends with exit code 0, and only an unrecognised word gives 2.
 */
using System;
using System.Linq;
using SELSANEX.Client.COM;

namespace SELSANEX.Example
{
    /// <summary>
    /// Spielt das Desktop-Programm: erzeugt die COM-Klassen von SELSANEX.Client und ruft je Befehlswort einen Job auf.
    /// Aufruf: mono SELSANEX.Example.exe WORT ARGUMENTE...  (ohne Argumente: Liste der Wörter)
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// STAThread is required because the dialog jobs show WinForms common dialogs, which need a
        /// single-threaded apartment.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            // Skip(1) drops the command word, so for fs-get X Y, a becomes [X, Y].
            string[] a = args.Skip(1).ToArray();
            // With no arguments, FirstOrDefault yields null, which matches no case and falls
            // through to the usage text in default.
            switch (args.FirstOrDefault())
            {
                // Dateiarchiv im Dateisystem
                case "fs-put": return Print(new FilesystemClient().PutFile(a[0], a[1], a.Length > 2 && a[2] == "move"));
                case "fs-get": return Print(new FilesystemClient().GetFile(a[0], a[1]));
                case "fs-delete": return Print(new FilesystemClient().DeleteFile(a[0]));
                case "fs-deletedir": return Print(new FilesystemClient().DeleteDirectory(a[0]));
                case "fs-exists": return Print(new FilesystemClient().FileExists(a[0]));
                case "fs-direxists": return Print(new FilesystemClient().DirectoryExists(a[0]));
                case "fs-addattr": return Print(new FilesystemClient().AddAttribute(a[0], a[1]));
                case "fs-removeattr": return Print(new FilesystemClient().RemoveAttribute(a[0], a[1]));

                // Azure Blob Storage: CONNECTIONSTRING CONTAINER ...
                case "azure-put": return Print(Azure(a).PutFile(a[2], a[3]));
                // For Azure, a[0] and a[1] are the connection string and container, consumed by
                // Azure(). The job's own arguments start at a[2].
                case "azure-get": return Print(Azure(a).GetFile(a[2], a[3]));
                case "azure-delete": return Print(Azure(a).DeleteBlob(a[2]));
                case "azure-exists": return Print(Azure(a).BlobExists(a[2]));
                case "azure-mkcontainer": // nur Vorbereitung: legt den Container an (kein Job des Programms)
                    // CreateIfNotExists returns null when the container already exists, which is
                    // why null prints "exists".
                    Console.WriteLine(new Azure.Storage.Blobs.BlobContainerClient(a[0], a[1]).CreateIfNotExists() != null ? "created" : "exists");
                    return 0;

                // MinIO/S3: ENDPOINT TLS(true|false) KEY SECRET BUCKET ...
                case "minio-put": return Print(MinIO(a).PutFile(a[5], a[6]));
                // MinIO() consumes a[0] to a[4], so the object name and local path follow at a[5]
                // and a[6].
                case "minio-get": return Print(MinIO(a).GetFile(a[5], a[6]));
                case "minio-delete": return Print(MinIO(a).DeleteObject(a[5]));
                case "minio-exists": return Print(MinIO(a).ObjectExists(a[5]));

                // WebDAV: BASEURL USER PASSWORD ...
                case "webdav-put": return Print(WebDav(a).PutFile(a[3], a[4], a.Length > 5 ? a[5] : ""));
                // WebDAV jobs start their own arguments at a[3], after base URL, user and
                // password.
                case "webdav-get": return Print(WebDav(a).GetFile(a[3], a[4]));
                case "webdav-delete": return Print(WebDav(a).DeleteFile(a[3]));
                case "webdav-deletedir": return Print(WebDav(a).DeleteDirectory(a[3]));
                case "webdav-exists": return Print(WebDav(a).FileExists(a[3]));
                case "webdav-direxists": return Print(WebDav(a).DirectoryExists(a[3]));

                // Dialoge (WinForms)
                case "dialog-getfile": return Print(new DialogHelper().GetFile(a[0], a[1]));
                case "dialog-getdir": return Print(new DialogHelper().GetDirectory(a[0]));
                case "dialog-putfile": return Print(new DialogHelper().PutFile(a[0], a[1]));
                // GetFileList returns an array result type, so it is printed here. A null
                // ReturnValues is joined as an empty list instead of throwing.
                case "dialog-getfilelist":
                    ComDialogArrayResult list = new DialogHelper().GetFileList(a[0], a[1]);
                    Console.WriteLine("Result={0} ({1}) Message={2} ReturnValues={3}", list.Result, (int)list.Result, list.Message, string.Join(";", list.ReturnValues ?? new string[0]));
                    return 0;

                // Diagnose
                case "diag-selftest": return Print(new Diagnostics().SelfTest());
                case "diag-version": Console.WriteLine(new Diagnostics().Version); return 0;
                case "diag-location": Console.WriteLine(new Diagnostics().Location); return 0;

                // ZUGFeRD-Rechnung (Beispieldaten eines Vereins): OUT.xml [EN16931|XRECHNUNG] [2.3|2.0] [LEITWEG-ID]
                case "zugferd": return Zugferd(a);
                // E-Rechnung lesen (XML in CII oder UBL, oder PDF mit eingebetteter XML): FILE [OUT.xml]
                case "einvoice": return EInvoice(a);

                // Verschlüsselung
                case "encrypt": return Print(new EncryptionHelper().EncryptString(a[0], a[1]));
                case "decrypt": return Print(new EncryptionHelper().DecryptString(a[0], a[1]));
                case "encrypt-file": return Print(new EncryptionHelper().EncryptFile(a[0], a[1], a[2]));
                case "decrypt-file": return Print(new EncryptionHelper().DecryptFile(a[0], a[1], a[2]));

                // Usage listing for a missing or unknown word. Exit code 2 sets it apart from
                // every recognised job.
                default:
                    Console.WriteLine("Wörter: fs-put LOCAL ARCHIVE [move] | fs-get ARCHIVE LOCAL | fs-delete F | fs-deletedir D | fs-exists F | fs-direxists D | fs-addattr F RTH | fs-removeattr F RTH");
                    Console.WriteLine("        azure-put|azure-get|azure-delete|azure-exists|azure-mkcontainer CONN CONTAINER ...");
                    Console.WriteLine("        minio-put|minio-get|minio-delete|minio-exists ENDPOINT TLS KEY SECRET BUCKET ...");
                    Console.WriteLine("        webdav-put|webdav-get|webdav-delete|webdav-deletedir|webdav-exists|webdav-direxists BASEURL USER PASSWORD ...");
                    Console.WriteLine("        dialog-getfile FILTER DIR | dialog-getdir DIR | dialog-putfile NAME DIR | dialog-getfilelist FILTER DIR");
                    Console.WriteLine("        diag-selftest | diag-version | diag-location");
                    Console.WriteLine("        zugferd OUT.xml [EN16931|XRECHNUNG] [2.3|2.0] [LEITWEG-ID] | einvoice FILE [OUT.xml]");
                    Console.WriteLine("        encrypt TEXT PASSWORD | decrypt CIPHER PASSWORD | encrypt-file SRC DEST PASSWORD | decrypt-file SRC DEST PASSWORD");
                    return 2;
            }
        }

        /// <summary>
        /// Azure(), MinIO() and WebDav() each build a fresh client per call, initialise it from the
        /// leading arguments and subscribe Progress, so transfers report percentages to the
        /// console.
        /// </summary>
        private static AzureBlobClient Azure(string[] a)
        {
            AzureBlobClient client = new AzureBlobClient();
            client.Init(a[0], a[1]);
            client.OnReportProgress += Progress;
            return client;
        }

        private static MinIOClient MinIO(string[] a)
        {
            MinIOClient client = new MinIOClient();
            // bool.Parse accepts only true or false in any casing, so any other TLS argument
            // throws FormatException before Init runs.
            client.Init(a[0], bool.Parse(a[1]), a[2], a[3], a[4]);
            client.OnReportProgress += Progress;
            return client;
        }

        private static WebDavClient WebDav(string[] a)
        {
            WebDavClient client = new WebDavClient();
            client.Init(a[0], a[1], a[2]);
            client.OnReportProgress += Progress;
            return client;
        }

        /// <summary>
        /// Builds a sample invoice. a[0] is the output file, and the optional a[1] to a[3] override
        /// profile, version and Leitweg-ID, which default to EN16931, 2.3 and a sample ID. Each
        /// setter's result is printed but not checked, so a failing step is reported and the later
        /// steps, including SaveAsXML, still run.
        /// </summary>
        private static int Zugferd(string[] a)
        {
            ZugferdConverter z = new ZugferdConverter();
            Print(z.SetProfile(a.Length > 1 ? a[1] : "EN16931"));
            Print(z.SetVersion(a.Length > 2 ? a[2] : "2.3"));
            Print(z.Create("R-2024-017", new DateTime(2024, 3, 1), "RECHNUNG"));
            Print(z.SetSeller("TSV Musterstadt e.V.", "Hauptstr. 1", "12345", "Musterstadt", "DE"));
            Print(z.SetSellerTaxIds("VR 1234", "Amtsgericht Musterstadt", "DE123456789", "12/345/67890"));
            Print(z.SetSellerContact("Erika Kassenwart", "0123 4567", "kasse@tsv.example"));
            Print(z.SetBuyer("Stadt Musterstadt", "Rathausplatz 2", "12345", "Musterstadt", "DE"));
            Print(z.SetLeitwegId(a.Length > 3 ? a[3] : "04011000-12345-03"));
            // The first line uses category S at 19 %, the second category E at 0 %, with an
            // exemption reason text as its last argument.
            Print(z.AddLineItem("Hallenmiete März", 10, "Std", 130m, 19m, "S", ""));
            Print(z.AddLineItem("Kursgebühr", 2, "Stk", 50m, 0m, "E", "Steuerfrei nach § 4 Nr. 22 UStG"));
            Print(z.AddNote("Vielen Dank für die Zusammenarbeit."));
            Print(z.SetPaymentTerms("Zahlbar innerhalb von 14 Tagen", new DateTime(2024, 3, 15)));
            Print(z.SetServicePeriod(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)));
            Print(z.SetPayment("RE", "DE02120300000000202051", "TSV Musterstadt e.V.", "", "", ""));
            // Validate runs after all data is set and before the totals are read. Its result is
            // printed without stopping the save.
            Print(z.Validate());
            Console.WriteLine("Version={0} Profile={1} LineTotal={2} TaxTotal={3} GrandTotal={4} Rounding={5} DuePayable={6}", z.Version, z.Profile,
                z.LineTotalAmount, z.TaxTotalAmount, z.GrandTotalAmount, z.RoundingAmount, z.DuePayableAmount);
            // GetTax is called with 1-based indexes up to and including TaxCount.
            for (int i = 1; i <= z.TaxCount; i++) Print(i, z.GetTax(i));
            return Print(z.SaveAsXML(a[0]));
        }

        /// <summary>
        /// Loads an XML or PDF e-invoice, prints its header, parties, totals, payment data, taxes
        /// and lines, and writes the XML only when a[1] names an output file. If IsLoaded is false
        /// after Load, only the load result is printed and 0 is returned.
        /// </summary>
        private static int EInvoice(string[] a)
        {
            EInvoiceReader r = new EInvoiceReader();
            Print(r.Load(a[0]));
            if (!r.IsLoaded) return 0;
            Console.WriteLine("IsPdf={0} Format={1} Profile={2}", r.IsPdf, r.Format, r.Profile);
            Console.WriteLine("InvoiceNo={0} InvoiceDate={1:yyyy-MM-dd} TypeCode={2} Currency={3} Notes={4}", r.InvoiceNo, r.InvoiceDate, r.InvoiceTypeCode, r.Currency, r.Notes);
            Console.WriteLine("Seller={0}, {1}, {2} {3}, {4} VatId={5} TaxNo={6} Email={7}", r.SellerName, r.SellerStreet, r.SellerZip, r.SellerCity,
                r.SellerCountry, r.SellerVatId, r.SellerTaxNo, r.SellerEmail);
            Console.WriteLine("Buyer={0} BuyerReference={1}", r.BuyerName, r.BuyerReference);
            Console.WriteLine("LineTotal={0} TaxBasis={1} TaxTotal={2} GrandTotal={3} DuePayable={4}", r.LineTotalAmount, r.TaxBasisAmount, r.TaxTotalAmount,
                r.GrandTotalAmount, r.DuePayableAmount);
            Console.WriteLine("DueDate={0:yyyy-MM-dd} Terms={1} PaymentMeans={2} Reference={3} IBAN={4} BIC={5}", r.DueDate, r.PaymentTermsText, r.PaymentMeansCode,
                r.PaymentReference, r.SellerIban, r.SellerBic);
            for (int i = 1; i <= r.TaxCount; i++) Print(i, r.GetTax(i));
            for (int i = 1; i <= r.LineCount; i++)
            {
                ComEInvoiceLine l = r.GetLine(i);
                Console.WriteLine("Line {0}: {1} {2} {3} x {4} = {5} {6} {7} %", l.LineId, l.Name, l.Quantity, l.UnitCode, l.NetUnitPrice, l.NetAmount, l.TaxCategory, l.TaxPercent);
            }
            return a.Length > 1 ? Print(r.SaveXml(a[1])) : 0;
        }

        private static void Print(int i, ComEInvoiceTax t) =>
            Console.WriteLine("Tax {0}: {1} {2} % Basis={3} Tax={4} {5} {6}", i, t.Category, t.Percent, t.BasisAmount, t.TaxAmount, t.ExemptionCode, t.ExemptionReason);

        /// <summary>
        /// The 0.# format drops a zero decimal, so 42.0 prints as 42 and 57.5 as 57.5.
        /// </summary>
        private static void Progress(double percent) => Console.WriteLine("progress {0:0.#} %", percent);

        /// <summary>
        /// Returns 0 whatever r.Result holds, so the outcome of a job shows only in the printed
        /// Result and its numeric code.
        /// </summary>
        private static int Print(ComResult r)
        {
            Console.WriteLine("Result={0} ({1}) Message={2} Data={3}", r.Result, (int)r.Result, r.Message, r.Data);
            return 0;
        }

        /// <summary>
        /// Same pattern for dialog results, adding the returned value and file name.
        /// </summary>
        private static int Print(ComDialogResult r)
        {
            Console.WriteLine("Result={0} ({1}) Message={2} ReturnValue={3} FileName={4}", r.Result, (int)r.Result, r.Message, r.ReturnValue, r.FileName);
            return 0;
        }
    }
}
