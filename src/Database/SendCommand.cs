/*
 * Sends one SQL command to a remote server over a new TCP connection and returns the server's text
 * reply. Send resolves the configured host to an IPv4 endpoint. If that first connect fails, it
 * retries once against an address taken from application settings. It writes the command as UTF-16
 * text ending in a null character and reads until a null-terminated reply arrives. Short negative
 * replies become exceptions whose messages carry the same prefix, and other failures surface as a
 * generic busy message.
 */
using System;
using System.Net;
using System.Text;
using System.Net.Sockets;
using System.Data.SqlClient;

namespace BrivaTor.Database //房联网通用类库
{
	//房联网SQL命令发送/接收类
	public class SendCommand
	{
		public static string ErrConnect = String.Empty;
		private IPEndPoint m_RemoteEP;			//服务器EndPoint
		private string LocalID	= String.Empty;	//本地区域ID
		private string ServerIP	= String.Empty;	//服务器端IP
		private string RegIP = String.Empty;//用于注册的主服务器ip
		private int ServerPort	= 25902;		//服务器端Port
		/// <summary>
		/// Milliseconds, applied to both sending and receiving; being static, a change affects
		/// later calls on every instance.
		/// </summary>
		public static int intTimeout = 30000;	//服务器连接超时

		//SendCommand类构造
		public SendCommand(string strIP, string LocalID)
		{
			this.LocalID = LocalID;//房联系统本地区域ID
			this.ServerIP = strIP;//房联服务器IP
		}

