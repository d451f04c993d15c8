/*
 * Serializable base for settings objects, giving them a shared file extension and a ChangedEvent
 * that NotifyChanged raises with empty arguments when it has subscribers.
 */
using System;

namespace renritia.Components.Settings
{
    using Interfaces;

    [Serializable]
    public abstract class mSettings : ImSettings
    {
        public static string Extension
        {
            get { return "cfg"; }
        }

        public virtual event EventHandler ChangedEvent;

        public void NotifyChanged()
        {
            if(ChangedEvent != null)
                ChangedEvent(this, EventArgs.Empty);
        }        
    }
}
