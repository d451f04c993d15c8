namespace renritia.Interfaces {
    /// <summary>
    /// Интерфейс диспетчера настроек
    /// </summary>
    public interface ImSettingsManager {
        /// <summary>
        /// Путь сохранения настроек
        /// </summary>
        string StorePath { get; }

        /// <summary>
        /// Интерфейс настроек
        /// </summary>
        ImSettings mSettingsObj { get; }

        /// <summary>
        /// Интерфейс стратегии сохранения
        /// </summary>
        ImStoreStrategy mSettingsStoreStrategy { get; }

        /// <summary>
        /// Запись настроек
        /// </summary>
        void Save();

        /// <summary>
        /// Считывание настроек
        /// </summary>
        void Load();
    }
}
