/*
 * Copies a local file into a destination folder beneath the working directory as one step of an
 * update scenario. Run checks that the source folder and the file exist, creates the destination
 * folder when it is missing and overwrites any file of the same name. Failures are returned as an
 * Exception instead of being thrown, and null means success.
 */
using renritia.Updating.Model.Components;
using System;
using System.IO;

namespace renritia.Updating.Model.BaseOperations
{
    [Serializable]
    public class CopyFileOperation : OperationFactory
    {
        #region Private Fields

        private String _destDirectory;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Parameterless constructor needed by XmlSerializer when it reads a stored scenario.
        /// </summary>
        public CopyFileOperation()
        {
        }

        public CopyFileOperation(mFile inFile, String inDestDirectory)
        {
            this.fsItem = inFile;
            this.DestDirectory = inDestDirectory;
            this.OperationType = OperationType.CopyFile;
        }

        #endregion Constructors

        #region Public Properties

        public String DestDirectory
        {
            get { return _destDirectory; }
            set { _destDirectory = value; }
        }

        #endregion Public Properties
        
        #region Public Methods

        public override Exception Run()
        {
            try
            {
                // The cast throws InvalidCastException if fsItem is not an mFile; the catch below
                // turns that into the returned exception.
                if (Directory.Exists(((mFile)this.fsItem).GetSourcePath()))
                {
                    String strFile = ((mFile)this.fsItem).GetPath();
                    if (File.Exists(strFile))
                    {
                        //DestDir
                        if (!Directory.Exists(this.getDestinationDirectory()))
                        {
                            Directory.CreateDirectory(this.getDestinationDirectory());
                        }

                        String strDestinationFileName = Path.Combine(this.getDestinationDirectory(), ((mFile)this.fsItem).FileName);

                        File.Copy(strFile, strDestinationFileName, true);
                    }
                    else
                    {
                        return new Exception("Source file not existed");
                    }
                }
                else
                {
                    return new Exception("Source directory not existed");
                }
            }
            catch (Exception e)
            {
                return e;
            }

            return null;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Recomputed on each call from the current working directory; a rooted DestDirectory
        /// replaces that prefix, and a null one makes Path.Combine throw, which Run returns.
        /// Example: cwd C:\app and "lib" give C:\app\lib.
        /// </summary>
        private String getDestinationDirectory()
        {
            return Path.Combine(Directory.GetCurrentDirectory(), this._destDirectory);
        }

        #endregion Private Methods
    }
}
