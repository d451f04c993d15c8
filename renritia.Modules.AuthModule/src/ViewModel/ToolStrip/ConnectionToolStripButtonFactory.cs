/*
 * Toolbar button whose Enabled state tracks the connection status from
 * AuthModuleController.CommunicationManager, using the same rules as ConnectionMenuItemFactory.
 * With EnableOnConnect true, the button is enabled only in the connected states; false inverts
 * that. The constructor sets the disconnected state and init hooks the status event.
 * OnConnectionStatusChanged then maps each status to BecomeConnected or BecomeDisconnected through
 * ThreadSafeWrapper.Wrap.
 */
using System;

using renritia.Components.Controls.ToolStrip;
using renritia.Components.Threading;
using renritia.Controllers;
using renritia.Modules.AuthModule.Controllers;
using renritia.Interfaces;
using renritia.Utilities;

namespace renritia.Modules.AuthModule.ViewModel.ToolStrip
{
    public class ConnectionToolStripButtonFactory : dmToolStripButton
    {
        bool mEnableOnConnect;

        #region Constructors

        /// <summary>
        /// No text, image or click action, and EnableOnConnect false, so BecomeDisconnected leaves
        /// the button enabled.
        /// </summary>
        public ConnectionToolStripButtonFactory()
            : this(String.Empty, null, null, false)
        {
        }

        public ConnectionToolStripButtonFactory(string inText, object inImage)
            : this(inText, inImage, null, false)
        {
        }

        public ConnectionToolStripButtonFactory ( String            inText,
                                                  object            inImage,
                                                  Action<EventArgs> inClickAction,
                                                  bool              inIsEnabledOnConnect )
            : base ( inText, inImage, inClickAction )
        {
            mEnableOnConnect = inIsEnabledOnConnect;
            // Gives the button its state before the first status event. With inIsEnabledOnConnect
            // true, it starts disabled.
            BecomeDisconnected();
        }
        #endregion

        #region Methods

        protected override void init()
        {
            base.init();
            // Runs after base.init; from this point each status change reaches
            // OnConnectionStatusChanged.
            AuthModuleController.CommunicationManager.ConnectionStatusChangedEvent += new ConnectionStatusChangedEventHandler(CommunicationManager_ConnectionStatusChangedEvent);
        }

        void OnConnectionStatusChanged(ConnectionStatusChangedEventArgs args)
        {
            // Standby and Unavailable are handled like Connected, and statuses not listed are
            // ignored.
            switch ( args.ConnectionStatus )
            {
                case Components.Connection.ConnectionStatus.Connected :
                    ThreadSafeWrapper.Wrap(BecomeConnected);
                    break;
                case Components.Connection.ConnectionStatus.Disconnected :
                    ThreadSafeWrapper.Wrap(BecomeDisconnected);
                    break;
                case Components.Connection.ConnectionStatus.Standby :
                    ThreadSafeWrapper.Wrap(BecomeConnected);
                    break;
                case Components.Connection.ConnectionStatus.Unavailable :
                    ThreadSafeWrapper.Wrap(BecomeConnected);
                    break;
                default :
                    break;
            }
        }

        protected void BecomeConnected()
        {
            try
            {
                Enabled = EnableOnConnect;
            }
            catch (Exception bug)
            {
                // Exceptions from the Enabled setter go to the global bug notifier rather than
                // being thrown into the event chain.
                dmGlobalEventController.NotifyBugs(bug);
            }
        }

        protected void BecomeDisconnected()
        {
            try
            {
                Enabled = !EnableOnConnect;
            }
            catch (Exception bug)
            {
                dmGlobalEventController.NotifyBugs(bug);
            }
        }
        #endregion

        #region Event Handlers

        private void CommunicationManager_ConnectionStatusChangedEvent(object sender, ConnectionStatusChangedEventArgs args)
        {
            OnConnectionStatusChanged(args);
        }
        #endregion

        #region Properties

        /// <summary>
        /// The setter only stores the flag; Enabled is recomputed at the next status event.
        /// </summary>
        public bool EnableOnConnect
        {
            get { return mEnableOnConnect; }
            set { mEnableOnConnect = value; }
        }
        #endregion
    }
}
