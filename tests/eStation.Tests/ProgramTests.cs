/*
 * Runs the built program as a child process with model 4 and the pty as its BLE device. It writes
 * one settings object and checks that the first stdout line is that setting as JSON with full
 * property names.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace eStation.Tests;

public class ProgramTests
{
    [Fact]
    public async Task StartPrintsEachSettingUntilInputEnds()
    {
        using var pty = new PtyPair();
        using var module = new SerialPort(pty.Peer, 9600);
        module.Open();
        var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
        start.ArgumentList.Add(typeof(HardwareInfor).Assembly.Location);
        start.ArgumentList.Add("4");
        start.ArgumentList.Add(pty.Device);
        using var program = Process.Start(start)!;

        module.Write("{\"I\":\"192.0.2.10\",\"P\":9000,\"A\":false}");
        var line = JObject.Parse((await program.StandardOutput.ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(10)))!);

        Assert.Equal(("192.0.2.10", 9000, false), ((string?)line["IP"], (int)line["Port"]!, (bool)line["DHCP"]!));
        // Closing stdin makes Console.ReadLine return, so the program has to exit within the
        // timeout.
        program.StandardInput.Close();
        await program.WaitForExitAsync().WaitAsync(TimeSpan.FromSeconds(5));
    }
}
