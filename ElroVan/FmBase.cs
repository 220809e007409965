/*
 * Hosts five working forms inside pnlMain and switches between them from the left menu. On load it
 * prepares the database, records the version and sets the title, and clears temporary files. Only
 * after all of that succeeds does it create and embed the sub-forms and show the registration
 * form. Every switch and every close first passes through chkSettingChange, which can keep the
 * user on the settings form while its path edit is unsaved. The subForms and formButtons lists are
 * filled at the end of Load, and ShowForm and ActivateBtn walk them, so those two rely on Load
 * having finished.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using elroVanCommon;

namespace ElroVan
{
    /// <summary>
    /// 基本フォーム
    /// </summary>
    public partial class FmBase : Form
    {
        /// <summary>
        /// バージョン情報
        /// </summary>
        public readonly string formVersion = "1.20";

        /// <summary>
        /// 各フォームの画面制御クラス
        /// </summary>
        private FmFormRegist fmFReg;
        private FmFormList fmFList;
        private FmHistoryList fmHList;
        private FmMstClient fmMClient;
        /// <summary>
        /// These stay null until Load gets past its database work. fmSet is assigned last, so a
        /// non-null fmSet means all five forms exist.
        /// </summary>
        private FmSetting fmSet;

        /// <summary>
        /// 生成済みの各フォームのリスト
        /// </summary>
        private IEnumerable<Form> subForms;

        /// <summary>
        /// 左メニューのリスト
        /// </summary>
        private IEnumerable<Button> formButtons;

        /// <summary>
        /// 左メニュー ボタンのアクティブな色
        /// </summary>
        private System.Drawing.Color activeColor = System.Drawing.Color.DeepSkyBlue;

        /// <summary>
        /// 左メニュー ボタンの非アクティブな色
        /// </summary>
        private System.Drawing.Color defaultColor = System.Drawing.Color.Lavender;


        private ModLogger log = ModLogger.GetInstance("BaseForm");
        private ModMsgBox msg = ModMsgBox.GetInstance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FmBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// リンクラベルのテキストリンククリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.yahoo.co.jp/");
        }

        #region イベント
        /// <summary>
        /// 左メニュー データ新規登録押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            log.Info("サイドメニュー データ新規登録ボタン押下");

            // ShowForm returns false when the user chose to stay on the settings form, so the
            // highlight is left alone and still matches the visible form.
            if (ShowForm(fmFReg)) { ActivateBtn((Button)sender); }
        }

        /// <summary>
        /// 左メニュー データ一覧表示押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFormList_Click(object sender, EventArgs e)
        {
            log.Info("サイドメニュー データ一覧表示ボタン押下");

            if (ShowForm(fmFList)) { ActivateBtn((Button)sender); }
        }

        /// <summary>
        /// 左メニュー 履歴一覧表示押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHistoryList_Click(object sender, EventArgs e)
        {
            log.Info("サイドメニュー 履歴一覧表示ボタン押下");

            if (ShowForm(fmHList)) { ActivateBtn((Button)sender); }
        }

        /// <summary>
        /// 左メニュー 取引先マスタ設定押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMstClient_Click(object sender, EventArgs e)
        {
            log.Info("サイドメニュー 取引先マスタ設定ボタン押下");

            if (ShowForm(fmMClient)) { ActivateBtn((Button)sender); }
        }

        /// <summary>
        /// 左メニュー 環境設定押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            log.Info("サイドメニュー 環境設定ボタン押下");

            if (ShowForm(fmSet)) { ActivateBtn((Button)sender); }
        }

        /// <summary>
        /// 左メニュー 終了押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose1_Click(object sender, EventArgs e)
        {
            log.Info("サイドメニュー 閉じるボタン押下");

            // Close raises FormClosing, which clears temporary files and runs the unsaved-settings
            // check, so this close can still be cancelled.
            this.Close();
        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmBase_Load(object sender, EventArgs e)
        {
            log.Info("フォームロード処理");

            // DB初期処理・バージョン表示の後、使われない一時ファイルを削除
            try
            {
                // InitDbProcess runs before DspVersionInfo on the same connection. On a first
                // start, the tables it creates are then in place before the version lookup.
                using (ModDbProcess dbCon = new ModDbProcess())
                {
                    // DB初期処理
                    InitDbProcess(dbCon);

                    // バージョン情報表示
                    DspVersionInfo(dbCon);
                }

                using (ModCommonProcess cp = new ModCommonProcess())
                {
                    // Temporary files are cleared only after the database steps succeed. An
                    // exception in either block lands in the same catch below.
                    cp.DirectoryDelete();
                }

            }
            catch (Exception ex)
            {
                log.Error("Exception発生");
                log.Error(ex);
                msg.ErrorException(ex.ToString());
                // Closing here raises FormClosing while fmSet is still null, so the
                // unsaved-settings check passes and the form closes. The return skips sub-form
                // creation.
                this.Close();
                return;
            }

            // 各フォーム作成
            fmFReg = new FmFormRegist();
            // The sub-forms are created after the database work in the try block, so they are
            // built only once that has succeeded.
            setForm(fmFReg);

            fmFList = new FmFormList();
            setForm(fmFList);

            fmHList = new FmHistoryList();
            setForm(fmHList);

            fmMClient = new FmMstClient();
            setForm(fmMClient);

            fmSet = new FmSetting();
            setForm(fmSet);

            // 生成済みの各フォームのリスト
            subForms = new List<Form>()
            {
                fmFReg,
                fmFList,
                fmHList,
                fmMClient,
                fmSet
            };

            // 左メニューのリスト
            formButtons = new List<Button>()
            {
                btnRegist,
                btnFormList,
                btnHistoryList,
                btnMstClient,
                btnSetting
            };

            // データ新規登録だけアクティブにしておく
            btnRegist.BackColor = activeColor;

            // 新規登録を開く
            fmFReg.Show();
        }

        /// <summary>
        /// 閉じるボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            log.Info("フォームの終了処理 閉じる、window×ボタン含む");

            // 使われない一時ファイルを削除
            try
            {
                using (ModCommonProcess cp = new ModCommonProcess())
                {
                    // Cleanup runs on every close attempt, including one that is then cancelled
                    // below.
                    cp.DirectoryDelete();
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception発生");
                log.Error(ex);
                // A cleanup failure is reported but does not stop the close. Only the settings
                // check below can cancel it.
                msg.ErrorException(ex.ToString());
            }

            // 環境設定画面が開かれていて、編集内容を保存していないとき警告ダイアログ
            if (!chkSettingChange())
            {
                // Setting Cancel keeps the window open, with the settings form brought back by
                // chkSettingChange.
                e.Cancel = true;
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 基本フォーム内に、処理を担うフォームを配置する
        /// </summary>
        /// <param name="targetForm">配置するフォーム</param>
        private void setForm(Form targetForm)
        {
            log.Info("各フォーム設定:" + targetForm.Name);
            // A Form must stop being top-level before it can be added to another control's
            // Controls collection. Windows Forms rejects adding a top-level form.
            targetForm.TopLevel = false;
            // Fill docking makes the embedded form take up the whole main panel beside the left
            // menu.
            targetForm.Dock = DockStyle.Fill;
            this.pnlMain.Controls.Add(targetForm);
        }

        /// <summary>
        /// 指定したフォームを表示する
        /// </summary>
        /// <param name="form">開くフォーム</param>
        /// <returns>表示状態の可否</returns>
        private bool ShowForm(Form form)
        {
            log.Info("フォーム切替:" + form.Name);

            // 環境設定画面が開かれていて、編集内容を保存していないとき警告ダイアログ
            if (!chkSettingChange())
            {
                // The user chose to keep editing settings, so no form is shown or hidden. The
                // caller leaves the button colours unchanged.
                return false;
            }

            // 他フォームを閉じ、指定したフォームを開く
            foreach (Form f in subForms)
            {
                // Forms are matched by reference. Forms that are already hidden are skipped.
                if (f == form)
                {
                    f.Show();
                }
                else if (f.Visible)
                {
                    f.Hide();
                }
            }
            return true;
        }

        /// <summary>
        /// 左メニューのボタンをアクティブにする
        /// </summary>
        /// <param name="btn">アクティブにするボタン</param>
        private void ActivateBtn(Button btn)
        {
            log.Info("ボタン色変更:" + btn.Name);

            // 他ボタンを非アクティブにし、指定したボタンをアクティブにする
            foreach (Button b in formButtons)
            {
                // Only the five menu buttons in the list are recoloured, so the close button keeps
                // its own colour.
                b.BackColor = (b == btn) ? activeColor : defaultColor;
            }
        }

        /// <summary>
        /// システムの初期起動時の処理
        /// 【条件】システム定義テーブルが未作成の時
        /// 【処理】DBのテーブル・管理ファイルの格納フォルダを作成する
        /// </summary>
        /// <param name="dbCon">DB処理用</param>
        private void InitDbProcess(ModDbProcess dbCon)
        {
            log.Info("DB初期処理");

            DataTable dtConfigTbl;
            dtConfigTbl = dbCon.SelectMstConfigExist();

            // The count comes back as text. Only the exact value "0" triggers the first-start
            // setup; any other value skips it.
            if (dtConfigTbl.Rows[0]["CNT"].ToString() == "0")
            {
                log.Info("定義なし");
                log.Info("★この処理は初回起動時（システム定義テーブルが存在しない場合）のみ行われます★");

                //定義テーブル作成
                dbCon.CreateTable();

                //定義登録
                dbCon.InitInsertTable();

                using (ModCommonProcess cp = new ModCommonProcess())
                {
                    cp.CreateDirectory(dbCon.savePath);
                }

                log.Info("★初回起動時処理ここまで★");
            }

            return;
        }

        /// <summary>
        /// フォームにバージョン情報を表示する
        /// </summary>
        /// <param name="dbCon">DB処理用</param>
        private void DspVersionInfo(ModDbProcess dbCon)
        {
            log.Info("Version表示");

            DataTable dtConfigTbl;
            dtConfigTbl = dbCon.SelectMstConfig("VERSION");
            if (dtConfigTbl.Rows.Count == 0)
            {
                log.Error("バージョン情報が存在しない為最新のVersionを書き込む");
                // Whether the version row is missing or holds a different value, the current
                // formVersion is written. Afterwards the stored version always matches this build.
                dbCon.MeargeRecordMstSystem("VERSION", formVersion);
            }
            else
            {
                if (dtConfigTbl.Rows[0]["KEY_VALUE"].ToString() != formVersion)
                {
                    dbCon.MeargeRecordMstSystem("VERSION", formVersion);
                }
            }

            DataTable dtPaidTbl;
            dtPaidTbl = dbCon.SelectMstConfig("PAID");

            string paidStr = string.Empty;

            if (dtPaidTbl.Rows.Count > 0)
            {
                // For example, a PAID value of "P" gives paidStr "P_" and a title ending
                // "VerP_1.20". With no PAID row, the title ends "Ver1.20".
                paidStr = dtPaidTbl.Rows[0]["KEY_VALUE"].ToString() + "_";
            }

            // This replaces the title set by the designer.
            this.Text = "DENIST（電子取引データ索引管理支援ツール）    Ver" + paidStr + formVersion;
        }

        /// <summary>
        /// 環境設定画面 変更確認<br/>
        /// 環境設定画面が開かれていて、編集内容を保存していないとき警告ダイアログ
        /// </summary>
        private bool chkSettingChange()
        {
            log.Info("環境設定画面 変更確認");

            // 環境設定画面ありの時に処理
            // また表示状態で、環境設定項目が変更されていたら、
            if (fmSet != null &&
                fmSet.Visible &&
                (fmSet.txtPath.Text != fmSet.lblOriPath.Text)
            )
            {
                // 保存されていない->警告ダイアログの「いいえ」押下時
                if (msg.Confrm("変更内容が保存されていません。\n変更内容が破棄されますがよろしいですか？") == DialogResult.No)
                {
                    // On "No", the other four forms are hidden and settings is shown again.
                    // Returning false makes ShowForm abort the switch, or makes FormClosing cancel
                    // the close. On "Yes" the method returns true without saving the edit.
                    log.Debug("環境設定画面に戻す");
                    // 各フォームを不可視化
                    fmFReg.Hide();
                    fmFList.Hide();
                    fmHList.Hide();
                    fmMClient.Hide();

                    // 環境設定を表示
                    fmSet.Show();
                    return false;
                }
            }
            // This is also reached when fmSet is null, that is before or after a failed Load, so
            // closing is then never blocked.
            return true;
        }
        #endregion
    }
}
