namespace eDummy.Common
{
    /// <summary>
    /// Network settings the station takes from the BLE module.
    /// </summary>
    public class DummySetting
    {
        public string Version { get; set; }
        public string Gateway { get; set; }
        public string IP { get; set; }
        public string Mask { get; set; }
        public int Port { get; set; }
        public bool DHCP { get; set; }
        public string SSID { get; set; }
        public string MAC { get; set; }
        public string WirelessKey { get; set; }
    }
}
