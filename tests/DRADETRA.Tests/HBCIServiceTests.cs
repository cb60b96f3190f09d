/*
 * Runs HBCIService against a contact folder that the constructor writes under the temp path. The
 * .contact files give the bank code, user, supported jobs (BPD) and accounts; the .bookings files
 * hold one booking per line, from which balances and statements are computed and to which sent
 * orders are appended. xUnit builds a new instance per test, so each test starts from the same
 * seeded files in its own folder, and Dispose deletes it. A service must first be unlocked with
 * authUsage, and account jobs also need a contact from loadKontakt; the Service helper does both.
 * Failures come back as null, empty or false results with a code in ErrorInfo, which the tests
 * read right after the failing call.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Subsembly.FinTS.Forms;
using Xunit;

namespace DRADETRA.Tests
{
  /// <summary>Die Jobs von HBCIService, wie das Desktop-Programm sie ruft, auf einem Kontaktordner, den der Test schreibt.</summary>
  public class HBCIServiceTests : IDisposable
  {
    const string Key = "GLSAUTHENTICATE"; // der Schlüssel, den HBCIService.authUsage prüft
    const string Own = "DE02120300000000202051";
    /// <summary>
    /// A new GUID per instance keeps tests from sharing or inheriting each other's files.
    /// </summary>
    readonly string _folder = Path.Combine(Path.GetTempPath(), "dradetra-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Read once, so the seeded booking dates and the dates expected in the asserts come from the
    /// same day.
    /// </summary>
    static readonly DateTime Today = DateTime.Today;

    public HBCIServiceTests()
    {
      Directory.CreateDirectory(_folder);
      // Verein declares every job the tests use in its BPD, plus two accounts. The account fields
      // read back later are the number, the IBAN, the owner and the currency (first, second,
      // fourth and last).
      File.WriteAllText(Path.Combine(_folder, "Verein.contact"),
        "Name=Verein\nBankCode=12030000\nUserID=VM4711\nSynchronised=true\n" +
        "BPD=HKSAL HKKAZ HKCAZ HKCCS HKIPZ HKCSE HKCCM HKCME HKDSE HKDSC HKDME HKDMC HKUEB\n" +
        "PainFormats=urn:iso:std:iso:20022:tech:xsd:pain.001.001.09 urn:iso:std:iso:20022:tech:xsd:pain.008.001.08\n" +
        "Account=202051|" + Own + "|BYLADEM1001|Musterverein e.V.|Vereinskonto|1|EUR\n" +
        "Account=532013000|DE89370400440532013000|COBADEFFXXX|Musterverein e.V.|Spendenkonto|1|EUR\n");
      // OhneBPD has no BPD line, which the tests expect to give 102 on its first account job.
      // NurSaldo allows only HKSAL, so a statement job such as HKCAZ is refused with 902.
      File.WriteAllText(Path.Combine(_folder, "OhneBPD.contact"), "Name=OhneBPD\nBankCode=50010517\nUserID=K1\nAccount=648489890|DE12500105170648489890|INGDDEFFXXX|Kasse|Kasse|1|EUR\n");
      File.WriteAllText(Path.Combine(_folder, "NurSaldo.contact"), "Name=NurSaldo\nBankCode=50010517\nUserID=K2\nBPD=HKSAL\nAccount=648489890|DE12500105170648489890|INGDDEFFXXX|Kasse|Kasse|1|EUR\n");
      // Worked balance: 1500.00 + 45.00 − 120.50 = 1424.50 for the bookings up to today. The
      // −99.00 booking five days ahead stays out of balances and out of the −30..0 statement
      // window, and the one at −40 lies before that window and so becomes its opening balance.
      File.WriteAllText(Path.Combine(_folder, "202051.bookings"), string.Join("\n", new[] {
        D(-40) + "|1500.00|166|SALDOVORTRAG|Musterverein e.V.||||||",
        D(-20) + "|45.00|166|SEPA-GUTSCHRIFT|Erika Mustermann|DE02500105170137075030|INGDDEFFXXX|Beitrag|E2E-1||",
        D(-10) + "|-120.50|116|SEPA-ÜBERWEISUNG|Hallenverwaltung|DE88100900001234567892|BEVODEBBXXX|Hallenmiete|MIETE||",
        D(5) + "|-99.00|116|SEPA-TERMINÜBERWEISUNG|Vorgemerkt|DE88100900001234567892||Zukunft|||" })); // no final newline, as written by hand
      File.WriteAllText(Path.Combine(_folder, "532013000.bookings"), D(-3) + "|250.00|166|SEPA-GUTSCHRIFT|Spender|DE02500105170137075030||Spende|||\n");
    }

    /// <summary>
    /// Removes the folder together with every booking the order tests appended.
    /// </summary>
    public void Dispose() { Directory.Delete(_folder, true); }

    /// <summary>
    /// ISO dates: the form the booking lines use, and the form the order tests compare appended
    /// lines against.
    /// </summary>
    static string D(int days) { return Today.AddDays(days).ToString("yyyy-MM-dd"); }

    /// <summary>
    /// Unlocks the service and, unless kontakt is null, loads that contact. Asserting both here
    /// makes a setup failure show where it happens instead of as a later null.
    /// </summary>
    HBCIService Service(string kontakt = "Verein")
    {
      HBCIService s = new HBCIService();
      Assert.True(s.authUsage(Key));
      if (kontakt != null) Assert.True(s.loadKontakt(kontakt, _folder));
      return s;
    }

    [Fact]
    public void AuthUsage_WrongKeyLocksEveryJob_RightKeyUnlocks()
    {
      // A service that was never unlocked refuses even getKontakte with 901. A wrong key gives 900
      // and keeps the lock, so loadKontakt still gets 901 until the right key is given.
      HBCIService s = new HBCIService();
      Assert.Null(s.getKontakte(_folder));
      Assert.Equal(901, s.ErrorInfo.ErrCode);
      Assert.False(s.authUsage("FALSCH"));
      Assert.Equal(900, s.ErrorInfo.ErrCode);
      Assert.False(s.loadKontakt("Verein", _folder));
      Assert.Equal(901, s.ErrorInfo.ErrCode);
      Assert.True(s.authUsage(Key));
      Assert.True(s.loadKontakt("Verein", _folder));
    }

    [Fact]
    public void GetKontakte_ListsContactsOfFolder()
    {
      HBCIKontakt[] k = Service(null).getKontakte(_folder);
      // Names are sorted before comparing, so the test does not depend on the order in which files
      // are listed.
      Assert.Equal(new[] { "NurSaldo", "OhneBPD", "Verein" }, k.Select(x => x.KontaktName).OrderBy(x => x).ToArray());
      HBCIKontakt v = k.Single(x => x.KontaktName == "Verein");
      Assert.Equal("12030000", v.KontaktBLZ);
      Assert.Equal("VM4711", v.KontaktUserID);
      Assert.True(v.IsSynchronised);
    }

    [Fact]
    public void LoadKontakt_GetKonten_ListsAccountsOfContact()
    {
      HBCIKonto[] konten = Service().getKonten();
      // No sorting here: the test expects the order of the Account lines in the file.
      Assert.Equal(new[] { "202051", "532013000" }, konten.Select(k => k.KontoNummer).ToArray());
      Assert.Equal(Own, konten[0].IBAN);
      Assert.Equal("Musterverein e.V.", konten[0].KontoInhaber);
      Assert.Equal("EUR", konten[0].Currency);
    }

    [Fact]
    public void SetDefaultKonto_KnownAccount_UnknownGives101()
    {
      HBCIService s = Service();
      Assert.True(s.setDefaultKonto("532013000"));
      // An unknown number returns false and sets 101, the same code the account jobs use for an
      // unknown account.
      Assert.False(s.setDefaultKonto("999"));
      Assert.Equal(101, s.ErrorInfo.ErrCode);
    }

    [Fact]
    public void GetKontoSaldo_SumsBookingsUpToToday_WithTrace()
    {
      HBCIService s = Service();
      HBCIKontoSaldo saldo = s.getKontoSaldo("202051");
      Assert.Equal(1424.50m, saldo.Saldo);
      Assert.False(saldo.isDebit);
      Assert.Equal(Today, saldo.SaldoDatumZeit);
      Assert.Contains("HKSAL", s.Trace);
    }

    [Fact]
    public void GetKontoSalden_OneBalancePerAccount()
    {
      // Numbers are separated by ';' and the balances come back in that order: 1424.50 for the
      // first account, 250 for the single booking of the second.
      HBCIKontoSaldo[] salden = Service().getKontoSalden("202051;532013000");
      Assert.Equal(new[] { 1424.50m, 250m }, salden.Select(x => x.Saldo).ToArray());
    }

    [Fact]
    public void GetKontoUmsatz_Mt940OfPeriod_WithPositionsAndClosingBalance()
    {
      HBCIService s = Service();
      // Window −30..0 days. The opening balance of 1500 comes from the −40 booking, the two
      // positions follow in date order, and the closing balance is dated at the last booking
      // inside the window (−10), not at today.
      HBCIKontoAuszug a = s.getKontoUmsatz("202051", Today.AddDays(-30), Today);
      Assert.Equal(1500m, a.AnfangsSaldo.Saldo);
      HBCIKontoAuszugPosition[] p = a.Positionen.Cast<HBCIKontoAuszugPosition>().ToArray();
      // Amounts are absolute; the debit side of the −120.50 booking shows only in IsDebit.
      Assert.Equal(new[] { 45m, 120.50m }, p.Select(x => x.BetragAbsolut).ToArray());
      Assert.True(p[1].IsDebit);
      Assert.Equal("Hallenverwaltung", p[1].PartnerName);
      Assert.Equal(1424.50m, a.EndSaldo.Saldo);
      Assert.Equal(Today.AddDays(-10), a.EndSaldo.SaldoDatumZeit);
      Assert.Contains(":61:", s.Trace);
    }

    [Fact]
    public void GetCamtUmsatz_Camt052OfPeriod_WithPositions()
    {
      // The camt job returns an array. The test expects one statement with the same balances as
      // the MT940 job; the credit position carries the payer as debtor and the debit position
      // carries the payee's IBAN as creditor.
      HBCICamtStatement[] st = Service().getCamtUmsatz("202051", Today.AddDays(-30), Today);
      HBCICamtStatement c = Assert.Single(st);
      Assert.Equal(Own, c.Konto.IBAN);
      Assert.Equal(1500m, c.AnfangsSaldo.Saldo);
      Assert.Equal(1424.50m, c.EndSaldo.Saldo);
      HBCICamtStatementPosition[] p = c.Positionen.Cast<HBCICamtStatementPosition>().ToArray();
      Assert.Equal(2, p.Length);
      Assert.Equal("Erika Mustermann", p[0].DebitorName);
      Assert.Equal("DE88100900001234567892", p[1].CreditorAccountIBAN);
      Assert.True(p[1].IsDebit);
    }

    [Theory]
    [InlineData("DEU", null, 1, 0, -19.99)]
    [InlineData("SEU", null, 1, 0, -19.99)]
    [InlineData("SEU", "INS", 1, 0, -19.99)]
    [InlineData("SEU", "TRM", 1, 3, -19.99)]
    [InlineData("SEL", "COR1", 1, 3, 19.99)]
    [InlineData("SSL", null, 2, 3, 39.98)]
    [InlineData("SSU", null, 2, 0, -39.98)]
    public void OrderBuilder_SendOrders_BooksEachOrderType(string typ, string art, int posten, int inDays, double sum)
    {
      // Rows give the order type, the order kind, the number of bookings, the day offset of the
      // booked date and the signed total. Transfers book negative and direct debits positive, and
      // two bookings give 2 × 19.99 = 39.98. Only the TRM kind and the direct-debit types use the
      // Termin three days ahead; the others book today.
      HBCIService s = Service();
      HBCIOrderBuilder builder = s.getOrderBuilder("202051");
      HBCIAuftrag auftrag = Auftrag(builder, typ, art, posten, "M-1");
      builder.AddAuftrag(auftrag);
      builder.SendOrders();

      HBCIAuftrag done = Assert.Single(builder.getProcessedOrders());
      Assert.Equal(1, done.Status);
      Assert.Contains("Auftrag", done.StatusMessage);
      Assert.Contains(">> HK", builder.Trace);
      // Skip(4) leaves only the appended lines. The seed file has no final newline, so the count
      // also shows that the first appended booking got a line of its own.
      var booked = File.ReadAllLines(Path.Combine(_folder, "202051.bookings")).Skip(4).Select(l => l.Split('|')).ToArray();
      Assert.Equal(posten, booked.Length);
      Assert.All(booked, b => Assert.Equal(D(inDays), b[0]));
      // The total comes in as a double because attribute arguments cannot be decimal; the cast
      // gives values such as 39.98m.
      Assert.Equal((decimal)sum, booked.Sum(b => decimal.Parse(b[1], CultureInfo.InvariantCulture)));
    }

    [Fact]
    public void SendOrders_RejectedDirectDebit_StatusMinusOneWithText()
    {
      HBCIOrderBuilder builder = Service().getOrderBuilder("202051");
      // With an empty mandate reference the order is still accepted into the builder, but it is
      // processed with status −1 and a message naming the missing mandate reference.
      builder.AddAuftrag(Auftrag(builder, "SEL", null, 1, ""));
      builder.SendOrders();
      HBCIAuftrag done = builder.getProcessedOrders()[0];
      Assert.Equal(-1, done.Status);
      Assert.Contains("Mandatsreferenz", done.StatusMessage);
    }

    [Fact]
    public void AddAuftrag_InvalidIban_Throws200()
    {
      HBCIOrderBuilder builder = Service().getOrderBuilder("202051");
      HBCIAuftrag auftrag = Auftrag(builder, "SEU", null, 1, null);
      ((HBCISepaBuchung)auftrag.Buchungen[0]).IBAN = "DE88100900001234567893";
      // This IBAN differs in its last digit from the one used in the booking file, so its mod-97
      // check fails. AddAuftrag throws with code 200 and leaves the same code in ErrorInfo.
      HBCIException ex = Assert.Throws<HBCIException>(() => builder.AddAuftrag(auftrag));
      Assert.Equal(200, ex.Code);
      Assert.Equal(200, builder.ErrorInfo.ErrCode);
    }

    [Fact]
    public void OrderBuilder_UnknownTypeRejected_SecondSendSendsOnlyNewOrders()
    {
      HBCIOrderBuilder builder = Service().getOrderBuilder("202051");
      // An unknown type is refused at AddAuftrag and never reaches a later send.
      Assert.Throws<HBCIException>(() => builder.AddAuftrag(builder.NewAuftrag("XYZ")));
      builder.AddAuftrag(Auftrag(builder, "SEU", null, 1, null));
      builder.SendOrders();
      builder.AddAuftrag(Auftrag(builder, "SEU", null, 1, null));
      builder.SendOrders();
      Assert.All(builder.getProcessedOrders(), h => Assert.Equal(1, h.Status));
      Assert.Equal(2, builder.getProcessedOrders().Length);
      // 4 seeded lines + 1 booking for each of the two orders = 6, so the second SendOrders did
      // not send the first order again.
      Assert.Equal(6, File.ReadAllLines(Path.Combine(_folder, "202051.bookings")).Length);
    }

    static HBCIAuftrag Auftrag(HBCIOrderBuilder builder, string typ, string art, int posten, string mandat)
    {
      // Every order gets Termin three days ahead, yet the theory expects that date only for some
      // types. DEU bookings use the account-number form; every other type uses the SEPA form with
      // mandate data.
      HBCIAuftrag auftrag = builder.NewAuftrag(typ);
      auftrag.Auftragsart = art;
      auftrag.Termin = Today.AddDays(3);
      for (int i = 0; i < posten; i++)
      {
        if (typ == "DEU")
        {
          HBCIBuchung b = auftrag.NewBuchung();
          b.KontoInhaber = "Hans Meier"; b.BLZ = "10090000"; b.KontoNummer = "1234567"; b.BetragAbsolut = 19.99; b.TextKey = "51";
          b.Verwendungszweck.Add("Auslagen");
          auftrag.AddBuchung(b);
          continue;
        }
        HBCISepaBuchung sb = auftrag.NewSepaBuchung();
        sb.KontoInhaber = "Erika Mustermann"; sb.IBAN = "DE02500105170137075030"; sb.BetragAbsolut = 19.99; sb.Verwendungszweck = "Beitrag";
        sb.EndToEndId = "E2E-" + i; sb.Mandat = mandat; sb.MandatDatum = Today.AddYears(-1); sb.CreditorID = "DE98ZZZ09999999999"; sb.Sequenz = "RCUR";
        auftrag.AddBuchung(sb);
      }
      return auftrag;
    }

    [Fact]
    public void RunAdminForm_OpensWindowOverContactFolder()
    {
      HBCIService s = Service(null);
      int nodes = -1;
      // A Windows Forms timer ticks through this thread's message loop, so it fires only while
      // runAdminForm has its window open. The tick reads the tree and closes the form, which lets
      // runAdminForm return; if nodes stays at −1, the tick never ran.
      Timer timer = new Timer { Interval = 300 };
      timer.Tick += (o, e) =>
      {
        timer.Stop();
        FinAdminMainForm form = Application.OpenForms.OfType<FinAdminMainForm>().Single();
        nodes = form.ContactTree.Nodes.Count;
        form.Close();
      };
      timer.Start();
      s.runAdminForm(_folder);
      // One tree node for each of the three .contact files.
      Assert.Equal(3, nodes);
    }

    [Theory]
    [InlineData("Unbekannt", null, 100)]
    [InlineData("Verein", "999", 101)]
    [InlineData("OhneBPD", "648489890", 102)]
    public void UnknownContactAccountOrNoBpd_GiveErrorCodes(string kontakt, string konto, int code)
    {
      // An unknown contact already fails in loadKontakt (100). The other two load and then fail at
      // getKontoSaldo: 101 for an account the contact does not list, 102 for a contact without
      // BPD.
      HBCIService s = Service(null);
      if (s.loadKontakt(kontakt, _folder)) Assert.Null(s.getKontoSaldo(konto));
      Assert.Equal(code, s.ErrorInfo.ErrCode);
    }

    [Fact]
    public void UnknownAccount_AfterOtherAccountSelected_Gives101_NotOtherAccount()
    {
      HBCIService s = Service();
      // Each job gets an unknown number right after a valid default account was set. The test
      // expects 101 and no result, not a fallback to the default account.
      Assert.True(s.setDefaultKonto("532013000"));
      Assert.Null(s.getKontoUmsatz("999", Today.AddDays(-30), Today));
      Assert.Equal(101, s.ErrorInfo.ErrCode);
      Assert.True(s.setDefaultKonto("532013000"));
      Assert.Empty(s.getCamtUmsatz("999", Today.AddDays(-30), Today));
      Assert.Equal(101, s.ErrorInfo.ErrCode);
      Assert.True(s.setDefaultKonto("532013000"));
      Assert.Null(s.getOrderBuilder("999"));
      Assert.Equal(101, s.ErrorInfo.ErrCode);
    }

    [Fact]
    public void GetKonten_AccountWithoutNumber_NoEmptySlots()
    {
      // An Account line with an empty number is dropped rather than left as an empty entry, so
      // only the second line comes back.
      File.WriteAllText(Path.Combine(_folder, "Leer.contact"), "Name=Leer\nBankCode=50010517\nUserID=K3\nAccount=|DE12500105170648489890|INGDDEFFXXX|Kasse|Depot|1|EUR\nAccount=648489890|DE12500105170648489890|INGDDEFFXXX|Kasse|Kasse|1|EUR\n");
      HBCIKonto k = Assert.Single(Service("Leer").getKonten());
      Assert.Equal("648489890", k.KontoNummer);
    }

    [Fact]
    public void HBCISepaSaldo_DecimalConstructor_KeepsAmount()
    {
      Assert.Equal(45.50m, new HBCISepaSaldo(45.50m).Saldo);
    }

    [Fact]
    public void GetCamtUmsatz_BankRefuses_Gives902()
    {
      // NurSaldo's BPD lacks HKCAZ, so the job gives an empty array, code 902 and the job name in
      // the message.
      HBCIService s = Service("NurSaldo");
      Assert.Empty(s.getCamtUmsatz("648489890", Today.AddDays(-30), Today));
      Assert.Equal(902, s.ErrorInfo.ErrCode);
      Assert.Contains("HKCAZ", s.ErrorInfo.ErrMessage);
    }

    [Theory]
    [InlineData("Müller; <A=B> & Co", "M ller   A B    Co")]
    [InlineData("Verein e.V. (1/2) +-?:'", "Verein e.V. (1/2) +-?:'")]
    public void FilterSepaString_ReplacesNonSepaCharacters(string input, string expected)
    {
      // Each character outside the SEPA set becomes one space, with no trimming or collapsing: in
      // the first row that is ü, ;, <, =, > and &. The second row holds only allowed characters
      // and comes back unchanged.
      Assert.Equal(expected, HBCIUtils.FilterSepaString(input));
    }
  }
}
