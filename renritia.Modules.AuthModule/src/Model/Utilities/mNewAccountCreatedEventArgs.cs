/*
 * Event data for a newly created account that carries its number and password through plain
 * get/set properties with no checks.
 */
using System;

namespace renritia.Modules.AuthModule.Model.Utilities
{
    [Serializable]
    public class mNewAccountCreatedEventArgs : EventArgs
    {
        private int mAccountNumber;
        private String mPassword;
        

        /// <summary>
        /// Both values keep their defaults, 0 and null, until the properties are set.
        /// </summary>
        public mNewAccountCreatedEventArgs()
            : base()
        {
        }

        public int AccountNumber
        {
            get
            {
                return mAccountNumber;
            }
            set
            {
                mAccountNumber = value;
            }
        }

        public String Password
        {
            get
            {
                return mPassword;
            }
            set
            {
                mPassword = value;
            }
        }
    }
}
