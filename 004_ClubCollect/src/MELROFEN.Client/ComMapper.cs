/*
 * Converts between the COM-visible ClubCollectCOM classes and the request and response types of
 * the web API. The Map methods build fresh COM objects from responses, and MapInvoiceRequest goes
 * the other way to create an invoice. No method checks its argument, so a null response or invoice
 * throws NullReferenceException.
 */
using MELROFEN.Client.ClubCollectCOM;
using MELROFEN.Shared.ClubCollect.Entities;
using MELROFEN.Shared.ClubCollect.Request;
using MELROFEN.Shared.ClubCollect.Response;
using System.Linq;
using System.Runtime.InteropServices;

namespace MELROFEN.Client
{
    /// <summary>
    /// Überträgt die Daten zwischen den COM-Klassen und den Anfrage-/Antwortklassen der Web-API
    /// </summary>
    [ComVisible(false)]
    public class ComMapper
    {
        public ClubCollectCompany MapCompany(CompanyGetResponse response)
        {
            return new ClubCollectCompany()
            {
                CompanyId = response.CompanyId,
                CompanyName = response.CompanyName,
                Currency = response.Currency,
                Locale = response.Locale,
                CountryCode = response.CountryCode
            };
        }

        public ClubCollectImport MapImport(ImportGetResponse response)
        {
            return new ClubCollectImport()
            {
                ImportId = response.ImportId,
                Title = response.Title,
                PrepaidAmountCents = response.PrepaidAmountCents,
                SettledAmountCents = response.SettledAmountCents
            };
        }

        /// <summary>
        /// The post response is passed where MapImport expects an ImportGetResponse, so it must
        /// convert to that type; the same four fields are copied.
        /// </summary>
        public ClubCollectImport MapImportPostResponse(ImportPostResponse response)
        {
            return MapImport(response);
        }

        public ClubCollectInvoice MapInvoice(InvoiceGetResponse response)
        {
            // A missing customer becomes an empty one, so the ?. chains below give null fields
            // instead of throwing. A customer with a name but no address fills only the two name
            // fields.
            Customer customer = response.customer ?? new Customer();
            var invoice = new ClubCollectInvoice()
            {
                InvoiceId = response.invoice_id,
                ImportId = response.import_id,
                InvoiceNumber = response.invoice_number,
                ExternalInvoiceNumber = response.external_invoice_number,
                ClubMembershipNumber = response.club_membership_number,
                Reference = response.reference,
                Locale = response.locale,
                AmountTotalCents = response.amount_total_cents,
                CustomerFirstName = customer.name?.first_name,
                CustomerLastName = customer.name?.last_name,
                CustomerStreet = customer.address?.street,
                CustomerZipcode = customer.address?.zip_code,
                CustomerCity = customer.address?.city,
                CustomerCountry = customer.address?.country_code,
                CustomerEmail = customer.email?.email_address,
                CustomerPhoneNumber = customer.phone?.phone_number
            };

            // A null line array maps to an invoice with no lines; otherwise the lines keep the
            // response's order.
            foreach (InvoiceLine line in response.invoice_lines ?? new InvoiceLine[0])
            {
                // A null line date becomes default(DateTime), so it is indistinguishable from a
                // real date of 0001-01-01.
                invoice.AddInvoiceLine(new ClubCollectInvoiceLine()
                {
                    LineId = line.invoice_line_id,
                    LineType = line.type,
                    AmountCents = line.amount_cents,
                    Description = line.description,
                    Date = line.date ?? default
                });
            }

            return invoice;
        }

        public InvoicePostRequest MapInvoiceRequest(ClubCollectInvoice invoice)
        {
            // InvoiceId and InvoiceNumber are not sent. The Customer and its name, address, email
            // and phone objects are always created, even when every customer field is null, and
            // the lines are mapped in the order they were added.
            return new InvoicePostRequest()
            {
                ImportId = invoice.ImportId,
                ExternalInvoiceNumber = invoice.ExternalInvoiceNumber,
                ClubMembershipNumber = invoice.ClubMembershipNumber,
                Locale = invoice.Locale,
                AmountTotalCents = invoice.AmountTotalCents,
                Reference = invoice.Reference,
                Customer = new Customer()
                {
                    name = new CustomerName() { first_name = invoice.CustomerFirstName, last_name = invoice.CustomerLastName },
                    address = new Address() { street = invoice.CustomerStreet, zip_code = invoice.CustomerZipcode, city = invoice.CustomerCity, country_code = invoice.CustomerCountry },
                    email = new Email() { email_address = invoice.CustomerEmail },
                    phone = new Phone() { phone_number = invoice.CustomerPhoneNumber }
                },
                InvoiceLines = invoice.InvoiceLines.Select(line => new InvoiceLine()
                {
                    invoice_line_id = line.LineId,
                    type = line.LineType,
                    amount_cents = line.AmountCents,
                    description = line.Description,
                    date = line.Date
                }).ToList()
            };
        }
    }
}
