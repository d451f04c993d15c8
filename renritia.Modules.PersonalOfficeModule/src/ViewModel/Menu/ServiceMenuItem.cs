/*
 * Menu item whose enabled state follows the connection status reported by
 * PersonalOfficeModuleController.CommunicationManager. The constructor stores the
 * enable-on-connect flag and then applies the disconnected state, so every item starts as if
 * offline. Once init has run, each status change event is mapped to BecomeConnected or
 * BecomeDisconnected, and the chosen method is passed to ThreadSafeWrapper.Wrap. The flag sets the
 * polarity: true means enabled only while connected, false means enabled only while disconnected.
 */
using renritia.Components.Connection;
using renritia.Components.Controls.Menu;
using renritia.Components.Threading;
using renritia.Interfaces;
using renritia.Modules.PersonalOfficeModule.Controllers;
using renritia.Utilities;
using System;
using System.Windows.Forms;

namespace renritia.Modules.PersonalOfficeModule.ViewModel.Menu
{
    internal class ServiceMenuItem : dmMenuItem
    {
        /// <summary>
        /// The polarity flag is read at each state change, so changing it takes effect only on the
        /// next status event.
        /// </summary>
        private bool mEnableOnConnect;

        #region --------------!!!_CONSTRUCTORS_!!!--------------

        public ServiceMenuItem() : this(string.Empty, null, Keys.None) { }

        public ServiceMenuItem(string inText, object inImage, Keys inShortcutKeys) : this(inText, inImage, inShortcutKeys, null, false) { }

        public ServiceMenuItem(string inText, object inImage, Keys inShortcutKeys, Action<EventArgs> inClickAction, bool inIsEnabledOnConnect) : base(inText, inImage, inShortcutKeys, inClickAction)
        {
            mEnableOnConnect = inIsEnabledOnConnect;

            // This call must follow the flag assignment because BecomeDisconnected reads the flag;
            // with the default false, the item starts enabled.
            BecomeDisconnected();
        }

        # endregion !!!_CONSTRUCTORS_!!!

        #region --------------!!!_LOGIC_!!!--------------

        protected override void init()
        {
            base.init();

            // Subscribes to the shared communication manager; until an event arrives, the item
            // keeps its constructor state.
            PersonalOfficeModuleController.CommunicationManager.ConnectionStatusChangedEvent += CommunicationManager_ConnectionStatusChangedEvent;
        }

        # endregion !!!_LOGIC_!!!

        #region --------------!!!_LOGIC_!!!--------------

        private void OnConnectionStatusChanged(ConnectionStatusChangedEventArgs args)
        {
            // Standby counts as connected and Unavailable as disconnected; any other status leaves
            // Enabled unchanged.
            switch (args.ConnectionStatus)
            {
                case ConnectionStatus.Connected:
                    ThreadSafeWrapper.Wrap(BecomeConnected);
                    break;

                case ConnectionStatus.Disconnected:
                    ThreadSafeWrapper.Wrap(BecomeDisconnected);
                    break;

                case ConnectionStatus.Unavailable:
                    ThreadSafeWrapper.Wrap(BecomeDisconnected);
                    break;

                case ConnectionStatus.Standby:
                    ThreadSafeWrapper.Wrap(BecomeConnected);
                    break;
            }
        }

        # endregion !!!_LOGIC_!!!

        #region --------!!!_BecomeX_!!!--------

        protected void BecomeConnected()
        {
            // Example: with EnableOnConnect true, Connected or Standby sets Enabled to true; with
            // false, it sets Enabled to false.
            Enabled = EnableOnConnect;
        }

        protected void BecomeDisconnected()
        {
            Enabled = !EnableOnConnect;
        }

        # endregion --------!!!_BecomeX_!!!--------

        #region -------!!!_COMMUNICATIONS_CALLBACKS_!!!-------

        private void CommunicationManager_ConnectionStatusChangedEvent(object sender, ConnectionStatusChangedEventArgs args)
        {
            OnConnectionStatusChanged(args);
        }

        # endregion -------!!!_COMMUNICATIONS_CALLBACKS_!!!-------

        #region --------------!!!_PROPERTIES_!!!--------------

        public bool EnableOnConnect
        {
            get { return mEnableOnConnect; }
            set { mEnableOnConnect = value; }
        }

        # endregion --------------!!!_PROPERTIES_!!!--------------
    }
}
