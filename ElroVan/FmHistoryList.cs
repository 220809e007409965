/*
 * Shows the operation history as a grid filtered by a date range. On load, the From and To pickers
 * are filled by ModCommonProcess.SetACMonthRange. On search, ModDbProcess.SelectTrnHistory fetches
 * the rows and Japanese headers are set by column position. Each handler logs any exception and
 * shows it in a message box instead of letting it escape.
 */
using System;
using System.Windows.Forms;

using elroVanCommon;

namespace ElroVan
{
    /// <summary>
    /// 履歴一覧表示フォーム
    /// </summary>
    public partial class FmHistoryList : Form
    {
        private ModLogger log = ModLogger.GetInstance("");
        private ModMsgBox msg = ModMsgBox.GetInstance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FmHistoryList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード時（初回表示） 期間を決算月から設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmHistoryList_Load(object sender, EventArgs e)
        {
            log.Info("履歴一覧 フォームロード処理");

            try
            {
                using (ModCommonProcess cp = new ModCommonProcess())
                {
                    // Both pickers are passed in and set inside this call; the ModCommonProcess is
                    // disposed as soon as it returns.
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
        /// 検索ボタン押下時・表示時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Returns at once while the form is hidden, so no query runs until the form is on
            // screen.
            if (!this.Visible) { return; }
            log.Info("履歴一覧 検索");

            try
            {
                using (ModDbProcess db = new ModDbProcess())
                {
                    dgvHistory.DataSource = db.SelectTrnHistory(dtpFrom.Value, dtpTo.Value);
                }

                // Headers are applied by position, so this order must match the column order of
                // the SELECT in SelectTrnHistory: OPE_DATE, OPE_KIND, FORM_ID, TRADE_DATE,
                // CLIENT_NAME, AMOUNT, FILE_NAME.
                string[] headers = { "日時", "操作", "取引ID", "取引日", "取引先", "金額", "ファイル名" };
                for (int i = 0; i < headers.Length; i++)
                {
                    dgvHistory.Columns[i].HeaderText = headers[i];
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
