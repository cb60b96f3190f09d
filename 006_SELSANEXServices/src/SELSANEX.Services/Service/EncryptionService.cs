/*
 * Encrypts and decrypts strings and files with a password. Encrypt draws a fresh random salt, and
 * NewAes turns the password and salt into an AES key plus a separate check value. The output joins
 * salt, check value, IV and ciphertext in that order, and Decrypt reads the fields back the same
 * way. Decrypt rejects a wrong password by comparing check values before it touches the
 * ciphertext. The string methods wrap this core in UTF-8 and Base64, and the file methods pass
 * whole files through it.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using SELSANEX.Services.Shared;

namespace SELSANEX.Services.Service
{
    /// <summary>
    /// Passwortbasierte Verschlüsselung von Texten und Dateien: AES-256 im CBC-Modus, Schlüssel
    /// per PBKDF2 (SHA-256) aus Passwort und zufälligem Salt. Aufbau der Daten:
    /// Salt (16) | Passwort-Prüfwert (16) | IV (16) | Chiffrat. Texte werden als Base64 geliefert.
    /// </summary>
    [ComVisible(false)]
    public static class EncryptionService
    {
        private const int SaltSize = 16;
        /// <summary>
        /// Changing Iterations or SaltSize alters the derived key and the field offsets, so data
        /// written before the change can no longer be decrypted.
        /// </summary>
        private const int Iterations = 10000;

        public static string EncryptString(string plainText, string password)
        {
            if (plainText == null) throw new ArgumentNullException(nameof(plainText));
            // An empty string is accepted: PKCS7 padding still yields one 16-byte block, so the
            // Base64 result encodes 64 bytes (88 characters).
            return Convert.ToBase64String(Encrypt(Encoding.UTF8.GetBytes(plainText), password));
        }

        public static string DecryptString(string cipherText, string password)
        {
            if (string.IsNullOrEmpty(cipherText)) throw new ArgumentNullException(nameof(cipherText));
            byte[] data;
            try
            {
                data = Convert.FromBase64String(cipherText);
            }
            catch (FormatException)
            {
                throw new ArgumentException("Der verschlüsselte Text ist kein Base64.", nameof(cipherText));
            }
            return Encoding.UTF8.GetString(Decrypt(data, password));
        }

        public static StatusCode EncryptFile(string srcFile, string destFile, string password)
        {
            CheckFiles(srcFile, destFile);
            if (!File.Exists(srcFile)) return StatusCode.FileNotFound;
            // WriteAllBytes creates or overwrites destFile, and the whole source is held in
            // memory.
            File.WriteAllBytes(destFile, Encrypt(File.ReadAllBytes(srcFile), password));
            return StatusCode.Ok;
        }

        public static StatusCode DecryptFile(string srcFile, string destFile, string password)
        {
            CheckFiles(srcFile, destFile);
            if (!File.Exists(srcFile)) return StatusCode.FileNotFound;
            File.WriteAllBytes(destFile, Decrypt(File.ReadAllBytes(srcFile), password));
            return StatusCode.Ok;
        }

        private static byte[] Encrypt(byte[] plain, string password)
        {
            byte[] salt = new byte[SaltSize];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
            using (Aes aes = NewAes(password, salt, out byte[] check))
            {
                aes.GenerateIV();
                using (ICryptoTransform enc = aes.CreateEncryptor())
                {
                    byte[] cipher = enc.TransformFinalBlock(plain, 0, plain.Length);
                    return salt.Concat(check).Concat(aes.IV).Concat(cipher).ToArray();
                }
            }
        }

        private static byte[] Decrypt(byte[] data, string password)
        {
            // The minimum is 64 bytes: salt, check value and IV of 16 bytes each, plus at least
            // one 16-byte cipher block.
            if (data.Length < 3 * SaltSize + 16)
                throw new ArgumentException("Die Daten sind zu kurz für einen verschlüsselten Inhalt.");
            byte[] salt = data.Take(SaltSize).ToArray();
            using (Aes aes = NewAes(password, salt, out byte[] check))
            {
                // A different password derives other check bytes, so the mismatch is reported as a
                // wrong password before any decryption runs.
                if (!check.SequenceEqual(data.Skip(SaltSize).Take(SaltSize)))
                    throw new ArgumentException("Das Passwort ist falsch.", nameof(password));
                aes.IV = data.Skip(2 * SaltSize).Take(16).ToArray();
                // The ciphertext starts at offset 48. A remainder that is not a whole number of
                // blocks, or broken padding, surfaces as an exception from the decryptor.
                using (ICryptoTransform dec = aes.CreateDecryptor())
                    return dec.TransformFinalBlock(data, 3 * SaltSize, data.Length - 3 * SaltSize);
            }
        }

        // Schlüssel (32 Byte) und Prüfwert (16 Byte) aus Passwort und Salt ableiten.
        private static Aes NewAes(string password, byte[] salt, out byte[] check)
        {
            // Empty counts as missing here, so an empty password throws ArgumentNullException when
            // encrypting and when decrypting.
            if (string.IsNullOrEmpty(password)) throw new ArgumentNullException(nameof(password));
            using (var kdf = new Rfc2898DeriveBytes(password, salt, Iterations, HashAlgorithmName.SHA256))
            {
                Aes aes = Aes.Create();
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                // The key is taken first, and the check value continues the same PBKDF2 output, so
                // the two never share bytes. Swapping these two calls would change both values for
                // existing data.
                aes.Key = kdf.GetBytes(32);
                check = kdf.GetBytes(SaltSize);
                return aes;
            }
        }

        private static void CheckFiles(string srcFile, string destFile)
        {
            if (string.IsNullOrWhiteSpace(srcFile)) throw new ArgumentNullException(nameof(srcFile));
            if (string.IsNullOrWhiteSpace(destFile)) throw new ArgumentNullException(nameof(destFile));
        }
    }
}
