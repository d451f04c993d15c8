/*
 * Store menu item whose Enabled state follows the connection status that
 * StoreModuleController.CommunicationManager reports. The constructor stores the enable-on-connect
 * flag and applies the disconnected state. init subscribes to status changes, and each change goes
 * through OnConnectionStatusChanged to BecomeConnected or BecomeDisconnected, passed as a delegate
 * to ThreadSafeWrapper.Wrap.
 */
using renritia.Components.Connection;
using renritia.Components.Controls.Menu;
using renritia.Components.Threading;
using renritia.Interfaces;
using renritia.Modules.StoreModule.Controllers;
using renritia.Utilities;
using System;
using System.Windows.Forms;

namespace renritia.Modules.StoreModule.ViewModel.Store.Menu
{
    internal class FinancesMenuItem : dmMenuItem
    {
        /// <summary>
        /// When true, the item is enabled only while connected. When false, the rule is inverted,
        /// so the item is enabled only while disconnected.
        /// </summary>
        private bool mEnableOnConnect;

        public FinancesMenuItem()
            : this(string.Empty, null, Keys.None, null, false)
        {
        }

        public FinancesMenuItem(string inText, object inImage, Keys inShortcutKeys)
            : this(inText, inImage, inShortcutKeys, null, false)
        {
        }

        public FinancesMenuItem(string inText, object inImage, Keys inShortcutKeys, Action<EventArgs> inClickAction, bool inIsEnabledOnConnect)
            : base(inText, inImage, inShortcutKeys, inClickAction)
        {
            mEnableOnConnect = inIsEnabledOnConnect;
            // Applies the disconnected state before any status event arrives. With the flag false,
            // as in the two shorter constructors, Enabled starts as true.
            BecomeDisconnected();
        }

        protected override void init()
        {
            base.init();
            StoreModuleController.CommunicationManager.ConnectionStatusChangedEvent += new ConnectionStatusChangedEventHandler(CommunicationManager_ConnectionStatusChangedEvent);
        }

        private void OnConnectionStatusChanged(ConnectionStatusChangedEventArgs args)
        {
            switch (args.ConnectionStatus)
            {
                case ConnectionStatus.Connected:
                    ThreadSafeWrapper.Wrap(new ThreadSafeWrapperDelegate(BecomeConnected));
                    break;
                case ConnectionStatus.Disconnected:
                    ThreadSafeWrapper.Wrap(new ThreadSafeWrapperDelegate(BecomeDisconnected));
                    break;
                // Unavailable counts as disconnected and Standby as connected; any other status
                // leaves Enabled unchanged.
                case ConnectionStatus.Unavailable:
                    ThreadSafeWrapper.Wrap(new ThreadSafeWrapperDelegate(BecomeDisconnected));
                    break;
                case ConnectionStatus.Standby:
                    ThreadSafeWrapper.Wrap(new ThreadSafeWrapperDelegate(BecomeConnected));
                    break;
            }
        }

        protected void BecomeConnected()
        {
            this.Enabled = EnableOnConnect;
        }

        protected void BecomeDisconnected()
        {
            this.Enabled = !EnableOnConnect;
        }

        private void CommunicationManager_ConnectionStatusChangedEvent(object sender, ConnectionStatusChangedEventArgs args)
        {
            OnConnectionStatusChanged(args);
        }

        public bool EnableOnConnect
        {
            get { return mEnableOnConnect; }
            // Setting the flag does not recompute Enabled; the new value takes effect at the next
            // status change.
            set { mEnableOnConnect = value; }
        }
    }
}
