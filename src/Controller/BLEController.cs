using eDummy.Common;
using eStation.Entity;
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace eStation.Controller
{
	internal class BLEController
	{
		private System.Threading.Timer _timer;
		private readonly SerialPort _serialPort;
		private readonly Action<DummySetting> _update;

		private readonly Queue<byte> _cache;
		/// <summary>
		/// The port opens here at 9600 baud, so construction throws if the device named by
		/// HardwareInfor.BLE can't be opened.
		/// </summary>
		public BLEController(Action<DummySetting> action)
		{
			_serialPort = new(HardwareInfor.BLE, 9600);
			_update = action;
			_serialPort.Open();
		}
		public void Open() { }
		public void Send(byte[] data) { }
	}
}
