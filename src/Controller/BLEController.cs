/*
 * Reads configuration messages from a BLE serial link at 9600 baud and passes each parsed one to a
 * callback as a DummySetting. The constructor opens the port, Open starts a timer that polls every
 * 100 ms, and Receive buffers the incoming bytes and cuts them into brace-delimited JSON objects.
 */
using eDummy.Common;
using eStation.Entity;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using Newtonsoft.Json;

namespace eStation.Controller
{
	internal class BLEController
	{
		private System.Threading.Timer _timer;
		private readonly SerialPort _serialPort;
		private readonly Action<DummySetting> _update;

		private readonly Queue<byte> _cache;
		public BLEController(Action<DummySetting> action)
		{
			_serialPort = new(HardwareInfor.BLE, 9600);
			_update = action;
			_cache = new();
			_serialPort.Open();
		}
		/// <summary>
		/// Polls the port; each JSON object from '{' to the next '}' is one setting.
		/// </summary>
		public void Open() => _timer = new(Receive, null, 0, 100);
		public void Send(byte[] data) => _serialPort.Write(data, 0, data.Length);

		private void Receive(object? state)
		{
			lock (_cache)
			{
				while (_serialPort.BytesToRead > 0)
					_cache.Enqueue((byte)_serialPort.ReadByte());
				// Bytes before a '{' are dropped, and an object is taken only once a '}' is
				// queued, so partial input waits for a later tick.
				while (_cache.Contains((byte)'}'))
				{
					if (_cache.Peek() != '{')
					{
						_cache.Dequeue();
						continue;
					}
					var message = new List<byte>();
					do message.Add(_cache.Dequeue()); while (message[^1] != '}');
					BLEConfigData config;
					// A malformed object has already been dequeued, so it is skipped.
					try { config = JsonConvert.DeserializeObject<BLEConfigData>(Encoding.UTF8.GetString(message.ToArray()))!; }
					catch (JsonException) { continue; }
					_update(new DummySetting { Version = config.V, Gateway = config.G, IP = config.I, Mask = config.S,
						Port = config.P, DHCP = config.A, SSID = config.L, MAC = config.M, WirelessKey = config.W });
				}
			}
		}
	}
}
