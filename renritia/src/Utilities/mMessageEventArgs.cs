/*
 * Carries a message text and a directory string for MessageEventHandler subscribers; both are null
 * until set.
 */
using System;

namespace renritia.Utilities
{
    [Serializable]
    public class mMessageEventArgs : EventArgs
    {
        string mMessage;
        string mDirectory;

        #region Constructors

        public mMessageEventArgs()
        {
        }

        public string Message { get { return mMessage; } set { mMessage = value; } }
        public string Directory { get { return mDirectory; } set { mDirectory = value; } }

        #endregion Constructors
    }
}
