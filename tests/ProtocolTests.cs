using System.Collections.Generic;
using System.Linq;
using System.Net;
using Xunit;

namespace bravaTix.Tests
{
    public class ProtocolTests
    {
        private GatewayProtocolHandle gph = new GatewayProtocolHandle();

        //去掉数据包头尾，得到 FrmMain 交给 ReceiveDataHandle 的包体
        private byte[] Body(byte[] packet)
        {
            return packet.Skip(4).Take(packet.Length - 5).ToArray();
        }

        private byte[] DeviceRecord(byte address, bool online, byte mainType, string name)
        {
            byte[] r = new byte[65];
            r[0] = address;
            r[1] = (byte)(online ? 1 : 0);
            r[2] = mainType;
            r[4] = 8;
            r[13 + 3] = 7;
            System.Text.Encoding.GetEncoding("GBK").GetBytes(name).CopyTo(r, 45);
            return r;
        }

        [Fact]
        public void SplitDeviceListIsJoinedAndDecoded()
        {
            List<byte> payload = new List<byte> { 10 };
            for (byte i = 10; i > 0; i--)
                payload.AddRange(DeviceRecord(i, i != 4, 2, "面板" + i));
            List<byte[]> packets = gph.GetPackets(0xA2, payload.ToArray());
            Assert.Equal(2, packets.Count);
            Assert.True(packets.All(p => p.Length <= 1024 && p[1] == 2));

            UdpPacketHandle uph = new UdpPacketHandle();
            byte[] body = null;
            foreach (byte[] p in packets.AsEnumerable().Reverse())
            {
                int[] state = uph.AddPacket(p, "127.0.0.2", 10101);
                if (state != null)
                    body = uph.CombinedReceivePackets(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 10101), state);
            }
            Assert.Equal(new[] { "A2", "10" }, gph.ReceiveDataHandle(body, "127.0.0.2"));
            List<ZigbeeDeceiveMsg> list = gph.zigbeeDeceiveList.ToList();
            list.Sort();
            Assert.Equal(Enumerable.Range(1, 10), list.Select(d => d.Address));
            Assert.Equal("离线", list[3].Name);
            Assert.Equal("面板5", list[4].Name);
            Assert.Equal("按键面板", gph.GetZigbeeMainOrSubType(list[4].MainType, 1));
            Assert.Equal(7, list[4].ChannelValue[3]);
        }
    }
}
