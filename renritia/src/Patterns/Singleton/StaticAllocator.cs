using System;
using System.Reflection;

namespace renritia.Patterns.Singleton
{
    /// <summary>
    /// Static class for a StaticAllocator
    /// </summary>
    /// <typeparam name="T">Type of the instance to allocate</typeparam>
    public class StaticAllocator<T> : Allocator<T> where T : class
    {
        private static readonly T instance;

        /// <summary>
        /// The runtime runs this once, so no lock is needed; T is built when this type initialises.
        /// </summary>
        static StaticAllocator()
        {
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
                throw new Exception("The StaticSingleton couldnt be constructed, check if the type T has a default constructor", e);
            }


        }
        /// <summary>
        /// Reached only through reflection from Singleton's static constructor.
        /// </summary>
        private StaticAllocator() { }

        /// <summary>
        /// Main property to access to the instance.
        /// 
        /// As we are talking about the StaticAllocator, the allocation is static to the application
        /// </summary>
        public override T Instance { get { return instance; } }

        /// <summary>
        /// Empty, so the instance lives as long as the application domain.
        /// </summary>
        public override void Dispose() { }
    }


}
