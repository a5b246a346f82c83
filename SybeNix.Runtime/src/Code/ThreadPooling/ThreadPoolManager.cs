using System;

namespace SybeNix.Runtime.Code.ThreadPooling
{
    /// <summary>
    /// Cancellation of work running on a thread: long loops call CheckWantCancel now and then.
    /// </summary>
    public static class ThreadPoolManager
    {
        [ThreadStatic]
        private static bool _wantCancel;

        /// <summary>
        /// Set on a thread to stop the work running on it at its next check.
        /// </summary>
        public static bool WantCancel
        {
            get { return _wantCancel; }
            set { _wantCancel = value; }
        }

        public static void CheckWantCancel()
        {
            if (_wantCancel)
                throw new OperationCanceledException();
        }
    }
}
