using System;

using renritia.Components;
using renritia.Components.Communication;
using renritia.Components.Connection;
using renritia.Utilities;


namespace renritia.Interfaces {
    /// <summary>
    /// Интерфейс диспетчера коммуниации
    /// </summary>
    public interface IdmCommunicationManager {
        /// <summary>
        /// Событие, возникающее при приходе новых прогнозов
        /// </summary>
        event EventHandler<EventArgs> ForecastChangedEvent;
        /// <summary>
        /// Passes on the forecast notifications event of the same type declared by the
        /// communication controller.
        /// </summary>
        event Components.Communication.ForecastNotificationsEventHandler ForecastNotificationsEvent;

        /// <summary>
        /// Событие, ванзикающее при измении статуса подключения
        /// </summary>
        event ConnectionStatusChangedEventHandler ConnectionStatusChangedEvent;

        /// <summary>
        /// Событие, ванзикающее при изменении даты/времени последней попытки коммуникации 
        /// </summary>
        event LastQueryChangedEventHandler LastQueryChangedEvent;


        /// <summary>
        /// Подключается к службе коммуникации
        /// </summary>
        /// <param name="authArgs">Аргументы авторизации</param>
        dmError Connect(mAuthEventArgs authArgs);

        /// <summary>
        /// Отключается от службы коммуникации
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Suspends communication without disconnecting, so WakeUp can resume it.
        /// </summary>
        void Standby();
        /// <summary>
        /// Resumes communication suspended by Standby.
        /// </summary>
        void WakeUp();

        /// <summary>
        /// Показывает статус подключения к службе коммуникации
        /// </summary>
        ConnectionStatus Status { get; }

        /// <summary>
        /// Дата/время последнего успешного опроса службы коммуникации
        /// </summary>
        DateTime LastQuery { get; }

        /// <summary>
        /// Логин пользователя приложения
        /// </summary>
        String Login { get; }

        /// <summary>
        /// Date of the most recent forecast received, matching the communication controller
        /// property of the same name.
        /// </summary>
        DateTime LastForecastDate { get; }
    }
}
