/*
 * A folder named relative to the working directory, used by the directory operations.
 */
using System;
using System.IO;

namespace renritia.Updating.Model.Components
{
    [Serializable]
    public class mDirectory : mFileSystemItemFactory
    {
        #region Constructors

        public mDirectory()
        {
        }

        public mDirectory(String inDirectoryName)
        {
            this.DirectoryName = inDirectoryName;
        }

        #endregion Constructors

        #region Public Properties

        public string DirectoryName
        {
            get;
            set;
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// With cwd C:\app and DirectoryName "data" this gives C:\app\data; a rooted name is
        /// returned unchanged.
        /// </summary>
        public String GetPath()
        {
            return Path.Combine(GetSourcePath(), DirectoryName);
        }
        #endregion Public Methods
    }
}
