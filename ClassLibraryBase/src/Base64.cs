/*
 * Converts text to and from Base64 through its UTF-8 bytes, so any Unicode text round-trips.
 */
using System;
using System.Text;

namespace ClassLibraryBase
{
    /// <summary>
    /// Base64 of UTF-8 text.
    /// </summary>
    public static class Base64
    {
        public static string Base64Encode(string PlainText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(PlainText));
        }

        public static string Base64Decode(string Base64Text)
        {
            // Input that is not valid Base64 makes FromBase64String throw a FormatException.
            return Encoding.UTF8.GetString(Convert.FromBase64String(Base64Text));
        }
    }
}
