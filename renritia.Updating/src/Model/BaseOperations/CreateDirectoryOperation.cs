/*
 * Creates the folder named by an mDirectory, resolved under the working directory, as a scenario
 * step.
 */
using renritia.Updating.Model.Components;
using System;
using System.IO;

namespace renritia.Updating.Model.BaseOperations
{
    [Serializable]
    public class CreateDirectoryOperation : OperationFactory
    {
        #region Constructors

        /// <summary>
        /// Needed by XmlSerializer to rebuild the step.
        /// </summary>
        public CreateDirectoryOperation()
        {
        }

        public CreateDirectoryOperation(mDirectory inDirectory)
        {
            this.fsItem = inDirectory;
            this.OperationType = OperationType.CreateDirectory;
        }

        #endregion Constructors

        /// <summary>
        /// Returns null when the folder already exists or was created; any error, including a wrong
        /// fsItem type, is returned rather than thrown.
        /// </summary>
        public override Exception Run()
        {
            try
            {
                //Get directory full path
                if (!Directory.Exists(((mDirectory)this.fsItem).GetPath()))
                {
                    Directory.CreateDirectory(((mDirectory)this.fsItem).GetPath());
                }
            }
            catch (Exception e)
            {
                return e;
            }

            return null;
        }
    }
}
