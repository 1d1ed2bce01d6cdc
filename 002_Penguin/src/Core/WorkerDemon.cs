using System.ComponentModel;
using System.Globalization;
using System.Threading;
namespace Penguin.Core
{
    /// <summary>
    /// デーモンオブジェクトを表す。
    /// </summary>
    public class WorkerDemon
    {
        /// <summary>
        /// 外部に登録したいイベント
        /// </summary>
        public DemonEventHandler demonEventHandler;

        /// <summary>
        /// コールバック関数
        /// </summary>
        public DemonCallback demonCallback;

        /// <summary>
        /// デーモン用BackgroundWorker
        /// </summary>
        protected BackgroundWorker backgroundWorker;


        /// <summary>
        /// Constructor
        /// </summary>
        public WorkerDemon(DemonEventHandler eve, DemonCallback cb)
        {
            // Either delegate may be null; each is checked before it is invoked.
            demonEventHandler = eve;

            demonCallback= cb;

            /*Backgroundworkerの設定*/
            backgroundWorker = new BackgroundWorker();
            //２つ設定しないとデーモンにならない--Start--
            backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            // The completed event fires on the creating thread's synchronization context when
            // there is one, otherwise on a pool thread.
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            //２つ設定しないとデーモンにならない--End--

            backgroundWorker.WorkerSupportsCancellation = true;

            /*Backgroundworkerの設定*/
        }

        public void RunWorkAsync()
        {
            // BackgroundWorker throws InvalidOperationException if this is called while a run is
            // still busy; isBusy can be checked first.
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// ワーカースレッド側の処理。
        //  このメソッドは他のスレッド上で動いているので、
        //  例えこのメソッドが呼ばれた後であっても
        //　メインスレッド上のデータを操作してはいけない。
        /// </summary>
        public void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The pool thread's culture is set to ja-JP so formatting inside the handler matches
            // the log thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");

            if (demonEventHandler != null)
            {
                // An exception from the handler is caught by BackgroundWorker and placed in the
                // completed event's Error. The completed handler logs it instead of invoking the callback.
                demonEventHandler();
            }
        }// backgroundWorker_DoWork メソッド 

        /// <summary>
        /// ワーカースレッド側の処理が完了時呼ばれる。
        /// </summary>
        public void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Log.Instance.send(e.Error.ToString(), e.Error.StackTrace, true);
                return;
            }
            if (demonCallback != null)
            {
                demonCallback(); 
            }

        }// backgroundWorker_RunWorkerCompleted メソッド

        /// <summary>
        /// バックグラウンド処理の中断を行う。
        /// </summary>
        public void cancelAsync()
        {
            // This only sets CancellationPending. DoWork never checks it, so the handler runs to
            // its end.
            backgroundWorker.CancelAsync();
        }

        /// <summary>
        /// バックグラウンド処理中かを取得する
        /// </summary>
        public bool isBusy { get { return backgroundWorker.IsBusy; } }

        /// <summary>
        /// デーモンイベント
        /// </summary>
        public delegate void DemonEventHandler();

        /// <summary>
        /// デーモンコールバック
        /// </summary>
        public delegate void DemonCallback();

    }// WorkerDemon クラス
}
