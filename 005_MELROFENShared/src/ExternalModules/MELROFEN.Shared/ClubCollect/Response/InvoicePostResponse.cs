/*
 * Gives the same invoice shape as a fetch and adds no fields of its own.
 */
using MELROFEN.Shared.ClubCollect.Entities;

namespace MELROFEN.Shared.ClubCollect.Response
{
    public class InvoicePostResponse : InvoiceGetResponse
    {
    }
}
