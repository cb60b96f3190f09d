/*
 * Reuses every import field unchanged, so a create reply reads like a fetched import.
 */
namespace MELROFEN.Shared.ClubCollect.Response
{
    public class ImportPostResponse : ImportGetResponse
    {
    }
}
