// Stand-in for s2industries.ZUGFeRD (not served): checks an InvoiceDescriptor against the EN 16931
// business rules that can be decided on its own data (mandatory values, sums, VAT breakdown,
// payment means). Written from ZugferdService's call InvoiceValidator.Validate(descriptor, version).
using System;
using System.Collections.Generic;
using System.Linq;

namespace s2industries.ZUGFeRD
{
    public class ValidationResult
    {
        public ValidationResult(List<string> messages)
        {
            Messages = messages;
        }

        public List<string> Messages { get; }
        public bool IsValid => Messages.Count == 0;
    }

    public static class InvoiceValidator
    {
        public static ValidationResult Validate(InvoiceDescriptor d, ZUGFeRDVersion version)
        {
            var m = new List<string>();
            if (string.IsNullOrWhiteSpace(d.InvoiceNo)) m.Add("BR-02: invoice number is missing.");
            if (string.IsNullOrWhiteSpace(d.Seller?.Name)) m.Add("BR-06: seller name is missing.");
            if (string.IsNullOrWhiteSpace(d.Buyer?.Name)) m.Add("BR-07: buyer name is missing.");
            if (d.TradeLineItems.Count == 0) m.Add("BR-16: the invoice has no lines.");

            Sum(m, "BR-CO-10: line total", d.TradeLineItems.Sum(l => l.LineTotalAmount), d.LineTotalAmount);
            Sum(m, "BR-CO-13: tax basis total", d.LineTotalAmount, d.TaxBasisAmount);
            Sum(m, "BR-CO-14: tax total", d.Taxes.Sum(t => t.TaxAmount), d.TaxTotalAmount);
            Sum(m, "BR-CO-15: grand total", d.TaxBasisAmount + d.TaxTotalAmount, d.GrandTotalAmount);
            Sum(m, "BR-CO-16: amount due", d.GrandTotalAmount + (d.RoundingAmount ?? 0m), d.DuePayableAmount);

            foreach (TradeTax t in d.Taxes)
            {
                string rule = "BR-" + t.CategoryCode + "-";
                Sum(m, rule + "08: basis of " + t.CategoryCode + " " + t.Percent + "%",
                    d.TradeLineItems.Where(l => Matches(l, t)).Sum(l => l.LineTotalAmount), t.BasisAmount);
                Sum(m, rule + "09: tax of " + t.CategoryCode + " " + t.Percent + "%",
                    Math.Round(t.BasisAmount * t.Percent / 100m, 2, MidpointRounding.AwayFromZero), t.TaxAmount);
                if (t.CategoryCode != TaxCategoryCodes.S && string.IsNullOrEmpty(t.ExemptionReason)
                    && t.ExemptionReasonCode == null)
                    m.Add(rule + "10: exemption reason of category " + t.CategoryCode + " is missing.");
            }
            foreach (TradeLineItem l in d.TradeLineItems.Where(l => !d.Taxes.Any(t => Matches(l, t))))
                m.Add("BR-CO-18: no VAT breakdown for line " + l.Id + " (" + l.CategoryCode + ").");

            bool sellerVat = d.Seller != null && d.Seller.TaxRegistrations.Any(r => r.Key == TaxRegistrationSchemeID.VA);
            if (d.TradeLineItems.Any(l => l.CategoryCode == TaxCategoryCodes.S) && d.Seller != null
                && d.Seller.TaxRegistrations.Count == 0)
                m.Add("BR-S-02: seller VAT id or tax number is missing.");
            if (d.TradeLineItems.Any(l => l.CategoryCode == TaxCategoryCodes.O) && sellerVat)
                m.Add("BR-O-02: an invoice with category O carries no seller VAT id.");

            if (d.PaymentMeans == PaymentMeansTypeCodes.SEPACreditTransfer && string.IsNullOrEmpty(d.CreditorIban))
                m.Add("BR-61: credit transfer without the payee's IBAN.");
            if (d.PaymentMeans == PaymentMeansTypeCodes.SEPADirectDebit && (string.IsNullOrEmpty(d.CreditorId)
                || string.IsNullOrEmpty(d.MandateId) || string.IsNullOrEmpty(d.DebtorIban)))
                m.Add("Direct debit needs creditor id, mandate reference and the payer's IBAN.");
            return new ValidationResult(m);
        }

        private static bool Matches(TradeLineItem l, TradeTax t) =>
            l.CategoryCode == t.CategoryCode && (l.CategoryCode != TaxCategoryCodes.S || l.TaxPercent == t.Percent);

        private static void Sum(List<string> m, string what, decimal expected, decimal actual)
        {
            if (expected != actual) m.Add(what + " is " + actual + ", expected " + expected + ".");
        }
    }
}
