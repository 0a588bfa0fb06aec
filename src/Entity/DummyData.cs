namespace eStation.Entity
{
    /// <summary>
    /// A device packet carried by DataEventArgs and ProxyEventArgs.
    /// </summary>
    public class DummyData
    {
    }
}
