/*
 * Drives the main window through Ui to check start-up and the menu. The first test starts fresh,
 * checks the created data folder and default config rows, then changes AC_MON and restarts without
 * wiping to see that the value is kept. The second test clicks each menu button and checks which
 * child form and which button change.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using elroVanCommon;
using Xunit;

namespace ElroVan.Tests
{
    public class FmBaseTests
    {
        [Fact]
        public void FirstStartCreatesDefinitionsAndSecondStartKeepsThem()
        {
            FmBase fm = Ui.Start();
            Assert.EndsWith("Ver1.20", fm.Text);
            Assert.True(Directory.Exists("data"));
            using (ModDbProcess db = new ModDbProcess())
            {
                Assert.Equal(Path.GetFullPath("./data/"), db.SelectMstConfig("SAVE_PATH").Rows[0]["KEY_VALUE"]);
                Assert.Equal("12", db.SelectMstConfig("AC_MON").Rows[0]["KEY_VALUE"]);
                // Written here so the restart below can prove the value is read back and not
                // re-defaulted to 12.
                db.MeargeRecordMstSystem("AC_MON", "3");
            }
            fm.Close();

            fm = Ui.Start(false);
            Assert.EndsWith("Ver1.20", fm.Text);
            using (ModDbProcess db = new ModDbProcess())
            {
                Assert.Equal("3", db.SelectMstConfig("AC_MON").Rows[0]["KEY_VALUE"]);
            }
            fm.Close();
        }

        [Fact]
        public void MenuShowsOnlyTheChosenScreenAndHighlightsItsButton()
        {
            FmBase fm = Ui.Start();
            Control menu = Ui.Get<Control>(fm, "menuPanel");
            string[,] pairs = { { "btnFormList", "FmFormList" }, { "btnHistoryList", "FmHistoryList" },
                { "btnMstClient", "FmMstClient" }, { "btnSetting", "FmSetting" }, { "btnRegist", "FmFormRegist" } };
            for (int i = 0; i < pairs.GetLength(0); i++)
            {
                Ui.Click(menu, pairs[i, 0]);
                // Comparing to a one-element sequence means exactly one form in pnlMain is
                // visible, not merely that the chosen one is.
                Assert.Equal(new[] { pairs[i, 1] }, Ui.Get<Control>(fm, "pnlMain").Controls.OfType<Form>().Where(f => f.Visible).Select(f => f.Name));
                Assert.Equal(new[] { pairs[i, 0] }, menu.Controls.OfType<Button>().Where(b => b.BackColor == System.Drawing.Color.DeepSkyBlue).Select(b => b.Name));
            }
            fm.Close();
        }
    }
}
