/*
 * Pairs a status code with an object's name, size, modification time, ETag, content type and
 * metadata, which starts null.
 */
using System;
using System.Collections.Generic;
using Minio.DataModel;

namespace SELSANEX.Services.Shared
{
    public class MinIOObjectStatus
    {
        public StatusCode Status;
        public string ObjectName;
        public Int64 Size;
        public DateTime LastModified;
        public string ETag;
        public string ContentType;
        public Dictionary<string, string> MetaData;
    }
}
