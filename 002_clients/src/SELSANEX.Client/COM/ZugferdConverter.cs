/*
 * Builds one e-invoice inside a single ZugferdService held for the converter's lifetime, so every
 * setter adds to the state left by earlier calls on the same instance. Setters go through Run,
 * which turns a normal return into OK and turns exceptions into INVALID_ARGUMENT or EXCEPTION with
 * the exception's message. Validate and SaveAsXML instead pass a message list to the service and
 * report its status, using those messages as text when the status is not OK. The totals properties
 * and GetTax read the service's Totals and convert decimals to double, giving 0 or null where no
 * totals exist.
 */
using SELSANEX.Services.Service;
using SELSANEX.Services.Shared;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SELSANEX.Client.COM
{
    /// <summary>
    /// COM facade over the ZUGFeRD conversion service: an invoice is assembled
    /// field by field, then Validate() checks it and SaveAsXML writes it out.
    /// Every method returns a ComResult (Result = StatusCode, Message = detail /
    /// validation messages).
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("SELSANEX.ZugferdConverter")]
    [Guid("A2CA40A1-9B20-4E7B-904F-E220916CB03F")]
    public class ZugferdConverter : IZugferdConverter
    {
        /// <summary>
        /// Runs before the first instance is built, and therefore before the _service initializer
        /// loads ZugferdService's dependencies.
        /// </summary>
        static ZugferdConverter()
        {
            // Install the assembly resolver for embedded dependency DLLs
            AssemblyRedirector.Install();
        }

        private readonly ZugferdService _service = new ZugferdService();


        /// <summary>
        /// Run reports OK whenever the service call returns without throwing; this wrapper checks
        /// none of the values itself.
        /// </summary>
        public ComResult Create(string invoiceNo, DateTime invoiceDate, string invoiceName)
        {
            return Run(() => _service.Create(invoiceNo, invoiceDate, invoiceName));
        }

        public ComResult SetSeller(string name, string street, string zip, string city, string country)
        {
            return Run(() => _service.SetSeller(name, street, zip, city, country));
        }

        public ComResult SetSellerTaxIds(string registerNo, string registerCourt, string vatId, string taxNo)
        {
            return Run(() => _service.SetSellerTaxIds(registerNo, registerCourt, vatId, taxNo));
        }

        public ComResult SetSellerContact(string name, string phone, string email)
        {
            return Run(() => _service.SetSellerContact(name, phone, email));
        }

        public ComResult SetBuyer(string name, string street, string zip, string city, string country)
        {
            return Run(() => _service.SetBuyer(name, street, zip, city, country));
        }

        public ComResult SetBuyerVatId(string vatId)
        {
            return Run(() => _service.SetBuyerVatId(vatId));
        }

        public ComResult SetLeitwegId(string leitwegId)
        {
            return Run(() => _service.SetLeitwegId(leitwegId));
        }

        /// <summary>
        /// Quantity, amount and tax percent stay decimal all the way to the service. An
        /// ArgumentException from the service is reported by Run as INVALID_ARGUMENT.
        /// </summary>
        public ComResult AddLineItem(string description, decimal quantity, string unit,
                                     decimal grossAmount, decimal taxPercent, string taxCategory, string exemptionReason)
        {
            return Run(() => _service.AddLineItem(description, quantity, unit, grossAmount,
                                                  taxPercent, taxCategory, exemptionReason));
        }

        public ComResult AddNote(string note)
        {
            return Run(() => _service.AddNote(note));
        }

        public ComResult SetPaymentTerms(string description, DateTime dueDate)
        {
            return Run(() => _service.SetPaymentTerms(description, dueDate));
        }

        public ComResult SetServicePeriod(DateTime startDate, DateTime endDate)
        {
            return Run(() => _service.SetServicePeriod(startDate, endDate));
        }

        public ComResult SetDeliveryDate(DateTime deliveryDate)
        {
            return Run(() => _service.SetDeliveryDate(deliveryDate));
        }

        public ComResult SetCreditNote(string precedingInvoiceNo, DateTime precedingInvoiceDate)
        {
            return Run(() => _service.SetCreditNote(precedingInvoiceNo, precedingInvoiceDate));
        }

        /// <summary>
        /// All six payment values are passed through as given, and the service decides which ones a
        /// payment type needs.
        /// </summary>
        public ComResult SetPayment(string paymentType, string sellerIban, string sellerAccountHolder,
                                    string creditorId, string mandateId, string debtorIban)
        {
            return Run(() => _service.SetPayment(paymentType, sellerIban, sellerAccountHolder,
                                                 creditorId, mandateId, debtorIban));
        }

        public ComResult SetVersion(string version)
        {
            return Run(() => _service.SetVersion(version));
        }

        public ComResult SetProfile(string profile)
        {
            return Run(() => _service.SetProfile(profile));
        }

        /// <summary>
        /// Exceptions here, including ArgumentException, become EXCEPTION with only e.Message,
        /// unlike Run's INVALID_ARGUMENT split.
        /// </summary>
        public ComResult Validate()
        {
            try
            {
                List<string> messages = new List<string>();
                // The service fills messages while validating; Result discards them on OK and
                // joins them otherwise.
                return Result(_service.Validate(messages), messages);
            }
            catch (Exception e)
            {
                return new ComResult() { Result = StatusCode.EXCEPTION, Message = e.Message };
            }
        }

        public ComResult SaveAsXML(string outputFilePath)
        {
            try
            {
                List<string> messages = new List<string>();
                // Same status-and-messages contract as Validate, with the messages gathered while
                // saving to outputFilePath.
                return Result(_service.SaveAsXml(outputFilePath, messages), messages);
            }
            catch (Exception e)
            {
                return new ComResult() { Result = StatusCode.EXCEPTION, Message = e.Message };
            }
        }


        // --- Totals / taxes (read-only) ---

        public double LineTotalAmount => (double)(_service.Totals?.LineTotalAmount ?? 0);
        /// <summary>
        /// Each total is null-safe: without Totals the property is 0, otherwise the decimal is
        /// converted to double, so 1234.56m reads as 1234.56.
        /// </summary>
        public double TaxTotalAmount => (double)(_service.Totals?.TaxTotalAmount ?? 0);
        public double GrandTotalAmount => (double)(_service.Totals?.GrandTotalAmount ?? 0);
        public double RoundingAmount => (double)(_service.Totals?.RoundingAmount ?? 0);
        public double DuePayableAmount => (double)(_service.Totals?.DuePayableAmount ?? 0);
        public int TaxCount => _service.Totals?.Taxes.Count ?? 0;

        /// <summary>
        /// GetTax is 1-based for COM callers. With three taxes, index 1 returns taxes[0] and index
        /// 3 returns taxes[2], while 0, 4 or missing Totals return null instead of throwing.
        /// </summary>
        public ComEInvoiceTax GetTax(int index)
        {
            List<EInvoiceTax> taxes = _service.Totals?.Taxes;
            if (taxes == null || index < 1 || index > taxes.Count)
            {
                return null;
            }
            return ToCom(taxes[index - 1]);
        }

        // --- Selected ZUGFeRD standard ---

        public string Version => _service.CurrentVersion;
        /// <summary>
        /// Both properties read the service's current selection directly, with no conversion or
        /// null handling here.
        /// </summary>
        public string Profile => _service.CurrentProfile;


        /// <summary>
        /// Null strings become empty so that COM callers never receive null for these fields.
        /// Converting decimal to double can lose precision on values with many digits.
        /// </summary>
        internal static ComEInvoiceTax ToCom(EInvoiceTax t)
        {
            return new ComEInvoiceTax()
            {
                Category = t.Category ?? "",
                Percent = (double)t.Percent,
                BasisAmount = (double)t.BasisAmount,
                TaxAmount = (double)t.TaxAmount,
                ExemptionReason = t.ExemptionReason ?? "",
                ExemptionCode = t.ExemptionCode ?? ""
            };
        }

        private static ComResult Result(StatusCode status, List<string> messages)
        {
            // On OK the message is the literal OK. Otherwise the list is joined with CRLF, so
            // messages A and B read A, line break, B, and an empty list gives an empty string.
            return new ComResult()
            {
                Result = status,
                Message = status == StatusCode.OK ? "OK" : string.Join("\r\n", messages)
            };
        }

        // Guard for the write-in methods: ArgumentException -> INVALID_ARGUMENT, anything else -> EXCEPTION.
        private static ComResult Run(Action action)
        {
            try
            {
                action();
                return new ComResult() { Result = StatusCode.OK, Message = "OK" };
            }
            catch (ArgumentException e)
            {
                // ArgumentNullException and ArgumentOutOfRangeException derive from
                // ArgumentException and also land here, which is why this catch has to come before
                // the general one.
                return new ComResult() { Result = StatusCode.INVALID_ARGUMENT, Message = e.Message };
            }
            catch (Exception e)
            {
                return new ComResult() { Result = StatusCode.EXCEPTION, Message = e.Message };
            }
        }
    }
}
