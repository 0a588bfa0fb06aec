/*
 * Checks the port, pin and path values that HardwareInfor.Init sets for models 4 and 5, and that
 * an unknown model changes only TypeCode.
 */
using System.Device.Gpio;
using System.Linq;
using Xunit;

namespace eStation.Tests;

// HardwareInfor is static: every test that calls Init stays in this class so none race.
public class HardwareInforTests
{
    [Fact]
    public void Model4SetsItsPortsAndInvertedReset()
    {
        HardwareInfor.Init(4);

        Assert.Equal(new[] { "S0", "S1", "S2" }, HardwareInfor.SPPorts.Select(p => p.Name));
        Assert.Equal((11, 12, 6), (HardwareInfor.I2CClk, HardwareInfor.I2CDio, HardwareInfor.PinRst));
        // Model 4's reset line rests low and is held high, the opposite of model 5's high resting
        // level.
        Assert.Equal(PinValue.Low, HardwareInfor.PinRstDefault);
        Assert.Equal(PinValue.High, HardwareInfor.PinRstHold);
        Assert.Equal("/root/dummy/", HardwareInfor.AppPath);
    }

    [Fact]
    public void Model5SetsItsPortsAndPins()
    {
        HardwareInfor.Init(5);

        Assert.Equal(6, HardwareInfor.SPPorts.Length);
        Assert.Equal((21, 18, 19, 113, 63),
            (HardwareInfor.SPx, HardwareInfor.I2CClk, HardwareInfor.I2CDio, HardwareInfor.LedY, HardwareInfor.PinRst));
        Assert.Equal(PinValue.High, HardwareInfor.PinRstDefault);
        Assert.Equal("/root/estation/", HardwareInfor.AppPath);
    }

    [Fact]
    public void UnknownModelIsStoredAndChangesNothingElse()
    {
        // Calling Init(4) first sets known values, so the asserts below can show that Init(9) kept
        // them.
        HardwareInfor.Init(4);
        var ports = HardwareInfor.SPPorts;

        HardwareInfor.Init(9);

        Assert.Equal(9, HardwareInfor.TypeCode);
        // Assert.Same proves that the port array is the same instance, not an equal array built
        // again.
        Assert.Same(ports, HardwareInfor.SPPorts);
        Assert.Equal((6, PinValue.Low, "/root/dummy/"),
            (HardwareInfor.PinRst, HardwareInfor.PinRstDefault, HardwareInfor.AppPath));
    }
}
