/*
 * Carries login data for an authentication request: an int login, a hash string and the software
 * type.
 */
using System;
using renritia.Components;

namespace renritia.Utilities
{
    [Serializable]
    public class mAuthEventArgs : EventArgs
    {
        int mLogin;
        string mCryptHash;
        /// <summary>
        /// Defaults to SoftwareType.renritia (0) when not set.
        /// </summary>
        SoftwareType mSoftwareType;


        #region Constructors

        public mAuthEventArgs()
        {
        }

        public int Login
        {
            get { return mLogin; }
            set { mLogin = value; }
        }
        public string CryptHash
        {
            get { return mCryptHash; }
            set { mCryptHash = value; }
        }
        public SoftwareType SoftwareType
        {
            get { return mSoftwareType; }
            set { mSoftwareType = value; }
        }
        #endregion Constructors
    }
}
