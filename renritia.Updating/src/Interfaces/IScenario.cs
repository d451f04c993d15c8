namespace renritia.Updating.Interfaces
{
    /// <summary>
    /// Marks an update scenario that a store manager saves and loads.
    /// </summary>
    public interface IScenario
    {
    }
}
