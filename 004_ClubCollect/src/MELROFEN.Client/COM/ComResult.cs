using System.Runtime.InteropServices;

namespace MELROFEN.Client.COM
{
    /// <summary>
    /// Not used. Everything had to return with ComResult
    /// </summary>
    [ComVisible(false)]
    public class ComResult
    {
        /// <summary>
        /// OK =1 Failure=0
        /// </summary>
        public int Result;

        /// <summary>
        /// Message
        /// </summary>
        public string Message;
    }
}
