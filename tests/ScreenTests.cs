/*
 * Runs each screen of FmBase end to end against the real database and files in the test folder.
 * Start gives a fresh run with three source files and the given clients, and Register fills the
 * register form and returns the captions of the message boxes it raised. Checks compare those
 * captions (入力エラー for a refused input, メッセージ for a notice) with stored file names and with rows
 * read back through ModDbProcess.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using elroVanCommon;
using Xunit;

namespace ElroVan.Tests
{
    public class ScreenTests
    {
        private FmBase fm;
        private Control menu;
        private Form reg;

        /// <summary>
        /// 初回起動し、取引先を登録して新規登録画面を開き直す
        /// </summary>
        private void Start(params string[] clients)
        {
            fm = Ui.Start();
            // Each file's content is its own name; the files only need to exist in the current
            // folder as sources to register.
            foreach (string file in new[] { "a.pdf", "b.png", "c.pdf" }) { File.WriteAllText(file, file); }
            menu = Ui.Get<Control>(fm, "menuPanel");
            reg = Ui.Get<Form>(fm, "FmFormRegist");
            using (ModDbProcess db = new ModDbProcess())
            {
                foreach (string c in clients) { db.InsertMstClient(c); }
            }
            Ui.Click(menu, "btnFormList");
            Ui.Click(menu, "btnRegist");
        }

        /// <summary>
        /// client is a combo index, not an id, and amount is raw text as a user would type it.
        /// </summary>
        private string[] Register(string file, DateTime date, int client, string amount)
        {
            Ui.Get<TextBox>(reg, "txtFile").Text = file;
            Ui.Get<DateTimePicker>(reg, "dtpTradeDate").Value = date;
            Ui.Get<ComboBox>(reg, "cmbClient").SelectedIndex = client;
            Ui.Get<TextBox>(reg, "txtAmount").Text = amount;
            return Ui.Click(reg, "btnRegist").ToArray();
        }

        private static object[] Column(DataGridView dgv, string column)
        {
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value).ToArray();
        }

        [Fact]
        public void SettingSavesPathAndMonthAndAsksBeforeLeavingUnsavedPath()
        {
            // 決算月の定義が無い DB では 12月を表示する
            File.Delete("elroVan.db");
            using (ModDbProcess db = new ModDbProcess()) { db.CreateTable(); }
            fm = Ui.Start(false);
            Assert.Empty(Ui.Click(Ui.Get<Control>(fm, "menuPanel"), "btnSetting"));
            Assert.Equal(12, Ui.Get<NumericUpDown>(fm, "nudMonth").Value);
            fm.Close();

            Start("A社");
            Ui.Click(menu, "btnSetting");
            Form set = Ui.Get<Form>(fm, "FmSetting");
            TextBox path = Ui.Get<TextBox>(set, "txtPath");
            path.Text = " ";
            Assert.Equal(new[] { "入力エラー" }, Ui.Click(set, "btnSave"));

            path.Text = "store2";
            // Leaving settings with an unsaved path asks first; answering No keeps the settings
            // screen open.
            Assert.Equal(new[] { "メッセージ" }, Ui.Click(menu, "btnRegist", DialogResult.No));
            Assert.True(set.Visible);
            Ui.Get<NumericUpDown>(set, "nudMonth").Value = 3;
            // Saving clears the pending change, so the next menu click switches screens without
            // any prompt.
            Assert.Equal(new[] { "メッセージ" }, Ui.Click(set, "btnSave"));
            Assert.Empty(Ui.Click(menu, "btnRegist"));
            fm.Close();

            fm = Ui.Start(false);
            reg = Ui.Get<Form>(fm, "FmFormRegist");
            menu = Ui.Get<Control>(fm, "menuPanel");
            Ui.Click(menu, "btnSetting");
            // The saved path comes back as an absolute path ending in a separator, so store2
            // becomes its full path plus a separator.
            Assert.Equal(Path.GetFullPath("store2") + Path.DirectorySeparatorChar, Ui.Get<TextBox>(fm, "txtPath").Text);
            Assert.Equal(3, Ui.Get<NumericUpDown>(fm, "nudMonth").Value);
            Ui.Click(menu, "btnRegist");
            Register("a.pdf", new DateTime(2026, 1, 5), 0, "1");
            // The file name is trade date, client, amount and form id: 2026-01-05, A社, 1 and the
            // first id give 20260105_A社_1_1.pdf in the new folder.
            Assert.True(File.Exists("store2/20260105_A社_1_1.pdf"));
        }

        [Fact]
        public void ClientMasterAddsRenamesAndDeletes()
        {
            Start();
            Ui.Click(menu, "btnMstClient");
            Form mst = Ui.Get<Form>(fm, "FmMstClient");
            TextBox name = Ui.Get<TextBox>(mst, "txtClientName");
            DataGridView dgv = Ui.Get<DataGridView>(mst, "dgvClient");
            Assert.Equal(new[] { "入力エラー" }, Ui.Click(mst, "btnAdd"));
            name.Text = "A社";
            Ui.Click(mst, "btnAdd");
            name.Text = "B社";
            Ui.Click(mst, "btnAdd");
            // Update applies the text box to the selected row, renaming A社 to A商事.
            dgv.Rows[0].Selected = true;
            name.Text = "A商事";
            Ui.Click(mst, "btnUpdate");
            dgv.Rows[1].Selected = true;
            // Delete asks for confirmation, answered Yes, then reports, hence two captions; B社 in
            // row 1 is removed.
            Assert.Equal(new[] { "メッセージ", "メッセージ" }, Ui.Click(mst, "btnDelete", DialogResult.Yes));
            Assert.Equal(new object[] { "A商事" }, Column(dgv, "CLIENT_NAME"));

            Ui.Click(menu, "btnRegist");
            // The register screen's client list follows the master after switching back to it.
            Assert.Equal(new object[] { "A商事" }, Ui.Get<ComboBox>(reg, "cmbClient").Items.Cast<DataRowView>().Select(r => r["CLIENT_NAME"]));
        }

        [Fact]
        public void RegisterStoresFileUnderIndexNameWithNextId()
        {
            Start("A社", "B社");
            // The currency sign and comma are dropped: ¥12,000 is stored as 12000.
            Assert.Equal(new[] { "メッセージ" }, Register("a.pdf", new DateTime(2026, 12, 1), 0, "¥12,000"));
            Assert.Equal(new[] { "メッセージ" }, Register("b.png", new DateTime(2026, 12, 2), 1, "500"));
            // Ids follow registration order, 1 then 2, and the source file's extension is kept.
            Assert.True(File.Exists("data/20261201_A社_12000_1.pdf"));
            Assert.True(File.Exists("data/20261202_B社_500_2.png"));
            Assert.Equal("", Ui.Get<TextBox>(reg, "txtAmount").Text);
            using (ModDbProcess db = new ModDbProcess())
            {
                // Null filters with the widest date range return both forms, and amounts come back
                // as long.
                Assert.Equal(new object[] { 12000L, 500L }, db.SelectTrnForm(DateTime.MinValue, DateTime.MaxValue, null, null, null).Rows.Cast<DataRow>().Select(r => r["AMOUNT"]));
                Assert.Equal(2, db.SelectTrnHistory(DateTime.Today, DateTime.Today).Rows.Count);
            }
        }

        [Fact]
        public void RegisterRefusesMissingFileFileInUseAndAmountWithoutDigits()
        {
            Start("A社");
            // abc has no digits, so it is refused even though the file exists.
            Assert.Equal(new[] { "入力エラー" }, Register("a.pdf", DateTime.Today, 0, "abc"));
            Assert.Equal(new[] { "入力エラー" }, Register("nofile.pdf", DateTime.Today, 0, "100"));
            // Opening with FileShare.None keeps the file locked, so the register step cannot read
            // it.
            using (File.Open("a.pdf", FileMode.Open, FileAccess.Read, FileShare.None))
            {
                Assert.Equal(new[] { "入力エラー" }, Register("a.pdf", DateTime.Today, 0, "100"));
            }
            Assert.Empty(Directory.GetFiles("data"));
        }

        [Fact]
        public void ListSearchFiltersByPeriodClientAndAmount()
        {
            Start("A社", "B社");
            Register("a.pdf", new DateTime(2026, 11, 1), 0, "1000");
            Register("b.png", new DateTime(2026, 12, 1), 1, "5000");
            Register("c.pdf", new DateTime(2026, 12, 10), 0, "9000");
            Ui.Click(menu, "btnFormList");
            Form list = Ui.Get<Form>(fm, "FmFormList");
            DataGridView dgv = Ui.Get<DataGridView>(list, "dgvForm");
            // The period 11/15 to 12/31 drops the November 1 form, leaving ids 2 and 3.
            Ui.Get<DateTimePicker>(list, "dtpFrom").Value = new DateTime(2026, 11, 15);
            Ui.Get<DateTimePicker>(list, "dtpTo").Value = new DateTime(2026, 12, 31);
            Ui.Click(list, "btnSearch");
            Assert.Equal(new object[] { 2L, 3L }, Column(dgv, "FORM_ID"));
            // Index 1 picks A社, which within the period matches only id 3; index 0 below removes
            // the client filter again.
            Ui.Get<ComboBox>(list, "cmbClient").SelectedIndex = 1;
            Ui.Click(list, "btnSearch");
            Assert.Equal(new object[] { 3L }, Column(dgv, "FORM_ID"));
            Ui.Get<ComboBox>(list, "cmbClient").SelectedIndex = 0;
            // Amount bounds accept commas: 2000 to 6000 keeps only the 5000 form, id 2.
            Ui.Get<TextBox>(list, "txtAmountFrom").Text = "2,000";
            Ui.Get<TextBox>(list, "txtAmountTo").Text = "6000";
            Ui.Click(list, "btnSearch");
            Assert.Equal(new object[] { 2L }, Column(dgv, "FORM_ID"));
        }

        [Fact]
        public void ListUpdateAndDeleteMoveTheStoredFileAndHistoryShowsEachChange()
        {
            Start("A社");
            string day = DateTime.Today.ToString("yyyyMMdd");
            Register("a.pdf", DateTime.Today, 0, "1000");
            Ui.Click(menu, "btnFormList");
            Form list = Ui.Get<Form>(fm, "FmFormList");
            DataGridView dgv = Ui.Get<DataGridView>(list, "dgvForm");
            dgv.ClearSelection();
            Assert.Equal(new[] { "入力エラー" }, Ui.Click(list, "btnDelete"));

            dgv.Rows[0].Selected = true;
            // Update opens a modal editor; the callback changes its amount and presses its
            // register button, while OK answers any message boxes.
            Ui.Click(list, "btnUpdate", DialogResult.OK, dlg =>
            {
                Ui.Get<TextBox>(dlg, "txtAmount").Text = "2000";
                Ui.Click(dlg, "btnRegist");
            });
            Assert.Equal(new object[] { 2000L }, Column(dgv, "AMOUNT"));
            // The stored file is renamed to carry the new amount, and the old name no longer
            // exists.
            Assert.Equal(new[] { "data/" + day + "_A社_2000_1.pdf" }, Directory.GetFiles("data"));

            dgv.Rows[0].Selected = true;
            Ui.Click(list, "btnDelete", DialogResult.Yes);
            Assert.Equal(0, dgv.Rows.Count);
            Assert.Empty(Directory.GetFiles("data"));

            Ui.Click(menu, "btnHistoryList");
            Form hist = Ui.Get<Form>(fm, "FmHistoryList");
            DataGridView dgvHist = Ui.Get<DataGridView>(hist, "dgvHistory");
            // History lists the newest entry first, and each row holds the amount at that step.
            Assert.Equal(new object[] { "削除", "更新", "登録" }, Column(dgvHist, "OPE_KIND"));
            Assert.Equal(new object[] { 2000L, 2000L, 1000L }, Column(dgvHist, "AMOUNT"));
            // Ending the range yesterday hides today's three entries.
            Ui.Get<DateTimePicker>(hist, "dtpTo").Value = DateTime.Today.AddDays(-1);
            Ui.Click(hist, "btnSearch");
            Assert.Equal(0, dgvHist.Rows.Count);
        }
    }
}
