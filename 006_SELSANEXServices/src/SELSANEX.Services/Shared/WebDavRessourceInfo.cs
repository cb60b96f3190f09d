/*
 * Pairs a status with a resource's name, dates, length and type; dates start null, length zero.
 */
using System;

namespace SELSANEX.Services.Shared
{
    public class WebDavRessourceInfo
    {
        public StatusCode Status;
        public string DisplayName = "";
        public DateTime? CreationDate;
        public DateTime? LastModifiedDate;
        public long? ContentLength = 0;
        public string ContentType = "";
    }
}
