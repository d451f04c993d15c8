/*
 * Starts a local file as a scenario step after checking that its folder and the file exist. A
 * missing folder or file and any failure to start are returned as an Exception, and null means the
 * start succeeded.
 */
using renritia.Updating.Model.Components;
using System;
using System.Diagnostics;
using System.IO;

namespace renritia.Updating.Model.BaseOperations
{
    [Serializable]
    public class LaunchFileOperation : OperationFactory
    {
        #region Constructors

        public LaunchFileOperation()
        {
        }

        /// <summary>
        /// inLaunchDirectory is not stored; the file's SourceDirectory decides what is launched.
        /// </summary>
        public LaunchFileOperation(mFile inFile, String inLaunchDirectory)
        {
            this.fsItem = inFile;
            this.OperationType = OperationType.LaunchFile;
        }

        #endregion Constructors

        #region Public Methods

        public override Exception Run()
        {
            try
            {
                if (Directory.Exists(((mFile)this.fsItem).GetSourcePath()))
                {
                    String strFile = ((mFile)this.fsItem).GetPath();
                    if (File.Exists(strFile))
                    {
                        // Returns as soon as the process is started; Run does not wait for it to
                        // exit.
                        Process.Start(strFile);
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
    }
}
