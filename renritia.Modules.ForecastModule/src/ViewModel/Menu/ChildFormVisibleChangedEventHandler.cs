/*
 * Declares a void delegate type taking a sender and ChildFormVisibleChangedEventArgs from
 * Model.Utilities.
 */
using renritia.Modules.ForecastModule.Model.Utilities;

namespace renritia.Modules.ForecastModule.ViewModel.Menu
{
    public delegate void ChildFormVisibleChangedEventHandler(object sender, ChildFormVisibleChangedEventArgs args);
}
