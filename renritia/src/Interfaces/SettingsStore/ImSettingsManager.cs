/*
 * Contract pairing a settings object with a storage strategy and a path, with Save and Load acting
 * on them.
 */
using System;

using dm.IO;

namespace renritia.Interfaces
{
    internal interface ImSettingsManager
    {
        String StorePath { get; }
        ImSettings mSettingsObj { get;}
        ImSettingsStore mSettingsStoreStrategy { get; }
        void Save();
        void Load();
    }
}
