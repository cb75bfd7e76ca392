/*
 * Talks to a station over one TCP connection using CRLF-terminated text commands (INIT, GETSS,
 * DNS) and keeps one TCP connection per robot, each read by a RobotConnector thread. Connect must
 * run before any query or write, because it opens the station link, sends INIT, asks for each
 * robot's port and starts the readers. WriteLine sends to the station, straight to a robot whose
 * signal is good, or wraps the bytes in a REL frame sent through other robots with good signal.
 * Robots whose signal falls to 99% of the cut-off or below are added to DroppedRobots, which the
 * direct-write test checks.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Text;
using System.Net;
using System.Net.Sockets;

using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Core.Attributes;

namespace Microsoft.Robotics.Services.RoboCup2009GUI
{
	internal class WSS
	{
		/// <summary>
		/// Static, so every WSS instance shares one station connection.
		/// </summary>
		private static TcpClient wssClient;
		private static NetworkStream wssStream;
		private int listenPort;
		private String listenIP;
		public RoboCup2009GUIOperations _mainPort = null;
		private float WSSCutOff;


		private List<RobotInformation> RobotInfo = new List<RobotInformation>();
		private List<RobotsInformation> RobotNames = new List<RobotsInformation>();
		public List<int> DroppedRobots = new List<int>();
		/// <summary>
		/// Each GETSS query writes a request and then reads a reply on the shared station stream.
		/// Callers hold this lock so two threads cannot take each other's replies.
		/// </summary>
		public object getSSLock = new object();
		public object droppedRobotsLock = new object();
		/// <summary>
		/// Holds the last relay serial used for each inner opcode. A new opcode starts at 1 and
		/// each relayed message raises it by one, so receivers that deduplicate by serial accept
		/// every new message.
		/// </summary>
		private Dictionary<string, int> msgSerial = new Dictionary<string, int>();
		
		#region Public Methods
		/// <summary>
		/// Creates one RobotInformation per name, in the same order, with Port set to -1 until
		/// Connect looks it up. Robot number c+1 maps to index c in both lists.
		/// </summary>
		public WSS(RoboCup2009GUIOperations mainPort, List<RobotsInformation> rNames, string aIP, int aPort, float wssCut)
		{
			_mainPort = mainPort;
			RobotNames = rNames;
			WSSCutOff = wssCut;

			for (int c = 0; c < rNames.Count; c++)
			{
				RobotInformation addRobotInfo = new RobotInformation();
				addRobotInfo.Name = rNames[c].Name;
				addRobotInfo.Port = -1;
				addRobotInfo.wssClient = new TcpClient();
				RobotInfo.Insert(c, addRobotInfo);
			}
			listenIP = aIP;
			listenPort = aPort;
		}

		public void Connect(string IP, Int32 Port)
		{
			wssClient = new TcpClient();
			wssClient.Connect(new IPEndPoint(IPAddress.Parse(IP), Port));
			wssStream = wssClient.GetStream();
			// INIT announces this side as CommStation with the listen port. A reply other than the
			// exact expected line is only logged, and setup continues.
			if (SendInit("CommStation", listenPort) != true)
			{
				System.Console.WriteLine("GUI: WSS Init Command DID NOT work");
			}

			for (int c = 0; c < RobotInfo.Count; c++)
			{
				RobotInfo[c].IP = IP;
				RobotInfo[c].ConnectionDisabled = false;

				// Port lookup and link-up happen robot by robot, each finishing before that
				// robot's reader thread starts.
				if ((RobotInfo[c].Port = GetRobotPort(RobotInfo[c].Name)) == -1)
				{
					System.Console.WriteLine("Error Getting Robot WSS Port");
					continue;	//the WSS does not know this robot: it is not linked
				}


				float ss = 0;
				lock (getSSLock)
				{
					ss = GetSignalStrength(RobotNames[c].Name);
				}
				// With a cut-off of 80, a signal of 79.2 or less marks the robot as dropped. The
				// robot is still connected and read below.
				if (ss <= WSSCutOff * 0.99)
				{
					bool containsRobot;
					lock (droppedRobotsLock)
					{
						containsRobot = DroppedRobots.Contains(c + 1);
					}
					if (!containsRobot)
					{
						System.Console.WriteLine("Dropping Robot #" + (c + 1));
						lock (droppedRobotsLock)
						{
							DroppedRobots.Add(c+1);
						}
					}
				}
				
			
				RobotInfo[c].wssClient.Connect(new IPEndPoint(IPAddress.Parse(IP), RobotInfo[c].Port));
				RobotInfo[c].wssStream = RobotInfo[c].wssClient.GetStream();

				// Robot number c+1 lets the connector attribute its messages, and the connector
				// shares this object for relays and signal checks.
				RobotConnector conn = new RobotConnector(_mainPort, c + 1, RobotNames, RobotInfo[c].wssStream, this, WSSCutOff);

				RobotInfo[c].wssReadThread = new System.Threading.Thread(conn.ThreadHandler);
				RobotInfo[c].wssReadThread.Start();
			}
		}

		public void Disconnect()
		{
			for (int c = 0; c < RobotInfo.Count; c++)
			{
				if (RobotInfo[c].wssReadThread == null) continue;	//WSS Connect has not linked this robot
				RobotInfo[c].wssReadThread.Abort();
				RobotInfo[c].wssStream.Close();
				RobotInfo[c].wssClient.Close();
			}

			if (wssClient == null) return;	//WSS Connect has not linked the station
			wssStream.Close();
			wssClient.Close();
		}

		public string ReadLine(int Type)
		{
			char current;
			bool done = false;
			string buff = "";

			// Only Type -1 (the station stream) is read. Any other value returns an empty string
			// at once.
			if (Type == -1)
			{
				NetworkStream tempStream = wssStream;
				for (int c = 0; !done; c++)
				{
					current = (char)tempStream.ReadByte();
					if (current == '\uffff')	//the station closed the connection
						done = true;
					else if (current == '\r')
					{
						// Consumes the byte after '\r', the '\n' of the CRLF ending, so it is not
						// read as the start of the next reply.
						tempStream.ReadByte();
						done = true;
					}
					else
					{
						buff += current;
					}
				}
                tempStream = null;
			}
			return buff;
		}

		public void WriteLine(int RobotNumber, byte[] buffer)
		{
			NetworkStream tWriteStream;
			// A value of -1 targets the station, and any other value is a 1-based robot number.
			// Write errors are logged and not rethrown.
			if (RobotNumber == -1)
			{
				tWriteStream = wssStream;

				try
				{
					tWriteStream.Write(buffer, 0, buffer.Length);
					tWriteStream.Flush();
				}
				catch (Exception e)
				{
					System.Console.WriteLine("GUI: WSS write failed: " + e.Message);
				}
			}
			else	
			{	
				float signal = 0;
				lock (getSSLock)
				{
					signal = GetSignalStrength(RobotNames[RobotNumber - 1].Name);
				}
				// A robot is dropped at or below 99% of the cut-off, and a direct write needs more
				// than 95% and no drop. With a cut-off of 80, a signal of 78 is dropped at once
				// and goes by relay, while 79.5 is written directly.
				if (signal <= WSSCutOff * 0.99)
				{
					bool containsRobot;
					lock (droppedRobotsLock)
					{
						containsRobot = DroppedRobots.Contains(RobotNumber);
					}
					if (!containsRobot)
					{
						System.Console.WriteLine("Dropping Robot #" + RobotNumber);
						lock (droppedRobotsLock)
						{
							DroppedRobots.Add(RobotNumber);
						}
					}
				}
				bool hasRobot;
				lock (droppedRobotsLock)
				{
					hasRobot = DroppedRobots.Contains(RobotNumber);
				}

				if (signal > WSSCutOff * 0.95 && !hasRobot)
				{
					tWriteStream = RobotInfo[RobotNumber - 1].wssStream;

					try
					{
                        tWriteStream.Write(buffer, 0, buffer.Length);
						tWriteStream.Flush();
					}
					catch (Exception e)
					{
						System.Console.WriteLine("GUI: WSS write failed: " + e.Message);
					}
				}
				else
				{
					byte[] intBytes = new byte[4];
					// Builds a REL frame with slot 0 marked I (this station is the origin), the
					// target's slot marked G and the rest N. The buffer's first three bytes are
					// taken as the inner opcode, so the buffer needs at least three bytes.
					byte[] relayBuffer = new byte[3 + RobotNames.Count + 1 + 4 + 4 + buffer.Length];

					relayBuffer[0] = (byte)'R';
					relayBuffer[1] = (byte)'E';
					relayBuffer[2] = (byte)'L';
					for (int c = 0; c < RobotNames.Count + 1; c++) relayBuffer[3 + c] = (byte)'N';

					relayBuffer[3] = (byte)'I';
					relayBuffer[3 + RobotNumber] = (byte)'G';

					//write serial#
					string OpCode = "" + (char)buffer[0] + (char)buffer[1] + (char)buffer[2];
					// Serials are counted per inner opcode, not per target robot.
					if (!msgSerial.ContainsKey(OpCode))
						msgSerial.Add(OpCode, 1);
					else
						msgSerial[OpCode] = msgSerial[OpCode] + 1;

					int serial = msgSerial[OpCode];
					intBytes = BitConverter.GetBytes(serial);
					Array.Copy(intBytes, 0, relayBuffer, 3 + RobotNames.Count + 1, 4);

					//write size
					intBytes = BitConverter.GetBytes(buffer.Length);
					Array.Copy(intBytes, 0, relayBuffer, 3 + RobotNames.Count + 1 + 4, 4);

                    //write contents
                    Array.Copy(buffer, 0, relayBuffer, 3 + RobotNames.Count + 1 + 4 + 4, buffer.Length);

					// Every other robot that passes the signal and drop test gets the frame and is
					// marked S. The buffer is complete before the first write, so each copy shows
					// all S marks. If no robot passes, nothing is sent.
					List<int> writeToRobots = new List<int>();
					//Check repeats
					for (int c = 0; c < RobotNames.Count; c++)
					{
						if (c + 1 != RobotNumber)
						{
							bool droppedRobot;
							lock (droppedRobotsLock)
							{
								droppedRobot = DroppedRobots.Contains(c + 1);
							}
							lock (getSSLock)
							{
								if (GetSignalStrength(RobotNames[c].Name) > WSSCutOff * 0.95 && !droppedRobot)
								{
									writeToRobots.Add(c + 1);
									relayBuffer[3 + c + 1] = (byte)'S';
								}
							}
						}
					}

					//Send out
					for (int c = 0; c < writeToRobots.Count; c++)
					{
						tWriteStream = RobotInfo[writeToRobots[c] - 1].wssStream;
						try
						{
                            tWriteStream.Write(relayBuffer, 0, relayBuffer.Length);
							tWriteStream.Flush();
						}
						catch (Exception e)
						{
							System.Console.WriteLine("GUI: WSS write failed: " + e.Message);
						}
					}
					relayBuffer = null;
					intBytes = null;
				}
			}
			
			buffer = null;
			tWriteStream = null;
		}

		public Boolean SendInit(string RobotName, Int32 Port)
		{
			bool success = false;
			// For example, a RobotName of CommStation and a port of 5000 give "INIT {Robot
			// CommStation} {Port 5000}" followed by CRLF.
			string InitString = "INIT {Robot " + RobotName + "} {Port " + Convert.ToString(Port) + "}" + '\r' + '\n';
			ASCIIEncoding encoding = new ASCIIEncoding();
			byte[] bytes = encoding.GetBytes(InitString);
			WriteLine(-1, bytes);
			// Success needs the reply line, without its CRLF, to equal INITResponse exactly.
			if (0 == ReadLine(-1).CompareTo(INITResponse()))
				success = true;

            encoding = null;
            bytes = null;
			return success;
		}

		/// <summary>
		/// Performs a blocking round trip on the station stream, so callers on several threads hold
		/// getSSLock around it.
		/// </summary>
		public float GetSignalStrength(string RobotName)
		{
			string getssStr = "GETSS {Robot " + RobotName + "}" + '\r' + '\n';
			ASCIIEncoding encoding = new ASCIIEncoding();
			byte[] bytes = encoding.GetBytes(getssStr);
			WriteLine(-1, bytes);
            encoding = null;
            bytes = null;
			return SignalStrengthResponse(ReadLine(-1));
		}

		/// <summary>
		/// The reply is parsed by DNSResponse, and Connect treats a result of -1 as an unknown
		/// robot.
		/// </summary>
		public Int32 GetRobotPort(string RobotName)
		{
			string DNSStr = "DNS {Robot " + RobotName + "}" + '\r' + '\n';
			ASCIIEncoding encoding = new ASCIIEncoding();
			byte[] bytes = encoding.GetBytes(DNSStr);
			WriteLine(-1, bytes);
            encoding = null;
            bytes = null;
			return DNSResponse(ReadLine(-1));
		}
		#endregion

		#region Internal Methods
		public string INITResponse()
		{
			return"INITREPLY {Status OK}";
		}

		public float SignalStrengthResponse(string msg)
		{
			try
			{
				// Takes the text between "{Strength " (10 characters) and the next "}". A reply
				// ending in "{Strength 42.5}" gives 42.5.
				string output = msg.Substring(msg.IndexOf("{Strength ") + 10, msg.IndexOf("}", msg.IndexOf("{Strength ") + 10) - msg.IndexOf("{Strength ") - 10);
				// NaN maps to 100, INF to 101, and any parse failure, such as a missing tag, to
				// 102.
				if (0 == output.CompareTo("NaN"))
					return 100;
				if (0 == output.CompareTo("INF"))
					return 101;
				return Convert.ToSingle(output);
			}
			catch (Exception e)
			{
				//our fail signal
				return 102;
			}
		}

		public int DNSResponse(string msg)
		{
			// Takes everything after "{Port " (6 characters) up to the last character, which is
			// dropped. A reply ending in "{Port 5000}" gives 5000. A non-numeric result makes
			// Convert.ToInt32 throw, and nothing here catches it.
			string port = msg.Substring(msg.IndexOf("{Port ") + 6, msg.Length - 1 - msg.IndexOf("{Port ") - 6);

			return Convert.ToInt32(port);
		}

		#endregion
	}
}
