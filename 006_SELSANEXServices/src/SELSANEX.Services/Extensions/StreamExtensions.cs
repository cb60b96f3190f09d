/*
 * Copies one stream into another in buffers of a caller-chosen size and adds each chunk's length
 * to a CopyProgressInfo, so its change event fires once per chunk. The synchronous, asynchronous
 * and cancellable variants share the same loop.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;


namespace SELSANEX.Services.Extensions
{
    public static class StreamExtensions
    {
        internal static void CopyTo(this Stream fromStream, Stream destination, int bufferSize, CopyProgressInfo progressInfo)
        {
            var buffer = new byte[bufferSize];
            int bytesRead;
            // A read that returns zero ends the copy. With bufferSize 4096 and a 10000-byte source
            // read in full buffers, listeners see 4096, 8192 and 10000.
            while ((bytesRead = fromStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                // The total is raised before the chunk is written, so listeners count a chunk even
                // if its write then fails.
                progressInfo.BytesTransfered += bytesRead;
                destination.Write(buffer, 0, bytesRead);
            }
        }

        internal static async Task CopyToAsync(this Stream fromStream, Stream destination, int bufferSize, CopyProgressInfo progressInfo)
        {
            var buffer = new byte[bufferSize];
            int bytesRead;
            while ((bytesRead = await fromStream.ReadAsync(buffer, 0, buffer.Length)) != 0)
            {
                progressInfo.BytesTransfered += bytesRead;
                await destination.WriteAsync(buffer, 0, bytesRead);
            }
        }

        internal static async Task CopyToAsync(this Stream fromStream, Stream destination, int bufferSize, CopyProgressInfo progressInfo, CancellationToken cancellationToken)
        {
            var buffer = new byte[bufferSize];
            int bytesRead;
            // The token goes to both the read and the write of each chunk.
            while ((bytesRead = await fromStream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) != 0)
            {
                progressInfo.BytesTransfered += bytesRead;
                await destination.WriteAsync(buffer, 0, bytesRead, cancellationToken);
            }
        }
    }
}
