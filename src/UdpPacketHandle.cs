/*
 * Reassembles fragmented UDP payloads per sender address. AddPacket strips a small header, stores
 * the fragment in a shared list and asks CheckWhetherReceivingPackets whether that address's set
 * is complete. A non-null result is the total, fragment length and last length that
 * CombinedReceivePackets needs to build the full buffer, after which that address's fragments are
 * removed. Ports are ignored when grouping.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace bravaTix
{
    class UdpPacketHandle
    {
        private List<UdpPacket> packetList;

        public UdpPacketHandle()
        {
            packetList = new List<UdpPacket>();
        }

        public int[] AddPacket(byte[] data, string ip, int port)
        {
            // Byte 1 is the fragment count and byte 2 this fragment's 1-based index; the payload
            // starts at byte 4 and the final byte is left out, so a 10-byte datagram yields bytes
            // 4 to 8, a 5-byte payload.
            if (data == null || data.Length < 5) return null;
            int length = data.Length;
            int total = data[1];
            int index = data[2];
            byte[] newdata = new byte[length - 5];
            Buffer.BlockCopy(data, 4, newdata, 0, newdata.Length);
            // Only the last fragment, whose index equals total, records its length as the
            // remainder.
            int remainder = 0;
            if (total == index)
                remainder = newdata.Length;
            IPEndPoint iped = new IPEndPoint(IPAddress.Parse(ip), port);
            UdpPacket up = new UdpPacket(total, index, newdata, newdata.Length, remainder, iped);
            packetList.Add(up);
            return CheckWhetherReceivingPackets(iped); 
        }

        public int[] CheckWhetherReceivingPackets(IPEndPoint iped)
        {
            int gtotal = 0;
            int glen = 0;
            int gremainder = 0;
            int gsumLen = 0;
            int[] state = null;
            int[] cklist = null;
            foreach(UdpPacket p in packetList)
            {
                string ip = p.remote.Address.ToString();
                if (ip == iped.Address.ToString())
                {
                    // The first stored fragment from this address fixes the expected count.
                    if (gtotal == 0)
                    {
                        gtotal = p.total;
                        cklist = new int[gtotal];
                        for (int i = 0; i < gtotal; i++)
                        {
                            cklist[i] = 0;
                        }
                    }
                    if (p.index != p.total)
                    {
                        // glen comes from the first non-last fragment, and the length sum below
                        // only matches if every non-last fragment has that size.
                        if (glen == 0) glen = p.len;
                    }
                    else
                    {
                        gremainder = p.remainder;
                    }
                    gsumLen += p.len;
                    if(!(p.index > p.total) && cklist != null && p.index >= 1 && p.index <= gtotal)
                        cklist[p.index - 1] = 1;
                }
            }
            // Three fragments of 100, 100 and 40 bytes give 240 == 2*100+40; a duplicate fragment
            // adds its length again, so the sum no longer matches and null is returned.
            if(!(gtotal == 0) && gsumLen == ((gtotal - 1) * glen + gremainder))
            {
                for(int i = 0;i < gtotal; i++)
                {
                    if (cklist[i] == 0) return state;
                }
                state = new int[3];
                state[0] = gtotal;
                state[1] = glen;
                state[2] = gremainder;
            }
            return state;
        }

        public byte[] CombinedReceivePackets(IPEndPoint iped, int[] packetMsg)
        {
            byte[] all = null;
            if (packetMsg == null || packetMsg.Length != 3) return all;
            // Same total as checked above, for example 240 for the 100/100/40 case.
            int length = (packetMsg[0] - 1) * packetMsg[1] + packetMsg[2];
            if (length < 0) return all;
            all = new byte[length];
            int offset = 0;
            int rmlen = 0;
            foreach(UdpPacket p in packetList)
            {
                string ip = p.remote.Address.ToString();
                if (ip == iped.Address.ToString())
                {
                    // Fragment n lands at (n-1)*glen, and a fragment that would fall outside the
                    // buffer is skipped rather than copied.
                    offset = (p.index - 1) * packetMsg[1];
                    rmlen = p.len;
                    if (offset < 0 || rmlen < 0 || rmlen > p.data.Length || offset > all.Length - rmlen)
                        continue;
                    Buffer.BlockCopy(p.data, 0, all, offset, rmlen);
                }
            }
            if(all != null) 
            {
                // Only iped's fragments are dropped; other senders' keep waiting for the rest.
                RemovePacketForCombined(iped.Address.ToString());
            }
            return all;
        }

        public int RemovePacketForCombined(string ip)
        {
            int index = packetList.RemoveAll(p => p.remote.Address.ToString() == ip);
            return index;
        }
    }

    public class UdpPacket
    {
        public int total { get; set; }
        public int index { get; set; }
        public byte[] data { get; set; }
        
        public int len { get; set; }
        public int remainder { get; set; }
        public int sendTimes { get; set; }
        public IPEndPoint remote { get; set; }

        public UdpPacket(int total, int index, byte[] data, int len, int remainder, IPEndPoint iped)
        {
            this.total = total;
            this.index = index;
            this.data = data;
            this.len = len;
            this.remainder = remainder;
            this.remote = iped;
        }
    }
}
