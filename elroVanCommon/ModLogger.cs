/*
 * Writes timestamped log lines to one shared UTF-8 file under ./logs, through a single
 * process-wide instance handed out by GetInstance. Each level method compares its enum ordinal
 * with logLevel, and Out formats the line and appends it under a lock. Once the file grows past
 * logfileMaxsize, Out moves it to a single _OLD backup and opens a fresh file. The display name is
 * static state that every caller shares.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace elroVanCommon
{
    /// <summary>
    /// ロギング用クラスです。
    /// </summary>
    public class ModLogger
    {
        // 単一化保証用
        static private ModLogger singleton = null;

        private StreamWriter stream;

        /// <summary>
        /// Every caller shares this value, so later lines from all callers carry the most recently
        /// set name.
        /// </summary>
        private static string displayName;

        /// <summary>
        /// The ordinals run from ERROR=0 to DEBUG=3, and a level is logged when its ordinal is at
        /// most logLevel.
        /// </summary>
        enum LogLevel { ERROR, WARN , INFO, DEBUG}

        /// <summary>
        /// ログクラスのインスタンスを生成します。
        /// </summary>
        /// <param name="dspName">ログ出力時に表示する名称</param>
        /// <returns>ログクラスのインスタンス</returns>
        static public ModLogger GetInstance(string dspName)
        {
            // A null or blank name keeps the previous display name, while any other name replaces
            // it for every caller.
            if (!string.IsNullOrWhiteSpace(dspName)) { displayName = dspName; }

            if (singleton == null) { singleton = new ModLogger(); }

            return singleton;
        }

        private readonly string logdirPath   = @"./logs/";
        private readonly string logfileName = @"elroVan";
        /// <summary>
        /// This is parsed on each call. With 3, every level from ERROR (0) to DEBUG (3) passes, and
        /// 1 would pass only ERROR and WARN.
        /// </summary>
        public readonly string logLevel = @"3";
        private readonly string isLogfile = @"True";
        /// <summary>
        /// This is the size limit in bytes, checked against the file length after each write.
        /// </summary>
        private readonly string logfileMaxsize = @"2097152";
        private string logFilePathName = string.Empty;

        private readonly object lockObj = new object();

        public string fID = String.Empty;

        private ModLogger()
        {
            // The path is relative, so the log folder is resolved against the process's current
            // directory.
            logFilePathName = logdirPath + logfileName + @".log";

            // 指定したパス上にロギング用ファイルを作成
            CreateLogfile(new FileInfo(logFilePathName));
        }

        /// <summary>
        /// エラーログを出力します。
        /// </summary>
        /// <param name="msg">ログメッセージ</param>
        public void Error(string msg)
        {
            if ((int)LogLevel.ERROR <= Convert.ToInt32(logLevel))
                Out(LogLevel.ERROR, msg);
        }

        /// <summary>
        /// Logs the exception message followed by its stack trace on the next line.
        /// </summary>
        public void Error(Exception ex)
        {
            if ((int)LogLevel.ERROR <= Convert.ToInt32(logLevel))
                Out(LogLevel.ERROR, ex.Message + Environment.NewLine + ex.StackTrace);
        }

        /// <summary>
        /// 警告ログを出力します。
        /// </summary>
        /// <param name="msg">ログメッセージ</param>
        public void Warn(string msg)
        {
            if ((int)LogLevel.WARN <= Convert.ToInt32(logLevel))
                Out(LogLevel.WARN, msg);
        }

        /// <summary>
        /// 通知ログを出力します。
        /// </summary>
        /// <param name="msg">ログメッセージ</param>
        public void Info(string msg)
        {
            if ((int)LogLevel.INFO <= Convert.ToInt32(logLevel))
                Out(LogLevel.INFO, msg);
        }

        /// <summary>
        /// デバッグログを出力します。
        /// </summary>
        /// <param name="msg">ログメッセージ</param>
        public void Debug(string msg)
        {
            if ((int)LogLevel.DEBUG <= Convert.ToInt32(logLevel))
                Out(LogLevel.DEBUG, msg);
        }

        /// <summary>
        /// 指定したログレベルでログメッセージを出力します。
        /// </summary>
        /// <param name="level">ログレベル</param>
        /// <param name="msg">ログメッセージ</param>
        private void Out(LogLevel level, string msg)
        {
            if ( Convert.ToBoolean(isLogfile) )
            {
                int    t_threadId  = Thread.CurrentThread.ManagedThreadId;
                // Lines look like [yyyy-MM-dd HH:mm:ss.fff][thread id][LEVEL][display name]
                // message. The timestamp is taken before the lock, so lines from different threads
                // can land slightly out of time order.
                string logMessage = string.Format("[{0}][{1}][{2}][{3}] {4}" , 
                                                  DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                                                  t_threadId,
                                                  level.ToString(),
                                                  displayName,
                                                  msg);
                // The lock keeps each write, size check and rotation together, so no thread writes
                // to a stream that another thread has just closed.
                lock (lockObj)
                {
                    // ログメッセージの出力
                    stream.WriteLine(logMessage);

                    // ロギング用ファイルが一定のサイズを超えていたら退避
                    var logFile = new FileInfo(logFilePathName);

                    // Because of AutoFlush, the length already counts the new line. A file of
                    // 2097153 bytes triggers rotation.
                    if (Convert.ToInt64(logfileMaxsize) < logFile.Length)
                        RotateLogFile();
                }
            }
        }

        /// <summary>
        /// ロギング用ファイルを作成します(既に存在する場合は何もしません)
        /// </summary>
        /// <param name="logFile">ロギング出力定義</param>
        private void CreateLogfile(FileInfo logFile)
        {
            if (!Directory.Exists(logFile.DirectoryName))
                Directory.CreateDirectory(logFile.DirectoryName);

            // Append mode keeps an existing log's contents across restarts, and AutoFlush writes
            // each line at once, which the size check in Out relies on.
            stream = new StreamWriter(logFile.FullName, true, Encoding.UTF8)
            {
                AutoFlush = true
            };
        }

        /// <summary>
        /// ロギング用ファイルを退避し、新しいロギング用ファイルを作成します。
        /// </summary>
        private void RotateLogFile()
        {
            // The writer has to be closed first, because it holds the file open and the move needs
            // the file free.
            stream.Close();

            // Only one older file is kept, and each rotation replaces it.
            string destFileName = logdirPath + logfileName + @"_OLD.log";

            // 一世代前のファイルが既に存在していたら削除しておく
            File.Delete(destFileName);

            // 現在のファイルを待避
            File.Move(logFilePathName, destFileName);

            // 新しくロギング用ファイルを作成
            CreateLogfile(new FileInfo(logFilePathName));
        }
    }
}