		//发送并接受SQL命令返回的对象
		public string Send(string strSQL,int type)
		{
			string data = string.Empty;
			// The message is the type, local area ID and SQL joined by colons, then a null, e.g.
			// type 1, ID A01 and select 1 give 1:A01:select 1 followed by a null character.
			string strSendData = type.ToString() + ":" + LocalID + ":" + strSQL + "\0";//type:sql语句的类型代码
			byte[] receiveData = new Byte[0x1000];//4096=0x1000(十六进制数)
			Socket m_ClientSocket = null;
			string CurrentIP = string.Empty;
			try
			{
				CurrentIP = this.ServerIP;
				IPHostEntry ipHostEntry = IPAddress.TryParse(CurrentIP, out IPAddress ipAddress) ? new IPHostEntry { AddressList = new[] { ipAddress } } : Dns.GetHostEntry(CurrentIP);//已是地址时不解析

				// When several IPv4 addresses resolve, the last one is used; if none does,
				// CurrentIP stays a host name, IPAddress.Parse below throws, and control moves to
				// the fallback branch.
				IPAddress lastIPv4 = Array.FindLast(ipHostEntry.AddressList, a => a.AddressFamily == AddressFamily.InterNetwork);//IPv4 的套接字只用 IPv4 地址
				if (lastIPv4 != null)
					CurrentIP = lastIPv4.ToString();
						
				m_RemoteEP = new IPEndPoint(IPAddress.Parse(CurrentIP), ServerPort);//依据远程IP和Port得到EndPoint
				if(m_ClientSocket==null || !m_ClientSocket.Connected)
				{
					//SocketType.Stream＝(Socket 支持可靠、双向、基于连接的字节流，而且支持带外数据传送机制),

					//AddressFamily.InterNetwork＝(Internet 版本 4 协议),
					//以下列方式之一初始化用于建立 TCP/IP 连接的新实例：
					//使用指定的地址族、套接字类型和协议。
					//若要连接到 TCP 主机，请使用 IPAddress.AddressFamily 值、SocketType.Stream 枚举值和 ProtocolType.Tcp 枚举值。
					m_ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
					//设置发送超时
					m_ClientSocket.SendTimeout = intTimeout;
					//停用 Nagle 算法。 禁用 Nagle 算法后，即使仅检测到一点数据，也会发送数据。
					m_ClientSocket.NoDelay = true;
					m_ClientSocket.Connect(m_RemoteEP);	//建立连接
				}
			}
			catch (Exception)
			{
				try
				{
					// Any failure in the first attempt, from DNS lookup through Connect, lands
					// here and retries once; a second failure becomes the generic busy message.
					CurrentIP = System.Configuration.ConfigurationManager.AppSettings["FangLianServerIP"] ?? "203.0.113.10";//备用地址取自设置
					m_RemoteEP = new IPEndPoint(IPAddress.Parse(CurrentIP), ServerPort);//依据远程IP和Port得到EndPoint
					if(m_ClientSocket==null || !m_ClientSocket.Connected)
					{
						if (m_ClientSocket != null)
							m_ClientSocket.Close();//关闭第一次连接失败的socket
						//SocketType.Stream＝(Socket 支持可靠、双向、基于连接的字节流，而且支持带外数据传送机制),

						//AddressFamily.InterNetwork＝(Internet 版本 4 协议),
						//以下列方式之一初始化用于建立 TCP/IP 连接的新实例：
						//使用指定的地址族、套接字类型和协议。
						//若要连接到 TCP 主机，请使用 IPAddress.AddressFamily 值、SocketType.Stream 枚举值和 ProtocolType.Tcp 枚举值。
						m_ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
						//设置发送超时
						m_ClientSocket.SendTimeout = intTimeout;
						//停用 Nagle 算法。 禁用 Nagle 算法后，即使仅检测到一点数据，也会发送数据。
						m_ClientSocket.NoDelay = true;
						m_ClientSocket.Connect(m_RemoteEP);	//建立连接
					}
				}
				catch (Exception)
				{
					throw new Exception("房联提示：房联网服务器正忙,请稍后再试．．． ");
				}
			}
			try
			{
				// Repeated halving collapses every run of spaces anywhere in the message, the SQL
				// included, e.g. three spaces become two and then one.
				while (strSendData.IndexOf("  ") > -1)
					strSendData = strSendData.Replace("  ", " ");
				// Encoding.Unicode gives UTF-16 little-endian bytes with no byte order mark.
				Byte[] sendData = Encoding.Unicode.GetBytes(strSendData);

				//设置发送超时
				m_ClientSocket.SendTimeout = intTimeout;
				m_ClientSocket.Send(sendData);
				//设置接受超时
				m_ClientSocket.ReceiveTimeout = intTimeout;
				
				data = null;
				string data1;
				int strLen;
				//一次接收的字节数可能是奇数：Decoder 把跨块的半个字符留到下一块
				Decoder decoder = Encoding.Unicode.GetDecoder();
				char[] receiveChars = new char[0x1000];
				//如果不是以"\0"结尾，说明数据包太大还没接收完，要继续接收，直道读到"\0"为止
				do
				{
					receiveData = new Byte[0x1000];//4096=0x1000(十六进制数)
					// Receive blocks up to ReceiveTimeout and returns 0 once the server closes the
					// connection, which also ends the loop when no terminating null has arrived.
					strLen = m_ClientSocket.Receive(receiveData);
					data1 = new string(receiveChars, 0, decoder.GetChars(receiveData, 0, strLen, receiveChars, 0));
					data += data1;
				}
				while(!data.EndsWith("\0") && strLen != 0);
							
				//关闭一个Socket连接
				m_ClientSocket.Shutdown(SocketShutdown.Both);
				m_ClientSocket.Close();
				//-1表示此用户没有使用权限 -2表示服务器忙 -3表示此用户一卡通费用未交或已到期,-4已被删除，-5未启用
				data = data.Trim('\0');
				if (data == "-1")
					throw new Exception("房联提示：本用户还未在房联网注册,请点菜单[帮助]-[注册信息],打开注册信息界面,然后点[注册]按钮重新注册一次。");
				else if (data == "-2")
					throw new Exception("房联提示：房联网服务器正忙,请稍后再试．．． ");
				else if (data == "-3")
					throw new Exception("房联提示：(-3)房联网连接失败，本用户在房联网的付费使用期已超过,要续费请与房联网联系。");
				else if (data == "-4")
					throw new Exception("房联提示：(-4)房联网连接失败，本用户已被房联网删除，请与房联网联系。 ");
				else if (data == "-5")
					throw new Exception("房联提示：(-5)房联网连接失败，本用户已被房联网停用，要开通请与房联网联系。 ");
				else
					return data.Trim('\0');
			}
			catch (Exception Err)
			{
				// On the status-code paths the socket is already closed, so the error from
				// shutting it down again is swallowed here.
				try 
				{
					//终止服务器的连结
					if (m_ClientSocket != null)
					{
						m_ClientSocket.Shutdown (SocketShutdown.Both);
						//关闭客户端的socket
						m_ClientSocket.Close();
					}
				}
				catch(Exception){}
				// Replies -1 and -2 are rethrown unchanged; otherwise exceptions already carrying
				// the prefix pass through, while socket, timeout and other errors are replaced by
				// the busy message.
				if(data != "-1" && data != "-2")
				{
					if(Err.Message.StartsWith("房联提示："))
						throw Err;
					throw new Exception("房联提示：房联网服务器正忙,请稍后再试．．． ");
				}
				throw Err;
			}
		}

		//解密
		private string Decode2(string data)
		{
			string retstr = string.Empty;
			string[] arr;
			int i, j;
			string str, temp;
			try
			{
				if (data.Trim().Length < 19)
					return "";
				retstr = String.Empty;
				arr = data.Split('-');
				data = String.Empty;
				for(i = 0; i < arr.Length; i++)
				{
					if(data != String.Empty)
						data += "-";
					data += arr[arr.Length - 1 - i];
				}
				arr = data.Split('-');
				data = String.Empty;
				data = arr[arr.Length - 1];
				arr[arr.Length - 1] = arr[1];
				arr[1] = data;
				data = arr[0];
				arr[0] = arr[3];
				arr[3] = data;
				for(j = 0; j < arr.Length; j++)
				{
					str = arr[j];
					if(retstr != String.Empty)
						retstr += "-";
					temp = str.Substring(2, 1) + str.Substring(1, 1) + str.Substring(0, 1);
					retstr += (Convert.ToInt64(temp) - 111).ToString("000");
				}
				return retstr;
			}
			catch (Exception)
			{
				return String.Empty;
			}
		}

		public void Dispose()
		{
		}
	}
}
