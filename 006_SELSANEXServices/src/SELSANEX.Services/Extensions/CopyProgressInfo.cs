/*
 * Holds a running byte count for a copy and raises BytesTransferedChanged with the new total each
 * time the count is set, so listeners can follow progress as chunks arrive.
 */
using System;

namespace SELSANEX.Services.Extensions
{
    public class CopyProgressInfo
    {
        private long _bytesTransferred;
        public event EventHandler<ProgressEventArgs> BytesTransferedChanged;

        protected virtual void OnBytesTransferedChanged(ProgressEventArgs e)
        {
            BytesTransferedChanged?.Invoke(this, e);
        }

        public long BytesTransfered
        {
            get { return _bytesTransferred; }
            // Every assignment fires the event, even one that leaves the value unchanged.
            set
            {
                _bytesTransferred = value;
                var args = new ProgressEventArgs {Processedbytes = _bytesTransferred};
                OnBytesTransferedChanged(args);
            }
        }
    }

    public class ProgressEventArgs : EventArgs
    {
        public long Processedbytes;
    }
}
