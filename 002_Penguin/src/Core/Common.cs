/*
 * Queues log messages from any thread and writes them from one background thread into a file per
 * day. Log is a singleton created on first access: its constructor resolves and creates the log
 * directory, then starts the writer thread running Run. send adds a LogInfo to the queue while
 * holding _queueWaitObj_ and pulses it; Run waits on that same monitor, takes one entry at a time
 * and appends a timestamped line when the entry's isDisp is true and level is DEBUG or INFO.
 * changeLogFile is a separate static helper that deletes a marker file and trims the prefixed
 * files in a given directory to five.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Reflection;
using System.Threading;
using Newtonsoft.Json;
using Penguin.Core.HTTP;
using Newtonsoft.Json.Linq;
using Penguin.Data;

namespace Penguin.Core
{
    /// <summary>
    /// Log4Net風のログ出力機能を実装したクラス
    /// <seealso cref="http://logging.apache.org/log4net/#">
    /// </summary>
    public sealed class Log
    {
        /// <summary>
        /// インスタンスを保持するstatic変数
        /// </summary>
        private static Log _instance = null;

        /// <summary>
        /// static変数lockオブジェクト
        /// </summary>
        private static Object lockObj_ = new Object();

        /// <summary>
        /// Queueスレッド
        /// </summary>
        private Thread _thread = null;

        /// <summary>
        /// 出力先ファイルパス
        /// </summary>
        private string _filePath = null;

        /// <summary>
        /// ログ情報Queue待機用オブジェクト
        /// </summary>
        private Object _queueWaitObj_ = new Object();

        /// <summary>
        /// ログ情報Queue
        /// </summary>
        private Queue<LogInfo> _logInfoQueue = new Queue<LogInfo>();

        /// <summary>
        /// ログファイルプレフィックス
        /// </summary>
        private const String PREFIX_LOG_FILENAME = "logwin_";

        /// <summary>
        /// Level names a caller compares with: LOG_VERBOSE writes every message (as level
        /// DEBUG does), LOG_CORE only the main ones (as INFO does).
        /// </summary>
        public const string LOG_VERBOSE = "DEBUG";
        public const string LOG_CORE = "INFO";

        /// <summary>
        /// ログファイル出力ログレベル
        /// </summary>
        private string _logLevel = "";

        /// <summary>
        /// インスタンス取得プロパティ
        /// 初回アクセス時にインスタンスを生成する
        /// </summary>
        public static Log Instance
        {
            // Double-checked locking: the outer null test skips the lock once the instance exists,
            // and the inner test stops two threads that both saw null from each building a Log,
            // which would start a second writer thread.
            get
            {
                if (_instance == null)
                {
                    lock (lockObj_)
                    {
                        if (_instance == null)
                        {
                            _instance = new Log();
                        }
                    }

                }

                return _instance;
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// プライベートなので、通常はインスタンスの生成ができない
        /// Singletonパターンなので、インスタンスは常に1つのみ。
        /// 本クラスでは、staticプロパティからのアクセス時に初回のみ生成される。
        /// </summary>
        Log()
        {
            // ディレクトリの存在チェック後、必要なパスの作成
            _createLogDirectory();

            // スレッドの作成とスタート
            _thread = new Thread(new ThreadStart(this.Run));
            // As a background thread the writer does not keep the process alive, so entries still
            // queued when the process exits are not written.
            _thread.IsBackground = true;
            _thread.Name = "Log_Thread";
            // The thread starts only after _createLogDirectory has set _filePath, because Run
            // combines every file name with it.
            _thread.Start();
        }

        /// <summary>
        /// ログ出力レベルを取得、設定する
        /// </summary>
        public string level
        {
            get
            {
                return _logLevel;
            }
            // Run compares this value case-sensitively for each message, so a change takes effect
            // from the next dequeued entry; a value such as "debug", or the initial empty string,
            // makes Run write nothing.
            set
            {
                _logLevel = value;
            }
        }

        /// <summary>
        /// ログ出力する
        /// </summary>
        /// <param name="message">ログメッセージ</param>
        /// <param name="stackTrase">スタックトレース</param>
        public void send(string message, string stackTrase, bool isDisp)
        {
            // Enqueue and Pulse must happen while holding the monitor that Run waits on; Pulse
            // wakes the writer if it is blocked in Monitor.Wait. Run holds this lock while it
            // writes a file, so send blocks until the current write finishes.
            lock (_queueWaitObj_)
            {
                _logInfoQueue.Enqueue(new LogInfo(message, stackTrase, isDisp));
                Monitor.Pulse(_queueWaitObj_);
            } 
        }

        /// <summary>
        /// ログファイル格納用ディレクトリの作成
        /// </summary>
        private void _createLogDirectory()
        {
            //OPTLOGFILE + EXEプログラム名
            string appendPath = PREFIX_LOG_FILENAME + (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(Log).Assembly).GetName().Name;
            string parent = System.IO.Directory.GetParent(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData)).FullName;

            //OSがWIN XPの場合は・・・
            if (System.Environment.OSVersion.Version.Major < 6)
            {
                // For an OS major version below 6 the directory goes in the parent of
                // ApplicationData, otherwise in that parent's parent. With ApplicationData at
                // X\Y\Z and entry assembly App, this gives X\Y\logwin_App or X\logwin_App. Without
                // an entry assembly, the name of the assembly holding Log is used.
                _filePath = System.IO.Path.Combine(parent, appendPath);
            }
            else
            {
                _filePath = System.IO.Path.Combine(System.IO.Directory.GetParent(parent).FullName, appendPath);
            }

            //ディレクトリが存在しない場合
            if (!System.IO.Directory.Exists(_filePath))
            {
                //ディレクトリ作成
                System.IO.Directory.CreateDirectory(_filePath);
            }
        }

        /// <summary>
        /// 最終出力日付、保存ファイル数に応じて、ログファイルの切り替え、古いファイルの削除を行う
        /// </summary>
        /// <param name="path">ログファイルディレクトリのパス</param>
        public static void changeLogFile(string path)
        {
            // Deletes the marker file inside path if it exists, and does not create it again.
            // Files whose names start with logwin_ are then trimmed to the last five, in the order
            // Directory.GetFiles returns them: with 8 matches, the entries at indices 0 to 2 are
            // deleted.
            string lastDate = path + "//log_latestdate.txt";
            #region 最新ファイル格納ファイルが存在する場合は、削除する
            //最新ファイル格納ファイルが存在する場合は、削除する
            if (System.IO.File.Exists(lastDate))
            {
                System.IO.File.Delete(lastDate);
            }
            #endregion

            #region 保存ファイル数が超えている場合
            //ログファイル取得
            string[] fileInfos = System.IO.Directory.GetFiles(path, PREFIX_LOG_FILENAME + "*");
            //ファイル数が超えている場合
            if (fileInfos.Length > 5)
            {
                //古い5つ以上のファイルを削除する
                for (int index = 0; index < fileInfos.Length - 5; ++index)
                {
                    //削除
                    System.IO.File.Delete(fileInfos[index]);
                }
            }
            #endregion
        }

        /// <summary>
        /// スレッドで実行する処理
        /// 無限ループであり、LogInfo型のQueueにデータが存在した場合は、うまく処理ができなくなる場合がある
        /// なので、スレッドセーフにしておく
        /// </summary>
        private void Run()
        {
            // The writer thread uses ja-JP culture whatever the caller's culture is.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");

            // スレッドセーフ
            lock (_queueWaitObj_)
            {
                // The lock is held for the thread's whole life. Monitor.Wait is the only point
                // where it is released, and that release is what lets send acquire it.
                while (true)
                {
                    // Logキューが0件の場合は、開放し、パルスが飛んできたら処理開始
                    while (_logInfoQueue.Count == 0)
                    {
                        // Wait sits inside a while loop, so a wake-up that finds the queue empty
                        // goes back to waiting instead of calling Dequeue on an empty queue, which
                        // would throw.
                        Monitor.Wait(_queueWaitObj_);
                    }

                    // Logキューにデータが存在する(>= 1)場合
                    LogInfo logInfo = _logInfoQueue.Dequeue();
                    // Any exception from the write, such as an IO error on the log file, is
                    // swallowed so the loop and the thread keep running; only that entry is lost.
                    try
                    {
                        // 外部からの分析処理実行用。表示フラグが立っており、ログレベルがセットされているか
                        if (logInfo.isDisp == true)
                        {
                            // 詳細ログが出力されており、DEBUG,INFOの場合
                            if (this.level.Equals("DEBUG")  || this.level.Equals("INFO"))
                            {
                                // There is one file per local calendar day: logwin_ followed by
                                // yyyyMMdd and .log, so the first message after midnight goes to a
                                // new file.
                                string filename = "logwin_" + DateTime.Now.ToString("yyyyMMdd") + ".log";
                                string filePath = System.IO.Path.Combine(_filePath, filename);
                                // Each line holds the local time as yyyy/MM/dd HH:mm:ss, two
                                // spaces, then the message; stackTrase is not written.
                                string writeInfo = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "  " + logInfo.message;

                                #region ログファイル格納先に同日のログファイルが存在する場合
                                // An existing file for the day is opened for appending; otherwise
                                // the false flag below creates the file.
                                if (System.IO.File.Exists(filePath))
                                {
                                    // ファイルに書き込む
                                    using (System.IO.StreamWriter SW = new System.IO.StreamWriter(filePath, true))
                                    {
                                        SW.WriteLine(writeInfo);
                                        SW.Close();
                                    }
                                }
                                #endregion

                                #region ログファイル格納先に同日のログファイルが存在しない場合
                                else
                                {
                                    //新規にファイルを作成
                                    using (System.IO.StreamWriter SW = new System.IO.StreamWriter(filePath, false))
                                    {
                                        SW.WriteLine(writeInfo);
                                        SW.Close();
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    catch
                    {
                        // do nothing
                    }
                }
            }




        }
    }

    /// <summary>
    /// ログ情報格納用クラス
    /// </summary>
    class LogInfo
    {
        /// <summary>
        /// Holds one queued entry. Run reads only message and isDisp, and it takes entries whose
        /// isDisp is false off the queue and drops them.
        /// </summary>
        private string _message;
        private string _stackTrase;
        private bool _isDisp;

        /// <summary>
        /// default constructor
        /// </summary>
        public LogInfo()
            : this(string.Empty, string.Empty, false)
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        public LogInfo(string message, string stackTrase, bool isDisp)
        {
            _message = message;
            _stackTrase = stackTrase;
            _isDisp = isDisp;
        }

        public string message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        public string stackTrase
        {
            get
            {
                return _stackTrase;
            }
            set
            {
                _stackTrase = value;
            }
        }

        public bool isDisp
        {
            get
            {
                return _isDisp;
            }
            set
            {
                _isDisp = value;
            }
        }

    }
}
