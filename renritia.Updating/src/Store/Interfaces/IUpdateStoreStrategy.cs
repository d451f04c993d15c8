/*
 * Contract for writing an object of a given type to a path and reading it back.
 */
using System;

namespace renritia.Updating.Store.Interfaces
{
    public interface IUpdateStoreStrategy
    {
        void Save(object inObject, Type inObjectType, String inSavePath);
        object Load(Type inObjectType, String inLoadPath);
    }
}
