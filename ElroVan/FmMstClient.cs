/*
 * Maintains the client master (MST_CLIENT) through a grid and one name text box. Selecting a row
 * copies its name into the box. Add needs only a non-blank name, update needs a row and a name,
 * and delete needs a row and a confirmation. All three pass a lambda to Execute, which runs it on
 * a fresh ModDbProcess and then reloads the grid on that same connection. Update and delete
 * identify the client by the CLIENT_ID cell of the selected row.
 */
using System;
using System.Data;
using System.Windows.Forms;

using elroVanCommon;

namespace ElroVan
{
    /// <summary>
    /// 取引先マスタ設定フォーム
    /// </summary>
    public partial class FmMstClient : Form
    {
        private ModLogger log = ModLogger.GetInstance("");
        private ModMsgBox msg = ModMsgBox.GetInstance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FmMstClient()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmMstClient_Load(object sender, EventArgs e)
        {
            log.Info("取引先マスタ設定 フォームロード処理");
            // A null action only loads the list: no change is made, no message is shown and the
            // text box is not cleared.
            Execute(null);
        }

        /// <summary>
        /// 一覧の選択行の取引先名を入力欄へ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvClient_SelectionChanged(object sender, EventArgs e)
        {
            // Selection can change when the grid is rebound, so the count is checked before row 0
            // is read.
            if (dgvClient.SelectedRows.Count > 0)
            {
                // Cells are looked up by the column names of the SELECT in SelectMstClient.
                txtClientName.Text = dgvClient.SelectedRows[0].Cells["CLIENT_NAME"].Value.ToString();
            }
        }

        /// <summary>
        /// 追加ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            log.Info("取引先マスタ設定 追加ボタン押下");

            // Whitespace-only names are rejected, and the stored name is trimmed, so "  A  " is
            // stored as "A".
            if (!chkInput(false)) { return; }
            Execute(db => db.InsertMstClient(txtClientName.Text.Trim()), "追加しました。");
        }

        /// <summary>
        /// 更新ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            log.Info("取引先マスタ設定 更新ボタン押下");

            if (!chkInput(true)) { return; }
            // SelectedId is read when Execute runs the lambda, which is before the grid is
            // reloaded, so it still returns the row the user picked.
            Execute(db => db.UpdateMstClient(SelectedId(), txtClientName.Text.Trim()), "更新しました。");
        }

        /// <summary>
        /// 削除ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            log.Info("取引先マスタ設定 削除ボタン押下");

            if (!chkSelected()) { return; }
            // Only an explicit No cancels the delete.
            if (msg.Confrm("選択した取引先を削除します。よろしいですか？") == DialogResult.No) { return; }
            Execute(db => db.DeleteMstClient(SelectedId()), "削除しました。");
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <param name="needRow">一覧の選択が必要か</param>
        /// <returns>チェック結果（true:OK）</returns>
        private bool chkInput(bool needRow)
        {
            // The selection is checked first, so a missing row and an empty name never produce two
            // warnings at once.
            if (needRow && !chkSelected()) { return false; }
            if (string.IsNullOrWhiteSpace(txtClientName.Text))
            {
                msg.Warn("取引先名を入力してください。");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 選択チェック（未選択は警告）
        /// </summary>
        /// <returns>チェック結果（true:選択あり）</returns>
        private bool chkSelected()
        {
            if (dgvClient.SelectedRows.Count > 0) { return true; }
            msg.Warn("取引先を選択してください。");
            return false;
        }

        /// <summary>
        /// 選択行の取引先ID
        /// </summary>
        private object SelectedId()
        {
            // The raw cell value is returned untyped and bound directly as @p0 in the update and
            // delete statements.
            return dgvClient.SelectedRows[0].Cells["CLIENT_ID"].Value;
        }

        /// <summary>
        /// DB処理を実行し、一覧を再表示する
        /// </summary>
        /// <param name="dbAction">DB処理（nullは再表示のみ）</param>
        /// <param name="doneMsg">完了メッセージ</param>
        private void Execute(Action<ModDbProcess> dbAction, string doneMsg = null)
        {
            // Any exception from the action skips the reload and the message; it is logged and
            // shown instead.
            try
            {
                using (ModDbProcess db = new ModDbProcess())
                {
                    // The change and the reload share one connection, so the grid reflects the
                    // change that was just made.
                    if (dbAction != null) { dbAction(db); }
                    dgvClient.DataSource = db.SelectMstClient();
                }
                // Rebinding generates new columns, so the headers must be set again after every
                // reload.
                dgvClient.Columns["CLIENT_ID"].HeaderText = "取引先ID";
                dgvClient.Columns["CLIENT_NAME"].HeaderText = "取引先名";
                // The box is cleared after the rebind, so it stays empty even if the rebind's
                // selection change has just refilled it.
                if (doneMsg != null)
                {
                    txtClientName.Text = string.Empty;
                    msg.Info(doneMsg);
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception発生");
                log.Error(ex);
                msg.ErrorException(ex.ToString());
            }
        }
    }
}
