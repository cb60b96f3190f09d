/*
 * Attribute for parameters and return values whose constructor argument records a Rust type string
 * in metadata.
 */
using System;

namespace DNNE
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue, Inherited = false)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed class RustTypeAttribute : Attribute
    {
        public RustTypeAttribute(string code)
        {
        }
    }
}
