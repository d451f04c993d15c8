using System;

namespace renritia.Interfaces {
    /// <summary>
    /// Интерфейс настроек
    /// </summary>
    public interface ImSettings {
        /// <summary>
        /// Событие, возникающее при изменении настроек
        /// </summary>
        event EventHandler ChangedEvent;
    }
}
