// 替身：代表 EtherCAT 主站及其上的驱动器（本机没有这台设备）。
// 一个内存中的对象字典：未写过的对象读出两个零字节，写入的字节保留到下次读该对象。
// Open 从 Slave.ini 打开一台驱动器：Name=型号，其余各行 索引=初值（十六进制，子索引 0）。
using System;
using System.Collections.Generic;
using System.IO;

namespace WELNORA.EtherCAT
{
    public class EthCATDevice
    {
        // 键为 索引 << 8 | 子索引
        private Dictionary<int, byte[]> objects = new Dictionary<int, byte[]>();

        public string Name { get; private set; }

        /// <summary>
        /// 文件不存在时没有驱动器，返回 null。
        /// </summary>
        public static EthCATDevice Open(string file)
        {
            if (!File.Exists(file))
                return null;
            EthCATDevice device = new EthCATDevice();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] pair = line.Split('=');
                if (pair.Length != 2)
                    continue;
                if (pair[0].Trim() == "Name")
                    device.Name = pair[1].Trim();
                else
                {
                    byte[] value = BitConverter.GetBytes((ushort)Convert.ToInt32(pair[1].Trim(), 16));
                    device.WritePDO(Convert.ToInt32(pair[0].Trim(), 16), 0, value.Length, value, true);
                }
            }
            return device;
        }

        // 最后一个参数：配置读写时调用方传 true，周期读取传 false；替身对两者一视同仁。
        public byte[] ReadPDO(int index, int subIndex, out int size, bool sdo)
        {
            byte[] value;
            lock (objects)
            {
                if (!objects.TryGetValue(index << 8 | subIndex, out value))
                    value = new byte[2];
            }
            size = value.Length;
            return (byte[])value.Clone();
        }

        public void WritePDO(int index, int subIndex, int size, byte[] bytes, bool sdo)
        {
            byte[] value = new byte[size];
            Array.Copy(bytes, value, size);
            lock (objects)
            {
                objects[index << 8 | subIndex] = value;
            }
        }
    }
}
