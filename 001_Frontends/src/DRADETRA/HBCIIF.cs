using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Subsembly.FinTS;
using Subsembly.FinTS.Forms;
using Subsembly.Swift;
using Subsembly.Sepa;

namespace DRADETRA
{
    /// <summary>Information of the HBCI camt.0xx statement position</summary>
    [ComVisible(false)]
    public class HBCICamtStatementPosition
    {
        /// <summary>Referenz des kontoführenden Instituts</summary>
        public string AccountServicerReference { get; set; }
        /// <summary>Zusätzliche Buchungshinweise</summary>
        public string AdditionalEntryInformation { get; set; }
        /// <summary>Zusätzliche Buchungsposition Nachricht-ID</summary>
        public string AdditionalInformationMessageIdentification { get; set; }
        /// <summary>Zusätzliche Buchungsposition Nachrichttyp</summary>
        public string AdditionalInformationMessageNameIdentification { get; set; }
        /// <summary>Buchungsbetrag absolut</summary>
        public decimal Amount { get; set; }
        /// <summary>Betrag ist Soll-Buchung</summary>
        public bool IsDebit { get; set; }
        /// <summary>Wert ist 'true', falls es sich um eine Sammelbuchung handelt</summary>
        public bool Batch { get; set; }
        /// <summary>Nachricht-ID Sammelbuchung</summary>
        public string BatchMessageIdentification { get; set; }
        /// <summary>Payment Information Identification der Sammelbuchung</summary>
        public string BatchPaymentInformationIdentification { get; set; }
        /// <summary>Booking Date/Time</summary>
        public DateTime BookingDate { get; set; }
        /// <summary>Verweis auf die Buchungsposition</summary>
        public string EntryReference { get; set; }
        /// <summary>Keine Buchungspositionen</summary>
        public bool IsEmpty { get; set; }
        /// <summary>Reversal Indicator</summary>
        public bool ReversalIndicator { get; set; }
        /// <summary>Status der Buchung</summary>
        public string Status { get; set; }
        /// <summary>Payment Status Code</summary>
        public string StatusCode { get; set; }
        /// <summary>Bankinterner Geschäftsvorfall</summary>
        public string BankTransactionCode { get; set; }
        /// <summary>Herkunft des proprietary code</summary>
        public string BankTransactionCodeIssuer { get; set; }
        /// <summary>Wertstellungsdatum</summary>
        public DateTime ValueDate { get; set; }
        /// <summary>Rückgabe- bzw. Stornogrund</summary>
        public string AdditionalReturnReasonInformation { get; set; }
        /// <summary>Weitere Informationen</summary>
        public string AdditionalTransactionInformation { get; set; }
        /// <summary>Creditor Scheme Identifikation</summary>
        public string CreditorSchemeIdentification { get; set; }
        /// <summary>Name des Zahlungsempfängers</summary>
        public string CreditorName { get; set; }
        /// <summary>Zahlungsempfängerkonto IBAN</summary>
        public string CreditorAccountIBAN { get; set; }
        /// <summary>BIC des Zahlungsempfängeragenten</summary>
        public string CreditorAccountBIC { get; set; }
        /// <summary>Z.B. die Kunden-Identifikation des Zahlungsempfängers</summary>
        public string CreditorReferenceInformation { get; set; }
        /// <summary>Name des Zahlungsverpflichteten</summary>
        public string DebitorName { get; set; }
        /// <summary>Zahlungsverpflichteten Konto IBAN</summary>
        public string DebitorAccountIBAN { get; set; }
        /// <summary>BIC des Zahlungsverpflichteten Agenten</summary>
        public string DebitorAccountBIC { get; set; }
        /// <summary>End to End ID</summary>
        public string EndToEndId { get; set; }
        /// <summary>Ursprünglicher Buchungsbetrag absolut</summary>
        public decimal InstructedAmount { get; set; }
        /// <summary>Mandatsreferenz</summary>
        public string MandateIdentification { get; set; }
        /// <summary>Bankseitige Referenz für Auftrag</summary>
        public string MessageIdentification { get; set; }
        /// <summary>Eindeutige Bezeichnung eines Zahlungsauftrags</summary>
        public string PaymentInformationIdentification { get; set; }
        /// <summary>Purpose Code</summary>
        public string PurposeCode { get; set; }
        /// <summary>Buchungsinformation (ASCII)</summary>
        public string RemittanceInformation { get; set; }
        /// <summary>Verwendungszweck als Array von Strings</summary>
        public string[] RemittanceInformationLines { get; set; }
        /// <summary>Bankinterne Referenz zum Zahlungsauftrag</summary>
        public string TransactionIdentification { get; set; }

