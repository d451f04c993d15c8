/*
 * Base for a background connection checker: a derived class supplies CheckMethod, which runs as
 * the body of one lazily created background thread. setConfig must run before the thread starts,
 * because it stores the check intervals and the daily time window that CheckMethod reads, resets
 * the status to Unavailable and takes the first sleep period from the global parameters. Start
 * launches the thread, and SafeStart does the same through ThreadSafeWrapper. Suspend and Resume
 * work as a pair on one auto-reset event, and Dispose aborts the thread and closes that event.
 */
using System;
using System.Threading;

namespace renritia.Components.Connection
{
    using Threading;
    using Controllers;        

    public abstract class ConnectionCheckerFactory : IDisposable
    {
        protected Thread _thread1;

        protected ConnectionCheckerFactory()
        {
        }

        public abstract void CheckMethod();

        protected void setConfig(
            uint inCheckConnectionSecCount,
            uint inCheckUnavailableConnectionSecCount,
            TimeSpan inCheckConnectionFrom,
            TimeSpan inCheckConnectionTill )
        {
            CheckConnectionSecCount = inCheckConnectionSecCount;
            CheckUnavailableConnectionSecCount = inCheckUnavailableConnectionSecCount;
            CheckConnectionFrom = inCheckConnectionFrom;
            CheckConnectionTill = inCheckConnectionTill;

            ObjectConnectionStatus = ConnectionStatus.Unavailable;
            SleepTime = renritia.Parameters.mParameters.ConnectProcessSleepTime;
        }

        /// <summary>
        /// Each Set releases exactly one thread blocked in Suspend and then resets the event; a Set
        /// made while no thread is waiting stays signalled until the next WaitOne.
        /// </summary>
        protected EventWaitHandle wh = new AutoResetEvent(false);
        
        public void SafeStart()
        {
            ThreadSafeWrapper.Wrap(Start);
        }

        public void Start()
        {
            try
            {
                // IsAlive is false both before the first start and after the thread has ended;
                // starting a thread that has ended throws, and that exception is only written to
                // the console.
                if (!CheckThread.IsAlive) 
                    CheckThread.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine( ex.Message );
            }            
        }

        public void Resume()
        {
            wh.Set();
        }

        public void Suspend()
        {
            wh.WaitOne();
        }

        /// <summary>
        /// Double-checked creation under the static syncRoot, which every instance shares, so
        /// concurrent first calls still create a single thread for this object.
        /// </summary>
        private Thread CheckThread
        {
            get
            {
                if (_thread1 == null)
                {
                    lock (syncRoot)
                    {
                        if (_thread1 == null)
                        {
                            _thread1 = new Thread(new ThreadStart(this.CheckMethod));

                            _thread1.IsBackground = true;
                        }
                    }
                }
                return _thread1;
            }
        }

        protected uint CheckConnectionSecCount { get; set; }
        protected uint CheckUnavailableConnectionSecCount { get; set; }
        protected TimeSpan CheckConnectionFrom { get; set; }
        protected TimeSpan CheckConnectionTill { get; set; }

        protected ConnectionStatus ObjectConnectionStatus { get; set; }
        protected double SleepTime { get; set; }

        protected static Object syncRoot = new Object();

        public void Dispose()
        {
            CheckThread.Abort();
            wh.Close();
        }
    }
}
