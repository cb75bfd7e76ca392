/*
 * Holds the per-robot connection record that WSS keeps. It stores the name, the port Connect
 * learns from a DNS query and the address. It also holds the TcpClient, stream and reader thread
 * used to talk to that robot.
 */
using System.Net.Sockets;
using System.Threading;


using Microsoft.Ccr.Core;
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Core.Attributes;


namespace Microsoft.Robotics.Services.RoboCup2009GUI
 {
	public class RobotInformation
	{
		string _name;
		/// <summary>
		/// Port stays 0 until it is set. WSS sets it to -1 at construction and then to the DNS
		/// reply in Connect.
		/// </summary>
		int _port = 0;
		string _ip;
		bool _connectionDisabled = false;

		TcpClient _wssClient;
		NetworkStream _wssStream;
		Thread _wssReadThread;
		public object connectionDisabledLock = new object();
	
		
		#region CMs,

		[DataMemberAttribute]
		public string Name
		{
			get{return _name;}
			set{_name = value;}
		}

		[DataMemberAttribute]
		public int Port
		{
			get{return _port;}
			set{_port = value;}
		}

		[DataMemberAttribute]
		public TcpClient wssClient
		{
			get{return _wssClient;}
			set{_wssClient = value;}
		}

		[DataMemberAttribute]
		public NetworkStream wssStream
		{
			get{return _wssStream;}
			set{_wssStream = value;}
		}

		/// <summary>
		/// Disconnect treats a null thread as a robot that Connect never linked.
		/// </summary>
		[DataMemberAttribute]
		public Thread wssReadThread
		{
			get{return _wssReadThread;}
			set{_wssReadThread = value;}
		}

		[DataMemberAttribute]
		public string IP
		{
			get{return _ip;}
			set{_ip = value;}
		}

		[DataMemberAttribute]
		public bool ConnectionDisabled
		{
			get{return _connectionDisabled;}
			set{_connectionDisabled = value;}
		}

		#endregion
	}
}