        /// <summary>Constructor</summary>
        public HBCICamtStatementPosition()
        {
        }

        /// <summary>Constructor mit Initialisierung</summary>
        public HBCICamtStatementPosition(SepaStatementEntry pos)
        {
            // All reference fields are copied as they are in the entry, with no trimming or null
            // replacement, so null values pass through unchanged.
            AccountServicerReference = pos.AccountServicerReference;
            AdditionalEntryInformation = pos.AdditionalEntryInformation;
            AdditionalInformationMessageIdentification = pos.AdditionalInformationMessageIdentification;
            AdditionalInformationMessageNameIdentification = pos.AdditionalInformationMessageNameIdentification;
            // The amount is stored unsigned and the direction goes into IsDebit. For example, a
            // debit of 25.00 gives Amount 25.00 and IsDebit true, never -25.00. Consumers must
            // combine both fields to get a signed value.
            Amount = pos.Amount.Amount;
            IsDebit = pos.Amount.IsDebit;
            Batch = pos.Batch;
            BatchMessageIdentification = pos.BatchMessageIdentification;
            BatchPaymentInformationIdentification = pos.BatchPaymentInformationIdentification;
            BookingDate = pos.BookingDate;
            EntryReference = pos.EntryReference;
            IsEmpty = pos.IsEmpty;
            ReversalIndicator = pos.ReversalIndicator;
            Status = pos.Status;
            // The status code is kept as text, so comparisons against it must use its string form.
            StatusCode = pos.StatusCode.ToString();
            // When IsEmpty is true, every field assigned inside the block below keeps its default:
            // null for strings and the lines array, 0 for InstructedAmount.
            ValueDate = pos.ValueDate;
            
            // wenn die Buchungsposition nicht leer ist
            if(!IsEmpty)
            {    
                // Only the first transaction detail is copied, so for a batch entry with several
                // details the others are not carried into this object. When IsEmpty is false,
                // TransactionDetails must hold at least one element, or indexing it throws.
                AdditionalReturnReasonInformation = pos.TransactionDetails[0].AdditionalReturnReasonInformation;
                AdditionalTransactionInformation = pos.TransactionDetails[0].AdditionalTransactionInformation;
                BankTransactionCode = pos.TransactionDetails[0].TransactionCode.ProprietaryCode;
                BankTransactionCodeIssuer = pos.TransactionDetails[0].TransactionCode.ProprietaryIssuer;
                // Each nested member here (Creditor, CreditorAccount.IBAN, CreditorAgent.BIC, the
                // debtor counterparts, InstructedAmount) is dereferenced directly. If any of these
                // sub-objects is null, the constructor throws and no position is produced.
                CreditorSchemeIdentification = pos.TransactionDetails[0].Creditor.CreditorSchemeIdentification;
                CreditorName = pos.TransactionDetails[0].Creditor.Name;
                CreditorAccountIBAN = pos.TransactionDetails[0].CreditorAccount.IBAN.IBAN;
                CreditorAccountBIC = pos.TransactionDetails[0].CreditorAgent.BIC.ToString();
                CreditorReferenceInformation = pos.TransactionDetails[0].CreditorReferenceInformation;
                DebitorName = pos.TransactionDetails[0].Debtor.Name;
                DebitorAccountIBAN = pos.TransactionDetails[0].DebtorAccount.IBAN.IBAN;
                DebitorAccountBIC = pos.TransactionDetails[0].DebtorAgent.BIC.ToString();
                EndToEndId = pos.TransactionDetails[0].EndToEndId;
                InstructedAmount = pos.TransactionDetails[0].InstructedAmount.Amount;
                MandateIdentification = pos.TransactionDetails[0].MandateIdentification;
                MessageIdentification = pos.TransactionDetails[0].MessageIdentification;
                PaymentInformationIdentification = pos.TransactionDetails[0].PaymentInformationIdentification;
                PurposeCode = pos.TransactionDetails[0].PurposeCode;
                RemittanceInformation = pos.TransactionDetails[0].RemittanceInformation;
                RemittanceInformationLines = pos.TransactionDetails[0].RemittanceInformationLines;
                TransactionIdentification= pos.TransactionDetails[0].TransactionIdentification;
            }
        }
    }

