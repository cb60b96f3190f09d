using System;

namespace SELSANEX.Services.Extensions
{
    public class CopyProgressInfo
    {
        private long _byetestransfered;
        public event EventHandler<ProgressEventArgs> BytesTransferedChanged;

        protected virtual void OnBytesTransferedChanged(ProgressEventArgs e)
        {
            BytesTransferedChanged?.Invoke(this, e);
        }

        public long BytesTransfered
        {
            get { return _byetestransfered; }
            set
            {
                _byetestransfered = value;
                var args = new ProgressEventArgs {Processedbytes = _byetestransfered};
                OnBytesTransferedChanged(args);
            }
        }
    }

    public class ProgressEventArgs : EventArgs
    {
        public long Processedbytes;
    }
}
