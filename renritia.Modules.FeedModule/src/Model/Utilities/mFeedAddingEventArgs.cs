using System;

namespace renritia.Modules.FeedModule.Model.Utilities
{
    /// <summary>
    /// Формат данных о событии добавления ленты.
    /// </summary>
    [Serializable]
    public class mFeedAddingEventArgs : EventArgs
    {
        public mFeedAddingEventArgs()
        {
        }

        /// <summary>
        /// Название ленты.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Адрес ленты.
        /// </summary>
        public string URL { get; set; }
    }
}
