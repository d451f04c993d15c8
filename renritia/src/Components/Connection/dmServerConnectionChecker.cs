/*
 * Probes the server through a communication manager at intervals, but only while the time of day
 * is inside the configured window and AuthData is set. The manager's ConnectionStatusChangedEvent
 * feeds back into the checker. Its handler records the new status, picks the matching interval as
 * the sleep time and signals the wait handle. CheckMethod runs on the base class's background
 * thread and reads that status and sleep time again on every pass.
 */
using System;
using System.Threading;

namespace renritia.Components.Connection
{
    using Utilities;
    using Controllers;
    
    public class dmServerConnectionChecker : ConnectionCheckerFactory
    {
        private renritia.Controllers.dmCommunicationManager CommunicationObject;        

        public mAuthEventArgs AuthData { get; set; }

        protected dmServerConnectionChecker()
        {}

        /// <summary>
        /// Order matters: the manager must be stored before initNotifications subscribes to it, and
        /// the base setConfig then resets the status to Unavailable and the sleep time to the
        /// global default.
        /// </summary>
        public void setConfig(
            uint inCheckConnectionSecCount,
            uint inCheckUnavailableConnectionSecCount,
            TimeSpan inCheckConnectionFrom,
            TimeSpan inCheckConnectionTill,
            renritia.Controllers.dmCommunicationManager inCommunicationObject )
        {
            CommunicationObject = inCommunicationObject;
            
            initNotifications();

            setConfig( 
                inCheckConnectionSecCount,
                inCheckUnavailableConnectionSecCount,
                inCheckConnectionFrom,
                inCheckConnectionTill );
        }

        private void initNotifications()
        {
            CommunicationObject.ConnectionStatusChangedEvent +=
                new renritia.Interfaces.ConnectionStatusChangedEventHandler( 
                    CommunicationObject_ConnectionStatusChangedEvent );
        }

        public override void CheckMethod()
        {            
            while (true)
            {
                int ErrorCode;

                TimeSpan currentTime = DateTime.Now.TimeOfDay;

                // Both bounds are inclusive. With From 08:00 and Till 20:00, a pass at 21:00 does
                // nothing, and a window whose From is later than its Till never matches.
                if (currentTime >= this.CheckConnectionFrom &&
                    currentTime <= this.CheckConnectionTill &&
                    AuthData != null)
                {
                    // Any other status skips the probe, and the error code that the probe returns
                    // is not used here.
                    if (ObjectConnectionStatus == ConnectionStatus.Connected ||
                        ObjectConnectionStatus == ConnectionStatus.Unavailable)
                        CommunicationObject.IsConnectionAvailable(this.AuthData, out ErrorCode);
                }

                Thread.Sleep(TimeSpan.FromSeconds(SleepTime));
            }
        }

        private void CommunicationObject_ConnectionStatusChangedEvent(object sender, ConnectionStatusChangedEventArgs args)
        {
            // Any other status is recorded but leaves SleepTime and the wait handle unchanged.
            ObjectConnectionStatus = args.ConnectionStatus;

            if (ObjectConnectionStatus == ConnectionStatus.Connected)
            {
                SleepTime = CheckConnectionSecCount;                
                wh.Set();
                return;
            }
                        
            if (ObjectConnectionStatus == ConnectionStatus.Unavailable)
            {                
                SleepTime = CheckUnavailableConnectionSecCount;
                wh.Set();
            }
        }
    }
}
