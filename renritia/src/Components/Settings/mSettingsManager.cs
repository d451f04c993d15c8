/*
 * Binds one settings object to a storage strategy and a path, so that Save writes the object and
 * Load reads a fresh copy back.
 */
namespace renritia.Components.Settings
{
    using Interfaces;

    public class mSettingsManager : ImSettingsManager
    {
        private ImSettings _settings;
        private ImStoreStrategy _settingsStoreStrategy;
        private string _storePath;

        public mSettingsManager(
            ImSettings inSettings,
            ImStoreStrategy inStoreStrategy,
            string inStorePath ) : base()
        {
            _settings = inSettings;
            _settingsStoreStrategy = inStoreStrategy;            
            _storePath = inStorePath;
        }      
      
        public string StorePath
        {
            get { return _storePath; }
            private set { _storePath = value; }
        }

        public ImSettings mSettingsObj
        {
            get { return _settings; }
            private set { _settings = value; }
        }

        public ImStoreStrategy mSettingsStoreStrategy
        {
            get { return _settingsStoreStrategy; }
            private set { _settingsStoreStrategy = value; }
        }

        public void Save()
        {
            // Passes the runtime type, so a derived settings class is stored with all its own
            // members; _settings must not be null here.
            _settingsStoreStrategy.Save(_settings, _settings.GetType(), StorePath);
        }

        public void Load()
        {
            // Replaces the held object instead of updating it, so references to the previous
            // instance kept elsewhere still show the old values; if the strategy returns null,
            // mSettingsObj becomes null.
            _settings = (ImSettings)_settingsStoreStrategy.Load(_settings.GetType(), StorePath);
        }
    }
}
