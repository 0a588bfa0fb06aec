/*
 * Drives BLEController over a pty as if it were the module. A stray byte followed by an object
 * with a non-numeric port must produce no setting. One object split across two writes must produce
 * exactly one setting. Send must reach the module's side.
 */
using System.Collections.Concurrent;
using System.IO.Ports;
using System.Text;
using System.Threading;
using eDummy.Common;
using eStation.Controller;
using Xunit;

namespace eStation.Tests;

public class BLEControllerTests
{
    [Fact]
    public void SettingsArriveInPiecesAndSendReachesTheModule()
    {
        using var pty = new PtyPair();
        using var module = new SerialPort(pty.Peer, 9600) { ReadTimeout = 5000 };
        module.Open();
        var settings = new BlockingCollection<DummySetting>();
        HardwareInfor.BLE = pty.Device;
        var ble = new BLEController(settings.Add);
        ble.Open();

        module.Write("x{\"P\":\"not a port\"}");
        module.Write("{\"V\":\"1.2\",\"G\":\"192.0.2.1\",\"I\":\"192.0.2.10\",\"S\":\"255.255.255.0\",");
        // The pause makes the two halves likely to arrive in separate reads, so the controller
        // must join them before it parses.
        Thread.Sleep(300);
        module.Write("\"P\":9000,\"A\":true,\"L\":\"station\",\"M\":\"00:11:22:33:44:55\",\"W\":\"secret\"}");

        Assert.True(settings.TryTake(out var s, 5000));
        Assert.Equal(("1.2", "192.0.2.1", "192.0.2.10", "255.255.255.0", 9000, true, "station", "00:11:22:33:44:55", "secret"),
            (s.Version, s.Gateway, s.IP, s.Mask, s.Port, s.DHCP, s.SSID, s.MAC, s.WirelessKey));
        Assert.False(settings.TryTake(out _, 500));

        ble.Send(Encoding.ASCII.GetBytes("OK\n"));
        Assert.Equal("OK", module.ReadLine());
    }
}
