/*
 * Abstract storage strategy: Save writes an object as the given type to a path, and Load reads one
 * back from a path.
 */
using System;

namespace renritia.Components.Store
{
    public abstract class mStoreStrategy : Interfaces.ImStoreStrategy
    {
        #region ImStoreStrategy Members

        public abstract void Save(object inObject, Type inObjectType, string inSavePath);
        public abstract object Load(Type inObjectType, string inLoadPath);

        #endregion
    }
}
