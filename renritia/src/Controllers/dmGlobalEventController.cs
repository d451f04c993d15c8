/*
 * Raises two static events, one for exceptions and one for messages with a directory. Each
 * notifier stores its arguments in shared static fields under a lock and then passes a
 * parameterless handler to ThreadSafeWrapper.Wrap. The handler reads those fields back, builds the
 * event arguments and invokes any subscribers.
 */
using renritia.Components.Threading;
using renritia.Utilities;
using System;

namespace renritia.Controllers
{
    public class dmGlobalEventController
    {
        #region Поля


        /// <summary>
        /// Starts as an empty Exception rather than null, so NotifyBugsMethod has an object to hand
        /// out even before NotifyBugs runs.
        /// </summary>
        private static System.Exception _exception = new System.Exception();

        /// <summary>
        /// A single lock shared by both notifiers, so a message and an exception report never
        /// interleave their field writes and Wrap calls.
        /// </summary>
        static object locker = new object();

        public static event BugsEventHandler BugsEvent;
        public static event MessageEventHandler MessageEvent;

        private static string _message;
        private static string _directory;

        #endregion

        #region Методы

        public static void NotifyBugs(System.Exception inException)
        {
            // The exception reaches subscribers through the static field rather than as an
            // argument, because the wrapped delegate takes no parameters; the lock keeps that
            // field from being replaced before Wrap is called.
            lock (locker)
            {
                _exception = inException;
                ThreadSafeWrapper.Wrap(new ThreadSafeWrapperDelegate(NotifyBugsMethod));
            }
        }

        private static void NotifyBugsMethod()
        {
            // With no subscribers nothing is raised and the stored exception is simply left in
            // place.
            if (BugsEvent != null)
            {
                var args = new mBugsEventArgs();
                args.Exception = _exception;
                BugsEvent(args);
            }
        }

        public static void NotifyMessage(string inMessage, string inFolder)
        {
            // Stores the message and folder as a pair under the lock, so NotifyMessageMethod sees
            // values from the same call.
            lock (locker)
            {
                _message = inMessage;
                _directory = inFolder;
                ThreadSafeWrapper.Wrap(new ThreadSafeWrapperDelegate(NotifyMessageMethod));
            }
        }

        private static void NotifyMessageMethod()
        {
            if (MessageEvent != null)
            {
                var args = new mMessageEventArgs();
                args.Message = _message;
                args.Directory = _directory;
                MessageEvent(args);
            }
        }

        #endregion
    }
}
