/*
 * Start sets IsRunning and posts one receive. Each ReceiveCallback raises DataReceived and then
 * posts the next receive while IsRunning holds, so only one receive is pending and datagrams are
 * handled one after another. Sends are separate asynchronous calls that report through
 * CompletedSend. Socket errors from either path go to OtherException with their message. Stop
 * clears IsRunning and closes the socket, and the pending receive then ends with
 * ObjectDisposedException, which stops the loop.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace bravaTix
{
    /// <summary>
    /// UDP 服务：绑定本机所有地址的端口，异步接收；每个数据报在套接字线程上触发 DataReceived。
    /// </summary>
    public class UdpServer : IDisposable
    {
        private Socket _socket;

        public event EventHandler<AsyncSocketUdpEventArgs> DataReceived;
        public event EventHandler<AsyncSocketUdpEventArgs> CompletedSend;
        public event EventHandler<AsyncSocketUdpEventArgs> OtherException;

        public bool IsRunning { get; private set; }

        public UdpServer(int port)
        {
            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Binding in the constructor means a port already in use throws from new UdpServer.
            _socket.Bind(new IPEndPoint(IPAddress.Any, port));
        }

        public void EnableSocketBroadcast(bool enable)
        {
            // Sending to a broadcast address fails with a SocketException unless this is on.
            _socket.EnableBroadcast = enable;
        }

        public void Start()
        {
            // Set before the first receive so that the callback's IsRunning check re-arms it.
            IsRunning = true;
            BeginReceive();
        }

        private void BeginReceive()
        {
            AsyncSocketUdpState state = new AsyncSocketUdpState();
            state.workSocket = _socket;
            try
            {
                _socket.BeginReceiveFrom(state.Buffer, 0, state.Buffer.Length, SocketFlags.None, ref state.Remote, ReceiveCallback, state);
            }
            catch (ObjectDisposedException)
            {
                // The socket was already closed, so the loop is marked as stopped.
                IsRunning = false;
            }
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            AsyncSocketUdpState state = (AsyncSocketUdpState)ar.AsyncState;
            try
            {
                // Returns the datagram length and fills Remote with the sender. Handlers run on
                // this thread before the next receive is posted, so a slow handler delays
                // reception.
                state.BytesToRead = _socket.EndReceiveFrom(ar, ref state.Remote);
                if (DataReceived != null)
                    DataReceived(this, new AsyncSocketUdpEventArgs(state));
            }
            catch (ObjectDisposedException)
            {
                // Closed by Stop or Dispose: it returns without re-arming.
                return;
            }
            catch (SocketException ex)
            {
                if (OtherException != null)
                    OtherException(this, new AsyncSocketUdpEventArgs(ex.Message, state));
            }
            // Reached after data or a reported SocketException, so one failed receive does not end
            // the loop.
            if (IsRunning)
                BeginReceive();
        }

        public void Send(byte[] data, EndPoint remote)
        {
            AsyncSocketUdpState state = new AsyncSocketUdpState();
            state.workSocket = _socket;
            state.Remote = remote;
            try
            {
                // Errors raised synchronously are reported here. An ObjectDisposedException after
                // Stop is not caught and reaches the caller.
                _socket.BeginSendTo(data, 0, data.Length, SocketFlags.None, remote, SendCallback, state);
            }
            catch (SocketException ex)
            {
                if (OtherException != null)
                    OtherException(this, new AsyncSocketUdpEventArgs(ex.Message, state));
            }
        }

        private void SendCallback(IAsyncResult ar)
        {
            AsyncSocketUdpState state = (AsyncSocketUdpState)ar.AsyncState;
            try
            {
                // For a send, BytesToRead carries the number of bytes sent.
                state.BytesToRead = _socket.EndSendTo(ar);
                if (CompletedSend != null)
                    CompletedSend(this, new AsyncSocketUdpEventArgs(state));
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException ex)
            {
                if (OtherException != null)
                    OtherException(this, new AsyncSocketUdpEventArgs(ex.Message, state));
            }
        }

        public void Stop()
        {
            IsRunning = false;
            _socket.Close();
        }

        public void Dispose()
        {
            _socket.Dispose();
        }
    }
}
