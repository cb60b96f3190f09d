/*
 * Holds a customer's first and last name as settable strings.
 */
namespace MELROFEN.Shared.ClubCollect.Entities
{
    public class CustomerName
    {
        public string first_name { get; set; }

        public string last_name { get; set; }
    }
}
