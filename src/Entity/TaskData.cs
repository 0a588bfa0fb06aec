/*
 * Batches tag payloads into one block with an 11-byte header and produces per-tag results.
 * TaskData accepts tags under a count and size limit. GetHeader concatenates their bytes and
 * builds the header, GetData returns that concatenation, and GetEmptyResults turns the batch into
 * blank results and clears it.
 */
using System.Collections.Concurrent;
using System.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json.Serialization;
using MessagePack;
using Newtonsoft.Json;

namespace eStation.Entity
{
    [MessagePackObject]
    public class TaskResult 
    {
        [Key(0)]
        public string Port { get; set; } = string.Empty;
        [Key(1)]
        public int TotalCount { get; set; }
        [Key(2)]
        public int SendCount { get; set; }
        [Key(3)]
        public List<TagResult> Tags { get; set; } = new();
    }
}
namespace eStation.Entity
{
    internal class TaskData
    {
        private const int MaxBufferSize = 1048576;
        public int Count => Datas.Count;
        public int Size { get; private set; }
        public bool AddTagData(TagData data)
        {
            // Caps a batch at 69 tags and 1 MiB of payload; comparing against the remaining space
            // avoids overflowing Size.
            if (Count >= 69 || data.Data.Length> (MaxBufferSize-this.Size))
                return false;
            Datas.Add(data);
            Size += data.Data.Length;
            return true;
        }

        /// <summary>
        /// Must run before GetData, which only returns the bytes built here. For 3 tags totalling
        /// 300 bytes, size is 00 01 2C and count is 00 03. An empty batch returns no header.
        /// </summary>
        public byte[] GetHeader()
        {
            List<byte> bytes = new List<byte>();
            this.Datas.ForEach(x => bytes.AddRange(x.Data));
            this.Bytes = bytes.ToArray();
            if(this.Bytes.Length == 0)
                return Bytes;
            List<byte> size = GetBigEndianBytes(Bytes.Length, 3);
            List<byte> count = GetBigEndianBytes(this.Count, 2);
            return new byte[11] {64, 64, 27, 35
                            ,size[0],size[1],size[2],0,0, count[0],count[1] };
        }


        public byte[] GetData()=>this.Bytes;
        /// <summary>
        /// Results carry only ID and Token, with the other fields at their defaults, and the batch
        /// is cleared afterwards, so a second call returns an empty list.
        /// </summary>
        public List<TagResult> GetEmptyResults()
        {
            List<TagResult> list =new();
            foreach (var item in Datas)
            {
                list.Add(new() { TagID = item.ID, Token = item.Token });
            }
            Clear();
            return list;
        } 

        public void Clear()
        {
            this.Size = 0;
            this.Datas.Clear();
            this.Bytes = Array.Empty<byte>();
        }
        /// <summary>
        /// Takes the low length bytes of value and reverses them. On a little-endian host this yields
        /// big-endian order; bytes beyond the int's four are zero.
        /// </summary>
        private List<byte> GetBigEndianBytes(int value,int length = 2)
        {
            var bytes = BitConverter.GetBytes(value);
            List<byte> bigEndian = new();
            for (int i = 0; i < length; i++)
                bigEndian.Add(i < bytes.Length ? bytes[i] : (byte)0);
            // For example, 300 with length 3 gives 2C 01 00, which is reversed to 00 01 2C.
            bigEndian.Reverse();
            return bigEndian;
        }
        private readonly List<TagData> Datas = new();
        private byte[] Bytes = Array.Empty<byte>();
    }
}
