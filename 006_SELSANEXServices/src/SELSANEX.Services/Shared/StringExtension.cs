/*
 * Appends "/" only when missing: "a" and "a/" both give "a/", and a null string throws.
 */
using System;

namespace SELSANEX.Services.Shared
{
    public static class StringExtension
    {
        public static string AddSlash(this string str)
        {

            if (!str.EndsWith("/"))
            {
                str = str + "/";
            }

            return str;
        }
    }
}