    /// <summary>Informationen zu Fehlern</summary>
    public class HBCIErrorInfo
    {
        /// <summary>
        /// Both values are set only by the constructor and exposed read-only, so an instance never
        /// changes after creation.
        /// </summary>
        int _errorCode;
        string _errorMessage;

        /// <summary>Fehlercode</summary>
        public int ErrCode
        {
            get { return _errorCode; }
        }

        /// <summary>Fehlermeldung</summary>
        public string ErrMessage
        {
            get { return _errorMessage; }
        }

        /// <summary>
        /// Code and message are stored exactly as passed. A null message stays null and is not
        /// replaced by a default.
        /// </summary>
        public HBCIErrorInfo(int code, string message)
        {
            _errorCode = code;
            _errorMessage = message;
        }

    }

    /// <summary>Information zum HBCI-Konto</summary>
    [ComVisible(false)]
    public class HBCIKonto
    {
        /// <summary>Die Kontonummer</summary>
        public string KontoNummer;
        /// <summary>Die Bankleitzahl</summary>
        public string BLZ;
        /// <summary>Kontoinhaber</summary>
        public string KontoInhaber;
        /// <summary>Kontowährung</summary>
        public string Currency;
        /// <summary>BIC</summary>
        public string BIC;
        /// <summary>IBAN</summary>
        public string IBAN;
        /// <summary>Account type</summary>
        public int AcctType;
        /// <summary>Account name</summary>
        public string KontoName;

        /// <summary>This account can be used with SEPA transfer orders</summary>
        public bool SepaSupport;

        /// <summary>Der Constructor</summary>
        public HBCIKonto()
        {
        }

        /// <summary>Der Constructor initialisiert Informationen anhand des übergebenen Parameters</summary>
        public HBCIKonto(FinAcctInfo info)
        {
            // Fields are copied one to one. Currency comes from the nested Acct, and the remaining
            // fields come directly from the info object.
            KontoNummer = info.AcctNo;
            KontoInhaber = info.AcctHolderName;
            BLZ = info.BankCode;
            Currency = info.Acct.Currency;
            BIC = info.BIC;
            IBAN = info.IBAN;
            AcctType = info.AcctType;
            KontoName = info.AcctName;
            // This constructor sets SEPA support unconditionally, whatever the account info says.
            // The parameterless constructor leaves it false.
            SepaSupport = true;
        }
    }

    /// <summary>Informationen zum Kontoauszug HBCI</summary>
    [ComVisible(false)]
    public class HBCIKontoAuszug
    {
        /// <summary>Nummer des Auszugs</summary>
        public int AuszugNummer { get; set; }

        /// <summary>Seite des Auszugs</summary>
        public int AuszugSeite { get; set; }

        /// <summary>Anfangssaldo</summary>
        public HBCIKontoSaldo AnfangsSaldo { get; set; }

        /// <summary>Endsaldo</summary>
        public HBCIKontoSaldo EndSaldo { get; set; }

        /// <summary>Kontonummer</summary>
        public string KontoNummer { get; set; }

        /// <summary>Currency code</summary>
        public string CurrencyCode { get; set; }

        /// <summary>Non-ISO user message</summary>
        public string UserNachricht { get; set; }

        /// <summary>Die abgerufenen Positionen</summary>
        public System.Collections.ArrayList Positionen { get; set; }

        /// <summary>Transaktionsreferenz</summary>
        public string TransaktionsReferenz { get; set; }

        /// <summary>Der Constructor</summary>
        public HBCIKontoAuszug()
        {
            Positionen = new System.Collections.ArrayList();
        }

