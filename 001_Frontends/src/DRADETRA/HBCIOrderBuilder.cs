/*
 * Collects payment requests (HBCIAuftrag) for one bank contact and one account and turns each into
 * a FinTS order as soon as it is added. All pending orders are then sent in one script run.
 * AddAuftrag dispatches on Auftragstyp to a create method, queues the built FinOrder and links it
 * to its request through OrderRef. SendOrders submits the queue, copies each order's outcome into
 * Status and StatusMessage, and then unlinks the order. The SEPA create methods share one pattern:
 * choose a builder by Auftragsart, take its first supported pain format, fill the message from
 * _konto and the bookings, and let the builder produce the order.
 */
using Subsembly.FinTS;
using Subsembly.FinTS.Segments;
using Subsembly.FinTS.Forms;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Subsembly.Sepa;

namespace DRADETRA
{
  [ComVisible(false)]
  public partial class HBCIOrderBuilder
  {
    /// <summary>
    /// Orders that are built but not yet sent; SendOrders submits this list and then empties it.
    /// </summary>
    private List<FinOrder> _finorders;
    /// <summary>
    /// Every request accepted by AddAuftrag, across all sends. The list is never cleared, so
    /// getProcessedOrders also returns requests from earlier sends.
    /// </summary>
    private List<HBCIAuftrag> _hbciorders;

    private FinContact _kontakt;
    private FinAcctInfo _konto;
    /// <summary>
    /// Set by AddAuftrag when building an order fails, just before the exception is rethrown. A
    /// later successful add does not reset it.
    /// </summary>
    private HBCIErrorInfo _errorInfo = null;
    /// <summary>
    /// Trace of the most recent SendOrders run; null before the first send.
    /// </summary>
    private string _trace;

    public HBCIErrorInfo ErrorInfo
    {
      get { return _errorInfo; }
    }
    public string Trace
    {
      get { return _trace; }
    }

    /// <summary>
    /// _konto supplies the holder name, IBAN, BIC, Acct and CustID for every order. _kontakt is
    /// passed to each builder and to the send script.
    /// </summary>
    public HBCIOrderBuilder(FinContact finKontakt, FinAcctInfo finKonto)
    {
      _finorders = new List<FinOrder>();
      _hbciorders = new List<HBCIAuftrag>();

      _kontakt = finKontakt;
      _konto = finKonto;
    }
    /// <summary>
    /// Only creates the request; it is not queued until it is passed to AddAuftrag.
    /// </summary>
    public HBCIAuftrag NewAuftrag(string auftragstyp)
    {
      return new HBCIAuftrag(auftragstyp);
    }

    /// <summary>
    /// Builds the FinOrder immediately, so an unsupported type or builder fails here rather than at
    /// send time. On failure ErrorInfo gets the exception's code, or -1 for other exceptions such
    /// as a failed cast or an empty booking list, and the exception propagates. A failed request is
    /// neither queued nor recorded.
    /// </summary>
    public void AddAuftrag(HBCIAuftrag auftrag)
    {
      try
      {
        FinOrder o;
        switch (auftrag.Auftragstyp)
        {
          case "DEU":
            o = createRemittOrder(auftrag);
            _finorders.Add(o);
            auftrag.OrderRef = o;
            break;
          case "SEU":
            o = createSepaRemittOrder(auftrag);
            _finorders.Add(o);
            auftrag.OrderRef = o;
            break;

          case "SEL":
            o = createSepaDirDebOrder(auftrag);
            _finorders.Add(o);
            auftrag.OrderRef = o;
            break;

          case "SSL":
            o = createMultiSepaDirDebOrder(auftrag);
            _finorders.Add(o);
            auftrag.OrderRef = o;
            break;

          case "SSU":
            o = createMultiSepaRemittOrder(auftrag);
            _finorders.Add(o);
            auftrag.OrderRef = o;
            break;

          // Unknown types throw here, and the HBCIException catch below records them with code -1.
          default:
            throw new HBCIException("Der Auftragstyp " + auftrag.Auftragstyp + " wird nicht unterstützt!", -1);
        }
        if (auftrag != null)
        {
          _hbciorders.Add(auftrag);
        }
      }
      catch (HBCIException ex)
      {
        _errorInfo = new HBCIErrorInfo(ex.Code, ex.Message);
        throw;
      }
      catch (Exception ex)
      {
        _errorInfo = new HBCIErrorInfo(-1, ex.Message);
        throw;
      }
    }

