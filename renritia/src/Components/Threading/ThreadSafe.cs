/*
 * Declares a parameterless void delegate type for passing a block of work as one callable.
 */
namespace renritia.Components.Threading
{
    public delegate void ThreadSafeWrapperDelegate();
}
