/*
 * Status-bar label that shows the current clock time, a connection description and a matching
 * image, driven by two events from AuthModuleController.CommunicationManager. Each event handler
 * stores the new value through a property whose setter triggers a refresh. A status change
 * refreshes both the image and the text, while a last-query change refreshes only the text.
 * Refreshes go through OnUiThread so they run on the thread of the owning strip.
 */
using System;
using System.Xml.XPath;

using renritia.Components.Communication;
using renritia.Components.Controls.Status;
using renritia.Components.Connection;
using renritia.Components.Threading;
using renritia.Controllers;
using renritia.Modules.AuthModule.Controllers;

using renritia.Interfaces;
using renritia.Utilities;

namespace renritia.Modules.AuthModule.ViewModel.Status
{
    public class ConnectionStatusLabel : dmStatusLabel
    {
        #region Fields
        ConnectionStatus mStatus;
        DateTime         mLastQuery;
		#endregion

        #region Constructors

        public ConnectionStatusLabel()
            : base()
        {
        }

        #region Overriden Methods

        protected override void mInitializeComponent ()
        {
            base.mInitializeComponent();
            // Subscribes to the manager only after the base component setup has run.
            init();
        }
        #endregion

        #endregion

        #region Methods

        private void init ()
        {
            AuthModuleController.CommunicationManager.ConnectionStatusChangedEvent += new ConnectionStatusChangedEventHandler(CommunicationManager_ConnectionStatusChangedEvent);
            AuthModuleController.CommunicationManager.LastQueryChangedEvent += new LastQueryChangedEventHandler(CommunicationManager_LastQueryChangedEvent);
        }

        private string AddTime ()
        {
            // The time shown is read when the text is rebuilt, not taken from the stored
            // last-query value. It uses the current culture's long time format.
            return DateTime.Now.ToLongTimeString();
        }

        private void UpdateText ()
        {
            try
            {
                // For example, a refresh at 14:05:09 produces that time, a space, and then the
                // text ViewController.GetConnectionText returns for Status.
                Text = String.Format("{0} {1}", AddTime(), ViewController.GetConnectionText(Status));
            }
            catch ( Exception bug )
            {
                Console.WriteLine(bug.Message);
            }
        }

        private void UpdateImage ()
        {
            try
            {
                Object lImage;
                // A null image from ViewController leaves the current image in place.
                if ( (lImage = ViewController.GetConnectionImage(Status)) != null )
                {
                    Image = ((System.Drawing.Image)lImage);
                }
            }
            catch ( Exception bug )
            {
                Console.WriteLine(bug.Message);
            }
        }

        void OnConnectionStatusChanged()
        {
            OnUiThread(UpdateImage);
            OnUiThread(UpdateText);
        }

        void OnLastQueryChanged()
        {
            // Like the status path, the text update is marshalled to the UI thread.
            OnUiThread(UpdateText);
        }

        /// <summary>
        /// The manager raises its events on any thread: the update runs on the thread of the strip
        /// that holds the label.
        /// </summary>
        private void OnUiThread(ThreadSafeWrapperDelegate inUpdate)
        {
            // BeginInvoke queues the update without waiting for it. With no Owner, or when already
            // on the owner's thread, the update is passed to ThreadSafeWrapper.Wrap on the calling
            // thread.
            if (Owner != null && Owner.InvokeRequired)
                Owner.BeginInvoke(inUpdate);
            else
                ThreadSafeWrapper.Wrap(inUpdate);
        }
        #endregion

        #region Event Handlers

        private void CommunicationManager_ConnectionStatusChangedEvent(object sender, ConnectionStatusChangedEventArgs args)
        {
            Status = args.ConnectionStatus;
        }

        private void CommunicationManager_LastQueryChangedEvent(object sender, LastQueryChangedEventArgs args)
        {
            LastQuery = args.LastQuery;
        }
        #endregion

        #region Properties

        private ConnectionStatus Status
        {
            get { return mStatus; }
            set
            {
                // The refresh runs on every assignment, even when the new status equals the
                // previous one.
                mStatus = value;
                OnConnectionStatusChanged();
            }
        }

        private DateTime LastQuery
        {
            get { return mLastQuery; }
            set
            {
                mLastQuery = value;
                OnLastQueryChanged();
            }
        }
        #endregion
    }
}