    /// <summary>
    /// Sends every queued FinOrder in one script run under the account's customer ID, then
    /// evaluates only the requests that are still linked to an order. Status is 0 when the order
    /// was not executed, 1 when it was executed successfully and -1 when it was executed but
    /// failed. Clearing OrderRef afterwards marks a request as evaluated, so a later SendOrders
    /// leaves its status untouched.
    /// </summary>
    public void SendOrders()
    {
      
      HBCIScriptSendOrder scriptSendOrder = new HBCIScriptSendOrder(_finorders.ToArray(), _konto.CustID);
      scriptSendOrder.StartScript(null, "Aufträge senden...", _kontakt);

      _trace = scriptSendOrder.TraceLog;
      // The queue is emptied after the run so that the next call does not send the same orders
      // again.
      _finorders.Clear();
      
      // Verarbeitungsstatus ermitteln
      foreach (HBCIAuftrag h in _hbciorders)
      {
        if (h.OrderRef == null) continue; // bereits bei einem früheren Senden verarbeitet
        // erfolgreich für eine oder mehrere Buchungen (es ist aber nicht erkennbar, welche bei mehreren Buchungen erfolgreich war)
        h.StatusMessage = "";
        h.Status = 0;
        if (h.OrderRef.Executed == true)
        {
          if (h.OrderRef.Success == true) { h.Status = 1; } else { h.Status = -1; }
          if ((h.OrderRef.StatusSegment != null))
          {
            // All status texts of the response segment are joined without any separator.
            foreach (Subsembly.FinTS.FinStatus stat in h.OrderRef.StatusSegment)
            {
              if ((stat.Text != null))
              {
                h.StatusMessage = h.StatusMessage + stat.Text;
              }
            }
          }
        }
        // Unlinking the order makes the skip check above ignore this request on the next send.
        h.OrderRef = null;
      }
    }

