/*
 * Data types exchanged with callers. HBCIAuftrag groups bookings under one order type and carries
 * the send result. HBCIBuchung holds one transfer identified by account number and BLZ and
 * converts it into a FinTS remittance. HBCICamtStatement, together with KontoInfo, copies the
 * header and balances of a camt account statement. Request and booking objects are plain public
 * fields filled by the caller; the statement types are built from library objects.
 */
using Subsembly.FinTS;
using Subsembly.FinTS.Segments;
using Subsembly.FinTS.Forms;
using Subsembly.Swift;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Subsembly.Sepa;
using System.Linq;

namespace DRADETRA
{
  [ComVisible(false)]
  public class HBCIAuftrag
  {
    public List<IHBCIBuchung> Buchungen;
    public string Auftragstyp;
    /// <summary>
    /// Written by HBCIOrderBuilder.SendOrders: 0 means not executed, 1 means success, -1 means
    /// executed but failed.
    /// </summary>
    public int Status;
    public string StatusMessage;
    /// <summary>
    /// Link to the built FinOrder. AddAuftrag sets it, and SendOrders clears it once the result has
    /// been read.
    /// </summary>
    internal FinOrder OrderRef;
    public int OrderNr;
    /// <summary>
    /// Execution date for TRM credit transfers; for direct debits it is always used as the
    /// collection date.
    /// </summary>
    public DateTime Termin;
    public string Auftragsart;
    public HBCIAuftrag(string typ)
    {
      Buchungen = new List<IHBCIBuchung>();
      Auftragstyp = typ;
    }
    /// <summary>
    /// Creates a booking without adding it; the caller passes it to AddBuchung. The SEU, SEL, SSL
    /// and SSU builders cast every booking to HBCISepaBuchung, so only that type works for them.
    /// </summary>
    public HBCIBuchung NewBuchung()
    {
      return new HBCIBuchung();
    }
    public HBCISepaBuchung NewSepaBuchung()
    {
      return new HBCISepaBuchung();
    }
    public void AddBuchung(IHBCIBuchung buchung)
    {
      Buchungen.Add(buchung);
    }
  }

  [ComVisible(false)]
  public class HBCIBuchung : IHBCIBuchung
  {
      public double BetragAbsolut;
      public string DtaKundennummer;
      public string DtaReferenz;
      public string KontoNummer;
      public string BLZ;
      public string KontoInhaber;
      // Verwendungszweck
      public ArrayList Verwendungszweck;
      public DateTime Buchungsdatum;
      public string TextKey ;
      public string TextKeyExt;

    public HBCIBuchung() : base()
    {
      Verwendungszweck = new ArrayList();
    }

    /// <param name="auftragsKonto">das Auftragskonto
    /// Die Angaben in diesem Objekt sind intern von FinTS berücksichtigt worden,
    /// da das Auftragskonto nach dem Empfang des FinOrder unter
    /// z.B. FinOrder.Acct verfügbar ist. Hier werden die Werte von 
    /// 
    /// FinOrder.Acct.BankCode = _myOurAcct.BLZ
    /// FinOrder.Acct.AcctNo = _myOurAcct.AcctNo
    /// FinOrder.Acct.Currency = _myOurAcct.Currency
    /// FinOrder.Acct.CountryCode = _myOurAcct.CountryCode
    /// FinOrder.Acct.HolderName = _myOurAcct.HolderName
    /// 
    /// genutzt.
    /// </param>
    /// <returns>FinRemitt Order.</returns>
    public FinRemitt ToFinRemitt(FinAcct auftragsKonto)
    {
      // Remitt order per dialog

      FinRemitt finRemitt = new FinRemitt();
      // The counterparty account is built from BLZ, account number and holder, with a fixed
      // country code and currency.
      FinAcct payeePayerAcct = new FinAcct();
      payeePayerAcct.BankCode = this.BLZ;
      payeePayerAcct.AcctNo = this.KontoNummer;
      payeePayerAcct.HolderName = this.KontoInhaber;
      payeePayerAcct.CountryCode = "280";
      payeePayerAcct.Currency = "EUR";

      // Die Angaben im OrderingCustAcct sind intern von FinTS überschrieben worden,
      // da das Auftragskonto nach dem Empfang des FinOrder unter 
      // FinOrder.Acct
      // verfügbar ist. Hier werden die tatsächlichen Werte genutzt.
      // das Auftragskonto
			finRemitt.OrderingCustAcct = auftragsKonto;

      // The payee is both the counterparty account and the payee name below, each taken from
      // KontoInhaber.
      finRemitt.PayeePayerAcct = payeePayerAcct;

      finRemitt.DtausCustNumber = this.DtaKundennummer;
      finRemitt.DtausReferenceNumber = this.DtaReferenz;

      // The double amount is converted to decimal for SwiftAmt and is always in EUR.
      finRemitt.Amount = new SwiftAmt(Convert.ToDecimal(this.BetragAbsolut), "EUR");
      finRemitt.TextKey = this.TextKey;
			finRemitt.TextKeyExt = this.TextKeyExt;

      finRemitt.PayeePayerName = this.KontoInhaber;

      // ToArray(typeof(string)) throws InvalidCastException if Verwendungszweck holds any element
      // that is not a string.
      finRemitt.PaymtPurpose = (string[])Verwendungszweck.ToArray(typeof(string));
      return finRemitt;
    }
  }
  [ComVisible(false)]
  public class HBCICamtStatement
  {
    public KontoInfo Konto { get; set; }
    public string AdditionalInformation { get; set; }
    public HBCISepaSaldo AnfangsSaldo { get; set; }
    public HBCISepaSaldo EndSaldo { get; set; }
    public DateTime ErstellungsDatum { get; set; }
    public int ElectronicSequenceNumber { get; set; }
    public DateTime FromDateTime { get; set; }
    public DateTime ToDateTime { get; set; }

