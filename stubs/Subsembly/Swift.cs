// Stand-in for Subsembly.Swift (commercial, not served): the date, amount, balance and MT940 statement
// types the DRADETRA code reads; the statements are computed by the stand-in bank from the booking files.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Subsembly.Swift
{
  public struct SwiftDate
  {
    private readonly DateTime _date;
    private readonly bool _set;

    public SwiftDate(DateTime date) { _date = date.Date; _set = true; }

    public static SwiftDate NullDate { get { return new SwiftDate(); } }
    public static SwiftDate Now { get { return new SwiftDate(DateTime.Now); } }
    public bool IsNull { get { return !_set; } }
    public DateTime ToDateTime() { return _set ? _date : DateTime.MinValue; }
    public override string ToString() { return _set ? _date.ToString("yyMMdd") : ""; }
  }

  public class SwiftAmt
  {
    public decimal Value { get; private set; }
    public string Currency { get; private set; }

    public SwiftAmt(decimal value, string currency) { Value = value; Currency = currency; }
    public override string ToString() { return Value.ToString("0.00", new CultureInfo("de-DE")); }
  }

  /// <summary>Saldo (MT940 :60F:/:62F:, Saldoantwort): Betrag absolut mit Soll-Kennung.</summary>
  public class SwiftBalance
  {
    public decimal Amount { get; private set; }
    public bool IsDebit { get; private set; }
    public string Currency { get; private set; }
    public SwiftDate Date { get; private set; }

    public SwiftBalance(decimal signedAmount, string currency, SwiftDate date)
    {
      Amount = Math.Abs(signedAmount);
      IsDebit = signedAmount < 0;
      Currency = currency;
      Date = date;
    }

    public override string ToString() { return (IsDebit ? "D" : "C") + Date + Currency + new SwiftAmt(Amount, Currency); }
  }

  public class SwiftStatement
  {
    public string TransactionReference;
    public string AccountNumber;
    public string AccountCurrency;
    public int StatementNumber;
    public int SequenceNumber;
    public string InfoToAccountOwner;
    public SwiftBalance OpeningBalance;
    public SwiftBalance ClosingBalance;
    public List<SwiftStatementLine> StatementLines = new List<SwiftStatementLine>();

    /// <summary>Der Auszug als MT940-Text (für den Trace).</summary>
    public override string ToString()
    {
      var sb = new System.Text.StringBuilder();
      sb.Append(":20:").Append(TransactionReference).Append("\r\n:25:").Append(AccountNumber)
        .Append("\r\n:28C:").Append(StatementNumber).Append('/').Append(SequenceNumber)
        .Append("\r\n:60F:").Append(OpeningBalance).Append("\r\n");
      foreach (SwiftStatementLine l in StatementLines)
        sb.Append(":61:").Append(l.ValueDate).Append(l.EntryDate.ToDateTime().ToString("MMdd")).Append(l.DebitCreditMark)
          .Append(l.Amount).Append("N").Append(l.ZkaTranCode).Append(l.OwnerRef ?? "NONREF")
          .Append("\r\n:86:").Append(l.ZkaTranCode).Append("?00").Append(l.EntryText).Append("?20").Append(l.SepaPaymtPurpose)
          .Append("?30").Append(l.PayeePayerBankCode).Append("?31").Append(l.PayeePayerAcctNo).Append("?32").Append(l.PayeePayerName1).Append("\r\n");
      sb.Append(":62F:").Append(ClosingBalance).Append("\r\n-");
      return sb.ToString();
    }
  }

  public class SwiftStatementLine
  {
    public SwiftDate ValueDate;
    public SwiftDate EntryDate;
    public bool IsDebit;
    public SwiftAmt Amount;
    public string Currency;
    public string EntryText;
    public string OwnerRef;
    public string PayeePayerBankCode;
    public string PayeePayerAcctNo;
    public string PayeePayerName1;
    public string CreditorId;
    public string EndToEndId;
    public string MandateId;
    public string[] PaymtPurpose = new string[0];
    public string SepaPaymtPurpose;
    public string PrimaNotaNo;
    public string ZkaTranCode;

    public string DebitCreditMark { get { return IsDebit ? "D" : "C"; } }
    public decimal DecValue { get { return Amount.Value; } }
  }
}
