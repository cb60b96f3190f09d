/*
 * Replaces each character other than A–Z, a–z, digits, space and . , : + - / ? ( ) ' with a space,
 * and returns the input unchanged if the replacement throws.
 */
using System;
using System.Text.RegularExpressions;

namespace DRADETRA
{
  public static class HBCIUtils
  {
    public static string FilterSepaString(string s)
    {
      try
      {
        return Regex.Replace(s, @"[^A-Za-z0-9 \.\,:+\-/\?\(\)\']", " ");
      }
      catch { }

      return s;
    }
  }
}