    public string Identification { get; set; }
    public bool IsEmpty { get; set; }
    public int LegalSequenceNumber { get; set; }
    public ArrayList Positionen { get; set; }

    public HBCICamtStatement()
    {
      Positionen = new ArrayList();
    }

    /// <summary>
    /// Copies the header and balances only. Positionen starts empty here, so entries are added
    /// separately.
    /// </summary>
    public HBCICamtStatement(SepaStatement stmt)
    {
      this.Konto = new KontoInfo(stmt.Account);
      this.AdditionalInformation = stmt.AdditionalInformation;

      // Opening balance fallback order: OpeningBooked, then PreviouslyClosedBooked, then
      // InterimBooked, then the first balance. With no balances at all, AnfangsSaldo stays null.
      SepaBalance saldoBalance = stmt.Balances.FindBalance(SepaBalanceType.OpeningBooked);
      saldoBalance = saldoBalance ?? stmt.Balances.FindBalance(SepaBalanceType.PreviouslyClosedBooked);
      saldoBalance = saldoBalance ?? stmt.Balances.FindBalance(SepaBalanceType.InterimBooked);
      if (saldoBalance != null)
      {
        this.AnfangsSaldo = new HBCISepaSaldo(saldoBalance);
      }
      else
        if (stmt.Balances.Count > 0)
        this.AnfangsSaldo = new HBCISepaSaldo(stmt.Balances[0]);


      // Closing balance fallback order: ClosingBooked, then InterimBooked, then the last balance,
      // but only when there are at least two. Example: a single balance of another type becomes
      // AnfangsSaldo while EndSaldo stays null. A statement whose only typed balance is
      // InterimBooked gets that same balance as both start and end.
      saldoBalance = stmt.Balances.FindBalance(SepaBalanceType.ClosingBooked);
      saldoBalance = saldoBalance ?? stmt.Balances.FindBalance(SepaBalanceType.InterimBooked);
      if (saldoBalance != null)
      {
        this.EndSaldo = new HBCISepaSaldo(saldoBalance);
      }
      else
       if (stmt.Balances.Count > 1)
      {
        this.EndSaldo = new HBCISepaSaldo(stmt.Balances[stmt.Balances.Count - 1]);
      }

      this.ErstellungsDatum = stmt.CreationDateTime;
      this.ElectronicSequenceNumber = (int)stmt.ElectronicSequenceNumber;
      this.FromDateTime = stmt.FromDateTime;
      this.ToDateTime = stmt.ToDateTime;
      this.Identification = stmt.Identification;
      this.IsEmpty = stmt.IsEmpty;
      this.LegalSequenceNumber = (int)stmt.LegalSequenceNumber;
      this.Positionen = new ArrayList();
    }
  }

  [ComVisible(false)]
  public class KontoInfo
  {
    public string KontoTyp { get;  }
    public string IBAN { get; }
    public string BIC { get; }
    public string Kontoinhaber { get; }
    public string KontoName { get; }

    /// <summary>
    /// BIC is taken from the account's BankCode.
    /// </summary>
    public KontoInfo(SepaAccount acc)
    {
      KontoTyp = acc.AccountType.ToString();
      IBAN = acc.IBAN.IBAN;
      BIC = acc.BankCode;
      Kontoinhaber = acc.Owner.Name;
      KontoName = acc.Name;
    }
  }
}
