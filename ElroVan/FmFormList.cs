/*
 * Lists trade records filtered by date range, client and amount range, and acts on the selected
 * row. Load sets the date range once, and each time the form becomes visible the client list is
 * reloaded and Search runs. Search also runs after the search button, after an update dialog
 * closes with OK, and after a delete. Preview, update and delete all start with SelectedRecord,
 * which warns and returns null when no row is selected. Each handler catches exceptions, logs them
 * and shows them in a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;

using elroVanCommon;

namespace ElroVan
{
    /// <summary>
    /// データ一覧表示フォーム
    /// </summary>
    public partial class FmFormList : Form
    {
        private ModLogger log = ModLogger.GetInstance("");
        private ModMsgBox msg = ModMsgBox.GetInstance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FmFormList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時（初回表示） 期間を決算月から設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmFormList_Load(object sender, EventArgs e)
        {
            log.Info("データ一覧 フォームロード処理");

            try
            {
                using (ModCommonProcess cp = new ModCommonProcess())
                {
                    // WinForms raises Load before the first VisibleChanged, so this range is
                    // already in the pickers when the first Search runs.
                    cp.SetACMonthRange(dtpFrom, dtpTo);
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception発生");
                log.Error(ex);
                msg.ErrorException(ex.ToString());
            }
        }

        /// <summary>
        /// 表示時 取引先を読み直して検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmFormList_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form is hidden; only the change to visible
            // reloads the list and searches.
            if (!this.Visible) { return; }
            log.Info("データ一覧 表示");

            try
            {
                // Rebinding the DataSource resets the selection, so the current client ID is
                // captured first and restored after the reload.
                object clientId = cmbClient.SelectedValue;
                using (ModDbProcess db = new ModDbProcess())
                {
                    // 先頭は空白（全取引先）
                    DataTable dt = db.SelectMstClient();
                    // The new row's values are DBNull, so choosing it makes Search pass DBNull as
                    // the client condition.
                    dt.Rows.InsertAt(dt.NewRow(), 0);
                    cmbClient.DataSource = dt;
                }
                // Only a real ID is restored. On the first show SelectedValue is null, and the
                // blank row gives DBNull, so neither passes the long check.
                if (clientId is long) { cmbClient.SelectedValue = clientId; }

                Search();
            }
            catch (Exception ex)
            {
                log.Error("Exception発生");
                log.Error(ex);
                msg.ErrorException(ex.ToString());
            }
        }

        /// <summary>
        /// 検索ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            log.Info("データ一覧 検索ボタン押下");

            try
            {
                Search();
            }
            catch (Exception ex)
            {
                log.Error("Exception発生");
                log.Error(ex);
                msg.ErrorException(ex.ToString());
            }
        }

        /// <summary>
        /// プレビューボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            log.Info("データ一覧 プレビューボタン押下");

            DataRow row = SelectedRecord();
            if (row == null) { return; }

            try
            {
                // SAVE_PATH and FILE_NAME are joined with no separator added, so the stored path
                // must already end with one.
                FmFormRegist.Preview(row["SAVE_PATH"].ToString() + row["FILE_NAME"]);
            }
            catch (Exception ex)
            {
                log.Error("Exception発生");
                log.Error(ex);
                msg.ErrorException(ex.ToString());
            }
        }

        /// <summary>
        /// 更新ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            log.Info("データ一覧 更新ボタン押下");

            DataRow row = SelectedRecord();
            if (row == null) { return; }

            try
            {
                // The using block disposes the dialog, because a form shown with ShowDialog is not
                // disposed when it closes. The list is refreshed only when the dialog returns OK,
                // which it sets after a successful update.
                using (FmFormRegist fmUpd = new FmFormRegist(row))
                {
                    if (fmUpd.ShowDialog() == DialogResult.OK)
                    {
                        Search();
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception発生");
                log.Error(ex);
                msg.ErrorException(ex.ToString());
            }
        }

        /// <summary>
        /// 削除ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            log.Info("データ一覧 削除ボタン押下");

            DataRow row = SelectedRecord();
            if (row == null) { return; }
            // Only a No answer cancels. The row's FORM_ID is shown so the user confirms the right
            // record.
            if (msg.Confrm("取引ID：" + row["FORM_ID"] + " を削除します。よろしいですか？") == DialogResult.No) { return; }

            try
            {
                // 削除前の内容を履歴に残す
                using (ModDbProcess db = new ModDbProcess())
                {
                    db.InsertTrnHistory("削除", row["FORM_ID"]);
                    // The file is removed only after both database calls succeed; if either one
                    // throws, the catch below runs and the file is kept.
                    db.DeleteTrnForm(row["FORM_ID"]);
                }
                using (ModCommonProcess cp = new ModCommonProcess())
                {
                    cp.FileDelete(row["SAVE_PATH"].ToString() + row["FILE_NAME"]);
                }
                // The DataRow belongs to the grid's bound table, not to the database, so its
                // values stay readable after the delete until Search rebinds the grid.
                log.Info("削除完了 取引ID:" + row["FORM_ID"]);
                msg.Info("削除しました。");
                Search();
            }
            catch (Exception ex)
            {
                log.Error("Exception発生");
                log.Error(ex);
                msg.ErrorException(ex.ToString());
            }
        }

        /// <summary>
        /// 検索条件で一覧を表示する
        /// </summary>
        private void Search()
        {
            using (ModCommonProcess cp = new ModCommonProcess())
            using (ModDbProcess db = new ModDbProcess())
            {
                // 金額は数字のみ、未入力は条件なし
                string from = cp.getNumber(txtAmountFrom.Text);
                string to = cp.getNumber(txtAmountTo.Text);
                // An empty amount string becomes DBNull, meaning no bound on that side; otherwise
                // it is parsed as a long. For example, "" and "5000" pass DBNull and 5000.
                dgvForm.DataSource = db.SelectTrnForm(dtpFrom.Value, dtpTo.Value, cmbClient.SelectedValue,
                    from == string.Empty ? (object)DBNull.Value : long.Parse(from),
                    to == string.Empty ? (object)DBNull.Value : long.Parse(to));
            }

            // Headers are assigned by position, so the first five columns returned by
            // SelectTrnForm must come in this order. The two hidden columns are looked up by name
            // and must be present.
            string[] headers = { "取引ID", "取引日", "取引先", "金額", "ファイル名" };
            for (int i = 0; i < headers.Length; i++)
            {
                dgvForm.Columns[i].HeaderText = headers[i];
            }
            dgvForm.Columns["CLIENT_ID"].Visible = false;
            dgvForm.Columns["SAVE_PATH"].Visible = false;
        }

        /// <summary>
        /// 一覧の選択行（未選択は警告してnull）
        /// </summary>
        private DataRow SelectedRecord()
        {
            // The grid allows a single full-row selection, so at most one row can be selected
            // here.
            if (dgvForm.SelectedRows.Count == 0)
            {
                msg.Warn("データを選択してください。");
                return null;
            }
            // The cast assumes the grid is bound to a DataTable or DataView, whose bound items are
            // DataRowView.
            return ((DataRowView)dgvForm.SelectedRows[0].DataBoundItem).Row;
        }
    }
}
