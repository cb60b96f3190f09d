/*
 * Drives the invoice COM classes end to end. NewInvoice builds one fixed XRechnung with
 * ZugferdConverter, and the tests save it as CII XML, optionally wrap it in a hand-written PDF
 * through WritePdf, and load it back with EInvoiceReader, where AssertIsTheInvoice checks its
 * header, totals, taxes and lines. Other tests feed the reader a UBL credit note and files that
 * are no invoice, and round-trip strings and files through EncryptionHelper. They also check the
 * codes and messages answered for missing files, wrong passwords, a missing Create call, bad
 * Leitweg-IDs, mixed tax categories and unsupported versions. Each test gets its own temporary
 * folder from the constructor, which Dispose removes again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using SELSANEX.Client.COM;
using SELSANEX.Services.Shared;
using Xunit;

namespace SELSANEX.Invoices.Tests
{
    /// <summary>
    /// The COM classes ZugferdConverter, EInvoiceReader and EncryptionHelper as the desktop program calls them.
    /// </summary>
    public class InvoiceTests : IDisposable
    {
        /// <summary>
        /// The GUID in the folder name gives each test instance its own folder, so tests running
        /// side by side do not share files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "selsanex-inv-" + Guid.NewGuid().ToString("N"));

        public InvoiceTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // Deletes recursively, because the tests leave XML, PDF and encrypted files in the
            // folder. xUnit builds a new instance for each test and calls this after it.
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void ConverterInvoiceSavedAsXmlIsReadBackByTheReader()
        {
            ZugferdConverter z = NewInvoice();
            Ok(z.Validate());
            // 13.00 gross at 19 % -> 10.92 + 2.07 = 12.99, the cent is the rounding amount
            Assert.Equal("60.92 2.07 62.99 0.01 63.00", Amounts(z.LineTotalAmount, z.TaxTotalAmount,
                z.GrandTotalAmount, z.RoundingAmount, z.DuePayableAmount));
            // There are two tax entries, one for each category: S at 19 % and E at 0 %. The
            // exemption reason given to AddLineItem for the E line ends up on entry 2, so GetTax
            // counts from 1.
            Assert.Equal(2, z.TaxCount);
            Assert.Equal("Steuerfrei nach § 4 Nr. 22 UStG", z.GetTax(2).ExemptionReason);

            string xml = Path.Combine(_dir, "R-2024-017.xml");
            Ok(z.SaveAsXML(xml));
            var reader = new EInvoiceReader();
            ComResult loaded = reader.Load(xml);
            Ok(loaded);
            // Load answers the detected syntax in Data: "CII" for the converter's own XML and
            // "UBL" for the credit note used further down.
            Assert.Equal("CII", loaded.Data);
            Assert.False(reader.IsPdf);
            AssertIsTheInvoice(reader);
        }

        [Fact]
        public void LeitwegIdIsTheBuyersElectronicAddressWithScheme0204()
        {
            string xml = Path.Combine(_dir, "R-2024-017.xml");
            Ok(NewInvoice().SaveAsXML(xml));
            // SetLeitwegId puts the ID into the buyer's URIID element with scheme 0204. The test
            // matches the exact XML text, so changing the attribute order or the namespace prefix
            // in the writer breaks it.
            Assert.Contains("<ram:URIID schemeID=\"0204\">04011000-12345-03</ram:URIID>", File.ReadAllText(xml));
        }

        [Theory]
        [InlineData(true, false)]   // compressed, /Length given directly
        [InlineData(false, true)]   // uncompressed, /Length as a reference to another object
        public void InvoiceEmbeddedInPdfIsRead(bool flate, bool indirectLength)
        {
            string xml = Path.Combine(_dir, "invoice.xml"), pdf = Path.Combine(_dir, "invoice.pdf");
            Ok(NewInvoice().SaveAsXML(xml));
            WritePdf(pdf, File.ReadAllBytes(xml), flate, indirectLength);

            var reader = new EInvoiceReader();
            Assert.Equal("CII", reader.Load(pdf).Data);
            Assert.True(reader.IsPdf);
            AssertIsTheInvoice(reader);

            string saved = Path.Combine(_dir, "saved.xml");
            Ok(reader.SaveXml(saved));
            // WritePdf embeds exactly the bytes of the saved XML. The byte comparison therefore
            // shows that the reader extracts the stream unchanged, and in the flate case inflates
            // it unchanged too.
            Assert.Equal(File.ReadAllBytes(xml), File.ReadAllBytes(saved));
        }

        [Fact]
        public void UblCreditNoteIsRead()
        {
            string path = Path.Combine(_dir, "credit.xml");
            File.WriteAllText(path, UblCreditNote);
            var reader = new EInvoiceReader();

            Assert.Equal("UBL", reader.Load(path).Data);
            // For the credit note, the type code 381 comes from CreditNoteTypeCode, the seller
            // name from RegistrationName under PartyLegalEntity, the VAT ID from PartyTaxScheme
            // and the BIC from the FinancialInstitutionBranch ID in the UblCreditNote fixture.
            Assert.Equal("GS-7|381|Sporthandel GmbH|Berlin|DE987654321|TSV Musterstadt e.V.|58|BYLADEM1001",
                string.Join("|", reader.InvoiceNo, reader.InvoiceTypeCode, reader.SellerName, reader.SellerCity,
                    reader.SellerVatId, reader.BuyerName, reader.PaymentMeansCode, reader.SellerBic));
            Assert.Equal(new DateTime(2024, 4, 16), reader.DueDate);
            Assert.Equal("23.80 3.80", Amounts(reader.DuePayableAmount, reader.GetTax(1).TaxAmount));
            ComEInvoiceLine line = reader.GetLine(1);
            Assert.Equal("Ball|C62|2|20", string.Join("|", line.Name, line.UnitCode, line.Quantity, line.NetAmount));
        }

        [Fact]
        public void EncryptionHelperEncryptsAndDecryptsStringsAndFiles()
        {
            var helper = new EncryptionHelper();
            const string text = "Mitgliedsbeitrag äöü 2024";
            ComResult cipher = helper.EncryptString(text, "geheim");
            Ok(cipher);
            // The cipher is Base64. Decoding it and reading the bytes as UTF-8 must not give the
            // plain text, which shows the text was not merely Base64-encoded.
            Assert.NotEqual(text, Encoding.UTF8.GetString(Convert.FromBase64String(cipher.Data)));
            Assert.Equal(text, helper.DecryptString(cipher.Data, "geheim").Data);

            string src = Path.Combine(_dir, "plain.bin"), enc = Path.Combine(_dir, "plain.enc"),
                dest = Path.Combine(_dir, "plain.out");
            // 5000 bytes that count 0 to 255 and wrap, because the cast keeps only the low byte:
            // 256 becomes 0 again.
            byte[] content = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(src, content);
            Ok(helper.EncryptFile(src, enc, "geheim"));
            // Compares the first 64 plain bytes with 64 bytes of the encrypted file starting at
            // offset 48. They must differ, so the content is not stored in the clear at that
            // position.
            Assert.NotEqual(content.Take(64), File.ReadAllBytes(enc).Skip(48).Take(64));
            Ok(helper.DecryptFile(enc, dest, "geheim"));
            Assert.Equal(content, File.ReadAllBytes(dest));
        }

        [Fact]
        public void DecryptWithWrongPasswordIsAnIllegalArgument()
        {
            var helper = new EncryptionHelper();
            // Text encrypted with one password is decrypted with another. The helper answers
            // IllegalArgument with a message that mentions the password.
            ComResult text = helper.DecryptString(helper.EncryptString("text", "richtig").Data, "falsch");
            Assert.Equal(StatusCode.IllegalArgument, text.Result);
            Assert.Contains("Passwort", text.Message);

            string src = Path.Combine(_dir, "a.txt"), enc = Path.Combine(_dir, "a.enc"), dest = Path.Combine(_dir, "a.out");
            File.WriteAllText(src, "Inhalt");
            Ok(helper.EncryptFile(src, enc, "richtig"));
            Assert.Equal(StatusCode.IllegalArgument, helper.DecryptFile(enc, dest, "falsch").Result);
            // A failed file decryption leaves no output file behind, so the caller does not find a
            // wrongly decrypted file at dest.
            Assert.False(File.Exists(dest));
        }

        [Fact]
        public void MissingFilesAreReportedAsNotFound()
        {
            string missing = Path.Combine(_dir, "missing.xml");
            var reader = new EInvoiceReader();
            // The reader reports a missing file as a result code rather than throwing, and it
            // stays unloaded.
            Assert.Equal(StatusCode.FileNotfound, reader.Load(missing).Result);
            Assert.False(reader.IsLoaded);
            // EncryptFile answers FileNotFound for a missing source file before any encryption.
            Assert.Equal(StatusCode.FileNotFound,
                new EncryptionHelper().EncryptFile(missing, Path.Combine(_dir, "x.enc"), "pw").Result);
        }

        [Theory]
        [InlineData("Mitgliederliste;Name;Beitrag")]
        [InlineData("<?xml version=\"1.0\"?><Order><ID>1</ID></Order>")]
        [InlineData("%PDF-1.7\n1 0 obj\n<< /Type /Catalog >>\nendobj\ntrailer\n<< /Root 1 0 R >>\n%%EOF\n")]
        public void FileThatIsNoInvoiceIsWrongFileformat(string content)
        {
            // Three kinds of non-invoice are tried: a CSV line, well-formed XML with an unknown
            // root, and a minimal PDF with a catalog but no embedded file.
            string path = Path.Combine(_dir, "no-invoice");
            File.WriteAllText(path, content);
            var reader = new EInvoiceReader();
            Assert.Equal(StatusCode.WrongFileformat, reader.Load(path).Result);
            // After the failed load, InvoiceNo is an empty string, not null.
            Assert.Equal("", reader.InvoiceNo);
        }

        [Fact]
        public void ConverterWithoutCreateReportsIt()
        {
            var z = new ZugferdConverter();
            ComResult validate = z.Validate();
            // Without Create, Validate answers ArgumentError with a fixed message. A setter such
            // as SetSeller answers EXCEPTION instead, so the two calls report the missing Create
            // with different codes.
            Assert.Equal(StatusCode.ArgumentError, validate.Result);
            Assert.Equal("Create wurde nicht aufgerufen.", validate.Message);
            Assert.Equal(StatusCode.EXCEPTION, z.SetSeller("Verein", "Weg 1", "12345", "Ort", "DE").Result);
        }

        [Theory]
        [InlineData("991-33333TEST-33", StatusCode.OK, "OK")]
        [InlineData("991-33333TEST-34", StatusCode.INVALID_ARGUMENT, "Prüfziffer stimmt nicht (erwartet 33)")]
        [InlineData("991_33333TEST", StatusCode.INVALID_ARGUMENT, "kein gültiges Format")]
        public void LeitwegIdIsChecked(string leitwegId, StatusCode expected, string message)
        {
            var z = new ZugferdConverter();
            // Create comes first because setters fail without it, as
            // ConverterWithoutCreateReportsIt shows.
            Ok(z.Create("1", DateTime.Today, "RECHNUNG"));
            ComResult r = z.SetLeitwegId(leitwegId);
            // The last two digits are a check number computed from the rest. With the same body,
            // 33 passes and 34 fails with a message naming 33 as the expected value. An underscore
            // instead of a dash fails the format check.
            Assert.Equal(expected, r.Result);
            Assert.Contains(message, r.Message);
        }

        [Fact]
        public void MixedTaxCategoriesAreRejected()
        {
            ZugferdConverter z = NewInvoice();
            // Adds a line of category O to an invoice that already has S and E lines.
            Ok(z.AddLineItem("Spende", 1, "", 20m, 0m, "O", ""));
            ComResult r = z.Validate();
            Assert.Equal(StatusCode.MixedTaxCategories, r.Result);
            Assert.Contains("BR-O-11", r.Message);
            // SaveAsXML runs the same BR-O-11 check as Validate and writes no file when it fails.
            Assert.Equal(StatusCode.MixedTaxCategories, z.SaveAsXML(Path.Combine(_dir, "mixed.xml")).Result);
            Assert.False(File.Exists(Path.Combine(_dir, "mixed.xml")));
        }

        [Fact]
        public void UnsupportedVersionIsRejected()
        {
            ZugferdConverter z = NewInvoice();
            // SetVersion refuses an unknown version and keeps the version it had, here 2.3.
            ComResult r = z.SetVersion("2.1");
            Assert.Equal(StatusCode.INVALID_ARGUMENT, r.Result);
            Assert.Contains("2.1", r.Message);
            Assert.Equal("2.3", z.Version);

            Ok(z.SetVersion("2.0"));   // known, but XRechnung needs 2.3
            // A known version that the profile does not allow is accepted by SetVersion and caught
            // only by Validate.
            Assert.Equal("Das Profil XRECHNUNG erfordert ZUGFeRD-Version 2.3.", z.Validate().Message);
        }

        // --- helpers ---

        private static void Ok(ComResult r)
        {
            // Puts the status and the message into the failure text, so a failing setup call shows
            // why it failed.
            Assert.True(r.Result == StatusCode.OK, r.Result + ": " + r.Message);
        }

        private static string Amounts(params double[] amounts)
        {
            // Two decimals in the invariant culture make the expected strings use dots on any
            // machine; a German culture would print commas.
            return string.Join(" ", amounts.Select(a => a.ToString("0.00", CultureInfo.InvariantCulture)));
        }

        // A club's XRechnung to a city: one taxed and one tax-exempt line, paid by transfer.
        private static ZugferdConverter NewInvoice()
        {
            var z = new ZugferdConverter();
            Ok(z.Create("R-2024-017", new DateTime(2024, 3, 1), "RECHNUNG"));
            Ok(z.SetSeller("TSV Musterstadt e.V.", "Hauptstr. 1", "12345", "Musterstadt", "DE"));
            Ok(z.SetSellerTaxIds("VR 1234", "Amtsgericht Musterstadt", "DE 123 456 789", "12/345/67890"));
            Ok(z.SetSellerContact("Erika Kassenwart", "0123 4567", "kasse@tsv.example"));
            Ok(z.SetBuyer("Stadt Musterstadt", "Rathausplatz 2", "12345", "Musterstadt", "DE"));
            Ok(z.SetLeitwegId("04011000-12345-03"));
            // The amount passed to AddLineItem is the line's gross total. 13.00 at 19 % gives a
            // net of 13.00 / 1.19 = 10.92 and a tax of 2.07. 50.00 for 2 units at 0 % gives a unit
            // price of 25 and a net of 50, as AssertIsTheInvoice reads back.
            Ok(z.AddLineItem("Getränkepauschale", 1, "psch", 13.00m, 19m, "S", ""));
            Ok(z.AddLineItem("Kursgebühr", 2, "Stk", 50.00m, 0m, "E", "Steuerfrei nach § 4 Nr. 22 UStG"));
            Ok(z.AddNote("Vielen Dank für die Zusammenarbeit."));
            // The date given here is read back as the reader's DueDate.
            Ok(z.SetPaymentTerms("Zahlbar innerhalb von 14 Tagen", new DateTime(2024, 3, 15)));
            Ok(z.SetDeliveryDate(new DateTime(2024, 2, 28)));
            // The reader gets this back as payment means code 58, with the IBAN stripped of spaces
            // and the invoice number as the payment reference.
            Ok(z.SetPayment("RE", "DE02 1203 0000 0000 2020 51", "TSV Musterstadt e.V.", "", "", ""));
            // The profile set here is read back with a name ending in xrechnung_3.0, and Validate
            // requires version 2.3 for it.
            Ok(z.SetProfile("XRECHNUNG"));
            return z;
        }

        private static void AssertIsTheInvoice(EInvoiceReader r)
        {
            // RECHNUNG comes back as type code 380, and Notes holds the single AddNote text.
            Assert.Equal("R-2024-017|380|EUR|Vielen Dank für die Zusammenarbeit.", string.Join("|",
                r.InvoiceNo, r.InvoiceTypeCode, r.Currency, r.Notes));
            Assert.EndsWith("xrechnung_3.0", r.Profile);
            Assert.Equal(new DateTime(2024, 3, 1), r.InvoiceDate);
            // The VAT ID comes back without the spaces given to SetSellerTaxIds, while the tax
            // number keeps its slashes. The e-mail is the only contact field checked.
            Assert.Equal("TSV Musterstadt e.V.|Hauptstr. 1|12345|Musterstadt|DE|DE123456789|12/345/67890|kasse@tsv.example",
                string.Join("|", r.SellerName, r.SellerStreet, r.SellerZip, r.SellerCity, r.SellerCountry,
                    r.SellerVatId, r.SellerTaxNo, r.SellerEmail));
            // The Leitweg-ID is read back as the buyer reference.
            Assert.Equal("Stadt Musterstadt|04011000-12345-03", r.BuyerName + "|" + r.BuyerReference);
            // LineTotalAmount and TaxBasisAmount both equal 10.92 + 50.00 = 60.92. The due amount
            // of 63.00 includes the cent of rounding on top of 62.99.
            Assert.Equal("60.92 60.92 2.07 62.99 63.00", Amounts(r.LineTotalAmount, r.TaxBasisAmount,
                r.TaxTotalAmount, r.GrandTotalAmount, r.DuePayableAmount));
            Assert.Equal(new DateTime(2024, 3, 15), r.DueDate);
            Assert.Equal("58|R-2024-017|DE02120300000000202051", string.Join("|",
                r.PaymentMeansCode, r.PaymentReference, r.SellerIban));

            Assert.Equal(2, r.TaxCount);
            // Tax entries come in the order of the lines: S at 19 % with basis 10.92 and tax 2.07,
            // then E at 0 % with basis 50 and no tax.
            Assert.Equal("S 19 10.92 2.07|E 0 50 0", string.Join("|", Enumerable.Range(1, 2).Select(i => r.GetTax(i))
                .Select(t => FormattableString.Invariant($"{t.Category} {t.Percent} {t.BasisAmount} {t.TaxAmount}"))));
            Assert.Equal(2, r.LineCount);
            // The unit codes psch and Stk come back as LS and C62, the line IDs count from 1, and
            // the net unit price is the net amount divided by the quantity.
            Assert.Equal("1 Getränkepauschale 1 LS 10.92 10.92 S 19|2 Kursgebühr 2 C62 25 50 E 0", string.Join("|",
                Enumerable.Range(1, 2).Select(i => r.GetLine(i)).Select(l => FormattableString.Invariant(
                    $"{l.LineId} {l.Name} {l.Quantity} {l.UnitCode} {l.NetUnitPrice} {l.NetAmount} {l.TaxCategory} {l.TaxPercent}"))));
        }

        // A PDF whose catalog names the XML as embedded file (as ZUGFeRD/Factur-X PDFs do).
        private static void WritePdf(string path, byte[] xml, bool flate, bool indirectLength)
        {
            // The stream holds the XML unchanged unless flate is set.
            byte[] data = xml;
            if (flate)
            {
                using (var ms = new MemoryStream())
                {
                    // DeflateStream writes raw deflate, but /FlateDecode expects a zlib stream, so
                    // the two zlib header bytes are written by hand ahead of the deflate data.
                    ms.WriteByte(0x78);
                    ms.WriteByte(0x9C);
                    // leaveOpen keeps ms usable. Disposing the DeflateStream at the end of this
                    // statement flushes the last block, which must happen before the trailer is
                    // appended.
                    using (var deflate = new DeflateStream(ms, CompressionMode.Compress, true))
                        deflate.Write(xml, 0, xml.Length);
                    uint a = 1, b = 0;   // zlib trailer: Adler-32 of the plain data
                    foreach (byte x in xml) { a = (a + x) % 65521; b = (b + a) % 65521; }
                    // The checksum is written big-endian, the two bytes of b first and then those
                    // of a. The casts keep 16 bits, which is enough because both values stay below
                    // 65521.
                    ms.Write(new[] { (byte)(b >> 8), (byte)b, (byte)(a >> 8), (byte)a }, 0, 4);
                    data = ms.ToArray();
                }
            }
            // Latin-1 maps each char to one byte, so the string lengths used in the writes below
            // equal the byte lengths.
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            // Object 1 is the catalog, which names the file in EmbeddedFiles and /AF. Object 3 is
            // the file specification pointing at stream 4. Object 12 only holds the stream length
            // for the indirect case. The SortedDictionary yields the objects in ascending number
            // order.
            var objects = new SortedDictionary<int, byte[]>
            {
                [1] = latin1.GetBytes("<< /Type /Catalog /Pages 2 0 R /Names << /EmbeddedFiles << /Names [(factur-x.xml) 3 0 R] >> >> /AF [3 0 R] >>"),
                [2] = latin1.GetBytes("<< /Type /Pages /Kids [] /Count 0 >>"),
                [3] = latin1.GetBytes("<< /Type /Filespec /F (factur-x.xml) /UF (factur-x.xml) /AFRelationship /Data /EF << /F 4 0 R >> >>"),
                [4] = latin1.GetBytes("<< /Type /EmbeddedFile /Subtype /text#2Fxml /Length " + (indirectLength ? "12 0 R" : data.Length.ToString())
                    + (flate ? " /Filter /FlateDecode" : "") + " >>\nstream\n").Concat(data).Concat(latin1.GetBytes("\nendstream")).ToArray(),
                [12] = latin1.GetBytes(data.Length.ToString())
            };
            using (var pdf = new MemoryStream())
            {
                var offsets = new Dictionary<int, long>();
                // The 15 bytes are the version line plus a comment line of four high bytes, each
                // one byte in Latin-1.
                pdf.Write(latin1.GetBytes("%PDF-1.7\n%\xE2\xE3\xCF\xD3\n"), 0, 15);
                foreach (var o in objects)
                {
                    // The stream position just before an object's header is the offset its xref
                    // entry must give.
                    offsets[o.Key] = pdf.Position;
                    byte[] obj = latin1.GetBytes(o.Key + " 0 obj\n").Concat(o.Value).Concat(latin1.GetBytes("\nendobj\n")).ToArray();
                    pdf.Write(obj, 0, obj.Length);
                }
                // startxref must point at the xref keyword, so that position is taken before the
                // tail is written.
                long xref = pdf.Position;
                string tail = "xref\n0 13\n" + string.Concat(Enumerable.Range(0, 13).Select(n => offsets.ContainsKey(n)
                        ? offsets[n].ToString("D10") + " 00000 n \n" : "0000000000 65535 f \n"))
                    + "trailer\n<< /Size 13 /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n";
                pdf.Write(latin1.GetBytes(tail), 0, tail.Length);
                File.WriteAllBytes(path, pdf.ToArray());
            }
        }

        /// <summary>
        /// UBL credit note fixture for UblCreditNoteIsRead: one S line at 19 % for 2 balls at
        /// 10.00, with 3.80 tax and 23.80 payable.
        /// </summary>
        private const string UblCreditNote = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<CreditNote xmlns=""urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2""
  xmlns:cac=""urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2""
  xmlns:cbc=""urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"">
  <cbc:CustomizationID>urn:cen.eu:en16931:2017</cbc:CustomizationID>
  <cbc:ID>GS-7</cbc:ID>
  <cbc:IssueDate>2024-04-02</cbc:IssueDate>
  <cbc:CreditNoteTypeCode>381</cbc:CreditNoteTypeCode>
  <cbc:DocumentCurrencyCode>EUR</cbc:DocumentCurrencyCode>
  <cac:AccountingSupplierParty><cac:Party>
    <cac:PostalAddress><cbc:CityName>Berlin</cbc:CityName><cac:Country><cbc:IdentificationCode>DE</cbc:IdentificationCode></cac:Country></cac:PostalAddress>
    <cac:PartyTaxScheme><cbc:CompanyID>DE987654321</cbc:CompanyID><cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:PartyTaxScheme>
    <cac:PartyLegalEntity><cbc:RegistrationName>Sporthandel GmbH</cbc:RegistrationName></cac:PartyLegalEntity>
  </cac:Party></cac:AccountingSupplierParty>
  <cac:AccountingCustomerParty><cac:Party><cac:PartyName><cbc:Name>TSV Musterstadt e.V.</cbc:Name></cac:PartyName></cac:Party></cac:AccountingCustomerParty>
  <cac:PaymentMeans><cbc:PaymentMeansCode>58</cbc:PaymentMeansCode><cbc:PaymentDueDate>2024-04-16</cbc:PaymentDueDate>
    <cac:PayeeFinancialAccount><cbc:ID>DE02700202700010108669</cbc:ID><cac:FinancialInstitutionBranch><cbc:ID>BYLADEM1001</cbc:ID></cac:FinancialInstitutionBranch></cac:PayeeFinancialAccount>
  </cac:PaymentMeans>
  <cac:TaxTotal><cbc:TaxAmount currencyID=""EUR"">3.80</cbc:TaxAmount>
    <cac:TaxSubtotal><cbc:TaxableAmount currencyID=""EUR"">20.00</cbc:TaxableAmount><cbc:TaxAmount currencyID=""EUR"">3.80</cbc:TaxAmount>
      <cac:TaxCategory><cbc:ID>S</cbc:ID><cbc:Percent>19</cbc:Percent><cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:TaxCategory></cac:TaxSubtotal>
  </cac:TaxTotal>
  <cac:LegalMonetaryTotal><cbc:LineExtensionAmount currencyID=""EUR"">20.00</cbc:LineExtensionAmount><cbc:TaxExclusiveAmount currencyID=""EUR"">20.00</cbc:TaxExclusiveAmount>
    <cbc:TaxInclusiveAmount currencyID=""EUR"">23.80</cbc:TaxInclusiveAmount><cbc:PayableAmount currencyID=""EUR"">23.80</cbc:PayableAmount></cac:LegalMonetaryTotal>
  <cac:CreditNoteLine><cbc:ID>1</cbc:ID><cbc:CreditedQuantity unitCode=""C62"">2</cbc:CreditedQuantity><cbc:LineExtensionAmount currencyID=""EUR"">20.00</cbc:LineExtensionAmount>
    <cac:Item><cbc:Name>Ball</cbc:Name><cac:ClassifiedTaxCategory><cbc:ID>S</cbc:ID><cbc:Percent>19</cbc:Percent><cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:ClassifiedTaxCategory></cac:Item>
    <cac:Price><cbc:PriceAmount currencyID=""EUR"">10.00</cbc:PriceAmount></cac:Price></cac:CreditNoteLine>
</CreditNote>";
    }
}
