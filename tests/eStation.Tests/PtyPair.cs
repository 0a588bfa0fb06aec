using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace eStation.Tests;

/// <summary>
/// A linked pty pair from socat standing in for the BLE module: Device goes to the program,
/// Peer is the module's side.
/// </summary>
public sealed class PtyPair : IDisposable
{
    private readonly Process _socat;

    public PtyPair()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        Device = Path.Combine(dir, "ble");
        Peer = Path.Combine(dir, "ble-peer");
        _socat = Process.Start("socat", $"pty,raw,echo=0,link={Device} pty,raw,echo=0,link={Peer}");
        for (var i = 0; i < 100 && !(File.Exists(Device) && File.Exists(Peer)); i++)
            Thread.Sleep(50);
    }

    public string Device { get; }
    public string Peer { get; }

    public void Dispose()
    {
        _socat.Kill();
        _socat.WaitForExit();
    }
}
