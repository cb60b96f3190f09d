/*
 * Attribute for parameters and return values whose constructor argument records a C99 type string
 * in metadata.
 */
using System;

namespace DNNE
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue, Inherited = false)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed class C99TypeAttribute : Attribute
    {
        public C99TypeAttribute(string code)
        {
        }
    }
}
