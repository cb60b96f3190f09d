using System;

namespace SELSANEX.Client.COM
{
    /// <summary>
    /// Zentrale Aufbereitung von Ausnahmen für die COM-Rückgabe.
    /// </summary>
    internal static class ComError
    {
        /// <summary>
        /// Typ + Meldung der inneren Ausnahme statt nur Message.
        /// </summary>
        public static string Describe(Exception ex)
        {
            if (ex == null) return string.Empty;
            // GetBaseException reaches the innermost exception, so the caller sees the real cause
            // instead of a wrapper.
            Exception inner = ex.GetBaseException();
            return inner.GetType().FullName + ": " + inner.Message;
        }
    }
}
