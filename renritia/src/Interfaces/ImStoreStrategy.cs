using renritia.Components.Settings;
using System;

namespace renritia.Interfaces {
    /// <summary>
    /// Интерфейс стратегии сохранения
    /// </summary>
    public interface ImStoreStrategy {
        /// <summary>
        /// Метод сохранения объекта
        /// </summary>
        /// <param name="inObject">Объект для сохранения</param>
        /// <param name="inObjectType">Тип объекта</param>
        /// <param name="inSavePath">Путь сохранения</param>
        void Save(object inObject, Type inObjectType, string inSavePath);

        /// <summary>
        /// Метод загрузки объекта
        /// </summary>
        /// <param name="inObjectType">Тип объекта</param>
        /// <param name="inLoadPath">Путь загрузки</param>
        /// <returns>Загруженный объект</returns>
        object Load(Type inObjectType, string inLoadPath);
    }
}
