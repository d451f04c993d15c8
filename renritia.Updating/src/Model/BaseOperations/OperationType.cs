/*
 * Kinds of scenario step; None comes first, so it is the default value.
 */
namespace renritia.Updating.Model.BaseOperations
{
    public enum OperationType { None, CreateDirectory, DeleteFile, DeleteDirectory,
        DownloadFile, CopyFile, MoveFile, LaunchFile, CheckForUpdateFile,
        OutUpdater, Uninstall, RestoreFile}
}
