/*
 * A menu item whose Enabled state tracks the connection status reported by
 * PersonalOfficeModuleController.CommunicationManager. EnableOnConnect sets the direction: when
 * true the item is enabled while connected and disabled while disconnected, and when false the
 * reverse. Construction applies the disconnected state, init subscribes to status changes, and
 * each change goes through ThreadSafeWrapper.Wrap before Enabled is updated.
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
    class PersonalDataMenuItem : dmMenuItem
    {
        #region Private members
        /// <summary>
        /// With the default false, the item is enabled while disconnected and disabled while
        /// connected.
        /// </summary>
        private bool mEnableOnConnect = false;
        #endregion

        #region Constructors
        public PersonalDataMenuItem()
            : this(String.Empty, null, Keys.None, null, false)
        { }

        public PersonalDataMenuItem(string inText, object inImage, Keys inShortcutKeys)
            : this(inText, inImage, inShortcutKeys, null, false)
        { }

        public PersonalDataMenuItem(string inText, object inImage, Keys inShortcutKeys, Action<EventArgs> inClickAction,
                                    bool inIsEnabledOnConnect)
            : base(inText, inImage, inShortcutKeys, inClickAction)
        {
            EnableOnConnect = inIsEnabledOnConnect;
            // Sets the starting state before any status event arrives; for example, with
            // inIsEnabledOnConnect true the item starts with Enabled false.
            BecomeDisconnected();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Changing this does not update Enabled by itself; the new value takes effect on the next
        /// status change or BecomeConnected/BecomeDisconnected call.
        /// </summary>
        public bool EnableOnConnect
        {
            get { return mEnableOnConnect; }
            set { mEnableOnConnect = value; }
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected override void init()
        {
            base.init();
            // Subscribes here rather than in the constructor, so status events only reach the item
            // once init has run.
            PersonalOfficeModuleController.CommunicationManager.ConnectionStatusChangedEvent +=
                CommunicationManager_ConnectionStatusChangedEvent;
        }
        #endregion

        #region Private methods
        //Handles the connection status changed event.
        private void OnConnectionStatusChanged(ConnectionStatusChangedEventArgs args)
        {
            // Standby counts as connected and Unavailable as disconnected; any other status leaves
            // Enabled unchanged.
            switch (args.ConnectionStatus)
            {
                case ConnectionStatus.Connected:
                {
                    ThreadSafeWrapper.Wrap(BecomeConnected);
                    break;
                }

                case ConnectionStatus.Unavailable:
                {
                    ThreadSafeWrapper.Wrap(BecomeDisconnected);
                    break;
                }

                case ConnectionStatus.Disconnected:
                {
                    ThreadSafeWrapper.Wrap(BecomeDisconnected);
                    break;
                }

                case ConnectionStatus.Standby:
                {
                    ThreadSafeWrapper.Wrap(BecomeConnected);
                    break;
                }
            }
        }

        /// <summary>
        /// Sets this instance as connected.
        /// </summary>
        protected void BecomeConnected()
        {
            // For example, EnableOnConnect true gives Enabled true, and false gives Enabled false.
            this.Enabled = EnableOnConnect;
        }

        /// <summary>
        /// Sets this instance as disconnected.
        /// </summary>
        protected void BecomeDisconnected()
        {
            // Always the opposite of BecomeConnected, so the two states never leave Enabled equal.
            this.Enabled = (!EnableOnConnect);
        }
        #endregion

        #region Event handlers
        private void CommunicationManager_ConnectionStatusChangedEvent(object sender, ConnectionStatusChangedEventArgs args)
        {
            OnConnectionStatusChanged(args);
        }
        #endregion
    }
}
