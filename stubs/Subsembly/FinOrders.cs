// Stand-in for Subsembly.FinTS (commercial, not served): orders, order builders and FinScriptSendOrder.
// No bank is contacted: the script runs each order against the contact folder: balances, MT940 and camt.052
// statements are computed from the account's booking file for the asked period; SEPA and DTAUS orders are
// checked and, if valid, booked into it. Each order gets FinTS-like status texts; the script keeps a trace.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Subsembly.FinTS.Segments;
using Subsembly.Sepa;
using Subsembly.Swift;

namespace Subsembly.FinTS.Segments
{
  /// <summary>Die Rückmeldungen (HIRMS) zu einem Auftrag.</summary>
  public class FinStatusSegment : List<Subsembly.FinTS.FinStatus>
  {
    public override string ToString() { return string.Join("; ", this.Select(s => s.ToString())); }
  }
}

namespace Subsembly.FinTS
{
  public class FinStatus
  {
    public int Code;
    public string Text;
    public bool IsError { get { return Code >= 9000; } }
    public override string ToString() { return Code.ToString("0000") + " " + Text; }
  }

  public abstract class FinOrder
  {
    public FinAcct Acct { get; internal set; }
    public bool Executed { get; internal set; }
    public bool Success { get { return Executed && StatusSegment != null && !StatusSegment.Any(s => s.IsError); } }
    public FinStatusSegment StatusSegment { get; internal set; }

    /// <summary>Geschäftsvorfall (Segmentkennung), den die BPD des Kontakts führen müssen.</summary>
    internal abstract string Segment { get; }
    /// <summary>Kurzbeschreibung der gesendeten Anfrage für den Trace.</summary>
    internal abstract string Request { get; }
    /// <summary>Führt den Auftrag gegen die Buchungsdatei aus und gibt die Antwort (für den Trace) zurück.</summary>
    internal abstract string Execute(FinContact contact, FinAcctInfo info);

    internal void AddStatus(int code, string text)
    {
      if (StatusSegment == null) StatusSegment = new FinStatusSegment();
      StatusSegment.Add(new FinStatus { Code = code, Text = text });
    }

    /// <summary>Bei Fehlern wird nichts gebucht, sonst alle Posten; Status je nach Ergebnis.</summary>
    internal string Finish(FinContact contact, FinAcctInfo info, List<FinBooking> bookings, List<string> errs, DateTime? termin)
    {
      foreach (string e in errs) AddStatus(9210, e);
      if (errs.Count > 0) return "Auftrag abgelehnt, nichts gebucht.";
      foreach (FinBooking b in bookings) FinLedger.Append(contact, info.AcctNo, b);
      string sum = bookings.Sum(b => b.Amount).ToString("0.00", CultureInfo.InvariantCulture);
      if (termin.HasValue) AddStatus(10, "Auftrag angenommen, " + bookings.Count + " Posten über " + sum + " EUR, Ausführung am " + termin.Value.ToString("dd.MM.yyyy") + ".");
      else AddStatus(20, "Auftrag ausgeführt, " + bookings.Count + " Posten über " + sum + " EUR.");
      return "gebucht: " + string.Join("; ", bookings.Select(b => b.Date.ToString("yyyy-MM-dd") + " " + b.Amount.ToString("0.00", CultureInfo.InvariantCulture) + " " + b.Name));
    }
  }

  public class FinScriptSendOrder
  {
    private readonly FinOrder[] _orders;
    private readonly string _custId;
    private readonly StringBuilder _trace = new StringBuilder();

    /// <summary>Protokoll dessen, was gesendet und geantwortet wurde.</summary>
    public string Trace { get { return _trace.ToString(); } }

    public FinScriptSendOrder(FinOrder order, string custId, FinContact contact, bool interactive) : this(new FinOrder[] { order }, custId, contact, interactive) { }

    public FinScriptSendOrder(FinOrder[] orders, string custId, FinContact contact, bool interactive)
    {
      _orders = orders;
      _custId = custId;
    }

