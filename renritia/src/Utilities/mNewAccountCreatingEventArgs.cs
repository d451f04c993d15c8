/*
 * Carries registration details for a new account: surname, name, password, country, state, city,
 * phone, email, a KnownFrom text, a post flag and the software type. Every property is a plain
 * pass-through with no validation, so empty or null strings reach handlers exactly as given.
 */
using System;
using renritia.Components;

namespace renritia.Utilities
{
    [Serializable]
    public class mNewAccountCreatingEventArgs : EventArgs
    {
        string mSurname;
        string mName;
        string mPassword;
        string mRecoveryCode;
        string mCountry;
        string mState;
        string mCity;
        string mPhone;
        string mEmail;
        /// <summary>
        /// False unless a sender sets it.
        /// </summary>
        bool mIsReceivedPost;
        string mKnownFrom;
        /// <summary>
        /// Defaults to SoftwareType.renritia (0) when not set.
        /// </summary>
        SoftwareType mSoftwareType;


        #region Constructors

        public mNewAccountCreatingEventArgs()
        {
        }

        public string Surname
        {
            get { return mSurname; }
            set { mSurname = value; }
        }
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }
        /// <summary>
        /// Stored and returned as given; the setter does no checks or transformation.
        /// </summary>
        public string Password
        {
            get { return mPassword; }
            set { mPassword = value; }
        }
        public string Country
        {
            get { return mCountry; }
            set { mCountry = value; }
        }
        public string State
        {
            get { return mState; }
            set { mState = value; }
        }
        public string City
        {
            get { return mCity; }
            set { mCity = value; }
        }
        public string Phone
        {
            get { return mPhone; }
            set { mPhone = value; }
        }
        public string Email
        {
            get { return mEmail; }
            set { mEmail = value; }
        }

        public string KnownFrom {
            get { return mKnownFrom; }
            set { mKnownFrom = value; }
        }
        public bool IsReceivedPost {
            get { return mIsReceivedPost; }
            set { mIsReceivedPost = value; }
        }
        public SoftwareType SoftwareType
        {
            get { return mSoftwareType; }
            set { mSoftwareType = value; }
        }
        #endregion Constructors
    }
}