    /// <summary>
    /// Builds a single SEPA credit transfer. INS selects an instant payment, TRM a postdated
    /// transfer with Termin as the execution date, and any other value a normal single transfer.
    /// Only Buchungen[0] is used. An empty list or an entry that is not an HBCISepaBuchung throws,
    /// and AddAuftrag records that with code -1.
    /// </summary>
    private Subsembly.FinTS.FinOrder createSepaRemittOrder(HBCIAuftrag auftrag)
    {
      Subsembly.FinTS.FinOrder retval;
      Subsembly.FinTS.FinSepaOrderBuilder finOrderBuilder;

      switch (auftrag.Auftragsart)
      {
        case "INS":
          finOrderBuilder = new Subsembly.FinTS.FinSepaInstPaymtBuilder(_kontakt);
          break;
        case "TRM":
          finOrderBuilder = new Subsembly.FinTS.FinSepaSubmitPostdatedSingRemittBuilder(_kontakt);
          break;
        default:
          finOrderBuilder = new Subsembly.FinTS.FinSepaSingRemittBuilder(_kontakt);
          break;
      }

      // With no known format nothing can be built; the message suggests synchronising the bank
      // access first.
      if (finOrderBuilder.SupportedPainFormats == null || finOrderBuilder.SupportedPainFormats.Length == 0)
      {
        throw new HBCIException("Es sind keine unterstützten Auftragsformate für Einzelüberweisungen bekannt. Ggf. muss zunächst der Bankzugang synchronisiert werden.", -1);
      }

      // The first format the builder reports decides the pain message version, and with it the
      // concrete message class that the cast below expects.
      SepaMessageInfo messageInfo = SepaMessageInfo.Create(SepaMessageInfo.GetZkaWellKnownMessageInfo(finOrderBuilder.SupportedPainFormats[0]));
      SepaCreditTransferPaymentInitiation paymtInitn = (SepaCreditTransferPaymentInitiation)messageInfo.NewMessage();
      // The holder name is trimmed, filtered to the allowed characters, and used as both
      // initiating party and debtor.
      string initiatingpartyname = HBCIUtils.FilterSepaString(_konto.AcctHolderName.Trim());
      paymtInitn.InitiatingParty.Name = initiatingpartyname;

      SepaCreditTransferPaymentInformation paymtInfn = new SepaCreditTransferPaymentInformation();
      paymtInfn.Debtor.Name = initiatingpartyname;
      paymtInfn.DebtorAccountIBAN = new SepaIBAN(_konto.IBAN);
      paymtInfn.DebtorAgentBIC = new SepaBIC(_konto.BIC);

      var buchung = ((HBCISepaBuchung)auftrag.Buchungen[0]);
      var creditTX = buchung.toSepaCreditTX();
      paymtInfn.TransactionInformations.Add(creditTX);

      if (auftrag.Auftragsart == "TRM")
      {
        paymtInfn.RequestedExecutionDate = auftrag.Termin;
      }

      paymtInitn.PaymentInformations.Add(paymtInfn);

      SepaDocument sepaDoc = new SepaDocument(messageInfo, paymtInitn);

      // IsSupported is checked only after the document is built, so errors in the booking data
      // surface before this message.
      if (finOrderBuilder.IsSupported)
      {
        retval = finOrderBuilder.Build(_konto.Acct, sepaDoc);
      }
      else
      {
        throw new HBCIException("Der Auftragstyp SEPA Einzelüberweisung wird nicht unterstützt!", -1);
      }

      return retval;
    }

    /// <summary>
    /// Builds a collective credit transfer. It works like the single variant, but every booking
    /// goes into one payment information block with BatchBooking set. TRM selects the postdated
    /// builder and sets Termin as the execution date. Each booking must be an HBCISepaBuchung or
    /// the cast throws.
    /// </summary>
    private Subsembly.FinTS.FinOrder createMultiSepaRemittOrder(HBCIAuftrag auftrag)
    {
      FinOrder retval;
      Subsembly.FinTS.FinSepaOrderBuilder finOrderBuilder;

      if (auftrag.Auftragsart == "TRM")
      {
        finOrderBuilder = new Subsembly.FinTS.FinSepaSubmitPostdatedMultRemittBuilder(_kontakt);
      }
      else
      {
        finOrderBuilder = new Subsembly.FinTS.FinSepaMultRemittBuilder(_kontakt);
      }

      if (finOrderBuilder.SupportedPainFormats == null || finOrderBuilder.SupportedPainFormats.Length == 0)
      {
        throw new HBCIException("Es sind keine unterstützten Auftragsformate für SEPA-Sammelüberweisungen bekannt. Ggf. muss zunächst der Bankzugang synchronisiert werden.", -1);
      }


      // SEPA document: painMessage
      SepaMessageInfo messageInfo = SepaMessageInfo.Create(SepaMessageInfo.GetZkaWellKnownMessageInfo(finOrderBuilder.SupportedPainFormats[0]));
      SepaCreditTransferPaymentInitiation paymtInitn = (SepaCreditTransferPaymentInitiation)messageInfo.NewMessage();
      string initiatingpartyname = HBCIUtils.FilterSepaString(_konto.AcctHolderName.Trim());
      paymtInitn.InitiatingParty.Name = initiatingpartyname;

      SepaCreditTransferPaymentInformation paymtInfn = new SepaCreditTransferPaymentInformation();
      paymtInfn.Debtor.Name = initiatingpartyname;
      paymtInfn.DebtorAccountIBAN = new SepaIBAN(_konto.IBAN);
      paymtInfn.DebtorAgentBIC = new SepaBIC(_konto.BIC);

      foreach (IHBCIBuchung buchung in auftrag.Buchungen)
      {
        var creditTX = ((HBCISepaBuchung)buchung).toSepaCreditTX();
        paymtInfn.TransactionInformations.Add(creditTX);
      }

      if (auftrag.Auftragsart == "TRM")
      {
        paymtInfn.RequestedExecutionDate = auftrag.Termin;
      }

      paymtInfn.BatchBooking = SepaTriState.True;
      paymtInitn.PaymentInformations.Add(paymtInfn);

      SepaDocument sepaDoc = new SepaDocument(messageInfo, paymtInitn);

      if (finOrderBuilder.IsSupported)
      {
        retval = finOrderBuilder.Build(_konto.Acct, sepaDoc);
      }
      else
      {
        throw new HBCIException("Der Auftragstyp SEPA Sammelüberweisung wird nicht unterstützt!", -1);
      }

      return retval;
    }

