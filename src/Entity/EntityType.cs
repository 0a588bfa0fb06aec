/*
 * Defines the MessagePack contracts for a tag's outgoing payload and for its reported result.
 */
using MessagePack;
using System.Collections.Concurrent;
using System;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Device.Gpio;
using System.Device.Gpio.Drivers;
using System.Net.NetworkInformation;

using Iot.Device.Adc;

using System.IO.Ports;
using eStation.Entity;

namespace eStation.Entity
{
    /// <summary>
    /// The Key numbers set each field's array position in the packed form, so renumbering them
    /// breaks data exchanged with the other end.
    /// </summary>
    [MessagePackObject]
    public class TagData
    {
        [Key(0)]
        public string ID { get; set; } = string.Empty;
        [Key(1)]
        public int Token { get; set; }
        [Key(2)]
        public byte[] Data { get; set; }=Array.Empty<byte>();
    }

    /// <summary>
    /// Token links a result back to the TagData it came from, as GetEmptyResults copies it over.
    /// </summary>
    [MessagePackObject]
    public class TagResult 
    {
        [Key(0)]
        public string TagID { get; set; }= string.Empty;
        [Key(1)]
        public string Version { get; set; }= string.Empty;
        [Key(2)]
        public string Screen { get; set; }= string.Empty;
        /// <summary>
        /// Stays -256 when no signal reading is assigned.
        /// </summary>
        [Key(3)]
        public int RSSI { get; set; } =-256;
        [Key(4)]
        public int Power { get; set; }
        [Key(5)]
        public int Temperature { get; set; }
        [Key(6)]

        public int Token { get; set; }
    }
}
