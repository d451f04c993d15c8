/*
 * Menu item whose Enabled state follows the connection status reported by
 * AuthModuleController.CommunicationManager. The EnableOnConnect flag sets the polarity: when
 * true, the item is enabled while connected and disabled otherwise, and when false the reverse
 * holds. The constructor applies the disconnected state and init subscribes to status changes.
 * Each change is then routed through ThreadSafeWrapper.Wrap to BecomeConnected or
 * BecomeDisconnected.
 */
using System;
using System.Windows.Forms;

using renritia.Components.Threading;
using renritia.Controllers;
using renritia.Components.Controls.Menu;
using renritia.Modules.AuthModule.Controllers;
using renritia.Interfaces;
using renritia.Utilities;

namespace renritia.Modules.AuthModule.ViewModel.Menu
{
    public class ConnectionMenuItemFactory : dmMenuItem
    {
        #region Fields

        bool mEnableOnConnect;

        #endregion

        #region Constructors

        /// <summary>
        /// Defaults to empty text, no image, no shortcut, no click action and EnableOnConnect
        /// false, so the item starts enabled.
        /// </summary>
        public ConnectionMenuItemFactory()
            : this(String.Empty, null, Keys.None, null, false)
        {
        }

        public ConnectionMenuItemFactory(string inText, object inImage, Keys inShortcutKeys)
            : this(inText, inImage, inShortcutKeys, null, false)
        {
        }

        public ConnectionMenuItemFactory
                ( String             inText,
                  object             inImage,
                  Keys               inShortcutKeys,
                  Action<EventArgs>  inClickAction,
	              bool               inIsEnabledOnConnect
                )
            : base ( inText, inImage, inShortcutKeys, inClickAction )
        {
            mEnableOnConnect = inIsEnabledOnConnect;
            // Sets the starting state before any status event arrives. For example,
            // inIsEnabledOnConnect true leaves the item disabled until Connected is reported.
            BecomeDisconnected();
        }
        #endregion

        #region Methods

        protected override void init ()
        {
            base.init();
            AuthModuleController.CommunicationManager.ConnectionStatusChangedEvent += new ConnectionStatusChangedEventHandler(CommunicationManager_ConnectionStatusChangedEvent);
        }

        void OnConnectionStatusChanged(ConnectionStatusChangedEventArgs args)
        {
            // Connected, Standby and Unavailable all count as connected. Only Disconnected applies
            // the disconnected state, and any other status leaves Enabled unchanged.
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

        protected void BecomeConnected ()
        {
            try
            {
                Enabled = EnableOnConnect;
            }
            catch ( Exception bug )
            {
                // Errors from setting Enabled are reported here rather than propagating back into
                // the manager's event.
                dmGlobalEventController.NotifyBugs(bug);
            }
        }

        protected void BecomeDisconnected ()
        {
            try
            {
                Enabled = !EnableOnConnect;
            }
            catch ( Exception bug )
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
        /// Changing this flag does not reapply Enabled; the new value takes effect on the next
        /// status change.
        /// </summary>
        public bool EnableOnConnect
        {
            get { return mEnableOnConnect; }
            set { mEnableOnConnect = value; }
        } 
        #endregion
    }
}
