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

                    MainFormTests.Call(oForm, "englishToolStripMenuItem_Click", null, null);
                    Assert.Equal("Measurements", oTab.Text);
                    Assert.Equal("Load parameters", oItem.Text);
                    Assert.Equal("USB interface not connected", oStatus.Text);
                    Assert.Equal("EN", cRejestr.Language);

                    MainFormTests.Call(oForm, "polskiToolStripMenuItem_Click", null, null);
                    Assert.Equal("Pomiary", oTab.Text);
                    Assert.Equal("Wczytaj parametry", oItem.Text);
                    Assert.Equal("Interfejs USB nie jest podłączony", oStatus.Text);
                }
            }
            finally
            {
                Translate.eLang = Translate.eLanguages.Polish;
                cRejestr.Language = "PL";
            }
        }

        [Fact]
        public void NamedRecordsAndTrailingPunctuationTranslate()
        {
            // A named text is found by its name, whatever Polish follows it; the stripped ends come back.
            Assert.Equal("Remove the battery from the logger.", Translate.TranslateText("[Boot_2]Wyciągnij baterię z loggera.", Translate.eLanguages.English));
            Assert.Equal("Logger neodpovídá", Translate.TranslateText("[T3]inny tekst", Translate.eLanguages.CzechRepublic));
            Assert.Equal("Sériové číslo: ", Translate.TranslateText("Numer seryjny: ", Translate.eLanguages.Slovak));
            Assert.Equal("¿Desea iniciar el registro?", Translate.Tr("Czy chcesz uruchomić rejestrację?", Translate.eLanguages.Spanish));
        }
    }
}
