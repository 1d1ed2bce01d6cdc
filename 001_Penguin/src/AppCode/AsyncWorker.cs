using System.ComponentModel;

namespace Penguin.AppCode
{
    /// <summary>
    /// Runs a request off the UI thread and then its completion on the thread that started it (the
    /// UI thread of the screen), as a BackgroundWorker does. One worker can be started again after
    /// it has finished. After Cancel the completion of the running work is not called.
    /// </summary>
    public class AsyncWorker
    {
        public delegate void WorkHandler();
        public delegate void CompletedHandler();
        public delegate void DoWorkProcess();
        public delegate void AsyncCompleted();

        private readonly BackgroundWorker _worker = new BackgroundWorker();
        private readonly System.Action _work;
        private readonly System.Action _completed;
        private bool _cancelled;

        public AsyncWorker(WorkHandler work, CompletedHandler completed)
            : this(new System.Action(work), new System.Action(completed))
        {
        }

        public AsyncWorker(DoWorkProcess work, AsyncCompleted completed)
            : this(new System.Action(work), new System.Action(completed))
        {
        }

        private AsyncWorker(System.Action work, System.Action completed)
        {
            _work = work;
            _completed = completed;
            _worker.DoWork += (sender, e) => _work();
            _worker.RunWorkerCompleted += (sender, e) =>
            {
                if (e.Error != null)
                {
                    CommonUtility.WriteLog(e.Error.ToString(), ThemeStore.GetInstance().LogFilePath);
                }
                if (!_cancelled && _completed != null)
                {
                    _completed();
                }
            };
        }

        /// <summary>
        /// True while the work or its completion has not finished.
        /// </summary>
        public bool IsBusy => _worker.IsBusy;

        /// <summary>
        /// True when the worker is not running (also before its first start).
        /// </summary>
        public bool IsFinish => !_worker.IsBusy;

        /// <summary>
        /// Starts the work; does nothing while it is still running.
        /// </summary>
        public void Start()
        {
            if (_worker.IsBusy)
            {
                return;
            }
            _cancelled = false;
            _worker.RunWorkerAsync();
        }

        public void RunWorker()
        {
            Start();
        }

        /// <summary>
        /// Drops the completion of the running work.
        /// </summary>
        public void Cancel()
        {
            _cancelled = true;
        }
    }
}
