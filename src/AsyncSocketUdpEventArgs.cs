/*
 * Holds the per-receive state for asynchronous UDP socket work, and wraps a text message, that
 * state, or both into event arguments whose IsHandled flag starts false so a handler can set it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace bravaTix
{
    public class AsyncSocketUdpState
    {
        public const int BufferSize = 1024;

        public Socket workSocket = null;

        public byte[] Buffer = new byte[BufferSize];

        public StringBuilder sb = new StringBuilder();

        /// <summary>
        /// Starts as the wildcard address and port 0 until it is set to a real sender.
        /// </summary>
        public EndPoint Remote = new IPEndPoint(IPAddress.Any, 0);

        public int BytesToRead { get; set; }

        public AsyncSocketUdpState()
        {
        }
    }

    public class AsyncSocketUdpEventArgs : EventArgs
    {
        public string _msg;
        public AsyncSocketUdpState _state;

        public bool IsHandled { get; set; }

        public AsyncSocketUdpEventArgs(string msg)
        {
            _msg = msg;
            this.IsHandled = false;
        }

        public AsyncSocketUdpEventArgs(AsyncSocketUdpState state)
        {
            _state = state;
            this.IsHandled = false;
        }

        public AsyncSocketUdpEventArgs(string msg, AsyncSocketUdpState state)
        {
            _state = state;
            _msg = msg;
            this.IsHandled = false;
        }
    }
}
