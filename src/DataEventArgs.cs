using System;
using eStation.Entity;

namespace eStation;

/// <summary>
///     指令封包接收事件傳遞之事件參數
/// </summary>
public class DataEventArgs : EventArgs
{
    /// <summary>
    ///     產生新實例
    /// </summary>
    /// <param name="data">使用設備封包</param>
    public DataEventArgs(DummyData data)
    {
        // The packet reference is stored as given; later changes to it are visible to every
        // handler.
        DummyData = data;
    }

    /// <summary>
    ///     設備封包
    /// </summary>
    public DummyData DummyData { get; private set; }
}
