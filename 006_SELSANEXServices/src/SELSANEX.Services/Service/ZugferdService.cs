/*
 * Collects the data for one electronic invoice or credit note through setter calls, checks it
 * against EN 16931 and XRechnung rules, and writes it as CII XML using the ZUGFeRD library. Create
 * must run first; every other setter writes into the record it starts, and calling a setter before
 * Create throws InvalidOperationException. Validate works out the amounts with Calculate, which
 * also fills in each line's net amount, and publishes Totals only when no message was produced.
 * SaveAsXml runs Validate again, turns the record into a library descriptor, has the library check
 * it, saves it and then adds an empty delivery element to the XML when it is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;
using s2industries.ZUGFeRD;
using SELSANEX.Services.Shared;

namespace SELSANEX.Services.Service
{
    /// <summary>
    /// Service zur Erstellung elektronischer Rechnungen nach EN 16931 im
    /// ZUGFeRD-Format (CII-XML, Version 2.3 oder 2.0) für Vereine.
    /// </summary>
    [ComVisible(false)]
    public class ZugferdService
    {
        /// <summary>
        /// SetProfile accepts these profile names after trimming and upper-casing the input, and
        /// CurrentProfile reports them.
        /// </summary>
        public const string ProfileEN16931 = "EN16931";
        public const string ProfileXRechnung = "XRECHNUNG";

        /// <summary>
        /// Fallback exemption text for the group of non-taxable (O) lines when none of those lines
        /// supplied a reason.
        /// </summary>
        private const string DefaultExemptionReasonO = "Nicht steuerbar";

        /// <summary>
        /// Version and profile live outside the invoice record, so Create does not reset them and
        /// they carry over to the next invoice.
        /// </summary>
        private ZUGFeRDVersion _version = ZUGFeRDVersion.Version23;
        private Profile _profile = Profile.EN16931;
        /// <summary>
        /// Stays null until Create runs; the Inv property guards every access made by the setters.
        /// </summary>
        private InvoiceData _inv;   // gesamter Datensatz, Pflicht ab Create

        /// <summary>
        /// Every string here starts as "" and each setter stores only what Clean returns, so these
        /// fields are never null and Validate and BuildDescriptor can test Length on them directly.
        /// </summary>
        private sealed class InvoiceData
        {
            public string InvoiceNo = "";
            public string InvoiceName = "RECHNUNG";
            public DateTime? InvoiceDate;
            public bool IsCreditNote;
            public string PrecedingInvoiceNo = "";
            public DateTime? PrecedingInvoiceDate;
            public PartyData Seller;
            public string RegisterNo = "";
            public string RegisterCourt = "";
            public string SellerVatId = "";
            public string SellerTaxNo = "";
            public string ContactName = "";
            public string ContactPhone = "";
            public string ContactEmail = "";
            public PartyData Buyer;
            public string BuyerVatId = "";
            public string LeitwegId = "";
            public string PaymentType = "";   // LS, RE/DA, BA
            public string SellerIban = "";
            public string SellerAccountHolder = "";
            public string CreditorId = "";
            public string MandateId = "";
            public string DebtorIban = "";
            public string PaymentTermsText = "";
            public DateTime? DueDate;
            public DateTime? PeriodStart;
            public DateTime? PeriodEnd;
            public DateTime? DeliveryDate;
            public readonly List<string> Notes = new List<string>();
            public readonly List<LineData> Lines = new List<LineData>();
        }

        /// <summary>
        /// Only NewParty creates these, so the strings are trimmed and never null; Street is the
        /// one field CheckParty does not require.
        /// </summary>
        private sealed class PartyData
        {
            public string Name, Street, Zip, City;
            public CountryCodes Country;
        }

        /// <summary>
        /// AddLineItem leaves NetAmount unset; Calculate derives it from GrossAmount each time it
        /// runs, and BuildDescriptor relies on that value.
        /// </summary>
        private sealed class LineData
        {
            public string Description;
            public decimal Quantity;
            public QuantityCodes Unit;
            public decimal GrossAmount;
            public decimal NetAmount;        // Nettobetrag der Position
            public decimal TaxPercent;
            public TaxCategoryCodes Category;
            public string ExemptionReason;
        }

        /// <summary>Berechnete Beträge — erst nach erfolgreicher Validate() verfügbar.</summary>
        public EInvoiceTotals Totals { get; private set; }

        /// <summary>
        /// Gives the setters the current record, and throws InvalidOperationException if Create has
        /// not run yet.
        /// </summary>
        private InvoiceData Inv => _inv ?? throw new InvalidOperationException("Create wurde nicht aufgerufen.");

        /// <summary>
        /// Any version other than 2.3 is reported as "2.0", because SetVersion can store only these
        /// two values.
        /// </summary>
        public string CurrentVersion => _version == ZUGFeRDVersion.Version23 ? "2.3" : "2.0";
        public string CurrentProfile => _profile == Profile.XRechnung ? ProfileXRechnung : ProfileEN16931;

        /// <summary>
        /// Matches the exact strings "2.3" or "2.0" after trimming; null is treated as "" and, like
        /// any other value, throws ArgumentException.
        /// </summary>
        public void SetVersion(string version)
        {
            switch ((version ?? "").Trim())
            {
                case "2.3": _version = ZUGFeRDVersion.Version23; break;
                case "2.0": _version = ZUGFeRDVersion.Version20; break;
                default:
                    throw new ArgumentException(
                        "ZUGFeRD-Version '" + version + "' wird nicht unterstützt (erlaubt: 2.3, 2.0).");
            }
        }

        /// <summary>
        /// Unlike SetVersion, the match ignores case, so " xrechnung " selects the XRechnung
        /// profile.
        /// </summary>
        public void SetProfile(string profile)
        {
            switch ((profile ?? "").Trim().ToUpperInvariant())
            {
                case ProfileEN16931:
                    _profile = Profile.EN16931;
                    break;
                case ProfileXRechnung:
                    _profile = Profile.XRechnung;
                    break;
                default:
                    throw new ArgumentException(
                        "Profil '" + profile + "' wird nicht unterstützt (erlaubt: EN16931, XRECHNUNG).");
            }
        }

        /// <summary>
        /// Replaces the whole record, which drops any previous lines, parties and payment data, and
        /// clears Totals so that nothing from an earlier invoice is left behind. A blank name
        /// becomes "RECHNUNG", and a date with year below 1900 leaves the invoice date unset.
        /// </summary>
        public void Create(string invoiceNo, DateTime invoiceDate, string invoiceName = "RECHNUNG")
        {
            _inv = new InvoiceData
            {
                InvoiceNo = Clean(invoiceNo),
                InvoiceDate = VfpDate(invoiceDate),
                InvoiceName = string.IsNullOrWhiteSpace(invoiceName) ? "RECHNUNG" : invoiceName.Trim()
            };
            // Totals is cleared here so that a later read cannot return amounts from an earlier
            // invoice.
            Totals = null;
        }

        /// <summary>
        /// Marks the invoice as a credit note; the amounts are still passed in as positive values.
        /// Giving no number and no date is allowed, and then no preceding invoice is referenced.
        /// </summary>
        public void SetCreditNote(string precedingInvoiceNo, DateTime precedingInvoiceDate)
        {
            string precedingNo = Clean(precedingInvoiceNo);
            DateTime? precedingDate = VfpDate(precedingInvoiceDate);
            // A date without a number is rejected, while a number without a date is allowed, so
            // BT-26 never appears without BT-25.
            if (precedingNo.Length == 0 && precedingDate.HasValue)
                throw new ArgumentException(
                    "Datum der Ursprungsrechnung ohne Rechnungsnummer angegeben (BT-26 erfordert BT-25).");

            Inv.IsCreditNote = true;
            Inv.PrecedingInvoiceNo = precedingNo;
            Inv.PrecedingInvoiceDate = precedingDate;
        }

        /// <summary>
        /// NewParty runs before the assignment, so an invalid country code throws and leaves any
        /// seller set earlier unchanged.
        /// </summary>
        public void SetSeller(string name, string street, string zip, string city, string country)
        {
            Inv.Seller = NewParty(name, street, zip, city, country, "Verkäufer");
        }

        /// <summary>
        /// Only the VAT ID has inner spaces removed; the register number, register court and tax
        /// number are just trimmed.
        /// </summary>
        public void SetSellerTaxIds(string registerNo, string registerCourt, string vatId,
            string taxNo)
        {
            Inv.RegisterNo = Clean(registerNo);
            Inv.RegisterCourt = Clean(registerCourt);
            Inv.SellerVatId = Clean(vatId).Replace(" ", "");
            Inv.SellerTaxNo = Clean(taxNo);
        }

        public void SetSellerContact(string name, string phone, string email)
        {
            Inv.ContactName = Clean(name);
            Inv.ContactPhone = Clean(phone);
            Inv.ContactEmail = Clean(email);
        }

        public void SetBuyer(string name, string street, string zip, string city, string country)
        {
            Inv.Buyer = NewParty(name, street, zip, city, country, "Käufer");
        }

        /// <summary>
        /// Spaces are removed so that a value such as "DE 123" is stored without gaps;
        /// BuildDescriptor writes it only when no line is in category O.
        /// </summary>
        public void SetBuyerVatId(string vatId)
        {
            Inv.BuyerVatId = Clean(vatId).Replace(" ", "");
        }

        /// <summary>
        /// Normalizes the value and checks it at once, so an invalid Leitweg-ID throws here instead
        /// of in Validate.
        /// </summary>
        public void SetLeitwegId(string leitwegId)
        {
            Inv.LeitwegId = NormalizeLeitwegId(leitwegId);
        }

        /// <summary>
        /// Leitweg-ID: Grobadressierung-[Feinadressierung-]Prüfziffer,
        /// Prüfziffer = 98 − (ganze Zahl ohne Prüfziffer × 100 mod 97) mit
        /// Buchstabenwerten A=10 … Z=35.
        /// </summary>
        private static readonly Regex LeitwegFormat =
            new Regex(@"^[0-9]{2,12}(-[A-Z0-9]{1,30})?-[0-9]{2}$");

        /// <summary>
        /// Removes spaces and upper-cases the value, checks the pattern, then recomputes the check
        /// digits mod 97 and returns the normalized ID. Example: "12-62" becomes body "1200"; 1200
        /// mod 97 = 36, and 98 − 36 = 62 matches.
        /// </summary>
        private static string NormalizeLeitwegId(string leitwegId)
        {
            string val = Clean(leitwegId).Replace(" ", "").ToUpperInvariant();
            if (val.Length == 0) return val;   // leer = nicht angegeben (Pflicht prüft Validate)

            // The pattern allows letters only in the optional middle part, so only that part can
            // contribute the two-digit letter values in the loop below.
            if (!LeitwegFormat.IsMatch(val))
                throw new ArgumentException(
                    "Leitweg-ID '" + leitwegId + "' hat kein gültiges Format " +
                    "(Grobadressierung-[Feinadressierung-]Prüfziffer, z. B. 04011000-12345-03).");

            // The last two digits are always the check digits, because the pattern ends with "-"
            // followed by exactly two digits.
            string digits = val.Replace("-", "");
            int control = int.Parse(digits.Substring(digits.Length - 2));

            long remainder = 0;
            // Appending "00" multiplies the number by 100 before the mod 97, as the summary's
            // formula requires.
            string body = digits.Substring(0, digits.Length - 2) + "00";
            foreach (char ch in body)
            {
                // A letter counts as a two-digit number (A=10 … Z=35), so it shifts the remainder
                // by 100 rather than 10. Example: "12-A-57" gives 12, then 1210 % 97 = 46, then
                // 72, then 41, and 98 − 41 = 57.
                int v = char.IsDigit(ch) ? ch - '0' : ch - 'A' + 10;
                remainder = v >= 10 ? (remainder * 100 + v) % 97
                                    : (remainder * 10 + v) % 97;
            }
            // The expected value in the error text is the same 98 − remainder, formatted with two
            // digits.
            if (98 - (int)remainder != control)
                throw new ArgumentException(
                    string.Format("Leitweg-ID '{0}': Prüfziffer stimmt nicht (erwartet {1:00}).",
                        leitwegId, 98 - (int)remainder));

            return val;
        }

        /// <summary>
        /// The gross amount is rounded to cents away from zero (2.345 becomes 2.35); quantity and
        /// tax rate are stored unchanged. An unknown tax category throws in ParseCategory, and then
        /// no line is added.
        /// </summary>
        public void AddLineItem(string description, decimal quantity, string unit,
            decimal grossAmount, decimal taxPercent, string taxCategory, string exemptionReason)
        {
            Inv.Lines.Add(new LineData
            {
                Description = Clean(description),
                Quantity = quantity,
                Unit = MapUnit(unit),
                GrossAmount = Math.Round(grossAmount, 2, MidpointRounding.AwayFromZero),
                TaxPercent = taxPercent,
                Category = ParseCategory(taxCategory),
                ExemptionReason = Clean(exemptionReason)
            });
        }

        /// <summary>
        /// Blank notes are skipped; the other notes are trimmed and written in the order they were
        /// added.
        /// </summary>
        public void AddNote(string note)
        {
            if (!string.IsNullOrWhiteSpace(note)) Inv.Notes.Add(note.Trim());
        }

        /// <summary>
        /// A due date with year below 1900 counts as unset, so payment terms can consist of text
        /// alone.
        /// </summary>
        public void SetPaymentTerms(string description, DateTime dueDate)
        {
            Inv.PaymentTermsText = Clean(description);
            Inv.DueDate = VfpDate(dueDate);
        }

        /// <summary>
        /// Each bound goes through VfpDate on its own, so one end of the period can be set while
        /// the other stays unset.
        /// </summary>
        public void SetServicePeriod(DateTime start, DateTime end)
        {
            Inv.PeriodStart = VfpDate(start);
            Inv.PeriodEnd = VfpDate(end);
        }

        public void SetDeliveryDate(DateTime deliveryDate)
        {
            Inv.DeliveryDate = VfpDate(deliveryDate);
        }

        /// <summary>
        /// Every value is trimmed and the payment type upper-cased; the IBANs and the creditor ID
        /// also lose inner spaces. Whether the payment type is known is checked only later, in
        /// CheckPayment.
        /// </summary>
        public void SetPayment(string paymentType, string sellerIban, string sellerAccountHolder,
            string creditorId, string mandateId, string debtorIban)
        {
            Inv.PaymentType = Clean(paymentType).ToUpperInvariant();
            Inv.SellerIban = Clean(sellerIban).Replace(" ", "").ToUpperInvariant();
            Inv.SellerAccountHolder = Clean(sellerAccountHolder);
            Inv.CreditorId = Clean(creditorId).Replace(" ", "");
            Inv.MandateId = Clean(mandateId);
            Inv.DebtorIban = Clean(debtorIban).Replace(" ", "").ToUpperInvariant();
        }

        /// <summary>
        /// Adds one message for each problem found and returns ArgumentError when the list is
        /// non-empty afterwards, so entries already in the list also lead to ArgumentError. On
        /// success it publishes the amounts from Calculate in Totals.
        /// </summary>
        public StatusCode Validate(List<string> messages)
        {
            // Clearing Totals first means a failed run never leaves amounts from an earlier
            // successful run visible.
            Totals = null;
            if (_inv == null)
            {
                messages.Add("Create wurde nicht aufgerufen.");
                return StatusCode.ArgumentError;
            }
            // With no lines, both flags are false, so the mixed-category check passes and BR-16
            // reports the empty invoice instead.
            bool hasNotTaxable = _inv.Lines.Any(l => l.Category == TaxCategoryCodes.O);
            bool hasTaxable = _inv.Lines.Any(l => l.Category != TaxCategoryCodes.O);
            // This check returns at once with its own status, so none of the later messages are
            // collected for such an invoice.
            if (hasNotTaxable && hasTaxable)
            {
                messages.Add(
                    "Die Rechnung enthält nicht steuerbare Positionen (O) zusammen mit " +
                    "steuerpflichtigen oder steuerfreien Positionen (BR-O-11). " +
                    "Eine E-Rechnung ist nicht möglich.");
                return StatusCode.MixedTaxCategories;
            }

            bool xRechnung = _profile == Profile.XRechnung;
            if (xRechnung && _version != ZUGFeRDVersion.Version23)
                messages.Add("Das Profil XRECHNUNG erfordert ZUGFeRD-Version 2.3.");
            if (_inv.InvoiceNo.Length == 0) messages.Add("Rechnungsnummer fehlt (BT-1).");
            if (_inv.InvoiceDate == null) messages.Add("Rechnungsdatum fehlt (BT-2).");

            CheckParty(_inv.Seller, "Verkäufer", "SetSeller", messages);
            CheckParty(_inv.Buyer, "Käufer", "SetBuyer", messages);
            // A VAT ID counts only when no line is in category O, which matches BuildDescriptor
            // writing it only in that case.
            bool sellerVatKnown = !hasNotTaxable && _inv.SellerVatId.Length > 0;
            if (hasTaxable && !sellerVatKnown && _inv.SellerTaxNo.Length == 0)
                messages.Add("Für steuerpflichtige/steuerfreie Positionen ist die USt-IdNr. " +
                    "oder die Steuernummer des Vereins nötig (BR-S-02/BR-E-02).");
            if (_inv.RegisterNo.Length == 0 && _inv.SellerTaxNo.Length == 0 && !sellerVatKnown)
                messages.Add("Registernummer, Steuernummer oder USt-IdNr. des Vereins fehlt " +
                    "(BR-CO-26).");

            if (_inv.Lines.Count == 0) messages.Add("Die Rechnung hat keine Positionen (BR-16).");

            // Positions are numbered from 1 in the messages, matching the line IDs that
            // BuildDescriptor assigns.
            for (int i = 0; i < _inv.Lines.Count; i++)
            {
                LineData l = _inv.Lines[i];
                string pos = string.Format("Position {0}", i + 1);
                if (l.Description.Length == 0) messages.Add(pos + ": Text fehlt (BT-153).");
                // A zero quantity must be caught here, because BuildDescriptor divides the net
                // amount by the quantity to get the unit price.
                if (l.Quantity == 0) messages.Add(pos + ": Menge ist 0.");
                switch (l.Category)
                {
                    case TaxCategoryCodes.E:
                        if (l.TaxPercent != 0)
                            messages.Add(pos + ": Steuersatz muss bei Kategorie E 0 sein (BR-E-05).");
                        if (l.ExemptionReason.Length == 0)
                            messages.Add(pos + ": Befreiungsgrund fehlt (BR-E-10).");
                        break;
                    case TaxCategoryCodes.S:
                        if (l.TaxPercent <= 0)
                            messages.Add(pos + ": Steuersatz muss bei Kategorie S größer 0 sein (BR-S-05).");
                        break;
                    // ParseCategory returns only S, E or O, so this branch handles category O.
                    default:
                        if (l.TaxPercent != 0)
                            messages.Add(pos + ": Bei nicht steuerbaren Positionen (O) darf kein " +
                                "Steuersatz angegeben sein (BR-O-05).");
                        break;
                }
            }

            // Calculate also runs when messages already exist, so every amount-related message is
            // reported in the same pass.
            EInvoiceTotals totals = Calculate();
            // A positive due amount needs a due date or payment-terms text; a zero amount needs
            // neither.
            if (totals.DuePayableAmount < 0)
                messages.Add(_inv.IsCreditNote
                    ? "Der Gutschriftsbetrag ist negativ. Beträge einer Gutschrift werden positiv übergeben."
                    : "Der Rechnungsbetrag ist negativ. Für eine Gutschrift SetCreditNote aufrufen " +
                      "und die Beträge positiv übergeben.");
            if (totals.DuePayableAmount > 0 && _inv.DueDate == null && _inv.PaymentTermsText.Length == 0)
                messages.Add("Fälligkeit oder Zahlungsbedingungen fehlen (BR-CO-25).");
            // Only invoices with taxable or tax-exempt lines need a delivery date or service
            // period.
            if (hasTaxable && _inv.DeliveryDate == null && _inv.PeriodStart == null && _inv.PeriodEnd == null)
                messages.Add("Leistungsdatum oder Leistungszeitraum fehlt " +
                    "(BT-72/BG-14, § 14 Abs. 4 Nr. 6 UStG).");
            CheckPayment(xRechnung, messages);

            if (xRechnung)
            {
                if (_inv.LeitwegId.Length == 0) messages.Add("Leitweg-ID fehlt (BT-10, Pflicht bei XRechnung).");
                if (_inv.ContactName.Length == 0)
                    messages.Add("Ansprechpartner des Vereins fehlt (BT-41, Pflicht bei XRechnung).");
                if (_inv.ContactPhone.Length == 0)
                    messages.Add("Telefon des Ansprechpartners fehlt (BT-42, Pflicht bei XRechnung).");
                if (_inv.ContactEmail.Length == 0)
                    messages.Add("E-Mail des Ansprechpartners fehlt (BT-43/BT-34, Pflicht bei XRechnung).");
            }

            // Totals is set only on this success path.
            if (messages.Count > 0) return StatusCode.ArgumentError;
            Totals = totals;
            return StatusCode.Ok;
        }

        /// <summary>
        /// Rejects a blank path, then runs Validate, which also fills Totals and the net amount of
        /// each line that BuildDescriptor uses. After that the library checks the descriptor, and
        /// the file is written only when both checks pass.
        /// </summary>
        public StatusCode SaveAsXml(string outputFilePath, List<string> messages)
        {
            if (string.IsNullOrWhiteSpace(outputFilePath))
            {
                messages.Add("Dateiname fehlt.");
                return StatusCode.ArgumentError;
            }
            // The path check comes before Validate, so with a blank path Validate does not run.
            StatusCode st = Validate(messages);
            if (st != StatusCode.Ok) return st;

            InvoiceDescriptor desc = BuildDescriptor(Totals);

            // Zusätzliche Prüfung durch die Bibliothek vor dem Schreiben.
            ValidationResult libCheck = InvoiceValidator.Validate(desc, _version);
            // If the library gives only blank messages and the list is still empty, a generic
            // message is added, so an Error result always comes with at least one message.
            if (!libCheck.IsValid)
            {
                messages.AddRange(libCheck.Messages.Where(m => !string.IsNullOrWhiteSpace(m)));
                if (messages.Count == 0)
                    messages.Add("Die Bibliothek hat die Rechnung als ungültig gemeldet.");
                return StatusCode.Error;
            }

            // The library is told to strip characters that are invalid in XML while saving.
            var options = InvoiceOptionsBuilder.Create()
                .AutomaticallyCleanInvalidCharacters()
                .Build();
            using (MemoryStream ms = new MemoryStream())
            {
                desc.Save(ms, _version, _profile, ZUGFeRDFormats.CII, options);
                // The XML is saved into memory first so that EnsureHeaderTradeDelivery can work on
                // it before the file is written.
                File.WriteAllBytes(outputFilePath, EnsureHeaderTradeDelivery(ms.ToArray()));
            }

            return StatusCode.Ok;
        }

        /// <summary>
        /// Stellt sicher, dass im CII-XML ein Element ApplicableHeaderTradeDelivery
        /// direkt nach ApplicableHeaderTradeAgreement steht. Fehlt es, wird ein leeres
        /// Element eingefügt; sonst bleibt das XML unverändert.
        /// </summary>
        private static byte[] EnsureHeaderTradeDelivery(byte[] xml)
        {
            XNamespace ram =
                "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100";

            XDocument doc;
            // PreserveWhitespace keeps the library's layout when the changed document is written
            // back.
            using (MemoryStream inMs = new MemoryStream(xml))
                doc = XDocument.Load(inMs, LoadOptions.PreserveWhitespace);

            // The transaction element is found by local name among the root's children, whatever
            // its namespace, while the agreement and delivery elements must be in the ram
            // namespace.
            XElement sctt = doc.Root?.Elements()
                .FirstOrDefault(e => e.Name.LocalName == "SupplyChainTradeTransaction");
            XElement headerTradeAgreement = sctt?.Element(ram + "ApplicableHeaderTradeAgreement");
            // When nothing needs to change, the original bytes are returned as they are and the
            // document is not written again.
            if (headerTradeAgreement == null || sctt.Element(ram + "ApplicableHeaderTradeDelivery") != null)
                return xml;

            headerTradeAgreement.AddAfterSelf(new XElement(ram + "ApplicableHeaderTradeDelivery"));

            // The changed document is written as UTF-8 without a byte order mark.
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false) };
            using (MemoryStream outMs = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(outMs, settings))
                    doc.Save(writer);
                return outMs.ToArray();
            }
        }

        // ------------------------------------------------------------------
        // Berechnung der Beträge (Netto je Position, MwSt. je Kategorie)
        // ------------------------------------------------------------------
        private EInvoiceTotals Calculate()
        {
            // Computes the net amount of each line, groups the lines by category and rate, rounds
            // the VAT once per group, and balances the total against the sum of the gross amounts.
            var t = new EInvoiceTotals();

            foreach (LineData l in _inv.Lines)
            {
                // For category S the gross amount is converted back to net: 10.00 at 19 % gives
                // 1000 / 119 = 8.403…, rounded to 8.40. For E and O, net equals gross.
                l.NetAmount = l.Category == TaxCategoryCodes.S
                    ? Math.Round(l.GrossAmount * 100m / (100m + l.TaxPercent), 2, MidpointRounding.AwayFromZero)
                    : l.GrossAmount;
            }

            // The rate is part of the key only for S, so all E lines share one group and all O
            // lines share another.
            foreach (var grp in _inv.Lines.GroupBy(l => new
            {
                l.Category,
                Percent = l.Category == TaxCategoryCodes.S ? l.TaxPercent : 0m
            }))
            {
                // VAT is rounded once per group, not per line. Two lines of 10.00 at 19 % give a
                // basis of 16.80 and a tax of 3.192, rounded to 3.19.
                decimal basis = grp.Sum(l => l.NetAmount);
                var tax = new EInvoiceTax
                {
                    Category = grp.Key.Category.ToString(),
                    Percent = grp.Key.Percent,
                    BasisAmount = basis,
                    TaxAmount = grp.Key.Category == TaxCategoryCodes.S
                        ? Math.Round(basis * grp.Key.Percent / 100m, 2, MidpointRounding.AwayFromZero)
                        : 0m
                };
                if (grp.Key.Category != TaxCategoryCodes.S)
                {
                    // The distinct, non-empty reasons of the group's lines are joined with "; ".
                    // For E, Validate already requires a reason on each line.
                    string reason = string.Join("; ",
                        grp.Select(l => l.ExemptionReason).Where(r => r.Length > 0).Distinct());
                    if (grp.Key.Category == TaxCategoryCodes.O)
                    {
                        tax.ExemptionCode = "VATEX-EU-O";
                        if (reason.Length == 0) reason = DefaultExemptionReasonO;
                    }
                    tax.ExemptionReason = reason;
                }
                t.Taxes.Add(tax);
            }

            t.LineTotalAmount = _inv.Lines.Sum(l => l.NetAmount);
            t.TaxBasisAmount = t.LineTotalAmount;
            t.TaxTotalAmount = t.Taxes.Sum(x => x.TaxAmount);
            t.GrandTotalAmount = t.TaxBasisAmount + t.TaxTotalAmount;
            // The amount due is the sum of the gross inputs, not the grand total. In the example
            // above, 16.80 + 3.19 = 19.99 against 20.00 due leaves a rounding amount of 0.01.
            t.DuePayableAmount = _inv.Lines.Sum(l => l.GrossAmount);
            t.RoundingAmount = t.DuePayableAmount - t.GrandTotalAmount;

            return t;
        }

        /// <summary>
        /// Maps the validated record and the totals onto a library descriptor. It relies on
        /// Validate having run first: the invoice date must be set, both parties must exist, each
        /// quantity must be non-zero, and each line's net amount must be filled in.
        /// </summary>
        private InvoiceDescriptor BuildDescriptor(EInvoiceTotals totals)
        {
            bool hasNotTaxable = _inv.Lines.Any(l => l.Category == TaxCategoryCodes.O);

            // The .Value access depends on Validate having rejected a missing invoice date.
            InvoiceDescriptor d = InvoiceDescriptor.CreateInvoice(_inv.InvoiceNo,
                _inv.InvoiceDate.Value, CurrencyCodes.EUR);
            d.Name = _inv.InvoiceName;
            // Gutschrift: die Beträge bleiben positiv, die Dokumentart trägt das Vorzeichen.
            d.Type = _inv.IsCreditNote ? InvoiceType.CreditNote : InvoiceType.Invoice;
            if (_inv.PrecedingInvoiceNo.Length > 0)
                d.AddInvoiceReferencedDocument(_inv.PrecedingInvoiceNo, _inv.PrecedingInvoiceDate, null);
            if (_profile == Profile.XRechnung)
                d.BusinessProcess = "urn:fdc:peppol.eu:2017:poacc:billing:01:1.0";

            foreach (string note in _inv.Notes)
                d.AddNote(note);

            PartyData s = _inv.Seller;
            // The tax number is passed to SetSeller only when there is no register number;
            // otherwise the register number is passed as the legal organization and the court as
            // text prefixed "Registergericht ".
            string sellerTaxNo = string.IsNullOrEmpty(_inv.RegisterNo) && _inv.SellerTaxNo.Length > 0
                ? _inv.SellerTaxNo : null;
            LegalOrganization legal = _inv.RegisterNo.Length > 0
                ? new LegalOrganization(null, _inv.RegisterNo, null) : null;
            string regCourt = _inv.RegisterCourt.Length > 0 ? "Registergericht " + _inv.RegisterCourt : null;
            d.SetSeller(s.Name, s.Zip, s.City, s.Street, s.Country, sellerTaxNo, legalOrganization: legal,
                description: regCourt);
            // A VAT ID is written only when no line is in category O; the tax number is written
            // whenever one is present.
            if (!hasNotTaxable && _inv.SellerVatId.Length > 0)
                d.AddSellerTaxRegistration(_inv.SellerVatId, TaxRegistrationSchemeID.VA);
            if (_inv.SellerTaxNo.Length > 0)
                d.AddSellerTaxRegistration(_inv.SellerTaxNo, TaxRegistrationSchemeID.FC);
            // The contact's email address is used twice: as the contact email and as the seller's
            // electronic address with scheme EM.
            if (_inv.ContactName.Length > 0 || _inv.ContactPhone.Length > 0 || _inv.ContactEmail.Length > 0)
                d.SetSellerContact(_inv.ContactName, "", _inv.ContactEmail, _inv.ContactPhone);
            if (_inv.ContactEmail.Length > 0)
                d.SetSellerElectronicAddress(_inv.ContactEmail, ElectronicAddressSchemeIdentifiers.EM);

            PartyData b = _inv.Buyer;
            d.SetBuyer(b.Name, b.Zip, b.City, b.Street, b.Country);
            if (!hasNotTaxable && _inv.BuyerVatId.Length > 0)
                d.AddBuyerTaxRegistration(_inv.BuyerVatId, TaxRegistrationSchemeID.VA);

            // The Leitweg-ID fills both the order reference and the buyer's electronic address.
            if (_inv.LeitwegId.Length > 0)
            {
                d.ReferenceOrderNo = _inv.LeitwegId; // BT-10
                d.SetBuyerElectronicAddress(_inv.LeitwegId, ElectronicAddressSchemeIdentifiers.LeitwegID);
            }

            if (_inv.DeliveryDate != null) d.ActualDeliveryDate = _inv.DeliveryDate; // BT-72

            if (_inv.PeriodStart != null || _inv.PeriodEnd != null)
                d.SetBillingPeriod(_inv.PeriodStart, _inv.PeriodEnd); // BG-14

            int nr = 0;
            foreach (LineData l in _inv.Lines)
            {
                nr++;
                // Lines get IDs 1, 2, 3 … in the order they were added. The unit price is the net
                // amount divided by the quantity, rounded to four places: 8.40 for a quantity of 3
                // gives 2.8000.
                d.AddTradeLineItem(
                    lineTotalAmount: l.NetAmount,
                    name: l.Description,
                    id: nr.ToString(),
                    unitCode: l.Unit,
                    quantity: l.Quantity,
                    taxType: TaxTypes.VAT,
                    categoryCode: l.Category,
                    taxPercent: l.TaxPercent,
                    unitPrice: Math.Round(l.NetAmount / l.Quantity, 4, MidpointRounding.AwayFromZero));
            }

            foreach (EInvoiceTax x in totals.Taxes)
            {
                // The category was stored as the enum name in Calculate, so parsing it here gives
                // back the same value.
                TaxCategoryCodes category = (TaxCategoryCodes)Enum.Parse(typeof(TaxCategoryCodes), x.Category);
                TaxExemptionReasonCodes? reasonCode = x.ExemptionCode == "VATEX-EU-O"
                    ? TaxExemptionReasonCodes.VATEX_EU_O : (TaxExemptionReasonCodes?)null;
                string reasonText = string.IsNullOrEmpty(x.ExemptionReason) ? null : x.ExemptionReason;
                d.AddApplicableTradeTax(x.BasisAmount, x.Percent, x.TaxAmount,
                    TaxTypes.VAT, category, null, reasonCode, reasonText);
            }

            // Only payment types that CheckPayment accepts reach this point; an empty type adds no
            // payment means. For RE and DA the invoice number is used as the payment reference.
            switch (_inv.PaymentType)
            {
                case "LS": // SEPA-Lastschrift (UN/CEFACT 59)
                    d.SetPaymentMeansSepaDirectDebit(_inv.CreditorId, _inv.MandateId);
                    d.AddDebitorFinancialAccount(_inv.DebtorIban);
                    break;
                case "RE": // Überweisung
                case "DA": // SEPA-Überweisung (58)
                    d.SetPaymentMeans(PaymentMeansTypeCodes.SEPACreditTransfer);
                    d.AddCreditorFinancialAccount(_inv.SellerIban,
                        accountName: _inv.SellerAccountHolder.Length > 0 ? _inv.SellerAccountHolder : null);
                    d.PaymentReference = _inv.InvoiceNo;
                    break;
                case "BA": // Barzahlung (10)
                    d.SetPaymentMeans(PaymentMeansTypeCodes.Cash);
                    break;
            }

            // Payment terms are added when either a due date or a text is present, matching the
            // BR-CO-25 check in Validate.
            if (_inv.DueDate != null || _inv.PaymentTermsText.Length > 0)
                d.AddTradePaymentTerms(_inv.PaymentTermsText, _inv.DueDate);

            // A rounding amount of zero is passed as null, so it is left out of the totals.
            d.SetTotals(
                lineTotalAmount: totals.LineTotalAmount,
                taxBasisTotalAmount: totals.TaxBasisAmount,
                taxTotalAmount: totals.TaxTotalAmount,
                grandTotalAmount: totals.GrandTotalAmount,
                duePayableAmount: totals.DuePayableAmount,
                roundingAmount: totals.RoundingAmount == 0 ? (decimal?)null : totals.RoundingAmount);
            return d;
        }

        // ---------------------------------------------------------------------
        // Prüfungen
        // ---------------------------------------------------------------------
        private void CheckPayment(bool xRechnung, List<string> messages)
        {
            // An empty payment type is an error only for XRechnung; an unknown type is always
            // rejected; cash (BA) needs no further data.
            switch (_inv.PaymentType)
            {
                case "":
                    if (xRechnung)
                        messages.Add("Zahlungsart fehlt (BG-16, Pflicht bei XRechnung).");
                    break;
                case "LS":
                    if (_inv.CreditorId.Length == 0) messages.Add("Lastschrift: Gläubiger-ID des Vereins fehlt (BT-90).");
                    if (_inv.MandateId.Length == 0) messages.Add("Lastschrift: Mandatsreferenz fehlt (BT-89).");
                    if (_inv.DebtorIban.Length == 0) messages.Add("Lastschrift: IBAN des Zahlers fehlt (BT-91).");
                    break;
                case "RE":
                case "DA":
                    if (_inv.SellerIban.Length == 0) messages.Add("Überweisung: IBAN des Vereins fehlt (BT-84).");
                    break;
                case "BA":
                    break;
                default:
                    messages.Add("Zahlungsart '" + _inv.PaymentType +
                        "' wird für E-Rechnungen nicht unterstützt (erlaubt: LS, RE, DA, BA).");
                    break;
            }
        }

        /// <summary>
        /// A null party means its setter was never called; in that case the field checks are
        /// skipped, so only one message is produced for that party.
        /// </summary>
        private static void CheckParty(PartyData p, string role, string method, List<string> messages)
        {
            if (p == null)
            {
                messages.Add(role + " fehlt (" + method + " nicht aufgerufen).");
                return;
            }
            if (p.Name.Length == 0) messages.Add(role + ": Name fehlt.");
            if (p.Zip.Length == 0) messages.Add(role + ": Postleitzahl fehlt.");
            if (p.City.Length == 0) messages.Add(role + ": Ort fehlt.");
        }

        /// <summary>
        /// ParseCountry can throw ArgumentException, naming the given role in the message.
        /// </summary>
        private static PartyData NewParty(string name, string street, string zip, string city,
            string country, string role)
        {
            return new PartyData
            {
                Name = Clean(name),
                Street = Clean(street),
                Zip = Clean(zip),
                City = Clean(city),
                Country = ParseCountry(country, role)
            };
        }

        private static CountryCodes ParseCountry(string country, string role)
        {
            string c = Clean(country).ToUpperInvariant();
            // Requiring two letters A–Z keeps numeric strings away from Enum.TryParse, which would
            // otherwise accept them as enum values.
            if (c.Length == 2 && c.All(ch => ch >= 'A' && ch <= 'Z')
                && Enum.TryParse(c, out CountryCodes code))
                return code;
            throw new ArgumentException(role + ": Ländercode '" + country +
                "' ist kein ISO-3166-Code mit zwei Buchstaben (z. B. DE, AT).");
        }

        /// <summary>
        /// A blank category counts as not taxable (O); anything other than S, E or O throws.
        /// </summary>
        private static TaxCategoryCodes ParseCategory(string category)
        {
            switch (Clean(category).ToUpperInvariant())
            {
                case "S": return TaxCategoryCodes.S;
                case "E": return TaxCategoryCodes.E;
                case "O": case "": return TaxCategoryCodes.O;   // leer = nicht steuerbar (Standard)
                default:
                    throw new ArgumentException("Steuerkategorie '" + category +
                        "' wird nicht unterstützt (erlaubt: S, E, O).");
            }
        }

        private static QuantityCodes MapUnit(string unit)
        {
            // German unit words and abbreviations are compared in lower case with trailing dots
            // removed, so "Std." maps to HUR.
            switch (Clean(unit).ToLowerInvariant().TrimEnd('.'))
            {
                case "h": case "std": case "stunde": case "stunden": return QuantityCodes.HUR;
                case "min": case "minute": case "minuten": return QuantityCodes.MIN;
                case "tag": case "tage": return QuantityCodes.DAY;
                case "monate": case "monat": return QuantityCodes.MON;
                case "jahr": case "jahre": return QuantityCodes.ANN;
                case "pausch": case "psch": case "pauschal": return QuantityCodes.LS;
            }

            // Otherwise the trimmed input is tried as a code name of two or three letters or
            // digits; pure digit strings are excluded because Enum.TryParse would accept them as
            // numbers.
            string code = Clean(unit);
            if (code.Length >= 2 && code.Length <= 3 && code.All(char.IsLetterOrDigit)
                && !code.All(char.IsDigit)   // reine Ziffernfolgen sind keine Codes
                && Enum.TryParse(code.ToUpperInvariant(), out QuantityCodes unitCode))
                return unitCode;

            // Any unit that cannot be mapped ends up as a piece (C62), without an error.
            return QuantityCodes.C62;   // Stück
        }

        // -- VFP-Datum/String-Helfer ------------------------------------------

        private static DateTime? VfpDate(DateTime d)
        {
            // A date with year before 1900 counts as "not given" and becomes null; otherwise the
            // time of day is dropped.
            return d.Year < 1900 ? (DateTime?)null : d.Date;
        }

        private static string Clean(string s)
        {
            // Turns null into "" and trims, so every stored string can be checked with Length.
            return (s ?? "").Trim();
        }
    }
}
