using System;
using System.Net;
using System.Net.Sockets;

namespace LANBENOR.Core.Protocol
{
	public class tcpClient
	{
		Socket UserSocket;
		public tcpClient() { }

		/// <summary>
		/// 创建客户端套接字
		/// </summary>
		public void createSocket()
		{
			// On failure the socket stays null and the error only goes to the console, so a later
			// connect, send or receive throws.
			try { UserSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp); }
			catch (SocketException e) { Console.WriteLine("Attention! " + e.ToString()); }
		}
		/// <summary>
		/// 连接
		/// </summary>
		/// <param name="ip"></param>
		/// <param name="port"></param>
		public void connect(string ip, int port)
		{
			// IPAddress.Parse takes a literal address only, not a host name; failures are logged
			// and rethrown to the caller.
			try { UserSocket.Connect(IPAddress.Parse(ip), port); }
			catch (Exception e) { Console.WriteLine("Attention! " + e.ToString()); throw; }
		}

		/// <summary>
		/// 发送Byte[]
		/// </summary>
		/// <param name="bytesSendStr"></param>
		/// <returns></returns>
		public int send(Byte[] bytesSendStr)
		{
			// Returns the number of bytes the socket accepted, which may be fewer than the array
			// length.
			return UserSocket.Send(bytesSendStr);
		}
		/// <summary>
		/// 接收
		/// </summary>
		/// <param name="buffer"></param>
		/// <returns></returns>
		public Int32 receive(Byte[] buffer)
		{
			// Returns 0 once the peer has closed the connection; a single call may fill only part
			// of the buffer.
			return UserSocket.Receive(buffer);
		}
		/// <summary>
		/// 关闭连接
		/// </summary>
		public void close()
		{
			// Safe to call before createSocket has run.
			if (UserSocket != null) UserSocket.Close();
		}
	}
}
