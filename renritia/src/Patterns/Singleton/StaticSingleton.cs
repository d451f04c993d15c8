namespace renritia.Patterns.Singleton
{
    /// <summary>
    /// Singleton pattern
    /// 
    /// The instance is created by a StaticAllocator when the allocator is initialized.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class StaticSingleton<T> : Singleton<T, StaticAllocator<T>> where T : class
    {

    }
}
