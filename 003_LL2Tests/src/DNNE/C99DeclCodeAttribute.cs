/*
 * Attribute for methods and parameters whose constructor argument records a C99 declaration string
 * in metadata.
 */
using System;

namespace DNNE
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = false)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed class C99DeclCodeAttribute : Attribute
    {
        public C99DeclCodeAttribute(string code)
        {
        }
    }
}
