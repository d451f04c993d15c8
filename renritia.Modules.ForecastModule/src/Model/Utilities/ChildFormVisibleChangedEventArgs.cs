/*
 * Event data that carries one flag, Visible, for a child form's new visibility; it is false until
 * a sender sets it.
 */
using System;

namespace renritia.Modules.ForecastModule.Model.Utilities
{
    [Serializable]
    public class ChildFormVisibleChangedEventArgs : EventArgs
    {
        private Boolean mVisible;

        public ChildFormVisibleChangedEventArgs()
            : base()
        {

        }

        public Boolean Visible
        {
            get { return mVisible; }
            set { mVisible = value; }
        }
    }
}
