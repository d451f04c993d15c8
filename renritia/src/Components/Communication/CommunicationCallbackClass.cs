/*
 * Receives forecast notifications through the remoting callback base and raises them again as a
 * local event, with itself as the sender.
 */
namespace renritia.Components.Communication
{
    public class CommunicationCallbackClass : RemotelyDelegatableObject
    {
        #region Events

        public event ForecastNotificationsEventHandler ForecastNotificationsEvent;

        #endregion

        protected override void InternalSubmissionCallback(object sender, mForecastNotificationsEventArgs args)
        {
            if (ForecastNotificationsEvent != null)
            {
                ForecastNotificationsEvent(this, args);
            }
        }
    
        /// <summary>
        /// Returning null gives the remoted object an infinite lease, so remoting never disconnects
        /// it when a lease expires.
        /// </summary>
        public override object InitializeLifetimeService()
        {            
            return null;            
        }     
    }
}
