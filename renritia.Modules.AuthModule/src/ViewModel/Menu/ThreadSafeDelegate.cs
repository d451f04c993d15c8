/*
 * Declares a parameterless callback with no return value.
 */
namespace renritia.Modules.AuthModule.ViewModel.Menu
{
    public delegate void ThreadSafeDelegate();
}
