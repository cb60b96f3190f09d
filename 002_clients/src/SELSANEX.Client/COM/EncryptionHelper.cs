/*
 * Provides string and file encryption to COM clients by calling the static methods of
 * EncryptionService and packing the outcome into a ComResult. The string methods return Okay with
 * the converted text in Data. The file methods pass on the status code the service returns.
 * Argument exceptions become IllegalArgument and any other exception becomes InternalError, each
 * with the innermost exception's type and message, so no exception reaches the COM caller.
 */
using System;
using System.Runtime.InteropServices;
using SELSANEX.Services.Service;
using SELSANEX.Services.Shared;

namespace SELSANEX.Client.COM
{
    [ComVisible(true)]
    [Guid("D5E8D8C8-763F-496F-90DF-B9E3C88751CF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("SELSANEX.EncryptionHelper")]
    public class EncryptionHelper : IEncryptionHelper
    {
        private static readonly byte[] IV = { 5, 6, 3, 2, 4, 7, 8, 3, 2, 4, 6, 7, 0, 1, 2, 3 };

        static EncryptionHelper()
        {
            AssemblyRedirector.Install();
        }

        /// <summary>
        /// Message stays null on success and is filled only on failure.
        /// </summary>
        public ComResult EncryptString(string plainstring, string password)
        {
            ComResult result = new ComResult();
            try
            {
                string cipherText = EncryptionService.EncryptString(plainstring, password);
                result.Result = StatusCode.Okay;
                result.Data = cipherText;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is ArgumentNullException)
            {
                 // Any ArgumentException subtype, such as ArgumentNullException or
                 // ArgumentOutOfRangeException, ends up here as IllegalArgument.
                 result.Result = StatusCode.IllegalArgument;
                result.Message = ComError.Describe(ex);
            }
            catch (Exception ex)
            {
                result.Result = StatusCode.InternalError;
                result.Message = ComError.Describe(ex);
            }
            return result;
        }
        public ComResult DecryptString(string cptstring, string password)
        {
            ComResult result = new ComResult();
            try
            {
                 // Any failure from the service other than an argument error is reported as
                 // InternalError.
                 string plain = EncryptionService.DecryptString(cptstring, password);
                result.Result = StatusCode.Okay;
                result.Data = plain;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is ArgumentNullException)
            {
                
                result.Result = StatusCode.IllegalArgument;
                result.Message = ComError.Describe(ex);
            }
            catch (Exception ex)
            {
                
                result.Result = StatusCode.InternalError;
                result.Message = ComError.Describe(ex);
            }
            return result;
        }

        public ComResult EncryptFile(string srcFile, string destFile, string password)
        {
            ComResult result = new ComResult();
            try
            {
                // The service's own status code is passed through unchanged. A non-Okay result can
                // therefore arrive with a null Message, because only exceptions fill it.
                result.Result = EncryptionService.EncryptFile(srcFile, destFile, password);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is ArgumentNullException)
            {
                result.Result = StatusCode.IllegalArgument;
                result.Message = ComError.Describe(ex);
            }
            catch (Exception ex)
            {
                
                result.Result = StatusCode.InternalError;
                result.Message = ComError.Describe(ex);
            }
            return result;
        }

        public ComResult DecryptFile(string encFile, string destFile, string password)
        {
            ComResult result = new ComResult();
            try
            {
                // As in EncryptFile, the status comes straight from the service and Data is left
                // unset, since the output goes to destFile.
                result.Result = EncryptionService.DecryptFile(encFile, destFile, password);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is ArgumentNullException)
            {
                result.Result = StatusCode.IllegalArgument;
                result.Message = ComError.Describe(ex);
            }
            catch (Exception ex)
            {
                result.Result = StatusCode.InternalError;
                result.Message = ComError.Describe(ex);
            }
            return result;
        }
    }
}
