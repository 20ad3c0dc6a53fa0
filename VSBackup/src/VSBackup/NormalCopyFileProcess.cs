/*
 * Copies one file through CopyFileUtilities and lets another thread pause, resume or cancel the
 * copy while reporting throttled progress. CopyFile blocks the calling thread, while the copy
 * routine repeatedly calls CopyFileCallbackMethod. That callback reads the _pause and _cancel
 * flags set by Pause, Resume and Cancel, and it raises CopyProgress at most once per interval.
 */
using System;

namespace VSBackup
{
    public class NormalCopyFileProcess
    {
        /// <summary>
        /// Starts at MinValue so the first callback always passes the interval check and reports
        /// progress straight away.
        /// </summary>
        private DateTime _lastRaiseEvent = DateTime.MinValue;
        private string _source;
        private string _destination;
        private bool _pause = false;
        private bool _cancel = false;
        private int _raiseCopyProgressMilisecondInterval;

        /// <summary>
        /// Static, so the overwrite choice applies to every instance and must be set before
        /// CopyFile is called.
        /// </summary>
        public static bool OverrideExist = false;

        public NormalCopyFileProcess(string source, string destination)
        {
            _source = source;
            _destination = destination;
            _raiseCopyProgressMilisecondInterval = 100;
        }



        public int RaiseCopyProgressMilisecondInterval
        {
            get { return _raiseCopyProgressMilisecondInterval; }
            set { _raiseCopyProgressMilisecondInterval = value; }
        }
 

        /// <summary>
        /// Clears both flags first, so a Cancel or Pause made before this call has no effect on the
        /// new copy.
        /// </summary>
        public void CopyFile()
        {
            _pause = false;
            _cancel = false;
            CopyFileOptions options = OverrideExist ? CopyFileOptions.OVERWRITE_IF_EXISTS : CopyFileOptions.FAIL_IF_EXISTS;
            CopyFileUtilities.CopyFile(_source, _destination,options, CopyFileCallbackMethod);
        }

        public void Pause()
        {
            _pause = true;
        }

        public void Resume()
        {
            _pause = false;
        }

        public void Cancel()
        {
            _cancel = true;
        }


        /// <summary>
        /// Runs on the copying thread. While paused it sleeps in 100 ms steps, which stalls the
        /// copy itself, and it still checks for cancel every 100 ms so a paused copy can be
        /// cancelled.
        /// </summary>
        private CopyFileCallbackAction CopyFileCallbackMethod(Int64 totalFileSize,
                                                            Int64 totalBytesTransferred,
                                                            Int64 streamSize,
                                                            Int64 streamBytesTransferred,
                                                            int streamNumber,
                                                            int callbackReason,
                                                            IntPtr sourceFile,
                                                            IntPtr destinationFile,
                                                            IntPtr data)
        {
            if(_cancel)
                return CopyFileCallbackAction.Cancel;

            while (_pause)
            {
                if (_cancel)
                    return CopyFileCallbackAction.Cancel;

                System.Threading.Thread.Sleep(100);
            }

            // With the default 100 ms interval, callbacks arriving 30 ms apart raise the event
            // roughly every fourth time, because only elapsed time above the interval triggers a
            // report.
            if ((DateTime.Now - _lastRaiseEvent).TotalMilliseconds > _raiseCopyProgressMilisecondInterval)
            {
                // Sizes are passed in whole kilobytes by integer division; for example, 5,000,000
                // bytes becomes 4882 KB.
                OnCopyProgress(_source, _destination, (int)(totalBytesTransferred / 1024), (int)(totalFileSize / 1024));
                _lastRaiseEvent = DateTime.Now;
            }

            return CopyFileCallbackAction.Continue;
        }


        private CopyProgressEventHandler CopyProgressEvent;

        /// <summary>
        /// Event raises when new chunk of file is copied
        /// </summary>
        public event CopyProgressEventHandler CopyProgress
        {
            add { CopyProgressEvent += value; }
            remove { CopyProgressEvent -= value; }
        }

        protected void OnCopyProgress(string oldFileName, string newFileName, int transferredKB, int fileSizeKB)
        {
            if (CopyProgressEvent != null)
                CopyProgressEvent(oldFileName, newFileName, transferredKB, fileSizeKB);
        }


    }
}