    /// <summary>
    /// Unlike the library, which sends the orders to the bank over FinTS, this stub contacts no
    /// bank and runs each order against the contact folder's booking file.
    /// </summary>
    public void StartScript(IWin32Window owner, string title, FinContact contact)
    {
      _trace.AppendLine("# " + title + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " Kontakt " + contact.ContactName +
        ", BLZ " + contact.BankCode + ", Kunde " + (_custId ?? contact.UserID));
      foreach (FinOrder order in _orders)
      {
        if (order == null) continue;
        _trace.AppendLine(">> " + order.Segment + " " + order.Request);
        string answer = null;
        FinAcctInfo info = contact.UPD == null ? null : contact.UPD.FindAccount(order.Acct.AcctNo);
        if (contact.BPD == null || !contact.BPD.Supports(order.Segment))
          order.AddStatus(9400, "Geschäftsvorfall " + order.Segment + " wird vom Kreditinstitut nicht unterstützt.");
        else if (info == null)
          order.AddStatus(9210, "Konto " + order.Acct.AcctNo + " ist dem Kunden nicht zugeordnet.");
        else
        {
          try { answer = order.Execute(contact, info); }
          catch (Exception ex) { order.AddStatus(9050, "Auftrag nicht ausgeführt: " + ex.Message); }
        }
        order.Executed = true;
        _trace.AppendLine("<< " + order.Segment.Replace("HK", "HI") + " " + order.StatusSegment);
        if (!string.IsNullOrEmpty(answer)) _trace.AppendLine(answer);
      }
    }
  }

  // ---------------- Saldo (HKSAL) ----------------

  public class FinAcctBalResp
  {
    public FinAcct Account;
    public string AcctName;
    public SwiftDate BalBookingDate;
    public SwiftBalance CurrentBal;
  }

  public class FinAcctBal : FinOrder
  {
    public FinAcctBalResp[] AcctBals { get; private set; }
    internal override string Segment { get { return "HKSAL"; } }
    internal override string Request { get { return "Konto " + Acct.AcctNo; } }

    internal override string Execute(FinContact contact, FinAcctInfo info)
    {
      DateTime today = DateTime.Today;
      decimal bal = FinLedger.BalanceBefore(FinLedger.Load(contact, info.AcctNo), today.AddDays(1));
      FinAcctBalResp r = new FinAcctBalResp { Account = Acct, AcctName = info.AcctName, BalBookingDate = new SwiftDate(today),
        CurrentBal = new SwiftBalance(bal, info.Currency, new SwiftDate(today)) };
      AcctBals = new[] { r };
      AddStatus(20, "Auftrag ausgeführt.");
      return "HISAL " + info.AcctNo + " " + r.CurrentBal;
    }
  }

  public class FinAcctBalBuilder
  {
    public FinAcctBalBuilder(FinContact contact) { }
    /// <summary>
    /// The allAccounts flag is ignored in this stub, so only the given account's balance comes
    /// back, whereas a FinTS balance request can ask for all accounts at once.
    /// </summary>
    public FinAcctBal Build(FinAcct acct, bool allAccounts) { return new FinAcctBal { Acct = acct }; }
  }

  // ---------------- Umsätze MT940 (HKKAZ) ----------------

  public class FinAcctMvmtsSpecifiedPeriod : FinOrder
  {
    internal SwiftDate From, To;
    private SwiftStatement[] _booked = new SwiftStatement[0];
    public SwiftStatement[] GetBooked() { return _booked; }
    internal override string Segment { get { return "HKKAZ"; } }
    internal override string Request { get { return "Konto " + Acct.AcctNo + " von " + From + " bis " + To; } }

