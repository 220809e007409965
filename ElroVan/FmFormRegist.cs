/*
 * Registers a new trade record with its file or, when built with an existing row, edits that
 * record in a modal dialog. The updRecord field picks the mode: null means a generated ID and a
 * fresh save folder, otherwise the record's ID, file name and save path are reused. Registering
 * validates the inputs, builds the stored file name, saves the file, then writes the form row and
 * a history row. Preview is static so the list form can open stored files through it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using elroVanCommon;

namespace ElroVan
{
    /// <summary>
    /// データ新規登録フォーム（データ一覧からは更新用のダイアログ）
    /// </summary>
    public partial class FmFormRegist : Form
    {
        private ModLogger log = ModLogger.GetInstance("");
        private ModMsgBox msg = ModMsgBox.GetInstance();

        /// <summary>
        /// 更新対象の取引データ（新規登録時はnull）
        /// </summary>
        private DataRow updRecord;

        /// <summary>
        /// コンストラクタ（新規登録）
        /// </summary>
        public FmFormRegist()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ（更新）
        /// </summary>
        /// <param name="record">更新対象の取引データ</param>
        public FmFormRegist(DataRow record) : this()
        {
            // Chaining to this() runs InitializeComponent first, so the controls exist before they
            // are filled here. The designer's borderless style is then replaced with a dialog
            // border.
            updRecord = record;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = lblTitle.Text = "データ更新（取引ID：" + record["FORM_ID"] + "）";
            btnRegist.Text = "更新";
            // TRADE_DATE is read as text and must match yyyy/MM/dd exactly. Otherwise a
            // FormatException leaves this constructor and is caught by the list form's update
            // handler.
            dtpTradeDate.Value = DateTime.ParseExact(record["TRADE_DATE"].ToString(), "yyyy/MM/dd", CultureInfo.InvariantCulture);
            txtAmount.Text = record["AMOUNT"].ToString();
        }

        /// <summary>
        /// 表示時 取引先を読み直す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmFormRegist_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible) { return; }
            log.Info("データ登録 表示");

            try
            {
                // In update mode the record's client takes priority over the current selection, so
                // the dialog opens on that client. In new mode the previous choice survives the
                // reload.
                object clientId = updRecord != null ? updRecord["CLIENT_ID"] : cmbClient.SelectedValue;
                using (ModDbProcess db = new ModDbProcess())
                {
                    cmbClient.DataSource = db.SelectMstClient();
                }
                // Null means there is nothing to restore, as on the first show in new mode. Unlike
                // the list form, no blank row is inserted here.
                if (clientId != null) { cmbClient.SelectedValue = clientId; }
            }
            catch (Exception ex)
            {
                log.Error("Exception発生");
                log.Error(ex);
                msg.ErrorException(ex.ToString());
            }
        }

        /// <summary>
        /// 参照ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFile_Click(object sender, EventArgs e)
        {
            log.Info("データ登録 参照ボタン押下");

            // カレントフォルダ（DB・ログ・一時ファイルの場所）を変えない
            using (OpenFileDialog ofd = new OpenFileDialog { RestoreDirectory = true })
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    txtFile.Text = ofd.FileName;
                }
            }
        }

        /// <summary>
        /// プレビューボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            log.Info("データ登録 プレビューボタン押下");

            if (!File.Exists(txtFile.Text))
            {
                msg.Warn("ファイルが存在しません。");
                return;
            }

            try
            {
                Preview(txtFile.Text);
            }
            catch (Exception ex)
            {
                log.Error("Exception発生");
                log.Error(ex);
                msg.ErrorException(ex.ToString());
            }
        }

        /// <summary>
        /// プレビュー（一時ファイルにコピーし、既定のビューアで開く）
        /// </summary>
        /// <param name="file">対象ファイルのファイルパス</param>
        internal static void Preview(string file)
        {
            using (ModCommonProcess cp = new ModCommonProcess())
            {
                // The viewer is given the copy returned by PreviewFileCopy, never the path that
                // was passed in.
                string copy = cp.PreviewFileCopy(file);

                // Mono（Linux）のシェル実行はファイルを開けない為、xdg-open に渡す
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // The path is wrapped in quotes so that a path containing spaces reaches
                    // xdg-open as one argument.
                    Process.Start("xdg-open", "\"" + copy + "\"");
                }
                else
                {
                    Process.Start(copy);
                }
            }
        }

        /// <summary>
        /// 登録（更新）ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            log.Info("データ登録 " + btnRegist.Text + "ボタン押下");

            try
            {
                using (ModCommonProcess cp = new ModCommonProcess())
                {
                    string upFile = txtFile.Text.Trim();
                    // An empty result fails the amount check below; otherwise the same digits are
                    // used in the file name and as the stored long.
                    string amount = cp.getNumber(txtAmount.Text);

                    // 入力チェック（更新時のファイルは任意）
                    if (upFile == string.Empty && updRecord == null)
                    {
                        // Each check returns on the first failure and leaves the inputs untouched;
                        // the using block still disposes cp on that return.
                        msg.Warn("ファイルを選択してください。");
                        return;
                    }
                    if (upFile != string.Empty && !File.Exists(upFile))
                    {
                        msg.Warn("ファイルが存在しません。");
                        return;
                    }
                    if (upFile != string.Empty && cp.IsFileLocked(upFile))
                    {
                        msg.Warn("ファイルが使用中です。閉じてから登録してください。");
                        return;
                    }
                    if (cmbClient.SelectedIndex < 0)
                    {
                        msg.Warn("取引先を選択してください。");
                        return;
                    }
                    if (amount == string.Empty)
                    {
                        msg.Warn("金額を数字で入力してください。");
                        return;
                    }

                    // ファイル名：取引日_取引先_金額_取引ID + 拡張子
                    string formId = updRecord == null ? cp.GetNewFormId() : updRecord["FORM_ID"].ToString();
                    // New mode asks GetNewFormId for an ID, and update mode keeps the record's ID.
                    // cmbClient.Text is the display text, so the client name goes into the file
                    // name, not its ID. For example, client A, amount 1200, ID X and an uploaded
                    // .pdf give the eight-digit trade date followed by _A_1200_X.pdf. With no new
                    // file the extension comes from the stored FILE_NAME. updRecord cannot be null
                    // there, because the first check rejects an empty file in new mode.
                    string fileName = dtpTradeDate.Value.ToString("yyyyMMdd") + "_" + cmbClient.Text + "_" + amount + "_" + formId
                        + Path.GetExtension(upFile != string.Empty ? upFile : updRecord["FILE_NAME"].ToString());

                    if (updRecord == null)
                    {
                        string path = cp.GetSavePath();
                        // The file is saved before the database rows are inserted, so a failed
                        // save stops the registration before any row is written.
                        cp.FileSaveRegist(upFile, fileName, path);
                        using (ModDbProcess db = new ModDbProcess())
                        {
                            // Only this branch stores a save path. The update branch passes no
                            // path to UpdateTrnForm.
                            db.InsertTrnForm(formId, dtpTradeDate.Value, cmbClient.SelectedValue, long.Parse(amount), fileName, path);
                            db.InsertTrnHistory("登録", formId);
                        }
                        log.Info("登録完了 取引ID:" + formId);
                        msg.Info("登録しました。（取引ID：" + formId + "）");

                        // 入力クリア
                        txtFile.Text = string.Empty;
                        txtAmount.Text = string.Empty;
                        // The client selection is kept and the form stays open for the next entry.
                        dtpTradeDate.Value = DateTime.Today;
                    }
                    else
                    {
                        // upFile may be empty here. FileSaveUpdate receives the new name together
                        // with the stored name and path of the current file.
                        cp.FileSaveUpdate(upFile, fileName, updRecord["FILE_NAME"].ToString(), updRecord["SAVE_PATH"].ToString());
                        using (ModDbProcess db = new ModDbProcess())
                        {
                            db.UpdateTrnForm(formId, dtpTradeDate.Value, cmbClient.SelectedValue, long.Parse(amount), fileName);
                            db.InsertTrnHistory("更新", formId);
                        }
                        log.Info("更新完了 取引ID:" + formId);
                        msg.Info("更新しました。");
                        // Setting DialogResult closes the modal dialog with OK, which makes the
                        // list form search again.
                        this.DialogResult = DialogResult.OK;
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
    }
}
