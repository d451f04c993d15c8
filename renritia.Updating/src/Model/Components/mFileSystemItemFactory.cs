/*
 * Base for file-system items; the default source path is the working directory, read again on
 * every call.
 */
using System;
using System.IO;

namespace renritia.Updating.Model.Components
{
    [Serializable]
    public abstract class mFileSystemItemFactory
    {
        #region Public Methods

        public virtual string GetSourcePath()
        {
            return Directory.GetCurrentDirectory();
        }

        #endregion Public Methods
    }
}