    /// <summary>Ein MT940-Auszug je Buchungstag im Zeitraum.</summary>
    internal override string Execute(FinContact contact, FinAcctInfo info)
    {
      List<FinBooking> all = FinLedger.Load(contact, info.AcctNo);
      DateTime from = From.IsNull ? DateTime.MinValue : From.ToDateTime();
      DateTime to = To.IsNull ? DateTime.MaxValue.Date : To.ToDateTime();
      List<SwiftStatement> stmts = new List<SwiftStatement>();
      decimal bal = FinLedger.BalanceBefore(all, from);
      foreach (var day in all.Where(b => b.Date >= from && b.Date <= to).GroupBy(b => b.Date))
      {
        SwiftStatement s = new SwiftStatement { TransactionReference = "STARTUMS" + day.Key.ToString("yyMMdd"),
          AccountNumber = contact.BankCode + "/" + info.AcctNo, AccountCurrency = info.Currency,
          StatementNumber = day.Key.DayOfYear, SequenceNumber = 1,
          OpeningBalance = new SwiftBalance(bal, info.Currency, new SwiftDate(day.Key)) };
        foreach (FinBooking b in day)
        {
          s.StatementLines.Add(new SwiftStatementLine
          {
            ValueDate = new SwiftDate(b.Date), EntryDate = new SwiftDate(b.Date), IsDebit = b.Amount < 0,
            Amount = new SwiftAmt(Math.Abs(b.Amount), info.Currency), Currency = info.Currency, EntryText = b.Text,
            OwnerRef = b.EndToEndId == "" ? null : b.EndToEndId, PayeePayerName1 = b.Name, PayeePayerAcctNo = b.Account,
            PayeePayerBankCode = b.Bank, EndToEndId = b.EndToEndId, MandateId = b.MandateId, CreditorId = b.CreditorId,
            SepaPaymtPurpose = b.Purpose, PaymtPurpose = SplitPurpose(b.Purpose), PrimaNotaNo = b.LineNo.ToString(), ZkaTranCode = b.Code
          });
          bal += b.Amount;
        }
        s.ClosingBalance = new SwiftBalance(bal, info.Currency, new SwiftDate(day.Key));
        stmts.Add(s);
      }
      _booked = stmts.ToArray();
      AddStatus(20, "Auftrag ausgeführt.");
      if (_booked.Length == 0) AddStatus(3010, "Keine Umsätze im Zeitraum vorhanden.");
      return string.Join("\r\n", _booked.Select(s => s.ToString()));
    }

    /// <summary>Verwendungszweck in 27-stellige Zeilen.</summary>
    internal static string[] SplitPurpose(string s)
    {
      List<string> lines = new List<string>();
      for (int i = 0; i < (s ?? "").Length; i += 27) lines.Add(s.Substring(i, Math.Min(27, s.Length - i)));
      return lines.ToArray();
    }
  }

  public class FinAcctMvmtsSpecifiedPeriodBuilder
  {
    public FinAcctMvmtsSpecifiedPeriodBuilder(FinContact contact) { }
    /// <summary>
    /// maxEntries and attachPoint are ignored here, so the whole period comes back in one response,
    /// without the entry limit and continuation point that FinTS provides for paging account
    /// statements.
    /// </summary>
    public FinAcctMvmtsSpecifiedPeriod Build(FinAcct acct, bool allAccounts, SwiftDate from, SwiftDate to, int maxEntries, string attachPoint)
    {
      return new FinAcctMvmtsSpecifiedPeriod { Acct = acct, From = from, To = to };
    }
  }

  // ---------------- Umsätze camt.052 (HKCAZ) ----------------

  public class FinCamtStatement : FinOrder
  {
    internal SwiftDate From, To;
    public List<SepaDocument> BookedCamts { get; private set; }
    internal override string Segment { get { return "HKCAZ"; } }
    internal override string Request { get { return "Konto " + Acct.AcctNo + " camt.052 von " + From + " bis " + To; } }

    public FinCamtStatement() { BookedCamts = new List<SepaDocument>(); }

