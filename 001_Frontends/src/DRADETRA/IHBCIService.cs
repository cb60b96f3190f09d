using System;
using System.Runtime.InteropServices;

namespace DRADETRA
{
    /// <summary>
    /// Script clients bind late through IDispatch by DispId, so existing DispIds must never change
    /// or be reused; new members take the next free number (14). getKonten depends on BPD read
    /// before, typically through loadKontakt, and otherwise returns an empty list. ErrorInfo and
    /// Trace describe the last call, so read them right after the call that failed. getKontoSalden
    /// expects account numbers separated by ";".
    /// </summary>
    [ComVisible(true)]
    [Guid("43BA8EF8-043D-4BEA-AE50-FFD3747B9BBE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHBCIService
    {
        /// <summary>
        /// Fehlerdetails bei neg. Kommunikationsresultat
        /// </summary>
        [DispId(1)]
        HBCIErrorInfo ErrorInfo { get; }
        /// <summary>
        /// Anzeige und Überprüfen des vom Anwender zu beachtenden Sicherheitshinweises.
        /// </summary>
        [DispId(2)]
        bool authUsage(string accessKey);
        /// <summary>
        /// Blz, Passwort, Countryname setzen
        /// </summary>
        [DispId(3)]
        bool loadKontakt(string kontaktName, string contactPath);
        /// <summary>
        /// Alle Kontaktdatensätze werden in der Scriptumgebung  in einem Array zurückgegeben
        /// </summary>
        [DispId(4)]
        HBCIKontakt[] getKontakte(string contactPath);
        /// <summary>
        /// BPD muss zuvor eingelesen sein, sonst leere Liste
        /// </summary>
        [DispId(5)]
        HBCIKonto[] getKonten();

        /// <summary>
        /// Standardkontonummer setzen Falls die Kontonummer in der BPD nicht gefunden wird, wird false returned.
        /// </summary>
        [DispId(6)]
        bool setDefaultKonto(string kontoNummer);
        /// <summary>
        /// Kontaktdatenbank verwalten
        /// </summary>
        [DispId(7)]
        void runAdminForm(string contactPath);
        /// <summary>
        /// Kontostand (FinTS)
        /// </summary>
        [DispId(8)]
        HBCIKontoSaldo getKontoSaldo(string kontoNummer);

        /// <summary>
        /// Kontoauszug for date range from statement query (FinTS)
        /// </summary>
        [DispId(9)]
        HBCIKontoAuszug getKontoUmsatz(string kontoNummer, DateTime fromDate, DateTime toDate);

        /// <summary>
        /// DTAUS- Builder zur Erzeugung von Sammelauftrags-Dateien
        /// </summary>
        [DispId(10)]
        HBCIOrderBuilder getOrderBuilder(string kontoNummer);

        /// <summary>
        /// Convenient method for statements of many accounts from list separated by ;
        /// </summary>
        /// <param name="konten">list of accounts separated by ;</param>
        [DispId(11)]
        HBCIKontoSaldo[] getKontoSalden(string konten);

        /// <summary>
        /// trace log from last transaction, if trace log is activated
        /// </summary>
        [DispId(12)]
        string Trace { get; }

        /// <summary>
        /// returns list of camt statement
        /// </summary>
        /// <param name="kontoNummer">the Creditor account number</param>
        /// <param name="fromDate">start date</param>
        /// <param name="toDate">end date</param>
        [DispId(13)]
        HBCICamtStatement[] getCamtUmsatz(string kontoNummer, DateTime fromDate, DateTime toDate);
    }
}
