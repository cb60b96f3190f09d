/*
 * Wraps one EInvoiceReaderService instance for COM clients. Load parses a file through the service
 * and caches its tax and line lists. After that, the header properties and the 1-based GetTax and
 * GetLine accessors read from this state, and SaveXml writes through the same service. Load maps a
 * missing file, invalid data and other failures to distinct status codes. Header properties check
 * the service's IsLoaded flag and return empty strings, 0 or a fixed empty date in place of null
 * values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using SELSANEX.Services.Service;
using SELSANEX.Services.Shared;

namespace SELSANEX.Client.COM
{
    /// <summary>
    /// COM-Brücke auf den EInvoiceReaderService für VBA/MS Access.
    /// Ablauf: Load(path) -> bei Erfolg die Eigenschaften lesen; Dateien speichern mit SaveXml(path).
    /// Die Eigenschaften liefern nach fehlgeschlagenem Load leere Werte/Default.
    /// </summary>
    [ComVisible(true)]
    [Guid("B6C2EE8A-A82E-483E-BE96-38B2899F3D16")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("SELSANEX.EInvoiceReader")]
    public class EInvoiceReader : IEInvoiceReader
    {
        /// <summary>
        /// This is the OLE Automation date 0. It is returned in place of a missing date because a
        /// COM DATE value cannot be null.
        /// </summary>
        private static readonly DateTime EmptyDate = new DateTime(1899, 12, 30);
        private readonly EInvoiceReaderService _service = new EInvoiceReaderService();
        /// <summary>
        /// Replaced on every Load and read by TaxCount and GetTax.
        /// </summary>
        private List<SELSANEX.Services.Shared.EInvoiceTax> _taxes = new List<SELSANEX.Services.Shared.EInvoiceTax>();
        private List<EInvoiceLine> _lines = new List<EInvoiceLine>();

        static EInvoiceReader()
        {
            AssemblyRedirector.Install();
        }
        public ComResult Load(string path)
        {
            // The lists are reset before loading, so after a failed Load, TaxCount and LineCount
            // are 0 rather than describing the previous file.
            _taxes = new List<SELSANEX.Services.Shared.EInvoiceTax>();
            _lines = new List<EInvoiceLine>();

            try
            {
                _service.Load(path);
                _taxes = _service.GetTaxes();
                _lines = _service.GetLines();

                ComResult result = new ComResult();
                result.Result = StatusCode.Okay;
                result.Message = "OK";
                // Data carries the detected format, so the caller knows which kind of e-invoice
                // was read without a second call.
                result.Data = _service.Format;
                return result;
           
            }
            catch (FileNotFoundException ex)
            {
                // The specific handlers must come before the general Exception handler, otherwise
                // they would never be reached. Each failure gets its own status code.
                ComResult result = new ComResult();
                result.Result = StatusCode.FileNotfound;
                result.Message = ex.Message;
                return result;
                
            }
            catch (InvalidDataException ex)
            {
                ComResult result = new ComResult();
                result.Result = StatusCode.WrongFileformat;
                result.Message = ex.Message;
                return result;
               
            }
            catch (Exception ex)
            {
                ComResult result = new ComResult();
                result.Result = StatusCode.InternalError;
                result.Message = ex.Message;
                return result;
                
            }
   
        }

        /// <summary>
        /// Delegates to the service. Success and both failure kinds come back as a ComResult
        /// instead of an exception.
        /// </summary>
        public ComResult SaveXml(string path)
        {
            ComResult result = new ComResult();

            try
            {
                _service.SaveXml(path);

                result.Result = StatusCode.Okay;
                result.Message = "OK";

                return result;
            }
            catch (IOException ex)
            {
                // Any IOException, including one derived from it such as
                // DirectoryNotFoundException, is reported as FileAccessDenied.
                result.Result = StatusCode.FileAccessDenied;
                result.Message = ex.Message;
                return result;
                
            }
            catch (Exception ex)
            {
                result.Result = StatusCode.InternalError;
                result.Message = ex.Message;
                return result;
           
            }
        }

        public bool IsLoaded => _service.IsLoaded;
        /// <summary>
        /// Reports false whenever no file is loaded, whatever the service's IsPdf returns.
        /// </summary>
        public bool IsPdf => _service.IsLoaded && _service.IsPdf;
        public string Format => _service.Format;

        // Die natürlichen Rückgaben sind für einen COM-Client unbrauchbar,
        // sie müssen vorher geprüft werden: geladen zeigt sich am IsLoaded des Dienstes.

        public string Profile => Get(() => _service.Profile);
        public string InvoiceNo => Get(() => _service.InvoiceNo);
        public DateTime InvoiceDate => Date(() => _service.InvoiceDate);
        public string InvoiceTypeCode => Get(() => _service.InvoiceTypeCode);
        public string Currency => Get(() => _service.Currency);
        public string Notes => Get(() => _service.Notes);
        public string SellerName => Get(() => _service.SellerName);
        public string SellerStreet => Get(() => _service.SellerStreet);
        public string SellerZip => Get(() => _service.SellerZip);
        public string SellerCity => Get(() => _service.SellerCity);
        public string SellerCountry => Get(() => _service.SellerCountry);
        public string SellerVatId => Get(() => _service.SellerVatId);
        public string SellerTaxNo => Get(() => _service.SellerTaxNo);
        public string SellerEmail => Get(() => _service.SellerEmail);
        public string BuyerName => Get(() => _service.BuyerName);
        public string BuyerReference => Get(() => _service.BuyerReference);
        public double LineTotalAmount => Amount(() => _service.LineTotalAmount);
        public double TaxBasisAmount => Amount(() => _service.TaxBasisAmount);
        public double TaxTotalAmount => Amount(() => _service.TaxTotalAmount);
        public double GrandTotalAmount => Amount(() => _service.GrandTotalAmount);
        public double DuePayableAmount => Amount(() => _service.DuePayableAmount);
        public DateTime DueDate => Date(() => _service.DueDate);
        public string PaymentTermsText => Get(() => _service.PaymentTermsText);
        public string PaymentMeansCode => Get(() => _service.PaymentMeansCode);
        public string PaymentReference => Get(() => _service.PaymentReference);
        public string SellerIban => Get(() => _service.SellerIban);
        public string SellerBic => Get(() => _service.SellerBic);

        /// <summary>
        /// Counts come from the lists cached by the last Load and are 0 before any successful load.
        /// </summary>
        public int TaxCount => _taxes.Count;
        public ComEInvoiceTax GetTax(int index)
        {
            // index ist 1-basiert
            if (index < 1 || index > _taxes.Count) return null;
            // Index 1 reads element 0. Indexes below 1 or above TaxCount have already returned
            // null, which VBA sees as Nothing.
            return ZugferdConverter.ToCom(_taxes[index - 1]);
        }

        public int LineCount => _lines.Count;
        public ComEInvoiceLine GetLine(int index)
        {
            // Follows the same 1-based rule as GetTax. With three lines, indexes 1 to 3 are valid,
            // while 0 and 4 return null.
            if (index < 1 || index > _lines.Count) return null;
            EInvoiceLine line = _lines[index - 1];
            // Decimal values are converted to double because ComEInvoiceLine stores doubles, so
            // values with many significant digits can be rounded.
            return new ComEInvoiceLine
            {
                LineId = line.LineId,
                Name = line.Name,
                Description = line.Description,
                Quantity = (double)line.Quantity,
                UnitCode = line.UnitCode,
                NetUnitPrice = (double)line.NetUnitPrice,
                NetAmount = (double)line.NetAmount,
                TaxCategory = line.TaxCategory,
                TaxPercent = (double)line.TaxPercent
            };
        }

        private string Get(Func<string> f)
        {
            // The delegate runs only when a file is loaded, so the service's getters are not
            // called on an empty service.
            if (_service.IsLoaded == false) return "";
            return f() ?? "";
        }

        private double Amount(Func<decimal> f)
        {
            if (_service.IsLoaded == false) return 0;
            // For example, 19.99m becomes the nearest double to 19.99.
            return (double)f();
        }

        private DateTime Date(Func<DateTime?> f)
        {
            // An unloaded service and a missing date both give EmptyDate.
            DateTime? d = _service.IsLoaded ? f() : null;
            return d ?? EmptyDate;
        }
    }
}
