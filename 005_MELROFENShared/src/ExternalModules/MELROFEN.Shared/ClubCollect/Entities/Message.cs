/*
 * Declares a public class with no members in the entities namespace.
 */
namespace MELROFEN.Shared.ClubCollect.Entities
{
    public class Message
    {
    }
}
