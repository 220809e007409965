/*
 * Wraps one SQLite connection to elroVan.db for a single unit of work: the constructor opens it
 * and Dispose closes it, so callers use it in a using block. Each public method builds SQL with
 * positional parameters @p0, @p1 and so on, then goes through Select (filled into a DataTable) or
 * Execute (no result). Dates are stored as text in a fixed yyyy/MM/dd form, so comparing the
 * strings orders them as dates. The methods cover table creation, the MST_CONFIG key/value
 * settings, the client master, form records, and history rows copied from the form records.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;

namespace elroVanCommon
{
    /// <summary>
    /// DB処理用クラスです。（SQLite：カレントフォルダの elroVan.db）
    /// </summary>
    public class ModDbProcess : IDisposable
    {
        /// <summary>
        /// ログクラスを保持する変数
        /// </summary>
        private ModLogger log = ModLogger.GetInstance("");

        // DBファイル
        private readonly string dbFile = "./elroVan.db";

        /// <summary>
        /// 保存場所（デフォルト）
        /// </summary>
        public readonly string savePath = "./data/";

        /// <summary>
        /// 決算月（デフォルト）
        /// </summary>
        public readonly int acMonthDef = 12;

        /// <summary>
        /// Opened in the constructor and used by every method until Dispose.
        /// </summary>
        private SqliteConnection con;

        /// <summary>
        /// DBへ接続します。
        /// </summary>
        public ModDbProcess()
        {
            // The relative path is resolved against the process's current directory, not the
            // executable's folder.
            con = new SqliteConnection("Data Source=" + dbFile);
            con.Open();
        }

        /// <summary>
        /// DB接続を閉じます。
        /// </summary>
        public void Dispose()
        {
            con.Dispose();
        }

        #region 共通
        /// <summary>
        /// SQLを実行します。パラメータは順に @p0, @p1 ... となります。
        /// </summary>
        private SqliteCommand Command(string sql, object[] prms)
        {
            // Parameters are named by array index, not by where they appear in the SQL, so the
            // argument order must match the @p numbers. A null becomes DBNull.Value, which the
            // "@pN IS NULL" filters rely on.
            log.Debug("SQL:" + sql);
            SqliteCommand cmd = new SqliteCommand(sql, con);
            for (int i = 0; i < prms.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, prms[i] ?? DBNull.Value);
            }
            return cmd;
        }

        private DataTable Select(string sql, params object[] prms)
        {
            DataTable dt = new DataTable();
            using (SqliteCommand cmd = Command(sql, prms))
            using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
            {
                // The adapter fills the table, and the table remains usable after the command and
                // adapter are disposed.
                da.Fill(dt);
            }
            return dt;
        }

        private void Execute(string sql, params object[] prms)
        {
            using (SqliteCommand cmd = Command(sql, prms))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 日付をDB格納形式（yyyy/MM/dd）にします。
        /// </summary>
        private string ToDbDate(DateTime dt, string format = "yyyy/MM/dd")
        {
            // The invariant culture keeps "/" as the separator, and the zero-padded fixed width
            // lets string BETWEEN compare dates correctly.
            return dt.ToString(format, CultureInfo.InvariantCulture);
        }
        #endregion

        #region システム定義
        /// <summary>
        /// システム定義テーブルの存在数（CNT）
        /// </summary>
        public DataTable SelectMstConfigExist()
        {
            // The CNT column is 0 when MST_CONFIG does not exist and 1 when it does.
            return Select("SELECT COUNT(*) AS CNT FROM sqlite_master WHERE type = 'table' AND name = 'MST_CONFIG'");
        }

        /// <summary>
        /// テーブル作成
        /// </summary>
        public void CreateTable()
        {
            log.Info("テーブル作成");
            // IF NOT EXISTS means repeat calls leave existing tables and rows untouched.
            Execute("CREATE TABLE IF NOT EXISTS MST_CONFIG (KEY_NAME TEXT PRIMARY KEY, KEY_VALUE TEXT)");
            Execute("CREATE TABLE IF NOT EXISTS MST_CLIENT (CLIENT_ID INTEGER PRIMARY KEY AUTOINCREMENT, CLIENT_NAME TEXT)");
            // FORM_ID has no AUTOINCREMENT, so callers supply it, for example from
            // SelectNewFormId.
            Execute("CREATE TABLE IF NOT EXISTS TRN_FORM (FORM_ID INTEGER PRIMARY KEY, TRADE_DATE TEXT, CLIENT_ID INTEGER,"
                + " AMOUNT INTEGER, FILE_NAME TEXT, SAVE_PATH TEXT, REG_DATE TEXT)");
            Execute("CREATE TABLE IF NOT EXISTS TRN_HISTORY (HISTORY_ID INTEGER PRIMARY KEY AUTOINCREMENT, OPE_DATE TEXT,"
                + " OPE_KIND TEXT, FORM_ID INTEGER, TRADE_DATE TEXT, CLIENT_NAME TEXT, AMOUNT INTEGER, FILE_NAME TEXT)");
        }

        /// <summary>
        /// 初期定義登録（保存場所・決算月）
        /// </summary>
        public void InitInsertTable()
        {
            log.Info("初期定義登録");
            // The default "./data/" is resolved to an absolute path against the current directory
            // before it is stored.
            MeargeRecordMstSystem("SAVE_PATH", Path.GetFullPath(savePath));
            MeargeRecordMstSystem("AC_MON", acMonthDef.ToString());
        }

        /// <summary>
        /// システム定義の取得（KEY_VALUE）
        /// </summary>
        public DataTable SelectMstConfig(string key)
        {
            // Returns zero rows when the key is absent.
            return Select("SELECT KEY_VALUE FROM MST_CONFIG WHERE KEY_NAME = @p0", key);
        }

        /// <summary>
        /// システム定義の登録（存在すれば上書き）
        /// </summary>
        public void MeargeRecordMstSystem(string key, string value)
        {
            // KEY_NAME is the primary key, so writing the same key again replaces the existing row
            // instead of adding a second one.
            Execute("INSERT OR REPLACE INTO MST_CONFIG (KEY_NAME, KEY_VALUE) VALUES (@p0, @p1)", key, value);
        }
        #endregion

        #region 取引先マスタ
        public DataTable SelectMstClient()
        {
            return Select("SELECT CLIENT_ID, CLIENT_NAME FROM MST_CLIENT ORDER BY CLIENT_ID");
        }

        public void InsertMstClient(string name)
        {
            // CLIENT_ID is assigned by AUTOINCREMENT, so the IDs of deleted clients are not
            // reused.
            Execute("INSERT INTO MST_CLIENT (CLIENT_NAME) VALUES (@p0)", name);
        }

        public void UpdateMstClient(object clientId, string name)
        {
            // @p0 is the ID and @p1 is the name, following the argument order rather than their
            // order in the SQL.
            Execute("UPDATE MST_CLIENT SET CLIENT_NAME = @p1 WHERE CLIENT_ID = @p0", clientId, name);
        }

        public void DeleteMstClient(object clientId)
        {
            // Form rows that still reference this ID are kept, and their CLIENT_NAME then comes
            // back null through the LEFT JOIN.
            Execute("DELETE FROM MST_CLIENT WHERE CLIENT_ID = @p0", clientId);
        }
        #endregion

        #region 取引データ
        /// <summary>
        /// 最新取引ID（NEW_FORM_ID：データなしは空）
        /// </summary>
        public DataTable SelectNewFormId()
        {
            // When the maximum is 41 the result is 42; an empty table gives MAX NULL, so
            // NEW_FORM_ID is DBNull.
            return Select("SELECT MAX(FORM_ID) + 1 AS NEW_FORM_ID FROM TRN_FORM");
        }

        /// <summary>
        /// 取引データ検索（取引先・金額はDBNullで条件なし）
        /// </summary>
        public DataTable SelectTrnForm(DateTime from, DateTime to, object clientId, object amountFrom, object amountTo)
        {
            // Each optional filter turns off when its argument is null or DBNull. For example,
            // amountFrom 1000 with amountTo null keeps only AMOUNT >= 1000. The date bounds are
            // inclusive.
            return Select("SELECT F.FORM_ID, F.TRADE_DATE, C.CLIENT_NAME, F.AMOUNT, F.FILE_NAME, F.CLIENT_ID, F.SAVE_PATH"
                + " FROM TRN_FORM F LEFT JOIN MST_CLIENT C ON C.CLIENT_ID = F.CLIENT_ID"
                + " WHERE F.TRADE_DATE BETWEEN @p0 AND @p1 AND (@p2 IS NULL OR F.CLIENT_ID = @p2)"
                + " AND (@p3 IS NULL OR F.AMOUNT >= @p3) AND (@p4 IS NULL OR F.AMOUNT <= @p4)"
                + " ORDER BY F.TRADE_DATE, F.FORM_ID",
                ToDbDate(from), ToDbDate(to), clientId, amountFrom, amountTo);
        }

        public void InsertTrnForm(string formId, DateTime tradeDate, object clientId, long amount, string fileName, string path)
        {
            // REG_DATE records the time of insertion, including the time of day.
            Execute("INSERT INTO TRN_FORM (FORM_ID, TRADE_DATE, CLIENT_ID, AMOUNT, FILE_NAME, SAVE_PATH, REG_DATE)"
                + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                formId, ToDbDate(tradeDate), clientId, amount, fileName, path, ToDbDate(DateTime.Now, "yyyy/MM/dd HH:mm:ss"));
        }

        public void UpdateTrnForm(string formId, DateTime tradeDate, object clientId, long amount, string fileName)
        {
            // SAVE_PATH and REG_DATE keep the values set at insert.
            Execute("UPDATE TRN_FORM SET TRADE_DATE = @p1, CLIENT_ID = @p2, AMOUNT = @p3, FILE_NAME = @p4 WHERE FORM_ID = @p0",
                formId, ToDbDate(tradeDate), clientId, amount, fileName);
        }

        public void DeleteTrnForm(object formId)
        {
            Execute("DELETE FROM TRN_FORM WHERE FORM_ID = @p0", formId);
        }
        #endregion

        #region 履歴
        /// <summary>
        /// 履歴登録（その時点の取引データを複写）
        /// </summary>
        /// <param name="opeKind">登録・更新・削除</param>
        public void InsertTrnHistory(string opeKind, object formId)
        {
            // Copies the form row as it stands now, so it must run after the form is inserted and
            // before it is deleted; if no row matches, nothing is inserted. The client name is
            // copied, so renaming a client later does not change the history.
            Execute("INSERT INTO TRN_HISTORY (OPE_DATE, OPE_KIND, FORM_ID, TRADE_DATE, CLIENT_NAME, AMOUNT, FILE_NAME)"
                + " SELECT @p0, @p1, F.FORM_ID, F.TRADE_DATE, C.CLIENT_NAME, F.AMOUNT, F.FILE_NAME"
                + " FROM TRN_FORM F LEFT JOIN MST_CLIENT C ON C.CLIENT_ID = F.CLIENT_ID WHERE F.FORM_ID = @p2",
                ToDbDate(DateTime.Now, "yyyy/MM/dd HH:mm:ss"), opeKind, formId);
        }

        /// <summary>
        /// 履歴検索（操作日の期間、新しい順）
        /// </summary>
        public DataTable SelectTrnHistory(DateTime from, DateTime to)
        {
            // The first 10 characters of OPE_DATE are its date part, so the whole "to" day is
            // included. HISTORY_ID DESC puts the newest rows first, and the column order matches
            // the headers set in FmHistoryList.
            return Select("SELECT OPE_DATE, OPE_KIND, FORM_ID, TRADE_DATE, CLIENT_NAME, AMOUNT, FILE_NAME FROM TRN_HISTORY"
                + " WHERE substr(OPE_DATE, 1, 10) BETWEEN @p0 AND @p1 ORDER BY HISTORY_ID DESC",
                ToDbDate(from), ToDbDate(to));
        }
        #endregion
    }
}
