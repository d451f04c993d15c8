/*
 * A file to download, described by its name, base URL and a date; DownloadFileOperation joins the
 * URL and the name.
 */
using System;

namespace renritia.Updating.Model.Components
{
    [Serializable]
    public class mRemoteFile : mFileSystemItemFactory
    {
        #region Constructors

        public mRemoteFile()
        {
        }

        /// <summary>
        /// Without a date, CreationDate is set to DateTime.MaxValue; the parameterless constructor
        /// leaves it at DateTime.MinValue.
        /// </summary>
        public mRemoteFile(string inFileName, string inDownloadURL)
            : this(inFileName, inDownloadURL, DateTime.MaxValue)
        {
        }

        public mRemoteFile(string inFileName, string inDownloadURL, DateTime inCreationDate)
        {
            this.FileName = inFileName;
            this.CreationDate = inCreationDate;
            this.DownloadURL = inDownloadURL;
        }

        #endregion Constructors

        #region Public Properties

        public String FileName
        {
            get;
            set;
        }
        public DateTime CreationDate
        {
            get;
            set;
        }
        public String DownloadURL
        {
            get;
            set;
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Shallow copy; every property is a string or a DateTime, so the copy can be changed on
        /// its own.
        /// </summary>
        public mRemoteFile Clone()
        {
            return (mRemoteFile)this.MemberwiseClone();
        }
        #endregion Public Methods
    }
}
