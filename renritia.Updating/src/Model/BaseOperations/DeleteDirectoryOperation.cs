/*
 * Deletes a folder under the working directory, with everything in it, as a scenario step; errors
 * come back from Run as an Exception.
 */
using renritia.Updating.Model.Components;
using System;
using System.IO;

namespace renritia.Updating.Model.BaseOperations
{
    [Serializable]
    public class DeleteDirectoryOperation : OperationFactory
    {
        #region Constructors

        public DeleteDirectoryOperation()
        {
        }

        public DeleteDirectoryOperation(mDirectory inDirectory)
        {
            this.fsItem = inDirectory;
            this.OperationType = OperationType.DeleteDirectory;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// A missing folder counts as success and yields null.
        /// </summary>
        public override Exception Run()
        {
            try
            {
                if (Directory.Exists(((mDirectory)this.fsItem).GetPath()))
                {
                    // true makes the delete recursive; without it a folder that is not empty would
                    // throw IOException.
                    Directory.Delete(((mDirectory)this.fsItem).GetPath(), true);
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
