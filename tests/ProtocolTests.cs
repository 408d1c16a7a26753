/*
 * Checks the gateway protocol handler in both directions. GetPackets frames a payload under a
 * reply code, and Body strips that frame. ReceiveDataHandle then decodes the body into the string
 * array the forms read, and leaves lists such as zigbeeDeceiveList and sceneLinkList on the
 * handler. A split device list also passes through UdpPacketHandle, which joins packets per
 * sender. Orders from GetByteArrayFormOrder are checked byte by byte, and malformed arguments must
 * give null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Xunit;

namespace bravaTix.Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with a fresh handler.
        /// </summary>
        private GatewayProtocolHandle gph = new GatewayProtocolHandle();

        //去掉数据包头尾，得到 FrmMain 交给 ReceiveDataHandle 的包体
        private byte[] Body(byte[] packet)
        {
            // Drops the four header bytes and the last byte, which is RDPEnd; for example, a
            // 10-byte packet gives its bytes 4 to 8.
            return packet.Skip(4).Take(packet.Length - 5).ToArray();
        }

        /// <summary>
        /// Builds one 65-byte device entry: the address at byte 0, the online flag at 1 and the
        /// main type at 2. Channel values start at byte 13 (channel 3 is set to 7 here), and the
        /// GBK name starts at byte 45, zero padded.
        /// </summary>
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
            // A count byte of 10 comes first, then entries for addresses 10 down to 1 with address
            // 4 offline: 651 bytes in all, which GetPackets splits into two packets.
            List<byte> payload = new List<byte> { 10 };
            for (byte i = 10; i > 0; i--)
                payload.AddRange(DeviceRecord(i, i != 4, 2, "面板" + i));
            List<byte[]> packets = gph.GetPackets(0xA2, payload.ToArray());
            Assert.Equal(2, packets.Count);
            Assert.True(packets.All(p => p.Length <= 1024 && p[1] == 2));

            UdpPacketHandle uph = new UdpPacketHandle();
            // Another gateway's split reply, begun before this one and ended after it, is joined too.
            uph.AddPacket(packets[0], "127.0.0.3", 10101);
            byte[] body = null;
            // Adding this gateway's packets last first checks that AddPacket joins them out of
            // order; a non-null state marks a set that CombinedReceivePackets can join.
            foreach (byte[] p in packets.AsEnumerable().Reverse())
            {
                int[] state = uph.AddPacket(p, "127.0.0.2", 10101);
                if (state != null)
                    body = uph.CombinedReceivePackets(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 10101), state);
            }
            int[] other = uph.AddPacket(packets[1], "127.0.0.3", 10101);
            // The other sender's set, completed by its second packet, joins to the same body, so
            // the two senders' packets were kept apart.
            Assert.Equal(body, uph.CombinedReceivePackets(new IPEndPoint(IPAddress.Parse("127.0.0.3"), 10101), other));
            Assert.Equal(new[] { "A2", "10" }, gph.ReceiveDataHandle(body, "127.0.0.2"));
            List<ZigbeeDeceiveMsg> list = gph.zigbeeDeceiveList.ToList();
            // Sorting puts the entries in address order, so index 3 is address 4, the offline one,
            // and index 4 is address 5.
            list.Sort();
            Assert.Equal(Enumerable.Range(1, 10), list.Select(d => d.Address));
            Assert.Equal("离线", list[3].Name);
            Assert.Equal("面板5", list[4].Name);
            Assert.Equal("按键面板", gph.GetZigbeeMainOrSubType(list[4].MainType, 1));
            Assert.Equal(7, list[4].ChannelValue[3]);
        }

        private string[] Decode(byte code, byte[] payload)
        {
            return gph.ReceiveDataHandle(Body(gph.GetPackets(code, payload)[0]), "127.0.0.2");
        }

        [Fact]
        public void RepliesOfEachKindGiveWhatTheFormsRead()
        {
            byte[] record = new byte[44];
            System.Text.Encoding.GetEncoding("GBK").GetBytes("网关一").CopyTo(record, 0);
            // From byte 20 come the IP, mask, gateway, six MAC bytes, the second IP and a
            // big-endian port: 0x2E * 256 + 0xE1 = 12001.
            new byte[] { 127, 0, 0, 2, 255, 0, 0, 0, 127, 0, 0, 1, 2, 0, 0, 0xAB, 0, 1, 127, 0, 0, 1, 0x2E, 0xE1 }.CopyTo(record, 20);
            Assert.Equal(new[] { "B0", "2" }, Decode(0xB0, record));
            GatewayMsg g = gph._gateway;
            Assert.Equal(new[] { "在线", "网关一", "127.0.0.2", "255.0.0.0", "127.0.0.1", "02:00:00:AB:00:01", "127.0.0.1", "12001" },
                new[] { g.State, g.Name, g.IP, g.Mask, g.Gateway, g.Mac, g.UcIP, g.UcPort });
            Assert.Equal(new[] { "A1", "1" }, Decode(0xA1, record));
            // A 20-byte record, shorter than the 44 bytes above, decodes to null.
            Assert.Null(Decode(0xB0, new byte[20]));
            Assert.Equal(new[] { "A0", "127.0.0.2" }, Decode(0xA0, new byte[0]));

            Assert.Equal(new[] { "A7" }, Decode(0xA7, new byte[] { 0, 2, 1, 5 }));
            Assert.True(gph.sceneLinkList.Length >= 256);
            Assert.Equal(new byte[] { 0, 2, 1, 5 }, gph.sceneLinkList.Take(4));
            // The A8 reply writes 3, 1, 9 into sceneLinkList from index 3, over what A7 left.
            Assert.Equal(new[] { "A8" }, Decode(0xA8, new byte[] { 0x0B, 1, 1, 3, 1, 9, 0 }));
            Assert.Equal(new byte[] { 3, 1, 9 }, gph.sceneLinkList.Skip(3).Take(3));
            foreach (byte code in new byte[] { 0xA3, 0xA4, 0xAA, 0xAB, 0xAD })
                Assert.Equal(new[] { code.ToString("X2") }, Decode(code, new byte[] { 1, 1 }));
            Assert.Null(Decode(0xC3, new byte[0]));
        }

        [Fact]
        public void OrdersPackAsTheGatewayReadsThemAndBadOnesGiveNull()
        {
            byte[] order = gph.GetByteArrayFormOrder("device_set", new[] { "3", "客厅灯", "2" });
            // device_set becomes code 0xA3, wrapped twice. The inner 0, 22 equals the 22 bytes
            // after the inner code: address 3, the 2 given last, and the 20-byte GBK name.
            Assert.Equal(new byte[] { gph.RDPHand, 1, 1, 0xA3, gph.RDPHand, 0, 22, 0xA3, 3, 2 }, order.Take(10));
            Assert.Equal("客厅灯", System.Text.Encoding.GetEncoding("GBK").GetString(order, 10, 20).TrimEnd('\0'));
            Assert.Equal(gph.RDPEnd, order[order.Length - 1]);
            Assert.Equal(new byte[] { 2, 1, 2, 1 }, Body(gph.GetByteArrayFormOrder("link_delContent", new[] { "1", "2", "1", "-" })).Skip(4));

            // Each of these orders has a bad argument, such as an empty name, a non-number, 256
            // past a byte, an unknown channel type or a non-hex MAC, and must give null instead of
            // a packet.
            Assert.Null(gph.GetByteArrayFormOrder("zbe_rename", new[] { "1", "" }));
            Assert.Null(gph.GetByteArrayFormOrder("zbe_add", new[] { "a1", "" }));
            Assert.Null(gph.GetByteArrayFormOrder("zbe_add", new[] { "256", "" }));
            Assert.Null(gph.GetByteArrayFormOrder("channel_set", new[] { "2", "1", gph.GetChannelTypeIndex("未知").ToString(), "1", "" }));
            Assert.Null(gph.GetByteArrayFormOrder("gateway_setNetPara", new[] { "网关", "127.0.0.2", "255.0.0.0", "127.0.0.1", "GG:00:00:00:00:01", "127.0.0.1", "12001" }));
            Assert.Null(gph.GetByteArrayFormOrder("comm_485", new[] { "1", "1", "0A1B", "" }));
        }
    }
}
