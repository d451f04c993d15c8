/*
 * Storage strategy contract: writes an object of a given type to a path and reads one back by type
 * and path.
 */
using System;

using dm.IO;

namespace renritia.Interfaces
{
    internal interface ImSettingsStore
    {
        void Save(Object inObject, Type inObjectType, String inSavePath);
        Object Load(Type inObjectType, String inLoadPath);
    }
}
