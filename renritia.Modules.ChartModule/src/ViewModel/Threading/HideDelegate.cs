/*
 * Declares a parameterless callback type with no return value.
 */
namespace renritia.Modules.ChartModule.ViewModel.Threading {
    public delegate void HideDelegate();
}
