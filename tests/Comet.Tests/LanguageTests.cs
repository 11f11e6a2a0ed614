using ClassLibraryLanguage;
using TelneTec;
using Xunit;

namespace Comet.Tests
{
    /// <summary>
    /// The Language menu (CometMain.MenuItemLanguage_Click) sets the language with
    /// LanguageUtility.SetLanguageName; the tool strip then reads its texts with
    /// UtilityFunc.GetResourceString, e.g. "ADDSTN" for Add Station, passing the text it shows.
    /// </summary>
    public class LanguageTests
    {
        [Fact]
        public void SetLanguageName_ToolStripTextIsTranslated()
        {
            LanguageUtility.ThreeLetterWindowsLanguageType Before = LanguageUtility.LanguageType;
            try
            {
                LanguageUtility.SetLanguageName(LanguageUtility.ThreeLetterWindowsLanguageType.CHT);
                Assert.Equal("新增測站", UtilityFunc.GetResourceString("ADDSTN", "Add Station"));
                LanguageUtility.SetLanguageName(LanguageUtility.ThreeLetterWindowsLanguageType.CHS);
                Assert.Equal("添加站点", UtilityFunc.GetResourceString("ADDSTN", "新增測站"));
                LanguageUtility.SetLanguageName(LanguageUtility.ThreeLetterWindowsLanguageType.ENU);
                Assert.Equal("Add Station", UtilityFunc.GetResourceString("ADDSTN", "添加站点"));
            }
            finally
            {
                LanguageUtility.SetLanguageName(Before);
            }
        }
    }
}
