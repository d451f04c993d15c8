namespace renritia.Components
{
    public enum EventType
    {
        /// <summary>
        /// None is 0, so an uninitialised EventType field reads as None.
        /// </summary>
        None = 0,
        // Connect To Server Event
        Connect = 1,
        // Disconnect from Server Event
        Disconnect = 2,
        ApplicationInit = 3,
        ChartOpen = 4,
        // New Forecast view
        NewForecast = 5,
        // Error Event
        Error = 6
    }
}
