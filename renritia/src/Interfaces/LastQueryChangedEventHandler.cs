using renritia.Utilities;

namespace renritia.Interfaces {
    /// <summary>
    /// Делегат события изменения даты/времени последней попытки коммуникации
    /// </summary>
    public delegate void LastQueryChangedEventHandler(object sender, LastQueryChangedEventArgs args);
}
