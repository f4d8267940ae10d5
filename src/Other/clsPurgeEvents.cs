/*
 * Event argument types for reporting the start and progress of a long operation, plus a disposable
 * wrapper that shows the progress dialog for an ILongProcessingObject. Start shows the dialog
 * modally, so it blocks until the dialog closes. Dispose releases the dialog only if Start created
 * it.
 */
namespace BelneNor.Other
{
    #region Events
    public class LongProcessStartedEventArgs : System.EventArgs
    {
        private int _loopCount;
        private string _description;
        private bool _canStop;

        /// <summary>
        /// loopCount defaults to 0 and canStop to false; all three values are read-only after
        /// construction.
        /// </summary>
        public LongProcessStartedEventArgs(string description, int loopCount = 0, bool canStop = false)
        {
            _loopCount = loopCount;
            _description = description;
            _canStop = canStop;
        }

        public int LoopCount
        {
            get
            {
                return _loopCount;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
        }

        public bool CanStop
        {
            get
            {
                return _canStop;
            }
        }
    }

    public class LongProcessingProgressEventArgs : System.EventArgs
    {
        private string _progressDescription;
        private bool _cancel;

        public LongProcessingProgressEventArgs(string progressDescription)
        {
            _progressDescription = progressDescription;
        }

        public string ProgressDescription
        {
            get
            {
                return _progressDescription;
            }
        }

        /// <summary>
        /// This is the only writable member, letting a receiver of the event set a flag that the
        /// sender can read back after raising it.
        /// </summary>
        public bool Cancel
        {
            get
            {
                return _cancel;
            }
            set
            {
                _cancel = value;
            }
        }
    }

    public class ProcessingProgressBar
        : System.IDisposable
    {
        BelneNor.Views.dlgProgress _dlg;
        ILongProcessingObject _executingObject;

        public ProcessingProgressBar(ILongProcessingObject executingObj)
        {
            _executingObject = executingObj;
        }

        public void Start()
        {
            _dlg = new BelneNor.Views.dlgProgress(_executingObject);
            // ShowDialog blocks the caller until the dialog closes.
            _dlg.ShowDialog();
        }

        public void Dispose()
        {
            // The dialog is null when Start was never called, so Dispose is safe to call in that
            // case.
            if (_dlg != null)
            {
                _dlg.Dispose();
            }
        }
    }
    #endregion
}
