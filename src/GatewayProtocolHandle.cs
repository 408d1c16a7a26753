using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace bravaTix
{
    /// <summary>
    /// 网关通信协议（两个方向相同）
    /// Datagram: RDPHand, fragment count, 1-based fragment index, order code, body part, RDPEnd.
    /// Body: RDPHand, payload length (2 bytes, high first), order code, payload. A body over 512
    /// bytes is split into parts of 512 (the last shorter); otherwise count and index are 1.
    /// Payloads (PC to gateway / gateway to PC):
    ///   B0 search: none / gateway record. A1 net para: gateway record / gateway record.
    ///      Gateway record: name 20 (GBK, 0-padded), ip 4, mask 4, gateway 4, mac 6, ucIp 4, ucPort 2.
    ///   A0 heartbeat: - / none.
    ///   A2 device list: none / count, records. AE: sub (1 add, 2 del, 3 clear, 4 batch), address
    ///      (batch: 64 bytes, 1 add, 2 del) / as A2. Record: address, online, main type, sub type,
    ///      channel count, channel types 8, channel values 32, name 20 (GBK).
    ///   A3 device: address, sub type, name 20 / address. A4 channel: address, channel, type,
    ///      value1, value2 / address, channel.
    ///   A5 link list, A7 scene list: sub (0 get, 1 add, 2 del, 3 clear), number / 0, count, numbers.
    ///   A6 link content, A8 scene content: sub, number, device, channel, value (scenes only) /
    ///      flag (01 link, 0B scene), count, number, rows of device, channel, value, 0.
    ///   A9 scene call: number / FF, 0.  AA withdraw all: none / none.  AB pairing: 1 open, 0 close
    ///      / same.  AD pass-through: address, channel, slot (0 none), data / address.
    /// </summary>
    public class GatewayProtocolHandle
    {
        public byte RDPHand = 0x5A;
        public byte RDPEnd = 0xA5;

        public GatewayMsg _gateway = null;
        public List<ZigbeeDeceiveMsg> zigbeeDeceiveList = new List<ZigbeeDeceiveMsg>();
        public byte[] sceneLinkList = new byte[256];

        private Encoding gbk = Encoding.GetEncoding("GBK");
        private string[] mainTypes = { "", "智能终端", "按键面板", "控制器", "风扇控制器", "红外控制器",
                                       "三相电表控制箱", "断路控制器", "单相电表控制箱", "能耗控制器", "双控能耗控制器" };
        private string[] subTypes = { "", "485", "232", "干结点" };
        private string[] channelTypes = { "普通按键", "场景按键", "双场景按键", "联动按键" };

        // 命令名称：命令码、子命令（-1 无）、按字节打包的参数个数
        private Dictionary<string, int[]> orders = new Dictionary<string, int[]>
        {
            { "gateway_search", new int[] { 0xB0, -1, 0 } },
            { "gateway_setNetPara", new int[] { 0xA1, -1, 0 } },
            { "getZigbeeList", new int[] { 0xA2, -1, 0 } },
            { "device_set", new int[] { 0xA3, -1, 0 } },
            { "channel_set", new int[] { 0xA4, -1, 5 } },
            { "link_get", new int[] { 0xA5, 0, 0 } },
            { "link_add", new int[] { 0xA5, 1, 1 } },
            { "link_del", new int[] { 0xA5, 2, 1 } },
            { "link_getContent", new int[] { 0xA6, 0, 1 } },
            { "link_addContent", new int[] { 0xA6, 1, 3 } },
            { "link_delContent", new int[] { 0xA6, 2, 3 } },
            { "scene_get", new int[] { 0xA7, 0, 0 } },
            { "scene_add", new int[] { 0xA7, 1, 1 } },
            { "scene_del", new int[] { 0xA7, 2, 1 } },
            { "scene_clear", new int[] { 0xA7, 3, 1 } },
            { "scene_getContent", new int[] { 0xA8, 0, 1 } },
            { "scene_addContent", new int[] { 0xA8, 1, 4 } },
            { "scene_delContent", new int[] { 0xA8, 2, 4 } },
            { "scene_clearContent", new int[] { 0xA8, 3, 1 } },
            { "scene_call", new int[] { 0xA9, -1, 1 } },
            { "gateway_exitZigbee", new int[] { 0xAA, -1, 0 } },
            { "network_open", new int[] { 0xAB, 1, 0 } },
            { "network_close", new int[] { 0xAB, 0, 0 } },
            { "comm_485", new int[] { 0xAD, -1, 2 } },
            { "comm_485_save", new int[] { 0xAD, -1, 2 } },
            { "zbe_add", new int[] { 0xAE, 1, 1 } },
            { "zbe_del", new int[] { 0xAE, 2, 1 } },
            { "zbe_clear", new int[] { 0xAE, 3, 1 } },
            { "zbe_multi", new int[] { 0xAE, 4, 64 } },
        };

        //打包命令：未知命令或参数无法转换时返回 null
        public byte[] GetByteArrayFormOrder(string order, string[] para)
        {
            if (!orders.ContainsKey(order))
                return null;
            int[] od = orders[order];
            List<byte> payload = new List<byte>();
            try
            {
                if (od[1] >= 0)
                    payload.Add((byte)od[1]);
                for (int i = 0; i < od[2]; i++)
                    payload.Add(para[i] == "" ? (byte)0 : Convert.ToByte(para[i]));
                if (order == "gateway_setNetPara")
                {
                    payload.AddRange(GetNameBytes(para[0]));
                    for (int i = 1; i < 4; i++)
                        payload.AddRange(IPAddress.Parse(para[i]).GetAddressBytes());
                    foreach (string s in para[4].Split(':'))
                        payload.Add(Convert.ToByte(s, 16));
                    payload.AddRange(IPAddress.Parse(para[5]).GetAddressBytes());
                    ushort port = Convert.ToUInt16(para[6]);
                    payload.Add((byte)(port >> 8));
                    payload.Add((byte)port);
                }
                else if (order == "device_set")
                {
                    payload.Add(Convert.ToByte(para[0]));
                    payload.Add(Convert.ToByte(para[2]));
                    payload.AddRange(GetNameBytes(para[1]));
                }
                else if (od[0] == 0xAD)
                {
                    byte[] data = new DataConvertAndVerify().StringHexToByteArray(para[2]);
                    if (data == null)
                        return null;
                    payload.Add(para[3] == "" ? (byte)0 : Convert.ToByte(para[3]));
                    payload.AddRange(data);
                }
            }
            catch (Exception)
            {
                return null;
            }
            return GetPackets((byte)od[0], payload.ToArray())[0];
        }

        //按协议把命令码和数据打包为一个或多个UDP数据包（包体超过512字节时分包）
        public List<byte[]> GetPackets(byte code, byte[] payload)
        {
            byte[] body = new byte[payload.Length + 4];
            body[0] = RDPHand;
            body[1] = (byte)(payload.Length >> 8);
            body[2] = (byte)payload.Length;
            body[3] = code;
            Buffer.BlockCopy(payload, 0, body, 4, payload.Length);
            List<byte[]> packets = new List<byte[]>();
            int total = (body.Length + 511) / 512;
            for (int i = 0; i < total; i++)
            {
                int len = Math.Min(512, body.Length - i * 512);
                byte[] packet = new byte[len + 5];
                packet[0] = RDPHand;
                packet[1] = (byte)total;
                packet[2] = (byte)(i + 1);
                packet[3] = code;
                Buffer.BlockCopy(body, i * 512, packet, 4, len);
                packet[len + 4] = RDPEnd;
                packets.Add(packet);
            }
            return packets;
        }

        //名称：GBK 编码，补 0 至 20 字节，超长时按字符截断
        private byte[] GetNameBytes(string name)
        {
            while (gbk.GetByteCount(name) > 20)
                name = name.Substring(0, name.Length - 1);
            byte[] tmp = new byte[20];
            gbk.GetBytes(name, 0, name.Length, tmp, 0);
            return tmp;
        }

        private string GetNameString(byte[] p, int offset)
        {
            return gbk.GetString(p, offset, 20).TrimEnd('\0');
        }

        private string GetIPString(byte[] p, int offset)
        {
            return p[offset] + "." + p[offset + 1] + "." + p[offset + 2] + "." + p[offset + 3];
        }

        //解析网关返回的包体：[0] 命令码，其后为界面需要的参数；无法解析时返回 null
        public string[] ReceiveDataHandle(byte[] body, string ip)
        {
            if (body == null || body.Length < 4)
                return null;
            int len = (body[1] << 8) + body[2];
            if (body.Length < len + 4)
                return null;
            byte[] p = new byte[len];
            Buffer.BlockCopy(body, 4, p, 0, len);
            string code = body[3].ToString("X2");
            switch (body[3])
            {
                case 0xB0:
                case 0xA1:
                    if (len < 44)
                        return null;
                    _gateway = new GatewayMsg();
                    _gateway.State = "在线";
                    _gateway.Name = GetNameString(p, 0);
                    _gateway.IP = GetIPString(p, 20);
                    _gateway.Mask = GetIPString(p, 24);
                    _gateway.Gateway = GetIPString(p, 28);
                    _gateway.Mac = BitConverter.ToString(p, 32, 6).Replace('-', ':');
                    _gateway.UcIP = GetIPString(p, 38);
                    _gateway.UcPort = ((p[42] << 8) + p[43]).ToString();
                    return new string[] { code, body[3] == 0xA1 ? "1" : "2" };
                case 0xA0:
                    return new string[] { code, ip };
                case 0xA2:
                case 0xAE:
                    if (len < 1 || len < 1 + p[0] * 65)
                        return null;
                    List<ZigbeeDeceiveMsg> list = new List<ZigbeeDeceiveMsg>();
                    for (int i = 0; i < p[0]; i++)
                    {
                        int r = 1 + i * 65;
                        ZigbeeDeceiveMsg zdm = new ZigbeeDeceiveMsg();
                        zdm.Address = p[r];
                        zdm.MainType = p[r + 2];
                        zdm.SubType = p[r + 3];
                        zdm.ChannelNum = p[r + 4];
                        Buffer.BlockCopy(p, r + 5, zdm.ChannelType, 0, 8);
                        Buffer.BlockCopy(p, r + 13, zdm.ChannelValue, 0, 32);
                        zdm.Name = p[r + 1] == 0 ? "离线" : GetNameString(p, r + 45);
                        list.Add(zdm);
                    }
                    zigbeeDeceiveList = list;
                    return new string[] { code, p[0].ToString() };
                case 0xA5:
                case 0xA6:
                case 0xA7:
                case 0xA8:
                case 0xA9:
                    byte[] tmp = new byte[Math.Max(256, len)];
                    Buffer.BlockCopy(p, 0, tmp, 0, len);
                    sceneLinkList = tmp;
                    return new string[] { code };
                case 0xA3:
                case 0xA4:
                case 0xAA:
                case 0xAB:
                case 0xAD:
                    return new string[] { code };
            }
            return null;
        }

        //类型名称：kind 1 主类型，2 子类型，3 通道类型
        public string GetZigbeeMainOrSubType(int value, int kind)
        {
            string[] names = kind == 1 ? mainTypes : (kind == 2 ? subTypes : channelTypes);
            if (value < 0 || value >= names.Length)
                return "";
            return names[value];
        }

        public int GetChannelTypeIndex(string name)
        {
            return Array.IndexOf(channelTypes, name);
        }
    }
}
