using System;
using System.Globalization;

namespace ClassLibraryBase
{
    /// <summary>
    /// Parsing of numbers and dates in instrument text. Numbers use the invariant culture
    /// (a '.' decimal point) whatever the user's settings; surrounding blanks are ignored.
    /// </summary>
    public static class ParsingUtility
    {
        public static bool IntTryParse(string Text, out int Value)
        {
            return int.TryParse(Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out Value);
        }

        public static bool UInt32TryParse(string Text, out uint Value)
        {
            return uint.TryParse(Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out Value);
        }

        public static bool DoubleTryParse(string Text, out double Value)
        {
            return double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out Value);
        }

        /// <summary>
        /// Dates as US instruments write them (month before day).
        /// </summary>
        public static bool DateTimeTryParse(string Text, out DateTime Value)
        {
            return DateTime.TryParse(Text, AccessoryLibrary.CultureUS, DateTimeStyles.AllowWhiteSpaces, out Value);
        }

        /// <summary>
        /// Reads the number an enumerated setting starts with, e.g. 2 from "2" or "2(Minutes)".
        /// Without a leading number, Value is left unchanged and false is returned.
        /// </summary>
        public static bool GetEnumeratorOnly(string Text, ref int Value)
        {
            if (Text == null)
                return false;

            string Str = Text.Trim();
            int Length = (Str.StartsWith("-") || Str.StartsWith("+")) ? 1 : 0;
            while (Length < Str.Length && char.IsDigit(Str[Length]))
                Length++;

            int Result;
            if (!int.TryParse(Str.Substring(0, Length), NumberStyles.Integer, CultureInfo.InvariantCulture, out Result))
                return false;

            Value = Result;
            return true;
        }
    }
}
