using System;

namespace bravaTix
{
    /// <summary>
    /// One gateway as a search reply (B0) or a network-settings reply (A1) describes it.
    /// </summary>
    public class GatewayMsg
    {
        public string State { get; set; }
        public string Name { get; set; }
        public string IP { get; set; }
        public string Mask { get; set; }
        public string Gateway { get; set; }
        public string Mac { get; set; }
        public string UcIP { get; set; }
        public string UcPort { get; set; }
    }

    /// <summary>
    /// One terminal of a device list reply (A2, AE). ChannelValue holds 4 bytes per channel, byte
    /// 4n+3 the main value. Lists sort by Address.
    /// </summary>
    public class ZigbeeDeceiveMsg : IComparable<ZigbeeDeceiveMsg>
    {
        public int Address { get; set; }
        public string Name { get; set; }
        public int MainType { get; set; }
        public int SubType { get; set; }
        public int ChannelNum { get; set; }
        public byte[] ChannelType = new byte[8];
        public byte[] ChannelValue = new byte[32];

        public int CompareTo(ZigbeeDeceiveMsg other)
        {
            return Address.CompareTo(other.Address);
        }
    }

    /// <summary>
    /// A scene or link reply (A5 to A9) in the layout of GatewayProtocolHandle.sceneLinkList.
    /// </summary>
    public class SceneLinkMsg
    {
        public bool isScene;
        public byte[] buffer;
    }
}