    /// <summary>
    /// Builds a single SEPA direct debit with the account as creditor. COR1 selects the COR1
    /// builder; any other Auftragsart selects the standard postdated builder. The creditor ID and
    /// sequence type come from Buchungen[0], and Termin is always used as the collection date.
    /// </summary>
    private FinOrder createSepaDirDebOrder(HBCIAuftrag auftrag)
    {
      FinOrder retval;
      Subsembly.FinTS.FinSepaOrderBuilder finSepaOrderBuilder;

      if (auftrag.Auftragsart == "COR1")
      {
        finSepaOrderBuilder = new Subsembly.FinTS.FinSepaSubmitPostdatedCor1SingDirDebBuilder(_kontakt);
      }
      else
      {
        finSepaOrderBuilder = new Subsembly.FinTS.FinSepaSubmitPostdatedSingDirDebBuilder(_kontakt);
      }

      if (finSepaOrderBuilder.SupportedPainFormats == null || finSepaOrderBuilder.SupportedPainFormats.Length == 0)
      {
        throw new HBCIException("Es sind keine unterstützten Auftragsformate für SEPA-Einzellastschriften bekannt. Ggf. muss zunächst der Bankzugang synchronisiert werden.", -1);
      }

      // SEPA document: painMessage
      SepaMessageInfo messageInfo = SepaMessageInfo.Create(SepaMessageInfo.GetZkaWellKnownMessageInfo(finSepaOrderBuilder.SupportedPainFormats[0]));
      SepaDirectDebitPaymentInitiation paymtInitn = (SepaDirectDebitPaymentInitiation)messageInfo.NewMessage();
      string initiatingpartyname = HBCIUtils.FilterSepaString(_konto.AcctHolderName.Trim());
      paymtInitn.InitiatingParty.Name = initiatingpartyname;

      SepaDirectDebitPaymentInformation paymtInfn = new SepaDirectDebitPaymentInformation();
      paymtInfn.Creditor.Name = initiatingpartyname;
      paymtInfn.CreditorAccountIBAN = new SepaIBAN(_konto.IBAN);
      paymtInfn.CreditorAgentBIC = new SepaBIC(_konto.BIC);

      HBCISepaBuchung buchung = ((HBCISepaBuchung)auftrag.Buchungen[0]);
      paymtInfn.CreditorSchemeIdentification = buchung.CreditorID;

      paymtInfn.SequenceType = buchung.Sequenz;

      SepaDirectDebitTransactionInformation dbTx = buchung.toSepaDebitTX();
      paymtInfn.TransactionInformations.Add(dbTx);

      paymtInfn.RequestedCollectionDate = auftrag.Termin;

      paymtInitn.PaymentInformations.Add(paymtInfn);

      SepaDocument sepaDoc = new SepaDocument(messageInfo, paymtInitn);

      if (finSepaOrderBuilder.IsSupported)
      {
        retval = finSepaOrderBuilder.Build(_konto.Acct, sepaDoc);
      }
      else
      {
        throw new HBCIException("Der Auftragstyp SEPA Einzellastschrift wird nicht unterstützt!", -1);
      }

      return retval;
    }

