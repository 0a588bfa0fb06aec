namespace eDummy.Common
{
    /// <summary>
    /// Information on a router; nothing reads its members yet.
    /// </summary>
    public class DummyInfor
    {
    }
}
