/*
 * Holds a single account balance in plain properties for callers. It is filled either from a
 * Subsembly SepaBalance or from a bare amount.
 */
using Subsembly.Sepa;
using System;

namespace DRADETRA
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class HBCISepaSaldo
    {
        public string CurrencyCode { get; set; }

        public decimal Saldo { get; set; }

        public DateTime SaldoDatum { get; set; }

        public bool IsDebit { get; set; }

        public int SaldoTyp { get; set; }

        public HBCISepaSaldo()
        {
        
        }
        /// <summary>
        /// Copies currency, amount, date and debit flag, and stores the balance type enum as its
        /// integer value.
        /// </summary>
        public HBCISepaSaldo(SepaBalance bal) {
            CurrencyCode = bal.Amount.Currency;
            Saldo = bal.Amount.Amount;
            SaldoDatum = bal.Date;
            IsDebit = bal.Amount.IsDebit;
            SaldoTyp = (int)bal.Type;
        }
        /// <summary>
        /// Builds a EUR credit balance with no date, which is marked as DateTime.MinValue.
        /// </summary>
        public HBCISepaSaldo(decimal amount) {
            CurrencyCode = "EUR";
            Saldo = amount;
            SaldoDatum = DateTime.MinValue;
            IsDebit = false;
            SaldoTyp = 0;
        }
    }
}
