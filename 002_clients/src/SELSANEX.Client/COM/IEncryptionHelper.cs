using System;
using System.Runtime.InteropServices;

namespace SELSANEX.Client.COM
{
    /// <summary>
    /// Provides a mechanism for encrypting and decrypting files or data using a specified password.
    /// </summary>
    [ComVisible(true)]
    [Guid("BD1B8B18-BB48-4E82-919B-9BE0CAA73018")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEncryptionHelper
    {
        /// <summary>
        /// Encrypts a plain text string using a password supplied by the user.
        /// </summary>
        /// <param name="plainstring">The plain text string to encrypt.</param>
        /// <param name="password">The password used to encrypt the string.</param>
        /// <returns>The result of the encryption.</returns>
        [DispId(0)]
        ComResult EncryptString(
            string plainstring,
            string password);

        /// <summary>
        /// Decrypts a ciphered string to plain text using the specified password.
        /// </summary>
        /// <param name="cptstring">The ciphered data.</param>
        /// <param name="password">The password used to decrypt the text.</param>
        /// <returns>The result of the decryption.</returns>
        [DispId(1)]
        ComResult DecryptString(
            string cptstring,
            string password);

        /// <summary>
        /// Encrypts file contents using the password supplied by the user.
        /// </summary>
        /// <param name="srcFile">The name of the file to encrypt.</param>
        /// <param name="destFile">The name of the encrypted output file.</param>
        /// <param name="password">The password used to perform the encryption.</param>
        /// <returns>The result of the call.</returns>
        [DispId(2)]
        ComResult EncryptFile(
            string srcFile,
            string destFile,
            string password);

        /// <summary>
        /// Decrypts file contents using the password supplied by the user.
        /// </summary>
        /// <param name="cptFile">The name of the encrypted file.</param>
        /// <param name="destFile">The name of the output file to create once decrypted.</param>
        /// <param name="password">The password used to decrypt the file contents.</param>
        /// <returns>The result of the call.</returns>
        [DispId(3)]
        ComResult DecryptFile(
            string cptFile,
            string destFile,
            string password);
    }
}
