/*
 * Gives COM callers FinTS/HBCI banking functions through one stateful object. Work happens in a
 * fixed order: authUsage unlocks the instance, loadKontakt picks a contact from a contact folder,
 * and setDefaultKonto selects one of that contact's accounts. The balance, statement and order
 * methods read these shared fields. Requests are built with the library's builders, sent through
 * HBCIScriptSendOrder, whose log is kept in Trace, and the replies are copied into the HBCI* data
 * classes. Most failures come back as false, null or an empty array, with the details left in
 * ErrorInfo; a few paths throw instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Subsembly.FinTS;
using Subsembly.FinTS.Forms;
using Subsembly.Swift;
using Subsembly.Sepa;
using DRADETRA.Constants;

namespace DRADETRA
{
    /// <summary>Der eigentliche HBCI Service</summary>
    [ComVisible(true)]
    [Guid("EADB5073-2669-4781-AF67-ABB24BC448C2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("DRADETRA.HBCIService")]
    public class HBCIService : IHBCIService
    {
        /// <summary>
        /// Stays false until authUsage receives the expected key, and the operations check it
        /// first. A later wrong key sets it back to false.
        /// </summary>
        bool _unlocked = false;
        /// <summary>
        /// The contact set by loadKontakt. Its UPD is searched for accounts, and its BPD must be
        /// present before balances are requested.
        /// </summary>
        FinContact _kontakt = null;
        /// <summary>
        /// The account picked by setDefaultKonto, whose Acct and CustID are used by the statement,
        /// camt and order-builder methods. A failed selection leaves the earlier account here.
        /// </summary>
        FinAcctInfo _konto = null;
        /// <summary>
        /// Holds the most recent error. It is replaced on each new failure but never reset on
        /// success, so callers should read it only after a failing return.
        /// </summary>
        HBCIErrorInfo _errorInfo = null;
        /// <summary>
        /// Overwritten by every method that sends orders, so it holds the log of the latest send
        /// only.
        /// </summary>
        string _trace = null;

        /// <summary>Error-Info Objekt</summary>
        public HBCIErrorInfo ErrorInfo
        {
            get { return _errorInfo; }
        }

        /// <summary>Protokolltrace</summary>
        public string Trace
        {
            get { return _trace; }
        }

        /// <summary>Constructor</summary>
        public HBCIService()
        {
            // Runs before any request so that WebRequest's default proxy is set up first; any
            // error inside it is swallowed.
            _proxyConfig();
            // Assigns rather than adds to the process-wide setting, leaving TLS 1.0, 1.1 and 1.2
            // enabled for ServicePointManager connections.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // These library settings are static, so every new instance sets them again for the
            // whole process.
            FinLicense.SetLicenseToken(DRADETRA.Constants.ProductInfo.LicenseToken);
            FinDialog.ProductVersion = DRADETRA.Constants.ProductInfo.ProductVersion;
            FinDialog.ProductRegisterNo = DRADETRA.Constants.ProductInfo.ProductRegisterNo;
        }

        /// <summary>Für die Benutzung der Komponente muss diese Funktion vorher mit Sessionkey gerufen werden</summary>
        /// <param name="accessKey">Der Sessionkey</param>
        [ComVisible(true)]
        public bool authUsage(string accessKey)
        {
            // Exact, case-sensitive comparison with a fixed key. Any other value, including null,
            // locks the instance and records error 900.
            if (accessKey == "GLSAUTHENTICATE")
                _unlocked = true;
            else
            {
                _unlocked = false;
                _errorInfo = new HBCIErrorInfo(900, "Authentifizierung fehlgeschlagen - falscher Auth-Code.");
            }

            return _unlocked;
        }

        /// <summary>Lade einen Kontakt und initialisiere ihn für eine Session</summary>
        /// <param name="kontaktName">Kontaktname</param>
        [ComVisible(true)]
        public bool loadKontakt(string kontaktName, string contactPath)
        {
            bool bRes = false;

            if (!_unlocked)
            {
                _errorInfo = new HBCIErrorInfo(901, "Unautorisierter Zugriff. Bitte erst die Komponente freischalten.");
                return bRes;
            }

            try
            {
                // Thrown inside the try, so the caller never sees code 9000; the catch below turns
                // it into error 500. An empty string passes this check.
                if (contactPath == null)
                    throw new HBCIException("Kontaktordner darf nicht leer sein", 9000);

                FinContactFolder contactFolder = new FinContactFolder(contactPath.Trim(), null);
                // If no contact has this name, _kontakt keeps any contact that was loaded before.
                FinContact contact = contactFolder.FindContact(kontaktName);
                if (contact != null)
                {
                    _kontakt = contact;
                    bRes = true;
                }
                else
                {
                    bRes = false;
                    _errorInfo = new HBCIErrorInfo(100, "Unbekannter Kontakt.");
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from opening the folder, becomes error 500 with the
                // exception text.
                _errorInfo = new HBCIErrorInfo(500, "Exception: " + ex.Message);
                bRes = false;
            }

            return bRes;
        }

        /// <summary>Lade die Kontakte eines Kontakt-Ordners.</summary>
        /// <param name="contactPath">Der Kontaktordner in dem konfigurierte HBCI-Kontakte gesucht werden</param>
        [ComVisible(true)]
        public HBCIKontakt[] getKontakte(string contactPath)
        {
            // Null is returned both when locked and when the folder is empty; only the locked case
            // records an error.
            HBCIKontakt[] kontakte = null;

            if (!_unlocked)
            {
                _errorInfo = new HBCIErrorInfo(901, "Unautorisierter Zugriff. Bitte erst die Komponente freischalten.");
                return kontakte;
            }

            // Unlike loadKontakt there is no try/catch here, so this exception and any folder
            // error reach the caller.
            if (contactPath == null)
                throw new HBCIException("Kontaktordner darf nicht leer sein", 9000);

            FinContactFolder contactFolder = new FinContactFolder(contactPath.Trim(), null);
            if (contactFolder.Count > 0)
            {
                int idx = 0;
                // The array is sized from Count and then filled while enumerating, so each
                // enumerated item is expected to be a FinContact.
                kontakte = new HBCIKontakt[contactFolder.Count];
                foreach (object obj in contactFolder)
                {
                    kontakte[idx] = new HBCIKontakt((FinContact)obj);
                    idx++;
                }
            }

            return kontakte;
        }

        /// <summary>Setze ein Konto bei der Verwendung eines Kontakts als Standardkontoauswahl</summary>
        /// <param name="kontoNummer">Kontonummer des Standard-Kontos.</param>
        [ComVisible(true)]
        public bool setDefaultKonto(string kontoNummer)
        {
            bool bRes = false;

            if (!_unlocked)
            {
                _errorInfo = new HBCIErrorInfo(901, "Unautorisierter Zugriff. Bitte erst die Komponente freischalten.");
                return bRes;
            }

            if (_kontakt != null && _kontakt.UPD != null)
            {
                foreach (FinAcctInfo info in _kontakt.UPD)
                {
                    // The first UPD entry whose account number matches exactly wins. Entries
                    // without a number are skipped, so a null or empty kontoNummer never matches.
                    if (info.AcctNo != null && info.AcctNo != "" && info.AcctNo == kontoNummer)
                    {
                        _konto = info;
                        bRes = true;
                        break;
                    }
                }
                if (!bRes)
                {
                    // Error 101 means the contact is loaded but has no such account; 102 means
                    // there is no contact or UPD.
                    _errorInfo = new HBCIErrorInfo(101, "Unbekanntes Konto (" + kontoNummer + ")");
                }
            }
            else
            {
                _errorInfo = new HBCIErrorInfo(102, "Keine Kontoinformationen (UPD) im aktuellen Bankkontakt.");
            }

            return bRes;
        }
        /// <summary>Konten eines Kontakts retournieren</summary>
        [ComVisible(true)]
        public HBCIKonto[] getKonten()
        {
            HBCIKonto[] kontos = null;
            int idx = 0;

            if (!_unlocked)
            {
                _errorInfo = new HBCIErrorInfo(901, "Unautorisierter Zugriff. Bitte erst die Komponente freischalten.");
                return kontos;
            }

            if (_kontakt != null && _kontakt.UPD != null)
            {
                // Sized for all UPD entries, then cut down by Array.Resize to those with an
                // account number. For example, 5 entries with 2 unnumbered ones give idx 3 and an
                // array of length 3.
                kontos = new HBCIKonto[_kontakt.UPD.Count];
                foreach (FinAcctInfo info in _kontakt.UPD)
                {
                    if (info.AcctNo != null && info.AcctNo != "")
                    {
                        kontos[idx] = new HBCIKonto(info);
                        idx++;
                    }
                }
                Array.Resize(ref kontos, idx);
            }
            else
            {
                _errorInfo = new HBCIErrorInfo(103, "Kein Kontakt geladen oder keine Kontoinformationen (UPD) im aktuellen Kontakt.");
            }

            return kontos;
        }

        /// <summary>Starte die GUI zur Bearbeitung der Kontaktinformationen. Die lokale Komponentenlizenz wird dabei übernommen.</summary>
        /// <param name="contactPath">Der Kontaktordner mit den konfigurierten HBCI-Kontakten.</param>
        [ComVisible(true)]
        public void runAdminForm(string contactPath)
        {
            if (!_unlocked)
            {
                _errorInfo = new HBCIErrorInfo(901, "Unautorisierter Zugriff. Bitte erst die Komponente freischalten.");
                return;
            }

           if (contactPath == null)
             throw new HBCIException("Kontaktordner darf nicht leer sein", 9000);

            FinContactFolder contactFolder = new FinContactFolder(contactPath.Trim(), null);
            // Hands the whole folder to HBCIAdmin; no loaded contact or selected account is
            // needed.
            HBCIAdmin admin = new HBCIAdmin();
            admin.RunAdminForm(contactFolder);
        }

        /// <summary>Proxy konfigurieren</summary>
        protected void _proxyConfig()
        {
            // The empty catch keeps a proxy failure from stopping construction; WebRequest's
            // default proxy is then left as it was.
            try
            {
                // Use the proxy currently configured as Internet Explorer’s LAN proxy
                IWebProxy proxy = WebRequest.GetSystemWebProxy();
                // The current Windows user's credentials are offered to the proxy.
                proxy.Credentials = CredentialCache.DefaultCredentials;
                WebRequest.DefaultWebProxy = proxy;
            }
            catch { }
        }

        /// <summary>Kontosaldo für ein Konto abholen</summary>
        [ComVisible(true)]
        public HBCIKontoSaldo getKontoSaldo(string kontoNummer)
        {
            HBCIKontoSaldo saldo = null;

            if (!_unlocked)
            {
                _errorInfo = new HBCIErrorInfo(901, "Unautorisierter Zugriff. Bitte erst die Komponente freischalten.");
                return saldo;
            }

            // Only BPD is checked here; getKontoSalden checks UPD again and looks the account up
            // on its own.
            if (_kontakt != null && _kontakt.BPD != null)
            {
                // Account for Balance Check festlegen
                setDefaultKonto(kontoNummer);

                // Salden abholen
                string[] konten = new string[] { kontoNummer };
                // The result of setDefaultKonto is not checked. For an unknown account no balance
                // order is built, null comes back, and error 101 stays in ErrorInfo.
                HBCIKontoSaldo[] salden = getKontoSalden(konten);
                // With one account number, salden can hold at most one entry, so index 0 is that
                // account's balance.
                if (salden != null) saldo = salden[0];
            }
            else
            {
                _errorInfo = new HBCIErrorInfo(102, "Keine Bankparameter (BPD) im aktuellen Bankkontakt.");
            }

            return saldo;
        }

        /// <summary>Kontosalden für eine Liste von Bankkonten abholen</summary>
        [ComVisible(true)]
        public HBCIKontoSaldo[] getKontoSalden(string konten)
        {
            HBCIKontoSaldo[] salden = null;

            // Account numbers are separated by semicolons and are not trimmed, so "123;456" gives
            // two numbers. Null or empty input returns null without setting ErrorInfo.
            if (!String.IsNullOrEmpty(konten))
            {
                string[] kontoNummern = konten.Split(';');
                salden = getKontoSalden(kontoNummern);
            }
            return salden;
        }

        /// <summary>Kontosalden für eine Array von Bankkonten abholen</summary>
        [ComVisible(false)]
        public HBCIKontoSaldo[] getKontoSalden(string[] konten)
        {
            List<HBCIKontoSaldo> salden = null;

            if (!_unlocked)
            {
                _errorInfo = new HBCIErrorInfo(901, "Unautorisierter Zugriff. Bitte erst die Komponente freischalten.");
                return null;
            }

            if (_kontakt != null && _kontakt.BPD != null && _kontakt.UPD != null)
            {
                List<FinAcctBal> acctBals = new List<FinAcctBal>();
                // Balances abholen
                FinAcctBalBuilder balBuilder = new FinAcctBalBuilder(_kontakt);
                foreach (string acctno in konten)
                {
                    // Numbers not found in UPD are skipped with no error, so the result can be
                    // shorter than the input and its positions need not match it.
                    FinAcctInfo info = _kontakt.UPD.FindAccount(acctno);
                    if (info != null)
                    {
                        acctBals.Add(balBuilder.Build(info.Acct, false));
                    }
                }
                FinAcctBal[] balances = acctBals.ToArray();
                // All balance orders go out together in one script run.
                HBCIScriptSendOrder scriptSendOrder = new HBCIScriptSendOrder(balances, null);
                scriptSendOrder.StartScript(null, "Salden abholen...", _kontakt);
                _trace = scriptSendOrder.TraceLog;
                foreach (FinAcctBal balance in balances)
                {
                    // Only successful orders that returned at least one balance count, and only
                    // the first balance of each is used.
                    if (balance.Success && balance.AcctBals != null && balance.AcctBals.Length > 0)
                    {
                        if (salden == null) salden = new List<HBCIKontoSaldo>();
                        salden.Add(new HBCIKontoSaldo(balance.AcctBals[0]));
                    }
                }
            }
            else
            {
                _errorInfo = new HBCIErrorInfo(102, "Keine Bankparameter (BPD) oder Kontoinformationen (UPD) im aktuellen Bankkontakt.");
            }

            // Null rather than an empty array when no balance came back.
            return salden != null ? salden.ToArray() : null;
        }
        
        /// <summary>Liste der Kontoauszüge abrufen</summary>
        [ComVisible(true)]
        public HBCIKontoAuszug getKontoUmsatz(string kontoNummer, DateTime fromDate, DateTime toDate)
        {
            HBCIKontoAuszug kontoAuszug = null;
            // Dates before 1970, such as DateTime.MinValue, keep the default-constructed SwiftDate
            // instead of being converted.
            SwiftDate fd = new SwiftDate();
            SwiftDate td = new SwiftDate();
            List<FinOrder> orders = new List<FinOrder>();

            if (fromDate.Year >= 1970)
                fd = new SwiftDate(fromDate);
            if (toDate.Year >= 1970)
                td = new SwiftDate(toDate);

            if (!_unlocked)
            {
                _errorInfo = new HBCIErrorInfo(901, "Unautorisierter Zugriff. Bitte erst die Komponente freischalten.");
                return kontoAuszug;
            }

            // Account for Statement Request festlegen
            if (!setDefaultKonto(kontoNummer))
                return kontoAuszug;

            // Kontoumsätze abholen im MT940-Format in Bezug auf die Buchungsdaten
            FinAcctMvmtsSpecifiedPeriodBuilder mvmtsBuilder = new FinAcctMvmtsSpecifiedPeriodBuilder(_kontakt);
            // The statement order and the balance order below are sent together in one script run,
            // using the account's customer ID.
            FinAcctMvmtsSpecifiedPeriod mvmtsSpecPeriod = mvmtsBuilder.Build(_konto.Acct, false, fd, td, 0, null);
            orders.Add(mvmtsSpecPeriod);

            // Balance abfragen
            FinAcctBalBuilder balBuilder = new FinAcctBalBuilder(_kontakt);
            FinAcctBal balance = balBuilder.Build(_konto.Acct, false);
            orders.Add(balance);

            HBCIScriptSendOrder scriptSendOrder = new HBCIScriptSendOrder(orders.ToArray(), _konto.CustID);
            scriptSendOrder.StartScript(null, "Kontoumsätze abholen...", _kontakt);
            _trace = scriptSendOrder.TraceLog;

            //Buchungen der Kontoauszügen in einer Auszugsliste zurückgeben
            SwiftStatement[] bookedStatements = mvmtsSpecPeriod.GetBooked();
            // With no booked statements the method returns null without setting ErrorInfo.
            int len = bookedStatements.Length;
            if (len > 0)
            {
                // Opening balance, account number, statement number and page all come from the
                // first statement only.
                kontoAuszug = new HBCIKontoAuszug(bookedStatements[0]);
                // Kontoauszüge mit Positionen..
                foreach (SwiftStatement stmt in bookedStatements)
                {
                    foreach (SwiftStatementLine stmtLine in stmt.StatementLines)
                    {
                        HBCIKontoAuszugPosition position = new HBCIKontoAuszugPosition(stmtLine);
                        kontoAuszug.Positionen.Add(position);
                    }
                }
                // The end balance is replaced with the last statement's closing balance. With
                // three statements, the opening comes from [0], the closing from [2], and the
                // positions from all three in order.
                kontoAuszug.EndSaldo.Saldo = bookedStatements[len - 1].ClosingBalance.Amount;
                kontoAuszug.EndSaldo.SaldoDatumZeit = bookedStatements[len - 1].ClosingBalance.Date.ToDateTime();
                kontoAuszug.EndSaldo.isDebit = bookedStatements[len - 1].ClosingBalance.IsDebit;
            }

            return kontoAuszug;
        }

        /// <summary>Get the order builder object</summary>
        [ComVisible(true)]
        public HBCIOrderBuilder getOrderBuilder(string kontoNummer)
        {
            if (!_unlocked)
            {
                _errorInfo = new HBCIErrorInfo(901, "Unautorisierter Zugriff. Bitte erst die Komponente freischalten.");
                return null;
            }

            // The builder is tied to the contact and to the account selected here.
            if (!setDefaultKonto(kontoNummer))
                return null;
            return new HBCIOrderBuilder(_kontakt, _konto);
        }

        /// <summary>
        /// Get account statements with detailed information
        /// CAMT.05x - Zahlungsverkehr im SEPA-Standard
        /// </summary>
        [ComVisible(true)]
        public HBCICamtStatement[] getCamtUmsatz(string kontoNummer, DateTime fromDate, DateTime toDate)
        {
            // Every exit returns an array from this list, so callers get an empty array on
            // failure, never null.
            List<HBCICamtStatement> camtOutput = new List<HBCICamtStatement>();

            if (!_unlocked)
            {
                _errorInfo = new HBCIErrorInfo(901, "Unautorisierter Zugriff. Bitte erst die Komponente freischalten.");
                return camtOutput.ToArray();
            }

            // Account for Statement Request festlegen
            SwiftDate fd = fromDate.Year >= 1970 ? new SwiftDate(fromDate) : SwiftDate.NullDate;
            // A missing start date becomes NullDate, while a missing end date becomes the current
            // date.
            SwiftDate td = toDate.Year >= 1970 ? new SwiftDate(toDate) : SwiftDate.Now;
            if (!setDefaultKonto(kontoNummer))
                return camtOutput.ToArray();

            // Create the order: camt request for specified period
            FinCamtStatement camt = new FinCamtStatementBuilder(_kontakt).Build(_konto.Acct, fd, td);

            // Send the order and/or retrieve results   
            HBCIScriptSendOrder scriptSendOrder = new HBCIScriptSendOrder(new FinOrder[] { camt }, _konto.CustID);
            scriptSendOrder.StartScript(null, "CAMT-Kontoumsätze abrufen...", _kontakt);
            _trace = scriptSendOrder.TraceLog;

            //does order succeed
            if (!camt.Success)
            {
                // Error 902 carries the bank's status segment text when there is one; otherwise
                // the run is reported as aborted.
                if (camt.StatusSegment != null)
                {
                    _errorInfo = new HBCIErrorInfo(902, "CAMT-Abruf fehlgeschlagen: " + camt.StatusSegment.ToString());
                }
                else
                {
                    _errorInfo = new HBCIErrorInfo(902, "CAMT-Abruf abgebrochen.");
                }
                return camtOutput.ToArray();
            }

            //got booked results?
            if (!camt.BookedCamts.Any())
            {
                // The order can succeed and still return nothing booked; this is reported as error
                // 903.
                _errorInfo = new HBCIErrorInfo(903, "Kein CAMT-Resultat erhalten.");
                return camtOutput.ToArray();
            }

            // Message-Parsing
            foreach (var camtDoc in camt.BookedCamts)
            {
                //extract camt.
                SepaMessage camtMessage = camtDoc.Message;
                // Null or empty messages are skipped without any error.
                if (camtMessage != null && !camtMessage.IsEmpty)
                {
                    // Only camt052 messages are turned into results; other message types are
                    // dropped without notice.
                    switch (camtMessage.MessageType)
                    {
                        case SepaMessageType.camt052:
                            SepaBankToCustomerMessage bankToCustomerMessage = (SepaBankToCustomerMessage)camtMessage;
                            foreach (SepaStatement camtSt in bankToCustomerMessage.Statements)
                            {
                                // Each bank statement becomes one HBCICamtStatement, with its
                                // entries appended as positions in order.
                                HBCICamtStatement statement = new HBCICamtStatement(camtSt);
                                foreach (SepaStatementEntry camtSe in camtSt.Entries)
                                {
                                    // For a non-empty entry, this constructor copies the detail
                                    // fields from the first TransactionDetails element only.
                                    HBCICamtStatementPosition position = new HBCICamtStatementPosition(camtSe);
                                    statement.Positionen.Add(position);
                                }
                                camtOutput.Add(statement);
                            }
                            break;
                    }
                }
            }
            return camtOutput.ToArray();
        }
    }
}
