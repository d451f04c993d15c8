/*
 * Deletes one local file as a scenario step and treats a file or folder that is absent as already
 * done.
 */
using renritia.Updating.Model.Components;
using System;
using System.IO;

namespace renritia.Updating.Model.BaseOperations
{
    [Serializable]
    public class DeleteFileOperation : OperationFactory
    {
        #region Constructors

        public DeleteFileOperation()
        {
        }

        /// <summary>
        /// inDeleteDirectory is not stored; the file's own SourceDirectory decides where it is
        /// deleted.
        /// </summary>
        public DeleteFileOperation(mFile inFile, String inDeleteDirectory)
        {
            this.fsItem = inFile;
            this.OperationType = OperationType.DeleteFile;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Returns null both after a deletion and when nothing was found; only exceptions, such as
        /// access denied or a wrong fsItem type, come back as a value.
        /// </summary>
        public override Exception Run()
        {
            try
            {
                if (Directory.Exists(((mFile)fsItem).GetSourcePath()))
                {
                    string strFile = ((mFile)fsItem).GetPath();
                    if (File.Exists(strFile))
                    {
                        File.Delete(strFile);
                    }
                }
            }
            catch (Exception e)
            {
                return e;
            }

            return null;
        }

        #endregion Public Methods
    }
}
