using System;
using System.Reflection;

namespace renritia.Patterns.Singleton
{
    /// <summary>
    /// Base for the singleton pattern
    /// </summary>
    /// <typeparam name="T">Type of the instance</typeparam>
    /// <typeparam name="Allocator">Type of the allocator</typeparam>
    public class Singleton<T, Allocator> : IDisposable where T : class where Allocator : renritia.Patterns.Singleton.Allocator<T>
    {
        /// <summary>
        /// Static per closed generic type: each T and Allocator pair gets its own allocator, shared
        /// by all its Singleton objects.
        /// </summary>
        static readonly Allocator<T> allocator;

        /// <summary>
        /// Static initializer to create the allocator object
        /// </summary>
        static Singleton()
        {
            // Runs once per closed type; an exception here surfaces as TypeInitializationException
            // on every later access.
            ConstructorInfo info = typeof(Allocator).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[0], new ParameterModifier[0]);
            if (info == null)
            {
                throw new Exception("The allocator that you want to create doesnt have a private/protected constructor.");
            }

            try
            {
                allocator = info.Invoke(new object[0]) as Allocator<T>;
            }
            catch (Exception e)
            {
                throw new Exception("The Singleton Allocator couldnt be constructed, check if the type Allocator has a default constructor", e);
            }

        }

        /// <summary>
        /// Main property to access to the instance, calls the allocator
        /// </summary>
        public static T Instance { get { return allocator.Instance; } }

        public virtual void Dispose()
        {
            // Disposes the shared static allocator, which affects every user of this Singleton
            // type and not only this object.
            allocator.Dispose();
            GC.SuppressFinalize(this);
        }
    }


    /// <summary>
    /// Singleton pattern
    /// 
    /// Same as StaticSingleton in every way, except it creates the instance when the first call arrives
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class LazySingleton<T> : Singleton<T, LazyAllocator<T>> where T : class
    {
    }
}
