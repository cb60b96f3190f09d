// Stand-in for Subsembly.FinTS (commercial, not served): the SEPA order builders (pain.001 credit transfers,
// pain.008 direct debits) and DTAUS remittances. Sent orders are checked (IBAN, amounts, names, dates,
// mandate data) and, if valid, booked into the account's booking file; the status texts say what happened.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Subsembly.Sepa;
using Subsembly.Swift;

namespace Subsembly.FinTS
{
  public abstract class FinSepaOrderBuilder
  {
    private readonly FinContact _contact;
    private readonly string _segment, _family, _label;
    private readonly bool _single, _postdated;

    protected FinSepaOrderBuilder(FinContact contact, string segment, string family, string label, bool single, bool postdated)
    {
      _contact = contact; _segment = segment; _family = family; _label = label; _single = single; _postdated = postdated;
    }

    /// <summary>Die pain-Formate der BPD für diese Auftragsart (null ohne BPD).</summary>
    public string[] SupportedPainFormats
    {
      get
      {
        return _contact.BPD == null ? null
          : _contact.BPD.PainFormats.Where(p => SepaMessageInfo.GetZkaWellKnownMessageInfo(p).StartsWith(_family)).ToArray();
      }
    }

    public bool IsSupported { get { return _contact.BPD != null && _contact.BPD.Supports(_segment); } }

    public FinOrder Build(FinAcct acct, SepaDocument doc)
    {
      return new FinSepaOrder(_segment, _label, _single, _postdated) { Acct = acct, Document = doc };
    }
  }

  public class FinSepaSingRemittBuilder : FinSepaOrderBuilder
  { public FinSepaSingRemittBuilder(FinContact c) : base(c, "HKCCS", "pain.001", "SEPA-ÜBERWEISUNG", true, false) { } }
  public class FinSepaInstPaymtBuilder : FinSepaOrderBuilder
  { public FinSepaInstPaymtBuilder(FinContact c) : base(c, "HKIPZ", "pain.001", "SEPA-ECHTZEITÜBERWEISUNG", true, false) { } }
  public class FinSepaSubmitPostdatedSingRemittBuilder : FinSepaOrderBuilder
  { public FinSepaSubmitPostdatedSingRemittBuilder(FinContact c) : base(c, "HKCSE", "pain.001", "SEPA-TERMINÜBERWEISUNG", true, true) { } }
  public class FinSepaMultRemittBuilder : FinSepaOrderBuilder
  { public FinSepaMultRemittBuilder(FinContact c) : base(c, "HKCCM", "pain.001", "SEPA-SAMMELÜBERWEISUNG", false, false) { } }
  public class FinSepaSubmitPostdatedMultRemittBuilder : FinSepaOrderBuilder
  { public FinSepaSubmitPostdatedMultRemittBuilder(FinContact c) : base(c, "HKCME", "pain.001", "SEPA-TERMINSAMMELÜBERWEISUNG", false, true) { } }
  public class FinSepaSubmitPostdatedSingDirDebBuilder : FinSepaOrderBuilder
  { public FinSepaSubmitPostdatedSingDirDebBuilder(FinContact c) : base(c, "HKDSE", "pain.008", "SEPA-BASISLASTSCHRIFT", true, true) { } }
  public class FinSepaSubmitPostdatedCor1SingDirDebBuilder : FinSepaOrderBuilder
  { public FinSepaSubmitPostdatedCor1SingDirDebBuilder(FinContact c) : base(c, "HKDSC", "pain.008", "SEPA-COR1-LASTSCHRIFT", true, true) { } }
  public class FinSepaSubmitPostdatedMultDirDebBuilder : FinSepaOrderBuilder
  { public FinSepaSubmitPostdatedMultDirDebBuilder(FinContact c) : base(c, "HKDME", "pain.008", "SEPA-SAMMELLASTSCHRIFT", false, true) { } }
  public class FinSepaSubmitPostdatedCor1MultDirDebBuilder : FinSepaOrderBuilder
  { public FinSepaSubmitPostdatedCor1MultDirDebBuilder(FinContact c) : base(c, "HKDMC", "pain.008", "SEPA-COR1-SAMMELLASTSCHRIFT", false, true) { } }

  public class FinSepaOrder : FinOrder
  {
    private readonly string _segment, _label;
    private readonly bool _single, _postdated;
    public SepaDocument Document { get; internal set; }

