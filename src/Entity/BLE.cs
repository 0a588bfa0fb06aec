using eDummy.Common;
using System;

namespace eStation.Entity
{
    internal class BLEConfigData
    {
        /// <summary>
        /// Single-letter names are the field names of the received settings; renaming them changes
        /// what gets matched.
        /// </summary>
        public string V { get; set; }
        /// <summary>
        /// 网关
        /// </summary>
        public string G { get; set; }
        /// <summary>
        /// IP
        /// </summary>
        public string I { get; set; }
        /// <summary>
        /// 子掩码
        /// </summary>
        public string S { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public int P { get; set; }
        /// <summary>
        /// DHCP
        /// </summary>
        public bool A { get; set; }
        /// <summary>
        /// SSID
        /// </summary>
        public string L { get; set; }
        /// <summary>
        /// MAC
        /// </summary>
        public string M { get; set; }
        /// <summary>
        /// 无线密钥
        /// </summary>
        public string W { get; set; }
    }
    /// <summary>
    /// LastSend and LastRecv start at DateTime.MinValue until they are assigned.
    /// </summary>
    internal class Router
    {
        public DummyInfor Infor { get; set; }
        public string MAC { get; set; }
        public bool Flag { get; set; }
        public int Version { get; set; } = 0;
        public DateTime LastSend { get; set; }
        public DateTime LastRecv { get; set; }

    }
}
