using System.Collections.Generic;

using renritia.Components;
using renritia.Components.Trade;


namespace renritia.Interfaces {
    /// <summary>
    /// Интерфейс класса записи/считывания котировок в файл
    /// </summary>
    public interface IQuotesSerializable {
        /// <summary>
        /// Записывает котировки в файл
        /// </summary>
        /// <param name="inDataBase">Входной список котировок</param>
        void Write( List<CandleData> inDataBase );

        /// <summary>
        /// Считывает котировки из файла
        /// </summary>
        /// <returns>Список считанных из файла котировок</returns>
        List<CandleData> Read();
    }
}