        /// <summary>Der Constructor initialisiert Informationen anhand des übergebenen Parameters</summary>
        public HBCIKontoAuszug(SwiftStatement stmt)
        {
            // The list starts empty and this constructor adds no positions from the statement.
            // Callers fill Positionen themselves, with entries of whatever type they choose,
            // because ArrayList is untyped.
            Positionen = new System.Collections.ArrayList();
            AnfangsSaldo = new HBCIKontoSaldo();
            // Each balance is split the same way as the positions: an unsigned Saldo plus an
            // isDebit flag. The two HBCIKontoSaldo objects created here only get amount, sign and
            // date; their KontoNummer, KontoName and CurrencyCode stay null, and the account data
            // sits on this statement instead.
            AnfangsSaldo.Saldo = stmt.OpeningBalance.Amount;
            AnfangsSaldo.isDebit = stmt.OpeningBalance.IsDebit;
            // The SWIFT date is converted to DateTime. Any time of day in the result comes from
            // that conversion, not from the statement.
            AnfangsSaldo.SaldoDatumZeit = stmt.OpeningBalance.Date.ToDateTime();
            EndSaldo = new HBCIKontoSaldo();
            EndSaldo.Saldo = stmt.ClosingBalance.Amount;
            EndSaldo.isDebit = stmt.ClosingBalance.IsDebit;
            EndSaldo.SaldoDatumZeit = stmt.ClosingBalance.Date.ToDateTime();
            KontoNummer = stmt.AccountNumber;
            TransaktionsReferenz = stmt.TransactionReference;
            CurrencyCode = stmt.AccountCurrency;
            UserNachricht = stmt.InfoToAccountOwner;
            AuszugNummer = stmt.StatementNumber;
            AuszugSeite = stmt.SequenceNumber;
        }
    }

    /// <summary>Informationen zum einzelnen Kontoumsatz</summary>
    [ComVisible(false)]
    public class HBCIKontoAuszugPosition
    {
        /// <summary>Betrag</summary>
        public decimal BetragAbsolut;

        /// <summary>Creditor's SEPA creditor identifier</summary>
        public string SepaCreditorID;

        /// <summary>Währung</summary>
        public string CurrencyCode;

        /// <summary>Debit/Credit-Kennung</summary>
        public string DebitCreditKennung;

        /// <summary>Positive Betrag in Währungseinheiten</summary>
        public decimal PosWert;

        /// <summary>SEPA end to end ID (service level 'SEPA' and family code 'DDRY' only)</summary>
        public string SepaEndToEndID;

        /// <summary>Buchungsdatum</summary>
        public DateTime BuchungsDatum;

        /// <summary>Buchungstext</summary>
        public string BuchungsText;

        /// <summary>If transaction represents a drawing operation this parameter is 'true'</summary>
        public bool IsDebit;

        /// <summary>Mandatsreferenz-Nummer</summary>
        public string SepaMandat;

        /// <summary>Kunden Referenz-Nummer</summary>
        public string KundenReferenz;

        /// <summary>Konto des Partners</summary>
        public string PartnerKonto;

        /// <summary>Bank-Code des Partners</summary>
        public string PartnerBankCode;

        /// <summary>Name des Partners</summary>
        public string PartnerName;

        /// <summary>
        /// Verwendungszweck
        /// </summary>
        public System.Collections.ArrayList Verwendungszweck;

        /// <summary>Content of the SEPA 'remittance information' (ISO field must-be 140) as multiline string</summary>
        public string SepaVerwendungszweck;

        /// <summary>Wertstellungsdatum</summary>
        public DateTime Wertstellung;

        /// <summary>Primanota</summary>
        public string Primanota;

        /// <summary>Buchungstext</summary>
        public string TextKey;

        /// <summary>Der Constructor</summary>
        public HBCIKontoAuszugPosition()
        {
            Verwendungszweck = new System.Collections.ArrayList();
        }

        /// <summary>Der Constructor initialisiert Informationen anhand des übergebenen Parameters</summary>
        public HBCIKontoAuszugPosition(SwiftStatementLine stmt)
        {
            // The list must exist before the loop below adds to it. Creating it first also
            // guarantees Verwendungszweck is never null, even when the statement has no purpose
            // lines.
            Verwendungszweck = new System.Collections.ArrayList();
            // BetragAbsolut and PosWert are filled from two different statement members, so they
            // are not guaranteed to agree.
            BetragAbsolut = stmt.Amount.Value;
            IsDebit = stmt.IsDebit;
            BuchungsDatum = stmt.EntryDate.ToDateTime();
            BuchungsText = stmt.EntryText;
            CurrencyCode = stmt.Currency;
            DebitCreditKennung = stmt.DebitCreditMark;
            KundenReferenz = stmt.OwnerRef;
            PartnerBankCode = stmt.PayeePayerBankCode;
            PartnerKonto = stmt.PayeePayerAcctNo;
            PartnerName = stmt.PayeePayerName1;
            PosWert = stmt.DecValue;
            SepaCreditorID = stmt.CreditorId;
            SepaEndToEndID = stmt.EndToEndId;
            SepaMandat = stmt.MandateId;

            // Purpose lines are copied one by one into a fresh list, so later changes to this list
            // do not touch the statement's own collection. Items are strings even though the list
            // is untyped.
            foreach (string s in stmt.PaymtPurpose)
                Verwendungszweck.Add(s);

            // The SEPA remittance text is kept separately from the line list above, so both forms
            // are available side by side.
            SepaVerwendungszweck = stmt.SepaPaymtPurpose;
            Wertstellung = stmt.ValueDate.ToDateTime();
            Primanota = stmt.PrimaNotaNo;
            TextKey = stmt.ZkaTranCode;
        }
    }

