/*
 * Keeps one process-wide current language, which starts as English, and returns localized strings
 * from the resource set for that language. If a string is missing, empty or fails to load, the
 * caller's default is returned instead. GetAvailableLanguageList offers the languages that both
 * the runtime cultures and the enum know. LanguageItem turns an enum value into a display name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;

namespace ClassLibraryLanguage
{
    public class LanguageUtility
    {
        public enum ThreeLetterWindowsLanguageType
        {
            CHT,
            CHS,
            ENU
        }
        
        /// <summary>
        /// The order must match the enum declaration, because LanguageItem.ToString indexes this
        /// array by the enum's integer value: CHT is 0, which gives "Traditional Chinese".
        /// </summary>
        public static string[] LanguageName = new string[] { "Traditional Chinese", "Simplified Chinese", "English" };
        public class LanguageItem
        {
            public ThreeLetterWindowsLanguageType ID { get; private set; }
            public LanguageItem(ThreeLetterWindowsLanguageType ID)
            {
                this.ID = ID;
            }
            public override string ToString()
            {
                return LanguageName[(int)ID];
            }
        }

        /// <summary>
        /// Reports the thread's UI culture only and never changes _LanguageType; a caller can pass
        /// it to SetLanguageName(string).
        /// </summary>
        public static string CurrentLanguageName
        {
            get
            {
                return CultureInfo.CurrentUICulture.ThreeLetterWindowsLanguageName;
            }
        }

        public static List<ThreeLetterWindowsLanguageType> GetAvailableLanguageList()
        {
            List<ThreeLetterWindowsLanguageType> lstLg = new List<ThreeLetterWindowsLanguageType>();
            List<string> lstLgName = new List<string>();
            // Several neutral cultures can share one three-letter name, so duplicates are dropped
            // further down with IndexOf.
            foreach (CultureInfo oCult in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
                lstLgName.Add(oCult.ThreeLetterWindowsLanguageName);
            lstLgName.Sort();

            // ENU is always first whatever the runtime reports. The rest follow in sorted name
            // order, so if both are found, the result is ENU, CHS, CHT.
            lstLg.Add(ThreeLetterWindowsLanguageType.ENU);
            foreach (string Lg in lstLgName)
            {
                ThreeLetterWindowsLanguageType p;
                if (Enum.TryParse<ThreeLetterWindowsLanguageType>(Lg, out p))
                    if (lstLg.IndexOf(p) < 0)
                        lstLg.Add(p);
            }
            return lstLg;
        }

        /// <summary>
        /// One static value that every caller in the process shares; each GetResourceString call
        /// reads it.
        /// </summary>
        private static ThreeLetterWindowsLanguageType _LanguageType = ThreeLetterWindowsLanguageType.ENU;
        public static ThreeLetterWindowsLanguageType LanguageType
        {
            get { return _LanguageType; }
        }

        public static void SetLanguageName(ThreeLetterWindowsLanguageType LanguageType)
        {
            _LanguageType = LanguageType;
        }

        public static void SetLanguageName(string LanguageStr)
        {
            ThreeLetterWindowsLanguageType p;
            // An unknown name such as "DEU" leaves the current language unchanged. Enum.TryParse
            // also accepts numeric text, so "1" selects CHS.
            if (Enum.TryParse<ThreeLetterWindowsLanguageType>(LanguageStr, out p))
                _LanguageType = p;
        }

        public static string GetResourceString(string Name, string DefaultValue)
        {
            string Value = string.Empty;
            try
            {
                switch (_LanguageType)
                {
                    case ThreeLetterWindowsLanguageType.CHT:
                        Value = ResourceCHT.ResourceManager.GetString(Name);
                        break;
                    case ThreeLetterWindowsLanguageType.CHS:
                        Value = ResourceCHS.ResourceManager.GetString(Name);
                        break;
                    // Covers ENU and any other enum value.
                    default:
                        Value = ResourceENU.ResourceManager.GetString(Name);
                        break;
                }
                // A missing key gives null from ResourceManager.GetString, so this covers both
                // null and empty.
                if (string.IsNullOrEmpty(Value))
                {
                    Value = DefaultValue;
                }
                else
                {
                    // Only values containing '&' are HTML-decoded, so entity text such as "&amp;"
                    // becomes "&"; values without '&' are returned unchanged.
                    if (Value.IndexOf('&') >= 0)
                        Value = HttpUtility.HtmlDecode(Value);
                }
            }
            catch
            {
                // Any exception during lookup or decoding also yields the caller's default.
                Value = DefaultValue;
            }
            return Value;
        }
    }
}
