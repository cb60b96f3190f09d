/*
 * Pairs a status code with a blob's size, content type, creation time and modification time.
 */
using System;
using Azure.Storage.Blobs.Models;

namespace SELSANEX.Services.Shared
{
    public class AzureBlobItemProperties
    {
        public StatusCode Status;
        public long ContentLength;
        public string ContentType;
        public DateTimeOffset CreatedOn;
        public DateTimeOffset LastModified;
    }
}
