/*
 * Downloads a remote file into a folder under the working directory as a scenario step. Run builds
 * the source address from the item's DownloadURL and FileName, creates the destination folder when
 * it is missing and hands both to a private helper that downloads through WebClient and blocks
 * until it finishes. Two private handlers forward WebClient's progress and completion arguments to
 * the public events. Failures are returned from Run rather than thrown.
 */
using renritia.Updating.Model.Components;
using renritia.Updating.Model.Utilities;
using System;
using System.ComponentModel;
using System.IO;
using System.Net;

namespace renritia.Updating.Model.BaseOperations
{
    /// <summary>
    /// Signatures mirror WebClient's progress and completion handlers, so their arguments can be
    /// forwarded unchanged.
    /// </summary>
    public delegate void DownloadFileProgressChangedEventHandler(object sender, DownloadProgressChangedEventArgs e);

    public delegate void DownloadFileCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [Serializable]
    public class DownloadFileOperation : OperationFactory
    {
        #region Private Fields

        private String _destDirectory;

        #endregion Private Fields

        #region Public Events

        public event DownloadFileProgressChangedEventHandler DownloadFileProgressChangedEvent;

        public event DownloadFileCompletedEventHandler DownloadFileCompletedEvent;

        #endregion Public Events

        #region Constructors

        public DownloadFileOperation()
        {
        }

        /// <summary>
        /// The remote item must be an mRemoteFile, because Run casts fsItem to that type.
        /// </summary>
        public DownloadFileOperation(mRemoteFile inRemoteFile, String inDownloadDirectory)
        {
            this.fsItem = inRemoteFile;
            this.DestDirectory = inDownloadDirectory;
            this.OperationType = OperationType.DownloadFile;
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
                if (!Directory.Exists(this.getDestinationDirectory()))
                {
                    Directory.CreateDirectory(this.getDestinationDirectory());
                }

                Uri uri = new Uri(Path.Combine(((mRemoteFile)this.fsItem).DownloadURL, ((mRemoteFile)this.fsItem).FileName));

                String strFile = Path.Combine(this.getDestinationDirectory(), ((mRemoteFile)this.fsItem).FileName);

                this.DownloadFile(uri, strFile);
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
        /// Synchronous: returns only after the whole file has been written to inDestFile.
        /// </summary>
        private void DownloadFile(Uri inURI, string inDestFile)
        {
            try
            {
                using (WebClient wClient = new WebClient())
                {
                    // Sends the current user's credentials when the server asks for
                    // authentication.
                    wClient.UseDefaultCredentials = true;
                    wClient.DownloadFile(inURI, inDestFile);
                    wClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wClient_DownloadProgressChanged);
                    wClient.DownloadFileCompleted += new AsyncCompletedEventHandler(wClient_DownloadFileCompleted);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Forwards the progress arguments to subscribers; with none attached the notification is
        /// dropped.
        /// </summary>
        private void wClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (DownloadFileProgressChangedEvent != null)
            {
                DownloadFileProgressChangedEvent(sender, e);
            }
        }

        private void wClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (DownloadFileCompletedEvent != null)
            {
                DownloadFileCompletedEvent(sender, e);
            }
        }

        /// <summary>
        /// Recomputed from the current working directory on each call; a rooted DestDirectory is
        /// used as it stands.
        /// </summary>
        private String getDestinationDirectory()
        {
            return Path.Combine(Directory.GetCurrentDirectory(), this._destDirectory);
        }

        #endregion Private Methods
    }
}
