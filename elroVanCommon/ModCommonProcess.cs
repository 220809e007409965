/*
 * Provides shared helpers for a Windows Forms app. Settings are read from a config table through
 * ModDbProcess: the save folder, the closing month and the next transaction id. Attached files are
 * copied, renamed or deleted on disk. Timestamped preview copies go into a relative temp folder,
 * and the date range of the current fiscal year is filled into two date pickers. Each
 * database-backed method opens and disposes its own ModDbProcess, so only the logger and temp path
 * are shared. DirectoryDelete clears the preview copies made by PreviewFileCopy, skipping any that
 * IsFileLocked reports as still open, and leaves subfolders alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace elroVanCommon
{
    /// <summary>
    /// Dispose releases nothing, so a using block around this class frees no resources.
    /// </summary>
    public class ModCommonProcess : IDisposable
    {
        /// <summary>
        /// ログクラスを保持する変数
        /// </summary>
        private ModLogger log = ModLogger.GetInstance("");

        // プレビュー用一時ファイル格納場所
        private readonly string tempPath = "./temp/";

        /// <summary>
        /// ModCommonProcess 終了時の(ファイナライズ)処理を行います。
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// 保存用フォルダの作成
        /// </summary>
        public void CreateDirectory(string directoryPath)
        {
            // Directory.CreateDirectory also creates missing parent folders and does nothing for
            // an existing folder, so this check mainly keeps the log entry to real creations.
            if (!Directory.Exists(directoryPath))
            {
                log.Info("フォルダ作成");
                Directory.CreateDirectory(directoryPath);
            }
        }

        /// <summary>
        /// 保存パスの取得
        /// </summary>
        /// <returns>保存パス</returns>
        public string GetSavePath()
        {
            log.Info("保存パス取得（システム定義）");
            string savePath = string.Empty;
            using (ModDbProcess db = new ModDbProcess())
            {
                // 保存パス格納変数
                var saveKeyValue = db.SelectMstConfig("SAVE_PATH");
                // With no SAVE_PATH row, the absolute form of the default is stored, but this call
                // returns db.savePath unchanged, so a relative default can differ in form from
                // what later calls read back.
                if (saveKeyValue.Rows.Count == 0)
                {
                    // パスが無ければDefを保存場所として登録（上書き）
                    savePath = db.savePath;
                    db.MeargeRecordMstSystem("SAVE_PATH", Path.GetFullPath(savePath));
                    // 初回のみ保存場所をDefと同様に作成
                    CreateDirectory(savePath);
                }
                else
                {
                    // The stored path is returned without creating the folder, so it may not exist
                    // on disk.
                    savePath = saveKeyValue.Rows[0]["KEY_VALUE"].ToString();
                }
            }

            return savePath;
        }

        /// <summary>
        /// 決算月の取得
        /// </summary>
        /// <returns>決算月</returns>
        public string GetAccountClosingMonth()
        {
            log.Info("決算月取得（システム定義）");
            string acMonth = string.Empty;
            using (ModDbProcess db = new ModDbProcess())
            {
                // 決算月格納変数
                var acMonthKeyValue = db.SelectMstConfig("AC_MON");
                // On the first call, "12" is stored and returned. Later calls return the stored month.
                if (acMonthKeyValue.Rows.Count == 0)
                {
                    // 決算月が無ければデフォルトで12月に
                    acMonth = db.acMonthDef.ToString();
                    // Writing the default back means later calls and SetACMonthRange read the same
                    // month instead of falling back each time.
                    db.MeargeRecordMstSystem("AC_MON", acMonth);
                }
                else
                {
                    acMonth = acMonthKeyValue.Rows[0]["KEY_VALUE"].ToString();
                }
            }

            return acMonth;
        }

        /// <summary>
        /// ファイルが使用中かのチェック
        /// </summary>
        /// <param name="path">チェック対象ファイルのファイルパス</param>
        /// <returns>使用中か（true:使用中）</returns>
        public bool IsFileLocked(string path)
        {
            log.Info("ファイルロックチェック");
            FileStream fs = null;

            try
            {
                // FileShare.None fails while any other handle on the file is open. Any exception
                // is treated as locked, including a missing file or denied access, so a
                // nonexistent path returns true.
                fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch
            {
                return true;
            }
            finally
            {
                if (fs != null)
                {
                    // Closing the probe stream keeps this check from leaving its own lock on the
                    // file.
                    fs.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// ファイル保存(登録用)
        /// </summary>
        /// <param name="upFile">保存対象ファイルのファイルパス</param>
        /// <param name="fileName">表示ファイル名</param>
        /// <param name="path">保存場所のファイルパス</param>
        public void FileSaveRegist(string upFile, string fileName, string path)
        {
            log.Info("ファイル操作(新規用)");
            FileInfo fi = new FileInfo(upFile);
            // The target is built by plain concatenation, so path must end with a separator, e.g.
            // "C:\save\" + "a.pdf". An existing file of that name is overwritten.
            fi.CopyTo(path + fileName, true);
        }

        /// <summary>
        /// ファイル保存(更新用)
        /// </summary>
        /// <param name="upFile">保存対象ファイルのファイルパス</param>
        /// <param name="fileName">新ファイル名</param>
        /// <param name="orignalFile">保存済旧ファイル名</param>
        /// <param name="path">保存場所のファイルパス</param>
        public void FileSaveUpdate(string upFile, string fileName, string orignalFile, string path)
        {
            log.Info("ファイル操作(更新用)");
            // A non-blank upFile means a new file replaces the stored one. A blank upFile means
            // only the stored file is renamed from orignalFile to fileName.
            if (!string.IsNullOrWhiteSpace(upFile))
            {
                // 新規ファイルをコピー
                FileInfo fi = new FileInfo(upFile);
                fi.CopyTo(path + fileName, true);

                // When the names match, the overwriting copy has already replaced the old file,
                // and deleting it here would remove the new one.
                if (fileName != orignalFile)
                {
                    // 旧ファイル削除
                    FileInfo deleteFile = new FileInfo(path + orignalFile);
                    if (deleteFile.Exists)
                    {
                        deleteFile.Delete();
                    }
                    else
                    {
                        log.Info("ファイルが存在しない為未削除：" + deleteFile);
                    }
                }
            }
            else
            {
                // リネーム
                File.Move(path + orignalFile, path + fileName);
            }
        }

        /// <summary>
        /// ファイル削除
        /// </summary>
        /// <param name="targetFile">削除対象ファイルのファイルパス</param>
        public void FileDelete(string targetFile)
        {
            log.Info("ファイル操作(削除)");
            // A blank path is ignored without logging, and a missing file is only logged, so
            // neither case throws.
            if (!string.IsNullOrWhiteSpace(targetFile))
            {
                FileInfo targetDeleteFile = new FileInfo(targetFile);
                if (targetDeleteFile.Exists)
                {
                    targetDeleteFile.Delete();
                }
                else
                {
                    log.Info("ファイルが存在しない為未削除：" + targetFile);
                }
            }
        }

        /// <summary>
        /// ファイルコピー(プレビュー時)
        /// ※プレビューが開きっぱなしだとロックが掛かる為、一時ファイルを作成する。
        /// </summary>
        /// <param name="upFile">コピー対象ファイルのファイルパス</param>
        /// <returns>保存先パス</returns>
        public string PreviewFileCopy(string upFile)
        {
            log.Info("ファイル操作(プレビュー時)");
            // tempPath is relative, so the folder is resolved against the current working
            // directory.
            CreateDirectory(tempPath);
            System.DateTime dt = System.DateTime.Now;

            FileInfo fi = new FileInfo(upFile);
            // invoice.pdf becomes "./temp/プレビュー - invoice_<yyyyMMddHHmmss>.pdf". Two previews of
            // the same name within one second share a target, and the later copy overwrites the
            // earlier.
            var saveFile = tempPath + "プレビュー - " + Path.GetFileNameWithoutExtension(fi.Name) + "_" + dt.ToString("yyyyMMddHHmmss") + fi.Extension;
            fi.CopyTo(saveFile, true);
            return saveFile;
        }

        /// <summary>
        /// プレビュー一時ファイルの削除
        /// </summary>
        public void DirectoryDelete()
        {
            // ディレクトリの絶対パスを知る
            var dirPath = Path.GetFullPath(tempPath);

            // パスが存在しない場合は抜ける
            if (!Directory.Exists(Path.GetFullPath(dirPath)))
            {
                return;
            }

            //すべてのファイルを削除
            foreach (var f in Directory.GetFiles(dirPath))
            {
                //使用中でなければ
                if (!IsFileLocked(f))
                {
                    //読み取り専用属性があれば、読み取り専用属性を解除
                    File.SetAttributes(f, FileAttributes.Normal);
                    //ファイルを削除する
                    File.Delete(f);
                }
            }
        }

        /// <summary>
        /// 取引IDの取得
        /// </summary>
        /// <returns>取引ID</returns>
        public string GetNewFormId()
        {
            log.Info("最新取引ID取得");
            string newFormId = string.Empty;
            using (ModDbProcess db = new ModDbProcess())
            {
                // 最新取引ID格納変数
                var newFormidKeyValue = db.SelectNewFormId();
                if (newFormidKeyValue.Rows.Count > 0)
                {
                    // An empty NEW_FORM_ID, such as DBNull from an aggregate over no rows (its
                    // ToString is empty), falls back to "1". Any other value is returned as text
                    // without conversion.
                    newFormId = newFormidKeyValue.Rows[0]["NEW_FORM_ID"].ToString() == string.Empty ? "1" : newFormidKeyValue.Rows[0]["NEW_FORM_ID"].ToString();
                }
                else
                {
                    newFormId = "1";
                    log.Info("最新取引IDが取得出来ない為初期値'1'とする");
                }
            }

            return newFormId;
        }

        /// <summary>
        /// 文字列に含まれる数字の抽出
        /// </summary>
        /// <param name="str">対象文字列</param>
        /// <returns>抽出数字</returns>
        public string getNumber(string str)
        {
            List<string> num = new List<string>();

            // A null str throws here. Each character is tested on its own, so "A-12b3" yields
            // "123". Full-width digits do not match [0-9] and are dropped.
            for (int i = 0; i < str.Length; i++)
            {
                // i番目の文字を取得する。
                string ch = str.Substring(i, 1);

                if (Regex.IsMatch(ch, @"^[0-9]+$"))   //文字が0～9の間
                {
                    num.Add(ch);
                }
            }

            return string.Join(string.Empty, num);
        }

        /// <summary>
        /// 決算月のFrom・Toを指定
        /// </summary>
        /// <param name="dtpFrom">対象期間(FROM)</param>
        /// <param name="dtpTo">対象期間(TO)</param>
        public void SetACMonthRange(DateTimePicker dtpFrom, DateTimePicker dtpTo)
        {
            using (ModDbProcess db = new ModDbProcess())
            {
                var acMonth = db.acMonthDef;

                // 指定月の検索
                var acMonthKeyValue = db.SelectMstConfig("AC_MON");
                // A missing or blank setting keeps db.acMonthDef. A non-numeric value makes
                // int.Parse throw.
                if (acMonthKeyValue.Rows.Count > 0 && !string.IsNullOrWhiteSpace(acMonthKeyValue.Rows[0]["KEY_VALUE"].ToString()))
                {
                    acMonth = int.Parse(acMonthKeyValue.Rows[0]["KEY_VALUE"].ToString());
                }

                // 現在日取得
                var nowDt = DateTime.Now;
                // The range is the 12 months ending in the closing month that falls in or after
                // the current month. With closing month 3 and current month 5, the first branch
                // gives April 1 this year to March 31 next year. With current month 2 or 3, the
                // else branch gives April 1 last year to March 31 this year.
                int year = nowDt.Year;
                int month = nowDt.Month;
                DateTime from;
                DateTime to;

                // 決算月が現在月より前か後かで取得方法が異なる
                if (acMonth < month)
                {
                    // 年数がまたがらない日付
                    from = new DateTime(year, acMonth + 1, 1);
                    // 年数がまたがる日付
                    to = new DateTime(year + 1, acMonth, DateTime.DaysInMonth(year + 1, acMonth));
                }
                else
                {
                    // Closing month 12 needs its own case because acMonth + 1 would be 13, and the
                    // year is simply January 1 to December 31 of the current year. A month outside
                    // 1 to 12 makes a DateTime constructor throw.
                    if (acMonth == 12)
                    {
                        // 年数がまたがらない日付
                        from = new DateTime(year, 1, 1);
                    }
                    else
                    {
                        // 年数がまたがる日付
                        from = new DateTime(year - 1, acMonth + 1, 1);
                    }
                    // 年数がまたがらない日付
                    to = new DateTime(year, acMonth, DateTime.DaysInMonth(year, acMonth));
                }

                // Assigning a value outside a picker's MinDate/MaxDate throws. Each assignment
                // raises that picker's ValueChanged, with the from picker updated first.
                dtpFrom.Value = from;
                dtpTo.Value = to;
            }
        }
    }
}
