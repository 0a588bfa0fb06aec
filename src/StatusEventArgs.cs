using System;
using eStation.Entity;

namespace eStation;

/// <summary>
///     狀態更新事件參數
/// </summary>
public class StatusEventArgs : EventArgs
{
    /// <summary>
    ///     產生新實例
    /// </summary>
    /// <param name="status">客戶端狀態</param>
    public StatusEventArgs(ClientStatus status)
    {
        // Status is fixed at construction; the private setter keeps handlers from replacing it.
        ClientStatus = status;
    }

    /// <summary>
    ///     客戶端狀態
    /// </summary>
    public ClientStatus ClientStatus { get; private set; }
}
