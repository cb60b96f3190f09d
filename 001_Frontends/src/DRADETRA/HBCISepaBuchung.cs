/*
 * Holds one SEPA payment order as public fields and turns it into a Subsembly.Sepa transaction
 * object, either a credit transfer or a direct debit. Callers fill the fields, then call the
 * conversion that matches the order type. Both conversions copy the holder name, IBAN, optional
 * BIC, amount, end-to-end reference and remittance text. The direct-debit conversion also adds
 * mandate data and the debtor's postal address. Any exception raised while a transaction is built
 * is replaced by an HBCIException with code 200, whose message adds the account holder when one is
 * set.
 */
using Subsembly.FinTS;
using Subsembly.Sepa;
using System;

namespace DRADETRA
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class HBCISepaBuchung : IHBCIBuchung
    {
        /// <summary>
        /// Both conversions cast this to decimal; a NaN or infinite value makes the cast throw,
        /// which ends in the HBCIException path.
        /// </summary>
        public double BetragAbsolut;
        /**
         * Angaben zum Kontoinhaber
         * */
        public string KontoInhaber;
        public string Verwendungszweck;
        public DateTime Buchungsdatum;
        public string IBAN;
        public string BIC;
        /**
         * Mandatsdaten bei Lastschriften (SEPA-DirectDebit)
         * */
        public string Mandat;
        public DateTime MandatDatum;
        /**
         * Protokollierung - End-to-End-Referenz im Zahlungsverkehr
         * */
        public string EndToEndId;
        public string CreditorID;
        /**
         * Type of direct debit
         * */
        public string Sequenz;

        public string Country;
        public string AdressLine1;
        public string AdressLine2;
        public string TownName;
        public string PostCode;
        public string StreetName;
        public string BuildingNumber;

        public HBCISepaBuchung()
        {

        }
        /// <summary>
        /// SEPA-Überweisung
        /// </summary>
        public SepaCreditTransferTransactionInformation toSepaCreditTX()
        {
            SepaCreditTransferTransactionInformation t = new SepaCreditTransferTransactionInformation();
            // Any exception thrown inside this block, whether from building the IBAN or BIC
            // objects or from the amount cast, leads to the same catch below.
            try
            {
                t.Creditor.Name = KontoInhaber;
                t.CreditorAccountIBAN = new SepaIBAN(IBAN);
                // A null, empty or whitespace-only BIC counts as absent, and SepaBIC.NullBIC is
                // assigned in that case, so the property is set on both paths.
                if (!string.IsNullOrWhiteSpace(BIC)) // BIC ist optional
                {
                    t.CreditorAgentBIC = new SepaBIC(BIC);
                }
                else
                {
                    t.CreditorAgentBIC = SepaBIC.NullBIC;
                }
                t.Amount = (decimal)BetragAbsolut;
                t.EndToEndId = EndToEndId;
                t.RemittanceInformation = Verwendungszweck;
            }
            catch
            {
                // The caught exception's details are not passed on. The holder is appended only
                // when it is non-null and non-empty; a holder "X" gives "Der Auftrag enthält
                // ungültige Daten. Kontoinhaber: X".
                string strError = "Der Auftrag enthält ungültige Daten.";
                if (KontoInhaber != null && !KontoInhaber.Equals(string.Empty))
                {
                    strError += " Kontoinhaber: " + KontoInhaber;
                }
                throw new HBCIException(strError, 200); 
            }
            return t;
        }

        /// <summary>
        /// SEPA-Lastschrift
        /// </summary>
        public SepaDirectDebitTransactionInformation toSepaDebitTX()
        {
            SepaDirectDebitTransactionInformation t = new SepaDirectDebitTransactionInformation();
            try
            {
                t.Debtor.Name = KontoInhaber;
                // A structured address is chosen when TownName is non-empty, and street, building
                // number and postcode are then added only when each is non-empty. Otherwise the
                // two address lines are used if AdressLine1 is non-empty, and AdressLine2 may be
                // null in that array. With neither set, the debtor gets no address and Country is
                // not copied.
                if (!String.IsNullOrEmpty(TownName)) {
                    if (!String.IsNullOrEmpty(StreetName)) {
                        t.Debtor.PostalAddress.StreetName = StreetName;
                    };
                    if (!String.IsNullOrEmpty(BuildingNumber))
                    {
                        t.Debtor.PostalAddress.BuildingNumber = BuildingNumber;
                    };
                    if (!String.IsNullOrEmpty(PostCode))
                    {
                        t.Debtor.PostalAddress.PostCode = PostCode;
                    };
                    t.Debtor.PostalAddress.TownName = TownName;
                    t.Debtor.PostalAddress.Country = Country;
                } else if (!String.IsNullOrEmpty(AdressLine1)) {
                    t.Debtor.PostalAddress.AddressLines = new string[] {
                        AdressLine1, AdressLine2
                    };
                    t.Debtor.PostalAddress.Country = Country;
                }
                t.DebtorAccountIBAN = new SepaIBAN(IBAN);
                // The optional-BIC rule matches the credit-transfer conversion.
                if (!string.IsNullOrWhiteSpace(BIC))
                {
                    t.DebtorAgentBIC = new SepaBIC(BIC);
                }
                else
                {
                    t.DebtorAgentBIC = SepaBIC.NullBIC;
                }
                t.Amount = (decimal)BetragAbsolut;
                t.EndToEndId = EndToEndId;
                t.MandateIdentification = Mandat;
                t.MandateDateOfSignature = MandatDatum;
                t.RemittanceInformation = Verwendungszweck;
            }
            catch
            {
                // The message and error code 200 are the same as in the credit-transfer
                // conversion.
                string strError = "Der Auftrag enthält ungültige Daten.";
                if (KontoInhaber != null && !KontoInhaber.Equals(string.Empty))
                {
                    strError += " Kontoinhaber: " + KontoInhaber;
                }
                throw new HBCIException(strError, 200);
            }
            return t;
        }
    }
}
