namespace renritia.Components
{
    /// <summary>
    /// Тип отрисовки графика
    /// </summary>
    public enum ChartDrawType
    {
        /// <summary>
        /// None is 0, the value of an unset ChartDrawType field.
        /// </summary>
        None = 0,

        Static = 1,

        Dynamical = 2,

    }
}
