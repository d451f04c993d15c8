/*
 * A local file given by a name and a folder relative to the working directory; the file operations
 * build their paths from it.
 */
using renritia.Updating.Controllers;
using System;
using System.IO;

namespace renritia.Updating.Model.Components
{
    [Serializable]
    public class mFile : mFileSystemItemFactory
    {
        #region Constructors

        public mFile()
        {
        }

        public mFile(string inFileName)
        {
            this.FileName = inFileName;
            // Empty keeps GetSourcePath at the working directory; the parameterless constructor
            // leaves it null, and Path.Combine then throws.
            this.SourceDirectory = string.Empty;
        }

        #endregion Constructors

        #region Public Properties

        public string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// Relative source directory to launcher
        /// </summary>
        public string SourceDirectory
        {
            get;
            set;
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Shallow copy; the properties are strings, so the copy can be edited on its own.
        /// </summary>
        public mFile Clone()
        {
            return (mFile)this.MemberwiseClone();
        }

        /// <summary>
        /// With cwd C:\app, SourceDirectory "bin" and FileName "a.dll" this gives C:\app\bin\a.dll.
        /// </summary>
        public string GetPath()
        {
            return Path.Combine(GetSourcePath(), this.FileName);
        }

        public override string GetSourcePath()
        {
            return Path.Combine(base.GetSourcePath(), this.SourceDirectory);
        }

        /// <summary>
        /// Despite the name, returns the last write time, or DateTime.MinValue on failure.
        /// </summary>
        public DateTime getCreationDate()
        {
            return UpdateController.getFileCreationDate(this.GetPath());
        }

        #endregion Public Methods
    }
}
