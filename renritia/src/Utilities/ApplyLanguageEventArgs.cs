/*
 * Carries a chosen language and a flag in a serializable event argument with settable properties.
 */
using System;
using renritia.Components;

namespace renritia.Utilities
{
    [Serializable]
    public class ApplyLanguageEventArgs : EventArgs
    {
        #region Constructors

        public ApplyLanguageEventArgs()
        {
        }
        /// <summary>
        /// Unset fields default to Language.English, which is 0, and false.
        /// </summary>
        Language mLanguage;
        bool mIsShowSelectLanguage;

        public Language Language
        {
            get { return mLanguage; }
            set { mLanguage = value; }
        }
        public bool IsShowSelectLanguage
        {
            get { return mIsShowSelectLanguage; }
            set { mIsShowSelectLanguage = value; }
        }

        #endregion Constructors
    }
}
