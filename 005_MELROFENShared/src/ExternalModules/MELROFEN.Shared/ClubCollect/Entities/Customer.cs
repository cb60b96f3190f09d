/*
 * Bundles name, address, email and phone objects into one customer record used by the invoice
 * request and response.
 */
namespace MELROFEN.Shared.ClubCollect.Entities
{
    public class Customer
    {
        public CustomerName name { get; set; }

        public Address address { get; set; }

        public Email email { get; set; }

        public Phone phone { get; set; }
    }
}
