/*
 * Attribute for methods and parameters whose constructor argument records a Rust declaration
 * string in metadata.
 */
using System;

namespace DNNE
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = false)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed class RustDeclCodeAttribute : Attribute
    {
        public RustDeclCodeAttribute(string code)
        {
        }
    }
}
