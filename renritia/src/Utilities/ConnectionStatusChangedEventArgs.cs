/*
 * Carries a new connection status to ConnectionStatusChangedEventHandler subscribers; the property
 * is set after construction.
 */
using System;
using renritia.Components.Connection;

namespace renritia.Utilities
{
    [Serializable]
    public class ConnectionStatusChangedEventArgs : EventArgs
    {
        #region Constructors

        public ConnectionStatusChangedEventArgs()
        {
        }

        /// <summary>
        /// Defaults to Disconnected (0) until assigned.
        /// </summary>
        ConnectionStatus mConnectionStatus;
        public ConnectionStatus ConnectionStatus
        {
            get { return mConnectionStatus; }
            set { mConnectionStatus = value; }
        }

        #endregion Constructors
    }
}
