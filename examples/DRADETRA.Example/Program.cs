/*
 * Console example that drives HBCIService the way a desktop program would. It calls authUsage with
 * a fixed key and loads a contact from the contact folder unless the command is kontakte or admin.
 * It then runs the one banking job chosen by the command word. Arguments are the folder, the
 * command and that command's own arguments as listed in Usage. Exit code 0 means success, 1 a
 * failure reported through ErrorInfo, and 2 a usage error.
 */
using System;
using System.Globalization;
using System.Linq;
using DRADETRA;

namespace DRADETRA.Example
{
  /// <summary>Spielt das Desktop-Programm: schaltet die Komponente frei und ruft je Befehlswort einen Job.</summary>
  static class Program
  {
    const string Usage = @"DRADETRA.Example <Kontaktordner> <Befehl> [Argumente]
  kontakte
  konten  <Kontakt>
  saldo   <Kontakt> <Konto>
  salden  <Kontakt> <Konto1;Konto2>
  umsatz  <Kontakt> <Konto> <von yyyy-MM-dd> <bis yyyy-MM-dd>
  camt    <Kontakt> <Konto> <von> <bis>
  auftrag <Kontakt> <Konto> <DEU|SEU|SEL|SSL|SSU> <Art: -|INS|TRM|COR1> <Termin: -|yyyy-MM-dd> <Posten>...
          SEPA-Posten: Name;IBAN;BIC;Betrag;Zweck[;Mandat;Mandatsdatum;Gläubiger-ID;Sequenz]
          DTAUS-Posten: Name;BLZ;Kontonummer;Betrag;Zweck
  admin";