    /// <summary>Informationen zum Kontosaldo HBCI</summary>
    [ComVisible(false)]
    public class HBCIKontoSaldo
    {
        /// <summary>Kontonummer</summary>
        public string KontoNummer { get; set; }

        /// <summary>Kontoname</summary>
        public string KontoName { get; set; }

        /// <summary>Währung des Saldos</summary>
        public string CurrencyCode { get; set; }

        /// <summary>Wert des aktuellen Saldos</summary>
        public decimal Saldo { get; set; }

        /// <summary>Datum und Zeit der Saldoinformation</summary>
        public DateTime SaldoDatumZeit { get; set; }

        /// <summary>Soll-Saldo</summary>
        public bool isDebit { get; set; }


        /// <summary>Der Constructor</summary>
        public HBCIKontoSaldo()
        {
        }

        /// <summary>Der Constructor initialisiert Informationen anhand des übergebenen Parameters</summary>
        public HBCIKontoSaldo(FinAcctBalResp resp)
        {
            // CurrencyCode is taken from the current balance, not from the account, so it
            // describes the currency of the reported amount.
            KontoNummer = resp.Account.AcctNo;
            KontoName = resp.AcctName;
            // The balance timestamp is the booking date of the balance as converted to DateTime.
            SaldoDatumZeit = resp.BalBookingDate.ToDateTime();
            Saldo = resp.CurrentBal.Amount;
            // As elsewhere, Saldo is unsigned and isDebit carries the sign.
            isDebit = resp.CurrentBal.IsDebit;
            CurrencyCode = resp.CurrentBal.Currency;
        }
    }

    /// <summary>Allgemeine Exception für HBCI betreffende Fehler</summary>
    public class HBCIException : Exception
    {
        /// <summary>
        /// Code and message are set only in the constructor and exposed read-only, so they cannot
        /// change after the exception is thrown.
        /// </summary>
        private int _code;
        private string _message;

        /// <summary>Fehlercode</summary>
        public int Code
        {
            get { return _code; }
        }

        /// <summary>Fehlermeldung</summary>
        public override string Message
        {
            get { return _message; }
        }

        /// <summary>
        /// The base Exception gets no message. Message is overridden to return the stored text, so
        /// callers reading Message see the string passed here. No inner exception is ever attached.
        /// </summary>
        public HBCIException(string message, int code): base()
        {
            _message = message;
            _code = code;
        }
    }

    /// <summary>Informationen zu einem HBCI-Kontakt</summary>
    [ComVisible(false)]
    public class HBCIKontakt
    {
        /// <summary>Der Name des Kontakts</summary>
        public string KontaktName { get; set; }

        /// <summary>BLZ des Kontakts</summary>
        public string KontaktBLZ { get; set; }

        /// <summary>UserID für diesen Kontakt</summary>
        public string KontaktUserID { get; set; }

        /// <summary>An eindeutige ID des Kontakts</summary>
        public string KontaktGUID { get; set; }

        /// <summary>Wert ist 'true', falls der Kontakt synchronisiert ist</summary>
        public bool IsSynchronised { get; set; }

        /// <summary>Constructor</summary>
        public HBCIKontakt()
        {
        }

        /// <summary>Constructor</summary>
        public HBCIKontakt(FinContact contact)
        {
            KontaktName = contact.ContactName;
            KontaktBLZ = contact.BankCode;
            KontaktUserID = contact.UserID;
            // The contact GUID is stored as its string form, so lookups by KontaktGUID compare
            // text rather than GUID values.
            KontaktGUID = contact.ContactGuid.ToString();
            IsSynchronised = contact.IsSynchronised;
        }
    }
}
