/*
 * Holds shared, writable static settings: date formats used in rule subject and body text, a
 * marker color, and marker tokens bracketed by '$'. Assigning any of these changes the behavior
 * for every rule.
 */
using System;
using System.Data.SqlClient;
using ClassLibraryBase;
using System.Drawing;


namespace ClassLibraryGenericDataBase
{
    public class MsgRuleDataControlBase
    {
        public static string DateTimeFormat = AccessoryLibrary.FormatDateHourMinuteSecond;

        public static string DateFormat = AccessoryLibrary.FormatDateOnly;

        public static Color ColorMarker = Color.Blue;

        public static char MarkerBracket = '$';

        /// <summary>
        /// The character code of MarkerBracket, computed once when the class initializes.
        /// </summary>
        public static int MarkerBracketValue = Convert.ToInt32(MarkerBracket);

        public static string DateTimeMarker = "DateTime";

        public static string StationNameMarker = "StationName";
    }
}
