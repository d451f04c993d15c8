/*
 * Carries a user number and an email string for a password recovery request; the number defaults
 * to 0 and the email to null.
 */
using System;

namespace renritia.Utilities
{
    [Serializable]
    public class mPasswordRecoveringEventArgs : EventArgs
    {
        int mUserNumber;
        string mEmail;
        #region Constructors

        public mPasswordRecoveringEventArgs()
        {
        }
        public int UserNumber
        {
            get { return mUserNumber; }
            set { mUserNumber = value; }
        }
        public string Email
        {
            get { return mEmail; }
            set { mEmail = value; }
        }

        #endregion Constructors
    }
}
