/*
 * Menu item that switches its Enabled state as the StoreModuleController.CommunicationManager
 * connection status changes. Construction records whether the item belongs to the connected or the
 * disconnected state and applies the disconnected state at once. init adds the event subscription,
 * and each status change is mapped to BecomeConnected or BecomeDisconnected, which run through
 * ThreadSafeWrapper.Wrap.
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
    internal class StoreMenuItem : dmMenuItem
    {
        /// <summary>
        /// Chooses which side the item is enabled on: true means enabled when connected, and false
        /// means enabled when disconnected.
        /// </summary>
        private bool mEnableOnConnect;

        public StoreMenuItem()
            : this(string.Empty, null, Keys.None, null, false)
        {
        }

        public StoreMenuItem(string inText, object inImage, Keys inShortcutKeys)
            : this(inText, inImage, inShortcutKeys, null, false)
        {
        }

        public StoreMenuItem(string inText, object inImage, Keys inShortcutKeys, Action<EventArgs> inClickAction, bool inIsEnabledOnConnect)
            : base(inText, inImage, inShortcutKeys, inClickAction)
        {
            mEnableOnConnect = inIsEnabledOnConnect;
            // Until the first event, the item is treated as disconnected. For example, the
            // parameterless constructor passes false, so Enabled is true.
            BecomeDisconnected();
        }

        protected override void init()
        {
            base.init();
            // The subscription is added only after base.init has run.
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
                // Unavailable is handled like Disconnected, and Standby below like Connected;
                // statuses not listed cause no change.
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
            // Assigning a new value leaves the current Enabled state as it is until the next
            // status event.
            set { mEnableOnConnect = value; }
        }
    }
}