    internal FinSepaOrder(string segment, string label, bool single, bool postdated)
    { _segment = segment; _label = label; _single = single; _postdated = postdated; }

    internal override string Segment { get { return _segment; } }
    internal override string Request { get { return _label + " Konto " + Acct.AcctNo + " " + Document.MessageInfo.Identifier; } }

    internal override string Execute(FinContact contact, FinAcctInfo info)
    {
      DateTime today = DateTime.Today;
      List<string> errs = new List<string>();
      List<FinBooking> bookings = new List<FinBooking>();
      var ct = Document.Message as SepaCreditTransferPaymentInitiation;
      var dd = Document.Message as SepaDirectDebitPaymentInitiation;
      if (ct != null)
        foreach (SepaCreditTransferPaymentInformation pi in ct.PaymentInformations)
        {
          DateTime date = _postdated ? pi.RequestedExecutionDate.Date : today;
          CheckHead(pi.DebtorAccountIBAN, pi.Debtor.Name, info, pi.TransactionInformations.Count, date, errs);
          foreach (var tx in pi.TransactionInformations)
          {
            CheckTx(tx.Amount, tx.Creditor.Name, tx.CreditorAccountIBAN, tx.RemittanceInformation, errs);
            bookings.Add(new FinBooking { Date = date, Amount = -tx.Amount, Code = "116", Text = _label, Name = tx.Creditor.Name,
              Account = tx.CreditorAccountIBAN?.IBAN, Bank = tx.CreditorAgentBIC?.ToString(), Purpose = tx.RemittanceInformation, EndToEndId = tx.EndToEndId });
          }
        }
      else if (dd != null)
        foreach (SepaDirectDebitPaymentInformation pi in dd.PaymentInformations)
        {
          DateTime date = pi.RequestedCollectionDate.Date;
          CheckHead(pi.CreditorAccountIBAN, pi.Creditor.Name, info, pi.TransactionInformations.Count, date, errs);
          if (!Regex.IsMatch(pi.CreditorSchemeIdentification ?? "", "^[A-Z]{2}[0-9]{2}[A-Z0-9]{3}[A-Z0-9]{1,28}$"))
            errs.Add("Gläubiger-Identifikationsnummer ungültig: '" + pi.CreditorSchemeIdentification + "'.");
          if (!new[] { "FRST", "RCUR", "OOFF", "FNAL" }.Contains(pi.SequenceType))
            errs.Add("Sequenztyp ungültig: '" + pi.SequenceType + "' (FRST, RCUR, OOFF, FNAL).");
          foreach (var tx in pi.TransactionInformations)
          {
            CheckTx(tx.Amount, tx.Debtor.Name, tx.DebtorAccountIBAN, tx.RemittanceInformation, errs);
            if (string.IsNullOrWhiteSpace(tx.MandateIdentification) || tx.MandateIdentification.Length > 35)
              errs.Add("Mandatsreferenz fehlt oder ist länger als 35 Zeichen (" + tx.Debtor.Name + ").");
            if (tx.MandateDateOfSignature.Year < 1900 || tx.MandateDateOfSignature.Date > today)
              errs.Add("Datum der Mandatsunterschrift fehlt oder liegt in der Zukunft (" + tx.Debtor.Name + ").");
            bookings.Add(new FinBooking { Date = date, Amount = tx.Amount, Code = "171", Text = _label, Name = tx.Debtor.Name,
              Account = tx.DebtorAccountIBAN?.IBAN, Bank = tx.DebtorAgentBIC?.ToString(), Purpose = tx.RemittanceInformation,
              EndToEndId = tx.EndToEndId, MandateId = tx.MandateIdentification, CreditorId = pi.CreditorSchemeIdentification });
          }
        }
      else
        errs.Add("Keine SEPA-Zahlungsnachricht (pain.001/pain.008) im Auftrag.");
      return Finish(contact, info, bookings, errs, _postdated && bookings.Count > 0 ? bookings[0].Date : (DateTime?)null);
    }

    private void CheckHead(SepaIBAN iban, string name, FinAcctInfo info, int count, DateTime date, List<string> errs)
    {
      if (iban == null || iban.IBAN != info.IBAN.Replace(" ", "")) errs.Add("Auftraggeber-IBAN passt nicht zum Konto " + info.AcctNo + ".");
      if (string.IsNullOrWhiteSpace(name)) errs.Add("Name des Kontoinhabers fehlt.");
      if (count == 0 || (_single && count != 1)) errs.Add(_label + ": " + count + " Posten im Auftrag.");
      if (_postdated && date <= DateTime.Today) errs.Add("Ausführungs-/Fälligkeitsdatum " + date.ToString("dd.MM.yyyy") + " liegt nicht in der Zukunft.");
    }

