/*
 * Declares ClearTableDelegate, a delegate type with no parameters and no return value.
 */
namespace renritia.Modules.ForecastModule.ViewModel
{
    public delegate void ClearTableDelegate();
}
