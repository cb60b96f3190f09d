using System.Runtime.InteropServices;

namespace SELSANEX.Services.Shared
{
    [ComVisible(false)]
    public enum StatusCode : int
    {
        Ok = 0,          // The operation was successful
        Cancel = -1,     // The operation was cancelled
        No = -2,         // A dialog question was acknowledged with 'no'
        ArgumentError = -10,   // An unexpected error occured because of wrong arguments
        MixedTaxCategories = -20,   // Different tax categories in one invoice is not supported

        Error = -99,     // An unexpected error occured

        IOError = -100,   // An unexpected error occured accessing the resource 
        FileNotFound = -101,   // The specified file was not found 
        DirectoryNotFound = -102,   // The specified path was not found
        PathTooLong = -110,   // Specified path was too long
        UnAuthorized = -111,   // Not authorized to access resource

        NotSupported = -599,//Not yet supported    

        // Weitere Namen der obigen Werte, wie sie die COM-Klassen verwenden
        OK = Ok, Okay = Ok,
        NotAvailable = Cancel,
        IllegalArgument = ArgumentError, INVALID_ARGUMENT = ArgumentError,
        InternalError = Error, EXCEPTION = Error,
        FileNotfound = FileNotFound, FILE_NOT_FOUND = FileNotFound,
        DIRECTORY_NOT_FOUND = DirectoryNotFound,
        FileAccessDenied = UnAuthorized,
        /// <summary>
        /// This is a distinct value, not an alias; -103 must stay unused elsewhere.
        /// </summary>
        WrongFileformat = -103   // The file is not in the expected format
    }
}
