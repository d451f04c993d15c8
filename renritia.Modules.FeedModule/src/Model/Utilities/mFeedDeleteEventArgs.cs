using System;

namespace renritia.Modules.FeedModule.Model.Utilities
{
    /// <summary>
    /// Формат данных о событии удаления ленты.
    /// </summary>
    [Serializable]
    public class mFeedDeleteEventArgs : EventArgs
    {
        /// <summary>
        /// Field that backs FeedURL; nothing in this class sets it, so it stays null until the
        /// property is assigned.
        /// </summary>
        private string mFeedURL;

        #region Constructor 
        public mFeedDeleteEventArgs()
        {

        }
        #endregion

        /// <summary>
        /// Адрес ленты.
        /// </summary>
        public string FeedURL { get { return mFeedURL; } set { mFeedURL = value; } }
    }
}
