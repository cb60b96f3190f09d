/*
 * Marks a method for export, with an optional EntryPoint name set as a named argument.
 */
using System;

namespace DNNE
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed class ExportAttribute : Attribute
    {
        public ExportAttribute()
        { }

        public string? EntryPoint { get; set; }
    }
}
