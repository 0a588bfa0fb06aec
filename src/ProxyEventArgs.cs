using System;
using System.Net;
using eStation.Entity;

namespace eStation;

/// <summary>
///     控制封包傳遞事件參數
/// </summary>
public class ProxyEventArgs : EventArgs
{
    /// <summary>
    ///     產生新實例
    /// </summary>
    /// <param name="data">使用設備封包</param>
    public ProxyEventArgs(DummyData data, IPEndPoint remote)
    {
        // Both values are stored unchecked, so either may be null if the caller passes null.
        Data = data;
        Remote = remote;
    }

    /// <summary>
    ///     使用設備封包
    /// </summary>
    public DummyData Data { get; private set; }

    /// <summary>
    ///     資料收發端IP端點
    /// </summary>
    /// <returns>IP端點</returns>
    public IPEndPoint Remote { get; private set; }
}
