/*
 * Wraps a single email address string as its own object inside a customer.
 */
namespace MELROFEN.Shared.ClubCollect.Entities
{
    public class Email
    {
        public string email_address { get; set; }
    }
}
