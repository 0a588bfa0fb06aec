/*
 * Holds the hardware settings as mutable static fields: serial port table, I2C clock and data
 * pins, reset pin and its two levels, LED pin and file paths. Init overwrites them for a product
 * type code. The initial field values differ from what either known case sets, so Init must run
 * before other code reads them. SPInfor pairs a port number with a name and an optional extra
 * number.
 */
using System;
using System.Device.Gpio;

#pragma warning disable 1591
#pragma warning disable 8618

namespace eStation;

/// <summary>
///     平台介面相關硬體設定資訊
/// </summary>
internal static class HardwareInfor
{
    internal static int TypeCode = 5;
    internal static string SPPrefix = "/dev/tty";
    /// <summary>
    /// Empty until Init picks a known type code, so an unknown code leaves no serial ports.
    /// </summary>
    internal static SPInfor[] SPPorts = Array.Empty<SPInfor>();
    internal static string BLE = "/dev/ttyS1";
    internal static int SPx;
    internal static int I2CClk = 11;
    internal static int I2CDio = 12;
    internal static int PinRst = 3;
    internal static PinValue PinRstDefault = PinValue.High;
    internal static PinValue PinRstHold = PinValue.Low;
    internal static int LedY = 117;

    internal static string AppPath = "/root/estation/";
    internal static readonly string UpdatePath = "/root/update/";
    internal static readonly string BackupPath = "/root/backup/";
    internal static readonly string FirmwarePath = "/root/firmware/";
    internal static readonly string DogPath = "/root/watchdog/dogs/dog0";

    /// <summary>
    ///     初始化硬體連接腳位代號
    /// </summary>
    /// <param name="typeCode">產品代號</param>
    internal static void Init(int typeCode)
    {
        TypeCode = typeCode;
        // For any other code only TypeCode changes and every other field keeps its current value.
        switch (typeCode)
        {
            // This case leaves SPx and LedY as they were, so they keep their initial values or
            // ones set by an earlier call.
            case 4: // eDummy-4
                SPPorts = new[]
                {
                    new SPInfor(0, "S0"),
                    new SPInfor(1, "S1"),
                    new SPInfor(2, "S2")
                };
                I2CClk = 11;
                I2CDio = 12;
                PinRst = 6;
                // These two levels are the reverse of the ones case 5 sets.
                PinRstDefault = PinValue.Low;
                PinRstHold = PinValue.High;
                AppPath = "/root/dummy/";
                break;
            case 5: //eStation-5A
                SPPorts = new[]
                {
                    new SPInfor(21, "sWK0", 115),
                    new SPInfor(13, "sWK1", 119),
                    new SPInfor(15, "sWK2", 114),
                    new SPInfor(22, "sWK3", 116),
                    new SPInfor(12, "S0", 118),
                    new SPInfor(14, "S4", 102)
                };

                // SPx names a port number from the table above, here the first entry.
                SPx = 21;
                I2CClk = 18;
                I2CDio = 19;
                LedY = 113;
                PinRst = 63; // 提供給程式重設
                PinRstDefault = PinValue.High;
                PinRstHold = PinValue.Low;
                AppPath = "/root/estation/";
                break;
            default:
                break;
        }
    }
}

/// <summary>
///     串列埠資訊
/// </summary>
internal class SPInfor
{
    /// <summary>
    /// Rest is 0 when omitted, as in the case 4 entries.
    /// </summary>
    public SPInfor(int port, string name, int rest = 0)
    {
        Port = port;
        Name = name;
        Rest = rest;
    }

    public int Port { get; private set; }
    public string Name { get; private set; }
    public int Rest { get; private set; }
}
