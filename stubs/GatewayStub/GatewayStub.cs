// STAND-IN, not the real device: simulates smart-home gateways on loopback so that bravaTix can
// run where no gateway exists. It speaks the protocol written down in src/GatewayProtocolHandle.cs,
// keeps each gateway's settings, devices, scenes, links and saved 485 data in memory, computes
// every reply from what it was sent, and sends only to addresses in 127.0.0.0/8.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using bravaTix;

namespace GatewayStub
{
    public static class Program
    {
        public static void Main()
        {
            GatewayStub stub = new GatewayStub();
            stub.Start();
            foreach (SimGateway g in stub.Gateways)
                Console.WriteLine("gateway stand-in: " + g.Name + " " + g.IP + ":" + GatewayStub.Port);
            Console.WriteLine("search address: " + GatewayStub.SearchAddress + ":" + GatewayStub.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }

    /// <summary>
    /// The loopback "LAN": a search socket on 127.0.0.1 that every gateway answers, the gateways,
    /// and their heartbeats.
    /// </summary>
    public class GatewayStub : IDisposable
    {
        public const string SearchAddress = "127.0.0.1";
        public const int Port = 10101;
        public List<SimGateway> Gateways = new List<SimGateway>();
        private Socket searchSocket;
        private Timer heartbeat;

        public void Start()
        {
            SimGateway g1 = new SimGateway("网关一", "127.0.0.2", 0x01);
            g1.AddDevice(1, 1, 1, 2, "485终端").Values[7] = 0x1B;
            Device key = g1.AddDevice(2, 2, 0, 8, "按键面板");
            key.Types[1] = 1; key.Types[2] = 2; key.Types[3] = 3;
            key.Values[11] = 5; key.Values[10] = 6; key.Values[9] = 7;
            g1.AddDevice(3, 3, 0, 1, "客厅灯");
            g1.AddDevice(4, 4, 0, 4, "风扇").Values[3] = 1;
            g1.AddDevice(5, 5, 0, 2, "红外");
            byte[] meter = g1.AddDevice(6, 6, 0, 10, "三相电表").Values;
            meter[4] = 0x10; meter[5] = 0x27; meter[8] = 0x98; meter[9] = 0x08; meter[14] = 0xE8; meter[15] = 0x03;
            g1.AddDevice(7, 7, 0, 2, "断路器");
            g1.AddDevice(8, 8, 0, 5, "单相电表").Values[8] = 0x98;
            Buffer.BlockCopy(BitConverter.GetBytes(220.5f), 0, g1.AddDevice(9, 9, 0, 5, "能耗").Values, 4, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(221.5f), 0, g1.AddDevice(10, 10, 0, 6, "双控能耗").Values, 8, 4);
            g1.AddDevice(11, 3, 0, 1, "").Online = false;
            g1.AddDevice(12, 1, 3, 1, "干结点");
            g1.Scenes[1] = new List<byte[]> { new byte[] { 3, 1, 1 }, new byte[] { 4, 2, 1 } };
            g1.Scenes[2] = new List<byte[]>();
            g1.Links[1] = new List<byte[]> { new byte[] { 2, 1, 0 } };
            SimGateway g2 = new SimGateway("网关二", "127.0.0.3", 0x02);
            g2.AddDevice(1, 3, 0, 1, "走廊灯");
            g2.AddDevice(2, 2, 0, 8, "门口面板");
            // Its upper computer is not this one until its network settings are changed.
            g2.UcIP = "127.0.0.9";
            Gateways.Add(g1);
            Gateways.Add(g2);

            searchSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            searchSocket.Bind(new IPEndPoint(IPAddress.Parse(SearchAddress), Port));
            new Thread(SearchLoop) { IsBackground = true }.Start();
            foreach (SimGateway g in Gateways)
                g.Open();
            heartbeat = new Timer(delegate { foreach (SimGateway g in Gateways) g.SendHeartbeat(); }, null, 1000, 3000);
        }

        private void SearchLoop()
        {
            byte[] buf = new byte[65536];
            EndPoint from = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                while (true)
                {
                    int n = searchSocket.ReceiveFrom(buf, ref from);
                    if (n >= 9 && buf[3] == 0xB0)
                        foreach (SimGateway g in Gateways)
                            g.AnswerSearch((IPEndPoint)from);
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        public void Dispose()
        {
            heartbeat.Dispose();
            searchSocket.Close();
            foreach (SimGateway g in Gateways)
                g.Close();
        }
    }

    public class Device
    {
        public byte Address, MainType, SubType, ChannelNum;
        public bool Online = true;
        public string Name;
        public byte[] Types = new byte[8];
        public byte[] Values = new byte[32];
    }

    /// <summary>
    /// One simulated gateway with its own socket on its loopback IP.
    /// </summary>
    public class SimGateway
    {
        private static Encoding gbk = Encoding.GetEncoding("GBK");
        private GatewayProtocolHandle gph = new GatewayProtocolHandle();
        private Socket socket;
        public string Name, IP, Mask = "255.0.0.0", Gateway = "127.0.0.1", UcIP = "127.0.0.1";
        public int UcPort = 12001;
        public byte[] Mac;
        public bool Pairing;
        public SortedDictionary<int, Device> Devices = new SortedDictionary<int, Device>();
        public SortedDictionary<int, List<byte[]>> Scenes = new SortedDictionary<int, List<byte[]>>();
        public SortedDictionary<int, List<byte[]>> Links = new SortedDictionary<int, List<byte[]>>();
        public Dictionary<string, byte[]> Saved485 = new Dictionary<string, byte[]>();

        public SimGateway(string name, string ip, byte macLast)
        {
            Name = name;
            IP = ip;
            Mac = new byte[] { 0x02, 0x00, 0x00, 0x00, 0x00, macLast };
        }

        public Device AddDevice(int address, int mainType, int subType, int channels, string name)
        {
            Device d = new Device { Address = (byte)address, MainType = (byte)mainType, SubType = (byte)subType, ChannelNum = (byte)channels, Name = name };
            Devices[address] = d;
            return d;
        }

        public void Open()
        {
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            s.Bind(new IPEndPoint(IPAddress.Parse(IP), GatewayStub.Port));
            socket = s;
            new Thread(() => ReceiveLoop(s)) { IsBackground = true }.Start();
        }

        public void Close()
        {
            if (socket != null)
                socket.Close();
        }

        private void ReceiveLoop(Socket s)
        {
            byte[] buf = new byte[65536];
            EndPoint from = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                while (true)
                {
                    int n = s.ReceiveFrom(buf, ref from);
                    if (n < 9 || buf[0] != gph.RDPHand || buf[n - 1] != gph.RDPEnd)
                        continue;
                    byte[] payload = new byte[(buf[5] << 8) + buf[6]];
                    Buffer.BlockCopy(buf, 8, payload, 0, Math.Min(payload.Length, n - 9));
                    lock (this)
                        Handle(buf[3], payload, (IPEndPoint)from);
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private static bool IsLoopback(string ip)
        {
            return ip.StartsWith("127.");
        }

        private void SendTo(byte code, byte[] payload, IPEndPoint to)
        {
            if (socket == null || !IsLoopback(to.Address.ToString()))
                return;
            foreach (byte[] packet in gph.GetPackets(code, payload))
                socket.SendTo(packet, to);
        }

        private void Reply(byte code, byte[] payload)
        {
            if (IsLoopback(UcIP))
                SendTo(code, payload, new IPEndPoint(IPAddress.Parse(UcIP), UcPort));
        }

        public void SendHeartbeat()
        {
            lock (this)
            {
                try { Reply(0xA0, new byte[0]); }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }
        }

        public void AnswerSearch(IPEndPoint from)
        {
            lock (this)
                SendTo(0xB0, GetRecord(), from);
        }

        private byte[] GetName(string name)
        {
            byte[] tmp = new byte[20];
            byte[] b = gbk.GetBytes(name);
            Buffer.BlockCopy(b, 0, tmp, 0, Math.Min(20, b.Length));
            return tmp;
        }

        private byte[] GetRecord()
        {
            List<byte> r = new List<byte>(GetName(Name));
            r.AddRange(IPAddress.Parse(IP).GetAddressBytes());
            r.AddRange(IPAddress.Parse(Mask).GetAddressBytes());
            r.AddRange(IPAddress.Parse(Gateway).GetAddressBytes());
            r.AddRange(Mac);
            r.AddRange(IPAddress.Parse(UcIP).GetAddressBytes());
            r.Add((byte)(UcPort >> 8));
            r.Add((byte)UcPort);
            return r.ToArray();
        }

        private byte[] GetDeviceList()
        {
            List<byte> r = new List<byte> { (byte)Devices.Count };
            foreach (Device d in Devices.Values)
            {
                r.AddRange(new byte[] { d.Address, (byte)(d.Online ? 1 : 0), d.MainType, d.SubType, d.ChannelNum });
                r.AddRange(d.Types);
                r.AddRange(d.Values);
                r.AddRange(GetName(d.Name));
            }
            return r.ToArray();
        }

        private static string GetIP(byte[] p, int offset)
        {
            return new IPAddress(new byte[] { p[offset], p[offset + 1], p[offset + 2], p[offset + 3] }).ToString();
        }

        private static byte[] GetList(SortedDictionary<int, List<byte[]>> table)
        {
            List<byte> r = new List<byte> { 0x00, (byte)table.Count };
            r.AddRange(table.Keys.Select(k => (byte)k));
            return r.ToArray();
        }

        private static byte[] GetContent(SortedDictionary<int, List<byte[]>> table, int number, byte flag)
        {
            List<byte[]> rows = table.ContainsKey(number) ? table[number] : new List<byte[]>();
            List<byte> r = new List<byte> { flag, (byte)rows.Count, (byte)number };
            foreach (byte[] row in rows)
                r.AddRange(new byte[] { row[0], row[1], row[2], 0 });
            return r.ToArray();
        }

        //列表命令（A5 联动、A7 场景）：0 获取、1 添加、2 删除、3 清空
        private static void ListOrder(SortedDictionary<int, List<byte[]>> table, byte[] p)
        {
            if (p[0] == 1 && !table.ContainsKey(p[1]) && table.Count < 250)
                table[p[1]] = new List<byte[]>();
            else if (p[0] == 2)
                table.Remove(p[1]);
            else if (p[0] == 3)
                table.Clear();
        }

        //内容命令（A6 联动、A8 场景）：0 获取、1 添加、2 删除、3 清空；行为 设备、通道、值
        private static void ContentOrder(SortedDictionary<int, List<byte[]>> table, byte[] p, bool hasValue)
        {
            if (!table.ContainsKey(p[1]))
                return;
            List<byte[]> rows = table[p[1]];
            byte[] row = p[0] == 0 || p[0] == 3 ? null : new byte[] { p[2], p[3], hasValue ? p[4] : (byte)0 };
            if (p[0] == 1 && rows.Count < 63)
                rows.Add(row);
            else if (p[0] == 2)
                rows.RemoveAll(r => r[0] == row[0] && r[1] == row[1] && r[2] == row[2]);
            else if (p[0] == 3)
                rows.Clear();
        }

        private void SetChannel(Device d, int channel, byte type, byte value1, byte value2)
        {
            if (channel < 1 || channel > 8)
                return;
            // Fan gears are exclusive: setting one clears the others.
            if (d.MainType == 4)
                for (int i = 0; i < 4; i++)
                    d.Values[i * 4 + 3] = 0;
            if (d.MainType == 2)
                d.Types[channel - 1] = type;
            d.Values[channel * 4 - 1] = value1;
            d.Values[channel * 4 - 2] = value2;
        }

        private void Handle(byte code, byte[] p, IPEndPoint from)
        {
            Device d;
            switch (code)
            {
                case 0xB0:
                    SendTo(0xB0, GetRecord(), from);
                    break;
                case 0xA1:
                    Name = gbk.GetString(p, 0, 20).TrimEnd('\0');
                    string newIp = GetIP(p, 20);
                    Mask = GetIP(p, 24);
                    Gateway = GetIP(p, 28);
                    Buffer.BlockCopy(p, 32, Mac, 0, 6);
                    UcIP = GetIP(p, 38);
                    UcPort = (p[42] << 8) + p[43];
                    if (newIp != IP)
                    {
                        // The gateway takes its new address; off loopback it is out of reach.
                        Close();
                        socket = null;
                        IP = newIp;
                        if (IsLoopback(IP))
                            Open();
                    }
                    Reply(0xA1, GetRecord());
                    break;
                case 0xA2:
                    Reply(0xA2, GetDeviceList());
                    break;
                case 0xAE:
                    if (p[0] == 1 && !Devices.ContainsKey(p[1]))
                        AddDevice(p[1], 3, 0, 1, "终端" + p[1]);
                    else if (p[0] == 2)
                        Devices.Remove(p[1]);
                    else if (p[0] == 3)
                        Devices.Clear();
                    else if (p[0] == 4)
                        for (int i = 0; i < 64; i++)
                        {
                            if (p[i + 1] == 1 && !Devices.ContainsKey(i))
                                AddDevice(i, 3, 0, 1, "终端" + i);
                            else if (p[i + 1] == 2)
                                Devices.Remove(i);
                        }
                    Reply(0xAE, GetDeviceList());
                    break;
                case 0xA3:
                    if (Devices.TryGetValue(p[0], out d))
                    {
                        d.SubType = p[1];
                        d.Name = gbk.GetString(p, 2, 20).TrimEnd('\0');
                    }
                    Reply(0xA3, new byte[] { p[0] });
                    break;
                case 0xA4:
                    if (Devices.TryGetValue(p[0], out d))
                        SetChannel(d, p[1], p[2], p[3], p[4]);
                    Reply(0xA4, new byte[] { p[0], p[1] });
                    break;
                case 0xA5:
                    ListOrder(Links, p);
                    Reply(0xA5, GetList(Links));
                    break;
                case 0xA6:
                    ContentOrder(Links, p, false);
                    Reply(0xA6, GetContent(Links, p[1], 0x01));
                    break;
                case 0xA7:
                    ListOrder(Scenes, p);
                    Reply(0xA7, GetList(Scenes));
                    break;
                case 0xA8:
                    ContentOrder(Scenes, p, true);
                    Reply(0xA8, GetContent(Scenes, p[1], 0x0B));
                    break;
                case 0xA9:
                    if (Scenes.ContainsKey(p[0]))
                        foreach (byte[] row in Scenes[p[0]])
                            if (Devices.TryGetValue(row[0], out d) && row[1] >= 1 && row[1] <= 8)
                                d.Values[row[1] * 4 - 1] = row[2];
                    Reply(0xA9, new byte[] { 0xFF, 0 });
                    break;
                case 0xAA:
                    Devices.Clear();
                    Reply(0xAA, new byte[0]);
                    break;
                case 0xAB:
                    Pairing = p[0] == 1;
                    Reply(0xAB, new byte[] { p[0] });
                    break;
                case 0xAD:
                    if (p[2] > 0)
                        Saved485[p[0] + "/" + p[2]] = p.Skip(3).ToArray();
                    Reply(0xAD, new byte[] { p[0] });
                    break;
            }
        }
    }
}