    internal static void CheckTx(decimal amount, string name, SepaIBAN iban, string purpose, List<string> errs)
    {
      if (amount <= 0 || amount > 999999999.99m || decimal.Round(amount, 2) != amount)
        errs.Add("Betrag ungültig: " + amount.ToString(CultureInfo.InvariantCulture) + " (" + name + ").");
      if (string.IsNullOrWhiteSpace(name) || name.Length > 70) errs.Add("Name fehlt oder ist länger als 70 Zeichen: '" + name + "'.");
      if (iban == null) errs.Add("IBAN fehlt (" + name + ").");
      if (purpose != null && purpose.Length > 140) errs.Add("Verwendungszweck länger als 140 Zeichen (" + name + ").");
    }

  }

  // ---------------- DTAUS-Überweisung ----------------

  /// <summary>Ein DTAUS-Zahlungsposten (Datensatz C).</summary>
  public class FinRemitt
  {
    public FinAcct OrderingCustAcct;
    public FinAcct PayeePayerAcct;
    public string PayeePayerName;
    public SwiftAmt Amount;
    public string TextKey, TextKeyExt;
    public string DtausCustNumber, DtausReferenceNumber;
    public string[] PaymtPurpose;
  }

  public class FinRemittBuilder
  {
    private readonly FinContact _contact;
    public FinRemittBuilder(FinContact contact) { _contact = contact; }
    public bool IsSupported { get { return _contact.BPD != null && _contact.BPD.Supports("HKUEB"); } }
    public FinOrder Build(FinAcct acct, FinRemitt[] remitts) { return new FinRemittOrder { Acct = acct, Remitts = remitts }; }
  }

  public class FinRemittOrder : FinOrder
  {
    public FinRemitt[] Remitts { get; internal set; }
    internal override string Segment { get { return "HKUEB"; } }
    internal override string Request { get { return "DTAUS-Überweisung Konto " + Acct.AcctNo + ", " + Remitts.Length + " Posten"; } }

    internal override string Execute(FinContact contact, FinAcctInfo info)
    {
      List<string> errs = new List<string>();
      List<FinBooking> bookings = new List<FinBooking>();
      foreach (FinRemitt r in Remitts)
      {
        string name = r.PayeePayerName;
        if (!Regex.IsMatch(r.PayeePayerAcct.BankCode ?? "", "^[0-9]{8}$")) errs.Add("Bankleitzahl ungültig: '" + r.PayeePayerAcct.BankCode + "' (" + name + ").");
        if (!Regex.IsMatch(r.PayeePayerAcct.AcctNo ?? "", "^[0-9]{1,10}$")) errs.Add("Kontonummer ungültig: '" + r.PayeePayerAcct.AcctNo + "' (" + name + ").");
        if (r.Amount == null || r.Amount.Value <= 0 || decimal.Round(r.Amount.Value, 2) != r.Amount.Value) errs.Add("Betrag ungültig (" + name + ").");
        if (string.IsNullOrWhiteSpace(name) || name.Length > 27) errs.Add("Name fehlt oder ist länger als 27 Zeichen: '" + name + "'.");
        if (!string.IsNullOrEmpty(r.TextKey) && !new[] { "51", "53", "54" }.Contains(r.TextKey)) errs.Add("Textschlüssel " + r.TextKey + " ist für Überweisungen nicht zulässig.");
        string[] purpose = r.PaymtPurpose ?? new string[0];
        if (purpose.Length > 14 || purpose.Any(p => p != null && p.Length > 27)) errs.Add("Verwendungszweck: höchstens 14 Zeilen zu 27 Zeichen (" + name + ").");
        bookings.Add(new FinBooking { Date = DateTime.Today, Amount = -(r.Amount?.Value ?? 0), Code = "020", Text = "ÜBERWEISUNG", Name = name,
          Account = r.PayeePayerAcct.AcctNo, Bank = r.PayeePayerAcct.BankCode, Purpose = string.Join(" ", purpose), EndToEndId = r.DtausReferenceNumber });
      }
      return Finish(contact, info, bookings, errs, null);
    }
  }
}
