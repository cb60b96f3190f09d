// Stand-in for Subsembly.Sepa (commercial, not served): the SEPA message, payment initiation (pain.001/pain.008),
// camt.052 statement, account, IBAN and BIC classes the DRADETRA code names. SepaIBAN and SepaBIC check what they get.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Subsembly.Sepa
{
  public enum SepaTriState { Default, False, True }
  public enum SepaMessageType { pain001, pain008, camt052 }
  public enum SepaBalanceType { OpeningBooked, PreviouslyClosedBooked, InterimBooked, ClosingBooked }
  public enum SepaAccountType { CACC }

  public class SepaIBAN
  {
    public string IBAN { get; private set; }

    public static readonly SepaIBAN NullIBAN = new SepaIBAN();
    private SepaIBAN() { IBAN = ""; }

    /// <summary>Prüft Aufbau und Prüfziffern (ISO 13616, mod 97) und wirft bei Fehlern.</summary>
    public SepaIBAN(string iban)
    {
      string s = (iban ?? "").Replace(" ", "").ToUpperInvariant();
      if (!Regex.IsMatch(s, "^[A-Z]{2}[0-9]{2}[A-Z0-9]{11,30}$"))
        throw new ArgumentException("Ungültige IBAN: " + iban);
      int rest = 0;
      foreach (char c in string.Concat((s.Substring(4) + s.Substring(0, 4)).Select(c => char.IsDigit(c) ? c.ToString() : (c - 'A' + 10).ToString())))
        rest = (rest * 10 + (c - '0')) % 97;
      if (rest != 1)
        throw new ArgumentException("IBAN-Prüfziffer falsch: " + iban);
      IBAN = s;
    }

    public override string ToString() { return IBAN; }
  }

  public class SepaBIC
  {
    private readonly string _bic;
    public static readonly SepaBIC NullBIC = new SepaBIC();
    private SepaBIC() { _bic = ""; }

    public SepaBIC(string bic)
    {
      string s = (bic ?? "").Trim().ToUpperInvariant();
      if (!Regex.IsMatch(s, "^[A-Z]{6}[A-Z0-9]{2}([A-Z0-9]{3})?$"))
        throw new ArgumentException("Ungültige BIC: " + bic);
      _bic = s;
    }

    public override string ToString() { return _bic; }
  }

  public class SepaPostalAddress
  {
    public string StreetName, BuildingNumber, PostCode, TownName, Country;
    public string[] AddressLines;
  }

  public class SepaPartyIdentification
  {
    public string Name;
    public string CreditorSchemeIdentification;
    public SepaPostalAddress PostalAddress = new SepaPostalAddress();
  }

  public class SepaAccount
  {
    public SepaIBAN IBAN = SepaIBAN.NullIBAN;
    public string BankCode;
    public string Name;
    public SepaAccountType AccountType;
    public SepaPartyIdentification Owner = new SepaPartyIdentification();
  }

  public class SepaFinancialInstitution
  {
    public SepaBIC BIC = SepaBIC.NullBIC;
  }

  public class SepaAmount
  {
    public decimal Amount;
    public bool IsDebit;
    public string Currency = "EUR";
  }

  public class SepaMessageInfo
  {
    public SepaMessageType MessageType { get; private set; }
    public string Identifier { get; private set; }

    /// <summary>Kennung wie "urn:iso:std:iso:20022:tech:xsd:pain.001.001.09" oder "pain.001.001.09" auf "pain.001.001.09" bringen.</summary>
    public static string GetZkaWellKnownMessageInfo(string painFormat)
    {
      return painFormat.Substring(painFormat.LastIndexOf(':') + 1).Trim();
    }

    public static SepaMessageInfo Create(string identifier)
    {
      SepaMessageType type;
      if (identifier.StartsWith("pain.001")) type = SepaMessageType.pain001;
      else if (identifier.StartsWith("pain.008")) type = SepaMessageType.pain008;
      else if (identifier.StartsWith("camt.052")) type = SepaMessageType.camt052;
      else throw new ArgumentException("Unbekanntes SEPA-Format: " + identifier);
      return new SepaMessageInfo { MessageType = type, Identifier = identifier };
    }

    public SepaMessage NewMessage()
    {
      switch (MessageType)
      {
        case SepaMessageType.pain001: return new SepaCreditTransferPaymentInitiation();
        case SepaMessageType.pain008: return new SepaDirectDebitPaymentInitiation();
        default: return new SepaBankToCustomerMessage();
      }
    }
  }

  public abstract class SepaMessage
  {
    public abstract SepaMessageType MessageType { get; }
    public abstract bool IsEmpty { get; }
  }

  public class SepaDocument
  {
    public SepaMessageInfo MessageInfo { get; private set; }
    public SepaMessage Message { get; private set; }

    public SepaDocument(SepaMessageInfo info, SepaMessage message) { MessageInfo = info; Message = message; }
  }

  // ---- pain.001 ----
  public class SepaCreditTransferPaymentInitiation : SepaMessage
  {
    public SepaPartyIdentification InitiatingParty = new SepaPartyIdentification();
    public List<SepaCreditTransferPaymentInformation> PaymentInformations = new List<SepaCreditTransferPaymentInformation>();
    public override SepaMessageType MessageType { get { return SepaMessageType.pain001; } }
    public override bool IsEmpty { get { return PaymentInformations.Count == 0; } }
  }

  public class SepaCreditTransferPaymentInformation
  {
    public SepaPartyIdentification Debtor = new SepaPartyIdentification();
    public SepaIBAN DebtorAccountIBAN;
    public SepaBIC DebtorAgentBIC;
    public DateTime RequestedExecutionDate;
    public SepaTriState BatchBooking;
    public List<SepaCreditTransferTransactionInformation> TransactionInformations = new List<SepaCreditTransferTransactionInformation>();
  }

  public class SepaCreditTransferTransactionInformation
  {
    public SepaPartyIdentification Creditor = new SepaPartyIdentification();
    public SepaIBAN CreditorAccountIBAN;
    public SepaBIC CreditorAgentBIC;
    public decimal Amount;
    public string EndToEndId;
    public string RemittanceInformation;
  }

  // ---- pain.008 ----
  public class SepaDirectDebitPaymentInitiation : SepaMessage
  {
    public SepaPartyIdentification InitiatingParty = new SepaPartyIdentification();
    public List<SepaDirectDebitPaymentInformation> PaymentInformations = new List<SepaDirectDebitPaymentInformation>();
    public override SepaMessageType MessageType { get { return SepaMessageType.pain008; } }
    public override bool IsEmpty { get { return PaymentInformations.Count == 0; } }
  }

  public class SepaDirectDebitPaymentInformation
  {
    public SepaPartyIdentification Creditor = new SepaPartyIdentification();
    public SepaIBAN CreditorAccountIBAN;
    public SepaBIC CreditorAgentBIC;
    public string CreditorSchemeIdentification;
    public string SequenceType;
    public DateTime RequestedCollectionDate;
    public SepaTriState BatchBooking;
    public List<SepaDirectDebitTransactionInformation> TransactionInformations = new List<SepaDirectDebitTransactionInformation>();
  }

  public class SepaDirectDebitTransactionInformation
  {
    public SepaPartyIdentification Debtor = new SepaPartyIdentification();
    public SepaIBAN DebtorAccountIBAN;
    public SepaBIC DebtorAgentBIC;
    public decimal Amount;
    public string EndToEndId;
    public string MandateIdentification;
    public DateTime MandateDateOfSignature;
    public string RemittanceInformation;
  }

  // ---- camt.052 ----
  public class SepaBankToCustomerMessage : SepaMessage
  {
    public List<SepaStatement> Statements = new List<SepaStatement>();
    public override SepaMessageType MessageType { get { return SepaMessageType.camt052; } }
    public override bool IsEmpty { get { return Statements.Count == 0; } }
  }

  public class SepaBalance
  {
    public SepaBalanceType Type;
    public SepaAmount Amount;
    public DateTime Date;
  }

  public class SepaBalances : List<SepaBalance>
  {
    public SepaBalance FindBalance(SepaBalanceType type) { return this.FirstOrDefault(b => b.Type == type); }
  }

  public class SepaStatement
  {
    public string Identification;
    public decimal ElectronicSequenceNumber;
    public decimal LegalSequenceNumber;
    public DateTime CreationDateTime;
    public DateTime FromDateTime;
    public DateTime ToDateTime;
    public string AdditionalInformation;
    public SepaAccount Account = new SepaAccount();
    public SepaBalances Balances = new SepaBalances();
    public List<SepaStatementEntry> Entries = new List<SepaStatementEntry>();
    public bool IsEmpty { get { return Entries.Count == 0; } }
  }

  public enum SepaStatusCode { BOOK, PDNG }

  public class SepaStatementEntry
  {
    public string EntryReference;
    public SepaAmount Amount;
    public bool ReversalIndicator;
    public SepaStatusCode StatusCode;
    public string Status { get { return StatusCode.ToString(); } }
    public DateTime BookingDate;
    public DateTime ValueDate;
    public string AccountServicerReference;
    public bool Batch;
    public string BatchMessageIdentification;
    public string BatchPaymentInformationIdentification;
    public string AdditionalEntryInformation;
    public string AdditionalInformationMessageIdentification;
    public string AdditionalInformationMessageNameIdentification;
    public List<SepaTransactionDetails> TransactionDetails = new List<SepaTransactionDetails>();
    public bool IsEmpty { get { return TransactionDetails.Count == 0; } }
  }

  public class SepaTransactionCode
  {
    public string ProprietaryCode;
    public string ProprietaryIssuer;
  }

  public class SepaTransactionDetails
  {
    public string MessageIdentification;
    public string PaymentInformationIdentification;
    public string TransactionIdentification;
    public string EndToEndId;
    public string MandateIdentification;
    public SepaAmount InstructedAmount;
    public SepaTransactionCode TransactionCode = new SepaTransactionCode();
    public SepaPartyIdentification Creditor = new SepaPartyIdentification();
    public SepaAccount CreditorAccount = new SepaAccount();
    public SepaFinancialInstitution CreditorAgent = new SepaFinancialInstitution();
    public string CreditorReferenceInformation;
    public SepaPartyIdentification Debtor = new SepaPartyIdentification();
    public SepaAccount DebtorAccount = new SepaAccount();
    public SepaFinancialInstitution DebtorAgent = new SepaFinancialInstitution();
    public string PurposeCode;
    public string RemittanceInformation;
    public string[] RemittanceInformationLines;
    public string AdditionalTransactionInformation;
    public string AdditionalReturnReasonInformation;
  }
}