    internal override string Execute(FinContact contact, FinAcctInfo info)
    {
      List<FinBooking> all = FinLedger.Load(contact, info.AcctNo);
      DateTime from = From.IsNull ? (all.Count > 0 ? all[0].Date : DateTime.Today) : From.ToDateTime();
      DateTime to = To.IsNull ? DateTime.Today : To.ToDateTime();
      SepaAccount own = new SepaAccount { IBAN = new SepaIBAN(info.IBAN), BankCode = info.BIC, Name = info.AcctName };
      own.Owner.Name = info.AcctHolderName;
      SepaStatement st = new SepaStatement { Identification = info.AcctNo + "-" + from.ToString("yyyyMMdd") + "-" + to.ToString("yyyyMMdd"),
        CreationDateTime = DateTime.Now, FromDateTime = from, ToDateTime = to, Account = own,
        ElectronicSequenceNumber = to.DayOfYear, LegalSequenceNumber = to.DayOfYear };
      decimal bal = FinLedger.BalanceBefore(all, from);
      st.Balances.Add(Balance(SepaBalanceType.OpeningBooked, bal, from, info.Currency));
      foreach (FinBooking b in all.Where(x => x.Date >= from && x.Date <= to))
      {
        bool debit = b.Amount < 0;
        SepaAmount amt = new SepaAmount { Amount = Math.Abs(b.Amount), IsDebit = debit, Currency = info.Currency };
        SepaStatementEntry e = new SepaStatementEntry { EntryReference = b.LineNo.ToString(), Amount = amt, StatusCode = SepaStatusCode.BOOK,
          BookingDate = b.Date, ValueDate = b.Date, AccountServicerReference = info.AcctNo + "/" + b.LineNo, AdditionalEntryInformation = b.Text };
        SepaTransactionDetails d = new SepaTransactionDetails { EndToEndId = b.EndToEndId, MandateIdentification = b.MandateId,
          InstructedAmount = amt, RemittanceInformation = b.Purpose, RemittanceInformationLines = FinAcctMvmtsSpecifiedPeriod.SplitPurpose(b.Purpose),
          AdditionalTransactionInformation = b.Text, TransactionIdentification = e.AccountServicerReference };
        d.TransactionCode.ProprietaryCode = b.Code;
        d.TransactionCode.ProprietaryIssuer = "DK";
        // Gegenseite: bei Soll ist der Partner Zahlungsempfänger, bei Haben Zahler
        SepaPartyIdentification partner = debit ? d.Creditor : d.Debtor, self = debit ? d.Debtor : d.Creditor;
        SepaAccount partnerAcct = debit ? d.CreditorAccount : d.DebtorAccount, selfAcct = debit ? d.DebtorAccount : d.CreditorAccount;
        SepaFinancialInstitution partnerAgent = debit ? d.CreditorAgent : d.DebtorAgent, selfAgent = debit ? d.DebtorAgent : d.CreditorAgent;
        partner.Name = b.Name;
        self.Name = info.AcctHolderName;
        selfAcct.IBAN = own.IBAN;
        selfAgent.BIC = new SepaBIC(info.BIC);
        if (Regex.IsMatch(b.Account, "^[A-Z]{2}[0-9]{2}")) partnerAcct.IBAN = new SepaIBAN(b.Account); else partnerAcct.BankCode = b.Account;
        if (Regex.IsMatch(b.Bank, "^[A-Z]{6}")) partnerAgent.BIC = new SepaBIC(b.Bank);
        d.Creditor.CreditorSchemeIdentification = b.CreditorId;
        e.TransactionDetails.Add(d);
        st.Entries.Add(e);
        bal += b.Amount;
      }
      st.Balances.Add(Balance(SepaBalanceType.ClosingBooked, bal, to, info.Currency));
      SepaBankToCustomerMessage msg = new SepaBankToCustomerMessage();
      msg.Statements.Add(st);
      BookedCamts.Add(new SepaDocument(SepaMessageInfo.Create("camt.052.001.08"), msg));
      AddStatus(20, "Auftrag ausgeführt.");
      return "camt.052 " + st.Identification + ": " + st.Entries.Count + " Buchungen, Anfangssaldo " + st.Balances[0].Amount.Amount +
        ", Schlusssaldo " + (bal < 0 ? "-" : "") + st.Balances[1].Amount.Amount;
    }

    private static SepaBalance Balance(SepaBalanceType type, decimal bal, DateTime date, string cur)
    {
      return new SepaBalance { Type = type, Date = date, Amount = new SepaAmount { Amount = Math.Abs(bal), IsDebit = bal < 0, Currency = cur } };
    }
  }

  public class FinCamtStatementBuilder
  {
    public FinCamtStatementBuilder(FinContact contact) { }
    public FinCamtStatement Build(FinAcct acct, SwiftDate from, SwiftDate to) { return new FinCamtStatement { Acct = acct, From = from, To = to }; }
  }
}
