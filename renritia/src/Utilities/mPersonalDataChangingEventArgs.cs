/*
 * Carries a PersonalData object for a personal data change.
 */
using System;
using renritia.Components.User;

namespace renritia.Utilities
{
    [Serializable]
    public class mPersonalDataChangingEventArgs : EventArgs
    {
        PersonalData mPersonalData;

        #region Constructors

        public mPersonalDataChangingEventArgs()
        {
            // Created here, so the property is non-null from the start unless a setter later
            // assigns null.
            mPersonalData = new PersonalData();
        }

        public PersonalData PersonalData { get { return mPersonalData; } set { mPersonalData = value; } }

        #endregion Constructors
    }
}
