/*
 * Gives every derived client one lazily created HttpClient per process, shared by all instances.
 * Its BaseAddress comes from the MELROFEN_API_URL environment variable, or a fixed default when
 * that is unset, and is read once at type initialization. Disposing any instance disposes that
 * shared client and clears it, so the next access to Client builds a new one.
 */
using System;
using System.Net.Http;
using System.Runtime.InteropServices;

namespace MELROFEN.Client
{
    /// <summary>
    /// Basis for Http Client classes
    /// </summary>
    [ComVisible(false)]
    public class BaseHttpClient : IDisposable
    {
        /// <summary>
        /// Tracks only this instance's disposal, while _client is static and shared by every
        /// instance.
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// Lock Objekt für ein Singleton HttpClient. Pro Prozess
        /// </summary>
        private static readonly object _locker = new object();

        /// <summary>
        /// Basisadresse der Web-API. Umgebungsvariable MELROFEN_API_URL, sonst die Adresse des Herstellers
        /// </summary>
        protected static readonly string ApiBaseAddress = Environment.GetEnvironmentVariable("MELROFEN_API_URL") ?? "https://api.clubsuite.example/";

        #region HttpClient Singleton - nur 1x pro Prozess

        /// <summary>
        /// Singelton von HttpClient
        /// thread-safe
        /// </summary>
        private static volatile HttpClient _client = null;


        protected static HttpClient Client
        {
            get
            {
                // Double-checked locking: the volatile read skips the lock once a client exists.
                // The second check inside the lock stops two threads that both saw null from each
                // creating a client.
                if (_client == null)
                {
                    lock (_locker)
                    {
                        if (_client == null)
                        {
                            _client = new HttpClient() { BaseAddress = new Uri(ApiBaseAddress, UriKind.Absolute) };
                        }
                    }
                }
                return _client;
            }
        }

        #endregion HttpClient Singleton - nur 1x pro Prozess

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Clears the static field, so the next Client access creates a fresh
                    // HttpClient with the same base address.
                    if (_client != null)
                    {
                        _client.Dispose();
                    }
                    _client = null;
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
