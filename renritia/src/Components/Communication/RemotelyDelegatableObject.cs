/*
 * Gives remote callers a public, non-abstract SubmissionCallback on a MarshalByRefObject, and
 * passes each call on to the derived class's InternalSubmissionCallback.
 */
using System;

namespace renritia.Components.Communication
{
    public abstract class RemotelyDelegatableObject : MarshalByRefObject
    {
        protected abstract void InternalSubmissionCallback(object sender, mForecastNotificationsEventArgs args);

        public virtual void SubmissionCallback(object sender, mForecastNotificationsEventArgs args)
        {
            InternalSubmissionCallback(sender, args);
        }
    }
}
