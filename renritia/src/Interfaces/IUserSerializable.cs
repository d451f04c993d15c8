using renritia.Components;
using renritia.Components.User;


namespace renritia.Interfaces {
    /// <summary>
    /// Интерфейс класса записи/считывания объекта пользователя в файл
    /// </summary>
    interface IUserSerializable {
        /// <summary>
        /// Записывает объект пользователя в файл
        /// </summary>
        /// <param name="inDataBase">Входной объект пользователя</param>
        void Write( dmUser inDataBase );

        /// <summary>
        /// Считывает объект пользователя из файла
        /// </summary>
        /// <returns>Считанный из файла объект пользователя</returns>
        dmUser Read();
    }
}
