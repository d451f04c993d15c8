using System;
using System.Reflection;

namespace renritia.Patterns.Singleton
{
    /// <summary>
    /// Abstract class for an allocator
    /// </summary>
    /// <typeparam name="T">Type of the instance to allocate</typeparam>
    public abstract class Allocator<T> : IDisposable where T : class
    {
        public abstract T Instance { get; }
        /// <summary>
        /// Implementations decide what disposal means: LazyAllocator drops its instance, while
        /// StaticAllocator does nothing.
        /// </summary>
        public abstract void Dispose();
    }

    /// <summary>
    /// Static class for a LazyAllocator
    /// </summary>
    /// <typeparam name="T">Type of the instance to allocate</typeparam>
    public class LazyAllocator<T> : Allocator<T> where T : class
    {
        private T instance = null;

        /// <summary>
        /// Private so that only reflection in Singleton's static constructor, which looks up
        /// non-public constructors, can create it.
        /// </summary>
        private LazyAllocator() { }

        /// <summary>
        /// Main property to access to the instance, lazy allocated (on the first call)
        /// </summary>
        public override T Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (typeof(T))
                    {
                        // Checked again under the lock, so threads that both saw null construct T
                        // only once.
                        if (instance == null)
                        {
                            // Only non-public parameterless constructors are found, so a T with
                            // just a public one makes this throw.
                            ConstructorInfo info = typeof(T).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[0], new ParameterModifier[0]);
                            if (info == null)
                            {
                                throw new Exception("The object that you want to singleton doesnt have a private/protected constructor so the property cannot be enforced.");
                            }

                            try
                            {
                                instance = info.Invoke(new object[0]) as T;
                            }
                            catch (Exception e)
                            {
                                throw new Exception("The LazySingleton couldnt be constructed, check if the type T has a default constructor", e);
                            }
                        }
                    }
                }

                return instance;
            }
        }

        public override void Dispose()
        {
            // The next Instance read constructs a new T.
            instance = null;
            GC.SuppressFinalize(this);
        }

    }
}
