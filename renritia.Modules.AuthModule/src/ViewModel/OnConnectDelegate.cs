/*
 * Declares a parameterless callback that returns nothing.
 */
namespace renritia.Modules.AuthModule.ViewModel
{
    public delegate void OnConnectDelegate();
}
