namespace eDummy.Common
{
    /// <summary>
    /// Network settings the station takes from the BLE module.
    /// </summary>
    public class DummySetting
    {
    }
}
