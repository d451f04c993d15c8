/*
 * Abstract base for storage strategies; subclasses decide how an object of a given type is written
 * to a path or read from it.
 */
using renritia.Updating.Store.Interfaces;
using System;

namespace renritia.Updating.Model.Store
{
    public abstract class mUpdateStoreStrategy : IUpdateStoreStrategy
    {
        #region Public Methods

        public abstract void Save(object inObject, Type inObjectType, string inSavePath);

        public abstract object Load(Type inObjectType, string inLoadPath);

        #endregion Public Methods
    }
}