    static int Main(string[] args)
    {
      if (args.Length < 2) { Console.WriteLine(Usage); return 2; }
      string folder = args[0], cmd = args[1];
      // a holds everything after the command: a[0] is the contact, a[1] the account, and the
      // remaining entries are command-specific.
      string[] a = args.Skip(2).ToArray();

      HBCIService hbci = new HBCIService();
      // authUsage has to succeed before any other service call, so it runs for every command.
      if (!hbci.authUsage("GLSAUTHENTICATE")) return Fail(hbci);
      // Every command except kontakte and admin works on the contact loaded here, which requires
      // a[0].
      if (cmd != "kontakte" && cmd != "admin" && !hbci.loadKontakt(a[0], folder)) return Fail(hbci);

      switch (cmd)
      {
        case "kontakte":
          // A null contact list is printed as an empty one.
          foreach (HBCIKontakt k in hbci.getKontakte(folder) ?? new HBCIKontakt[0])
            Console.WriteLine(k.KontaktName + "  BLZ " + k.KontaktBLZ + "  Benutzer " + k.KontaktUserID + "  " + k.KontaktGUID + (k.IsSynchronised ? "  synchronisiert" : ""));
          break;
        case "konten":
          HBCIKonto[] konten = hbci.getKonten();
          if (konten == null) return Fail(hbci);
          foreach (HBCIKonto k in konten)
            Console.WriteLine(k.KontoNummer + "  " + k.IBAN + "  " + k.BIC + "  " + k.KontoName + "  " + k.KontoInhaber + "  " + k.Currency);
          break;
        case "saldo":
          HBCIKontoSaldo saldo = hbci.getKontoSaldo(a[1]);
          if (saldo == null) return Fail(hbci);
          Print(saldo);
          break;
        case "salden":
          HBCIKontoSaldo[] salden = hbci.getKontoSalden(a[1]);
          if (salden == null) return Fail(hbci);
          foreach (HBCIKontoSaldo s in salden) Print(s);
          break;
        case "umsatz":
          HBCIKontoAuszug auszug = hbci.getKontoUmsatz(a[1], Date(a[2]), Date(a[3]));
          // A null statement counts as no transactions, not as an error, and still exits with 0.
          if (auszug == null) { Console.WriteLine("Keine Umsätze."); break; }
          Console.WriteLine("Auszug " + auszug.AuszugNummer + " Konto " + auszug.KontoNummer + " Anfangssaldo " + Signed(auszug.AnfangsSaldo.Saldo, auszug.AnfangsSaldo.isDebit));
          foreach (HBCIKontoAuszugPosition p in auszug.Positionen)
            Console.WriteLine("  " + p.BuchungsDatum.ToString("yyyy-MM-dd") + " " + p.DebitCreditKennung + " " + p.BetragAbsolut.ToString("0.00", CultureInfo.InvariantCulture) +
              " " + p.BuchungsText + " | " + p.PartnerName + " " + p.PartnerKonto + " | " + p.SepaVerwendungszweck + (string.IsNullOrEmpty(p.SepaMandat) ? "" : " | Mandat " + p.SepaMandat));
          Console.WriteLine("Endsaldo " + Signed(auszug.EndSaldo.Saldo, auszug.EndSaldo.isDebit) + " am " + auszug.EndSaldo.SaldoDatumZeit.ToString("yyyy-MM-dd"));
          break;
        case "camt":
          HBCICamtStatement[] camts = hbci.getCamtUmsatz(a[1], Date(a[2]), Date(a[3]));
          // For camt, an empty array is treated as a failure and reported through Fail.
          if (camts.Length == 0) return Fail(hbci);
          foreach (HBCICamtStatement st in camts)
          {
            Console.WriteLine("camt.052 " + st.Identification + " " + st.Konto.IBAN + " " + st.FromDateTime.ToString("yyyy-MM-dd") + ".." + st.ToDateTime.ToString("yyyy-MM-dd") +
              " Anfangssaldo " + Signed(st.AnfangsSaldo.Saldo, st.AnfangsSaldo.IsDebit));
            foreach (HBCICamtStatementPosition p in st.Positionen)
              Console.WriteLine("  " + p.BookingDate.ToString("yyyy-MM-dd") + " " + Signed(p.Amount, p.IsDebit) + " " + p.AdditionalEntryInformation +
                " | Zahler " + p.DebitorName + " " + p.DebitorAccountIBAN + " | Empfänger " + p.CreditorName + " " + p.CreditorAccountIBAN + " | " + p.RemittanceInformation);
            Console.WriteLine("Endsaldo " + Signed(st.EndSaldo.Saldo, st.EndSaldo.IsDebit));
          }
          break;
        case "auftrag":
          HBCIOrderBuilder builder = hbci.getOrderBuilder(a[1]);
          if (builder == null) return Fail(hbci);
          HBCIAuftrag auftrag = builder.NewAuftrag(a[2]);
          // A "-" in the type or date argument leaves Auftragsart null or Termin unset.
          auftrag.Auftragsart = a[3] == "-" ? null : a[3];
          if (a[4] != "-") auftrag.Termin = Date(a[4]);
          foreach (string posten in a.Skip(5))
          {
            // Appending eight semicolons guarantees at least nine fields, so f[5] through f[8]
            // exist even for short entries. For example, "Name;IBAN;BIC;12.50;Zweck" yields empty
            // strings from f[5] on.
            string[] f = (posten + ";;;;;;;;").Split(';');
            // Only DEU builds account-number bookings with BLZ; every other order type builds SEPA
            // bookings.
            if (a[2] == "DEU")
            {
              HBCIBuchung b = auftrag.NewBuchung();
              // Amounts use a dot as the decimal separator whatever the system culture, e.g.
              // "12.50".
              b.KontoInhaber = f[0]; b.BLZ = f[1]; b.KontoNummer = f[2]; b.BetragAbsolut = double.Parse(f[3], CultureInfo.InvariantCulture);
              b.Verwendungszweck.Add(f[4]);
              b.TextKey = "51";
              auftrag.AddBuchung(b);
            }
            else
            {
              HBCISepaBuchung b = auftrag.NewSepaBuchung();
              b.KontoInhaber = f[0]; b.IBAN = f[1]; b.BIC = f[2]; b.BetragAbsolut = double.Parse(f[3], CultureInfo.InvariantCulture);
              // The end-to-end id is numbered by the count of auftrag.Buchungen at this point.
              b.Verwendungszweck = f[4]; b.EndToEndId = "E2E-" + auftrag.Buchungen.Count;
              // MandatDatum is set only for a non-empty field, because Date throws on an empty
              // string.
              b.Mandat = f[5]; if (f[6] != "") b.MandatDatum = Date(f[6]); b.CreditorID = f[7]; b.Sequenz = f[8];
              auftrag.AddBuchung(b);
            }
          }
          // Errors from AddAuftrag are read from the builder's ErrorInfo, not the service's, and
          // end with exit code 1.
          try { builder.AddAuftrag(auftrag); }
          catch (Exception) { Console.WriteLine("Fehler " + builder.ErrorInfo.ErrCode + ": " + builder.ErrorInfo.ErrMessage); return 1; }
          builder.SendOrders();
          // After sending, each processed order is printed with its type, kind and status. This
          // case returns directly with the builder's trace, so the service trace below is not
          // printed.
          foreach (HBCIAuftrag h in builder.getProcessedOrders())
            Console.WriteLine(h.Auftragstyp + (h.Auftragsart != null ? "/" + h.Auftragsart : "") + " Status " + h.Status + ": " + h.StatusMessage);
          Console.WriteLine("--- Trace ---\n" + builder.Trace);
          return 0;
        case "admin":
          hbci.runAdminForm(folder);
          break;
        default:
          Console.WriteLine(Usage);
          return 2;
      }
      if (hbci.Trace != null) Console.WriteLine("--- Trace ---\n" + hbci.Trace);
      return 0;
    }

    static void Print(HBCIKontoSaldo s)
    {
      Console.WriteLine(s.KontoNummer + " " + s.KontoName + ": " + Signed(s.Saldo, s.isDebit) + " " + s.CurrencyCode + " am " + s.SaldoDatumZeit.ToString("yyyy-MM-dd"));
    }

    /// <summary>
    /// Prefixes a minus for debit amounts and always prints two decimals with a dot, e.g. 12.5 with
    /// debit true gives "-12.50".
    /// </summary>
    static string Signed(decimal amount, bool debit) { return (debit ? "-" : "") + amount.ToString("0.00", CultureInfo.InvariantCulture); }

    /// <summary>
    /// Accepts only yyyy-MM-dd and throws FormatException for anything else, e.g. "2024-1-5".
    /// </summary>
    static DateTime Date(string s) { return DateTime.ParseExact(s, "yyyy-MM-dd", CultureInfo.InvariantCulture); }

    /// <summary>
    /// Prints the service's last error and trace, and returns exit code 1 for Main to pass on.
    /// </summary>
    static int Fail(HBCIService hbci)
    {
      Console.WriteLine("Fehler " + hbci.ErrorInfo.ErrCode + ": " + hbci.ErrorInfo.ErrMessage);
      if (hbci.Trace != null) Console.WriteLine("--- Trace ---\n" + hbci.Trace);
      return 1;
    }
  }
}
