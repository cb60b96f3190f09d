/*
 * Status code and text handed back to COM callers; -1 marks a local failure.
 */
using System;
using System.Runtime.InteropServices;

namespace MELROFEN.Client.Response
{     
    [ComVisible(false)]
    public class ApiResponse
    {
        public Int32 HttpStatusCode;
        public string Content;
    }
}
