/*
 * Edits two settings, the save folder and the accounting closing month. Each time the form becomes
 * visible, it reloads both from ModCommonProcess and shows the stored folder in a separate label.
 * Save turns the folder into an absolute path ending in a separator, creates the folder, and then
 * writes both values to MST_CONFIG under the keys SAVE_PATH and AC_MON.
 */
using System;
using System.IO;
using System.Windows.Forms;

using elroVanCommon;

namespace ElroVan
{
    /// <summary>
    /// 環境設定フォーム
    /// </summary>
    public partial class FmSetting : Form
    {
        private ModLogger log = ModLogger.GetInstance("");
        private ModMsgBox msg = ModMsgBox.GetInstance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FmSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示時 保存済みの設定を表示（未保存の編集は破棄）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmSetting_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form is hidden, and that event is ignored.
            if (!this.Visible) { return; }
            log.Info("環境設定 表示");

            try
            {
                using (ModCommonProcess cp = new ModCommonProcess())
                {
                    lblOriPath.Text = cp.GetSavePath();
                    txtPath.Text = lblOriPath.Text;
                    // nudMonth only accepts 1 to 12, so a stored value outside that range makes
                    // NumericUpDown throw, and the exception is handled by the catch below.
                    nudMonth.Value = decimal.Parse(cp.GetAccountClosingMonth());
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
        /// 参照ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPath_Click(object sender, EventArgs e)
        {
            log.Info("環境設定 参照ボタン押下");

            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // The dialog opens at the current text; cancelling leaves the text unchanged.
                fbd.SelectedPath = txtPath.Text;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    txtPath.Text = fbd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// 保存ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            log.Info("環境設定 保存ボタン押下");

            if (string.IsNullOrWhiteSpace(txtPath.Text))
            {
                msg.Warn("保存先フォルダを入力してください。");
                return;
            }

            try
            {
                // 保存パスは区切り文字で終わる絶対パスにする（ファイル名を連結して使う為）
                string path = Path.GetFullPath(txtPath.Text.Trim());
                // For example, "C:\work" becomes "C:\work\", while "C:\work\" is left unchanged; a
                // relative path is first resolved against the current directory.
                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    path += Path.DirectorySeparatorChar;
                }

                using (ModCommonProcess cp = new ModCommonProcess())
                {
                    // The folder is created before anything is stored, so if creation throws,
                    // neither setting is written.
                    cp.CreateDirectory(path);
                }

                using (ModDbProcess db = new ModDbProcess())
                {
                    db.MeargeRecordMstSystem("SAVE_PATH", path);
                    // With no decimal places, the value is written as plain digits such as "12",
                    // which decimal.Parse reads back on the next display.
                    db.MeargeRecordMstSystem("AC_MON", nudMonth.Value.ToString());
                }

                // 保存済みの値を更新（未保存の警告を解除）
                txtPath.Text = path;
                lblOriPath.Text = path;
                msg.Info("環境設定を保存しました。");
            }
            catch (Exception ex)
            {
                // If the save fails, the text box and label keep their previous values.
                log.Error("Exception発生");
                log.Error(ex);
                msg.ErrorException(ex.ToString());
            }
        }
    }
}
