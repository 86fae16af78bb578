using System.Windows.Forms;
using Xunit;

namespace Logger.Tests
{
    // The language switch as Język menu does it, and the table's lookup rules.
    public class LanguageTests
    {
        [Fact]
        public void MenuSwitchesTheMainWindowToEnglishAndBack()
        {
            try
            {
                using (MainForm oForm = MainFormTests.NewMainForm())
                {
                    TabPage oTab = MainFormTests.Field<TabPage>(oForm, "tabPomiary");
                    ToolStripMenuItem oItem = MainFormTests.Field<ToolStripMenuItem>(oForm, "LoadToolStripMenuItem");
                    ToolStripStatusLabel oStatus = MainFormTests.Field<ToolStripStatusLabel>(oForm, "toolStripStatusLabel1");
                    // A service tab, hidden while the language changes.
                    Button oDane = MainFormTests.Field<Button>(oForm, "buttonDane");

                    MainFormTests.Call(oForm, "englishToolStripMenuItem_Click", null, null);
                    Assert.Equal("Measurements", oTab.Text);
                    Assert.Equal("Load parameters", oItem.Text);
                    Assert.Equal("USB interface not connected", oStatus.Text);
                    Assert.Equal("Test data", oDane.Text);
                    Assert.Equal("EN", cRejestr.Language);

                    MainFormTests.Call(oForm, "polskiToolStripMenuItem_Click", null, null);
                    Assert.Equal("Pomiary", oTab.Text);
                    Assert.Equal("Wczytaj parametry", oItem.Text);
                    Assert.Equal("Interfejs USB nie jest podłączony", oStatus.Text);
                    Assert.Equal("Dane testowe", oDane.Text);
                }
                // A named text is found by its name, whatever Polish follows it.
                Assert.Equal("Logger neodpovídá", Translate.TranslateText("[T3]inny tekst", Translate.eLanguages.CzechRepublic));
                // An unknown name with no text after it gives no text.
                Assert.Equal("", Translate.TranslateText("[Nieznany]", Translate.eLanguages.English));
            }
            finally
            {
                Translate.eLang = Translate.eLanguages.Polish;
                cRejestr.Language = "PL";
            }
        }
    }
}
