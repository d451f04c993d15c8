/*
 * Declares a parameterless callback with a void return type.
 */
namespace renritia.Modules.AuthModule.ViewModel.Status
{
    public delegate void BackgroundThreadDelegate();
}
