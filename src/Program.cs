/*
 * Sets the model and BLE device from the arguments, then prints each received setting as JSON
 * until a line of input arrives.
 */
using System;
using eStation;
using eStation.Controller;
using Newtonsoft.Json;

// eStation [model] [ble-device]
HardwareInfor.Init(args.Length > 0 ? int.Parse(args[0]) : HardwareInfor.TypeCode);
if (args.Length > 1)
    HardwareInfor.BLE = args[1];

var ble = new BLEController(setting => Console.WriteLine(JsonConvert.SerializeObject(setting)));
ble.Open();
Console.ReadLine();