    /// <summary>
    /// Builds a collective direct debit. COR1 selects the COR1 builder, and anything else selects
    /// the standard postdated builder.
    /// </summary>
    private Subsembly.FinTS.FinOrder createMultiSepaDirDebOrder(HBCIAuftrag auftrag)
    {
      Subsembly.FinTS.FinOrder retval;
      Subsembly.FinTS.FinSepaOrderBuilder finSepaOrderBuilder;

      if (auftrag.Auftragsart == "COR1")
      {
        finSepaOrderBuilder = new Subsembly.FinTS.FinSepaSubmitPostdatedCor1MultDirDebBuilder(_kontakt);
      }
      else
      {
        finSepaOrderBuilder = new Subsembly.FinTS.FinSepaSubmitPostdatedMultDirDebBuilder(_kontakt);
      }

      if (finSepaOrderBuilder.SupportedPainFormats == null || finSepaOrderBuilder.SupportedPainFormats.Length == 0)
      {
        throw new HBCIException("Es sind keine unterstützten Auftragsformate für SEPA-Sammellastschriften bekannt. Ggf. muss zunächst der Bankzugang synchronisiert werden.", -1);
      }

      // SEPA document: painMessage
      SepaMessageInfo messageInfo = SepaMessageInfo.Create(SepaMessageInfo.GetZkaWellKnownMessageInfo(finSepaOrderBuilder.SupportedPainFormats[0]));
      SepaDirectDebitPaymentInitiation paymtInitn = (SepaDirectDebitPaymentInitiation)messageInfo.NewMessage();
      string initiatingpartyname = HBCIUtils.FilterSepaString(_konto.AcctHolderName.Trim());
      paymtInitn.InitiatingParty.Name = initiatingpartyname;

      SepaDirectDebitPaymentInformation paymtInfn = new SepaDirectDebitPaymentInformation();
      paymtInfn.Creditor.Name = initiatingpartyname;
      paymtInfn.CreditorAccountIBAN = new SepaIBAN(_konto.IBAN);
      paymtInfn.CreditorAgentBIC = new SepaBIC(_konto.BIC);

      // The creditor ID and sequence type are taken from the first booking only and apply to the
      // whole batch; values in later bookings are ignored.
      HBCISepaBuchung buchung = ((HBCISepaBuchung)auftrag.Buchungen[0]);
      paymtInfn.CreditorSchemeIdentification = buchung.CreditorID;

      paymtInfn.SequenceType = buchung.Sequenz;

      foreach (IHBCIBuchung b in auftrag.Buchungen)
      {
        var dbTx = ((HBCISepaBuchung)b).toSepaDebitTX();
        paymtInfn.TransactionInformations.Add(dbTx);
      }

      paymtInfn.RequestedCollectionDate = auftrag.Termin;
      // Requests a single batch booking for all transactions instead of one booking each.
      paymtInfn.BatchBooking = SepaTriState.True;
      paymtInitn.PaymentInformations.Add(paymtInfn);

      SepaDocument sepaDoc = new SepaDocument(messageInfo, paymtInitn);

      if (finSepaOrderBuilder.IsSupported)
      {
        retval = finSepaOrderBuilder.Build(_konto.Acct, sepaDoc);
      }
      else
      {
        throw new HBCIException("Der Auftragstyp SEPA Sammellastschrift wird nicht unterstützt!", -1);
      }

      return retval;
    }
    /// <summary>
    /// Returns every request added so far, including those from earlier sends. Status and
    /// StatusMessage are filled only by SendOrders.
    /// </summary>
    public HBCIAuftrag[] getProcessedOrders()
    {
      return _hbciorders.ToArray();
    }
  }
}
