/*
 * Runs a background thread and stops it cooperatively. The thread's procedure must poll
 * CancellationPending, and ChancelAndWait sets the flag and blocks until the thread ends.
 */
using System.Threading;

namespace RFID_Demo
{
    // One worker thread that can be asked to stop.
    public class TThread
    {
        private Thread thread;
        /// <summary>
        /// Volatile, so the worker sees a change made by another thread.
        /// </summary>
        private volatile bool cancel;

        public bool CancellationPending
        {
            get { return cancel; }
        }

        public void Run(ThreadStart proc)
        {
            cancel = false;
            thread = new Thread(proc);
            thread.IsBackground = true;
            thread.Start();
        }

        public void ChancelAndWait()
        {
            cancel = true;
            if (thread != null)
                thread.Join();
            thread = null;
        }
    }
}
