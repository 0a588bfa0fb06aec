using System.Diagnostics;
using System.IO.Ports;
using Newtonsoft.Json.Linq;
using Xunit;

namespace eStation.Tests;

public class ProgramTests
{
    [Fact]
    public void StartPrintsEachSettingUntilInputEnds()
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
        var read = program.StandardOutput.ReadLineAsync();
        Assert.True(read.Wait(10000));
        var line = JObject.Parse(read.Result!);

        Assert.Equal(("192.0.2.10", 9000, false), ((string?)line["IP"], (int)line["Port"]!, (bool)line["DHCP"]!));
        program.StandardInput.Close();
        Assert.True(program.WaitForExit(5000));
    }
}
