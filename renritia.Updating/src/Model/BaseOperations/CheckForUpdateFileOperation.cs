/*
 * Decides whether a local file needs updating by comparing its creation date with a remote file's.
 * Run stores the answer in a flag that getUpdateAvailable reads afterwards, and it returns any
 * exception instead of throwing it. When the local item, its source directory or the file itself
 * is absent, the answer falls back to IsUpdateIfNull.
 */
using System;
using renritia.Updating.Model;
using renritia.Updating.Model.Components;
using System.Security.Cryptography;
using System.IO;

namespace renritia.Updating.Model.BaseOperations
{
    [Serializable]
    public class CheckForUpdateFileOperation : OperationFactory
    {

        public CheckForUpdateFileOperation() { }
        /// <summary>
        /// Passes true for IsUpdateIfNull, so a missing local file counts as needing an update.
        /// </summary>
        public CheckForUpdateFileOperation(mFile inFile, mRemoteFile inRemoteFile, Scenario inScenario)
            : this(inFile, inRemoteFile, inScenario, true)
        {
        }
        
        public CheckForUpdateFileOperation(mFile inFile, mRemoteFile inRemoteFile, Scenario inScenario, bool inIsUpdateIfNull)
        {
            this.fsItem = inFile;
            this.RemotefsItem = inRemoteFile;
            this.OperationType = OperationType.CheckForUpdateFile;
            Scenario = inScenario.Clone();
            IsUpdateIfNull = inIsUpdateIfNull;
        }

        /// <summary>
        /// Not serialized, so after deserialization it reads false until Run is called again.
        /// </summary>
        [NonSerialized] private bool _UpdateAvailable;

        public bool getUpdateAvailable()
        {
            return _UpdateAvailable;
        }
        
        public override Exception Run()
        {
            try
            {
                if (fsItem != null && Directory.Exists(fsItem.GetSourcePath()))
                {
                    String localPath = ((mFile)fsItem).GetPath();

                    if (File.Exists(localPath))
                    {
                        // Only a strictly older local date means an update; equal dates give
                        // false.
                        _UpdateAvailable = (((mFile)fsItem).getCreationDate() < ((mRemoteFile)RemotefsItem).CreationDate);
                        return null;
                    }
                }

                // Reached when fsItem is null, the source directory is missing, or the file is
                // missing.
                _UpdateAvailable = IsUpdateIfNull;
            }
            catch (Exception ex)
            {
                // The flag keeps whatever value it held before this call.
                return ex;
            }
            return null;
        }

        public bool IsUpdateIfNull { get; set; }

        public mFileSystemItemFactory RemotefsItem { get; set; }

        public Scenario Scenario { get; set; }
    }
}
