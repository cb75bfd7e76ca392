/*
 * Reads one robot's TCP stream on its own thread and turns each framed message into a post on the
 * service's main port. Every frame starts with a three-letter opcode that decides how many bytes
 * follow. An unknown opcode, including the one produced at end of stream, ends the thread. Relay
 * frames (REL) are checked against a static table shared by every connector. When the station is
 * the target, a relay is unwrapped and handled as its inner message. Otherwise it is rebuilt and
 * passed to the target robot or to other robots through the shared WSS object, whose signal
 * queries and dropped-robot list are read under its locks.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;


using Microsoft.Ccr.Core;
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.Core.Attributes;


namespace Microsoft.Robotics.Services.RoboCup2009GUI
{
	internal class RobotConnector
	{
		private RoboCup2009GUIOperations _mainPort = null;
		private int RobotNumber;
		private NetworkStream stream;
		private WSS wss;
		private float WSSCutOff;

		private IMAGE_MSG ImgMsg;
		private RTYPE_MSG rTypeMsg;
		private RSS_MSG rssMsg;
		private MAP_UPDATE_MSG mapMsg;

		/// <summary>
		/// Robot list shared with WSS, where robot number n sits at index n-1. Its Count sets how
		/// many role bytes a REL frame carries and how many signal floats an RSS frame carries.
		/// </summary>
		private List<RobotsInformation> RobotNames = new List<RobotsInformation>();
		/// <summary>
		/// Highest relay serial seen, kept per origin slot and per inner opcode. Slot 0 stands for
		/// the station and slot n for robot n, matching the role bytes of REL frames. The list is
		/// static, so all connector threads share it and must hold relayInfoLock.
		/// </summary>
		private static List<Dictionary<string, int>> relayInfo = new List<Dictionary<string, int>>();
		private static object relayInfoLock = new object();

		public RobotConnector(RoboCup2009GUIOperations aPort, int rNum, List<RobotsInformation> rNames, NetworkStream aStream, WSS _wss, float wssCut)
		{
			_mainPort = aPort;
			RobotNumber = rNum;
			RobotNames = rNames;
			stream = aStream;
			wss = _wss;
			WSSCutOff = wssCut;

			ImgMsg = new IMAGE_MSG();
			rTypeMsg = new RTYPE_MSG();
			rssMsg = new RSS_MSG();
			mapMsg = new MAP_UPDATE_MSG();

			// Inserts Count+1 empty tables at the front, one per slot, so indices 0..Count exist
			// before any REL frame is read. The list grows by Count+1 for each connector
			// constructed.
			for (int c = 0; c < RobotNames.Count + 1; c++)
			{
				Dictionary<string, int> addDict = new Dictionary<string, int>();
				lock (relayInfoLock)
				{
					relayInfo.Insert(c, addDict);
				}
			}
		}

		public void ThreadHandler()
		{
			byte[] buffer;
			// When set, the next pass reuses the opcode unwrapped from a relay instead of reading
			// a new one from the stream.
			bool finding = false;
			char[] OpCode = new char[3];
			// Robot number that posted messages are attributed to. This is normally this
			// connector's robot, but for unwrapped relays it is the relay's origin slot.
			int source = -1;

			while (true)
			{
				if (!finding)
				{
					OpCode[0] = (char)stream.ReadByte();
					OpCode[1] = (char)stream.ReadByte();
					OpCode[2] = (char)stream.ReadByte();
					source = RobotNumber;
				}
				else
				{
					finding = false;
				}

				if (OpCode[0] == 'I' && OpCode[1] == 'M' && OpCode[2] == 'G')
				{
						//length							1 byte							65535 bytes							1 byte					16777215 bytes				      	1 byte             		4 billion bytes					
					int length = stream.ReadByte() + stream.ReadByte()*256 + stream.ReadByte()*65536 + stream.ReadByte()*16777216;
					// The length read above is little-endian. For example, the bytes 0x10, 0x27,
					// 0, 0 give 16 + 39*256 = 10000.
					buffer = new byte[length];
					
					//ReadAll
					int offset = 0;
					// Read may return fewer bytes than requested, so the loop runs until the whole
					// image is in the buffer.
					while (offset < length)
					{
						int read = stream.Read(buffer, offset, length - offset);
						if (read == 0) return;	//the link closed
						offset += read;
					}

					ImgMsg = new IMAGE_MSG();
					ImgMsg.Body.ImgBuffer = buffer;
					ImgMsg.Body.Valid = true;
					_mainPort.Post(ImgMsg);
					buffer = null;
				}
				else if (OpCode[0] == 'R' && OpCode[1] == 'T' && OpCode[2] == 'P')
				{
					// One type byte follows the opcode. Any letter other than M, A, P or T becomes
					// "-".
					char type = (char)stream.ReadByte();
					string returnType;
					if (type == 'M')
						returnType = "Matilda";
					else if (type == 'A')
						returnType = "AirRobot";
					else if (type == 'P')
						returnType = "P2AT";
					else if (type == 'T')
						returnType = "Talon";
					else
						returnType = "-";

					rTypeMsg = new RTYPE_MSG();
					rTypeMsg.Body.RobotNumber = source;
					rTypeMsg.Body.RobotType = returnType;
					_mainPort.Post(rTypeMsg);
				}
				else if (OpCode[0] == 'R' && OpCode[1] == 'S' && OpCode[2] == 'S')
				{
					// The body is one 4-byte float per robot followed by a 4-byte int battery
					// value, so with 3 robots it is 16 bytes. BitConverter decodes these in the
					// machine's byte order.
					float[] signalStrength = new float[RobotNames.Count];
					byte[] battery = new byte[4];

					//read sig strengths
					for (int c = 0; c < RobotNames.Count; c++)
					{
						battery[0] = (byte)stream.ReadByte();
						battery[1] = (byte)stream.ReadByte();
						battery[2] = (byte)stream.ReadByte();
						battery[3] = (byte)stream.ReadByte();
						signalStrength[c] = BitConverter.ToSingle(battery, 0);
					}

					//read battery life
					battery[0] = (byte)stream.ReadByte();
					battery[1] = (byte)stream.ReadByte();
					battery[2] = (byte)stream.ReadByte();
					battery[3] = (byte)stream.ReadByte();

					rssMsg = new RSS_MSG();
					rssMsg.Body.RobotNumber = source;
					rssMsg.Body.SignalStrength = signalStrength;
					rssMsg.Body.BatteryLife = BitConverter.ToInt32(battery, 0);
					_mainPort.Post(rssMsg);
					signalStrength = null;
					battery = null;
				}
				else if (OpCode[0] == 'M' && OpCode[1] == 'A' && OpCode[2] == 'P')
				{
					// The body holds three doubles (xLow, yLow, resolution), two floats (xPos,
					// yPos), an int point count, and then a float and two doubles per point. The
					// header is 3*8+2*4+4 = 36 bytes and each point is 20, so a 2-point map is 76
					// bytes after the opcode.
					int totalInfoPoints;
					byte[] floats = new byte[4];
					byte[] doubles = new byte[8];
					List<MOASTMapInfo> mapInfo = new List<MOASTMapInfo>();

					mapMsg = new MAP_UPDATE_MSG();
					mapMsg.Body.robotNumber = source;
					//read xLow
					for (int c = 0; c < 8; c++) doubles[c] = (byte)stream.ReadByte();
					mapMsg.Body.xLow = System.BitConverter.ToDouble(doubles, 0);

					//read yLow
					for (int c = 0; c < 8; c++) doubles[c] = (byte)stream.ReadByte();
					mapMsg.Body.yLow = System.BitConverter.ToDouble(doubles, 0);

					//read resolution
					for (int c = 0; c < 8; c++) doubles[c] = (byte)stream.ReadByte();
					mapMsg.Body.resolution = System.BitConverter.ToDouble(doubles, 0);

					//read xPos
					for (int c = 0; c < 4; c++) floats[c] = (byte)stream.ReadByte();
					mapMsg.Body.xPos = System.BitConverter.ToSingle(floats, 0);

					//read yPos
					for (int c = 0; c < 4; c++) floats[c] = (byte)stream.ReadByte();
					mapMsg.Body.yPos = System.BitConverter.ToSingle(floats, 0);

					//reqad num points
					for (int c = 0; c < 4; c++) floats[c] = (byte)stream.ReadByte();
					// A count of zero or less posts a map with an empty point list.
					totalInfoPoints = BitConverter.ToInt32(floats, 0);

					for (int loop = 0; loop < totalInfoPoints; loop++)
					{
						MOASTMapInfo addMapInfo = new MOASTMapInfo();

						//read prob
						for (int c = 0; c < 4; c++) floats[c] = (byte)stream.ReadByte();
						addMapInfo.Prob = System.BitConverter.ToSingle(floats, 0);
						
						//read xpos
						for (int c = 0; c < 8; c++) doubles[c] = (byte)stream.ReadByte();
						addMapInfo.xPos = System.BitConverter.ToDouble(doubles, 0);

						//read ypos
						for (int c = 0; c < 8; c++) doubles[c] = (byte)stream.ReadByte();
						addMapInfo.yPos = System.BitConverter.ToDouble(doubles, 0);

						mapInfo.Insert(loop, addMapInfo);
					}
					mapMsg.Body.mapInfo = mapInfo;

					_mainPort.Post(mapMsg);
					mapInfo = null;
					floats = null;
					doubles = null;
				}
				else if (OpCode[0] == 'R' && OpCode[1] == 'E' && OpCode[2] == 'L')
				{
					// After "REL" the frame holds Count+1 role bytes, one per slot (0 is the
					// station, n is robot n). These are followed by a 4-byte serial, a 4-byte
					// size, and then size bytes of payload whose first three bytes are the inner
					// opcode.
					char[] relayType = new char[RobotNames.Count + 1];
					char[] relayFrom = new char[3];
					string strRF = "";

					byte[] intBytes = new byte[4];
					int serial, size;

					int giveSource = -1, ignoreSource = -1;
					List<int> sendSource = new List<int>();
					List<int> neutSource = new List<int>();

					//Read OpCodes... to figure out type of relay
					for (int c = 0; c < RobotNames.Count + 1; c++)
					{
						relayType[c] = (char)stream.ReadByte();
					}

					//Read serial
					for (int c = 0; c < 4; c++) intBytes[c] = (byte)stream.ReadByte();
					serial = BitConverter.ToInt32(intBytes, 0);

					//Read size
					for (int c = 0; c < 4; c++) intBytes[c] = (byte)stream.ReadByte();
					// Size includes the inner opcode, which is why only size-3 bytes remain once
					// that opcode has been read.
					size = BitConverter.ToInt32(intBytes, 0);

					//read origin OpCode
					for (int c = 0; c < 3; c++)
					{
						relayFrom[c] = (char)stream.ReadByte();
						strRF += relayFrom[c];
					}

					for (int c = 0; c < RobotNames.Count + 1; c++)
					{
						if (relayType[c] == 'I')
							ignoreSource = c;
						else if (relayType[c] == 'G')
							giveSource = c;
						else if (relayType[c] == 'S')
							sendSource.Add(c);
						else
							neutSource.Add(c);
					}

					//Check for already seen msgs
					bool forward = false;
					// A frame is accepted only if its serial is higher than the last one seen from
					// the same origin with the same inner opcode, and a first sighting is
					// recorded. For example, after serial 5 from slot 0 with inner opcode IMG,
					// serial 4 or 5 is skipped, while 6 is accepted and stored.
					lock (relayInfoLock)
					{
						if (relayInfo[ignoreSource].ContainsKey(strRF))
						{
							if (serial > relayInfo[ignoreSource][strRF])
							{
								relayInfo[ignoreSource][strRF] = serial;
								forward = true;
							}
							else
							{
								// For a stale frame, the rest of the payload is consumed so the
								// next read starts at the next opcode.
								for (int c = 0; c < size - 3; c++) stream.ReadByte();
							}
						}
						else
						{
							relayInfo[ignoreSource].Add(strRF, serial);
							forward = true;
						}
					}

					// A destination of slot 0 means the frame is for this station. The inner
					// opcode is handed back to the loop, which reads the rest of the payload as an
					// ordinary message attributed to the origin slot. A stale frame addressed here
					// is simply dropped once its payload is skipped.
					if (giveSource == 0)
					{
						if (forward)
						{
							finding = true;
							OpCode[0] = relayFrom[0];
							OpCode[1] = relayFrom[1];
							OpCode[2] = relayFrom[2];
							source = ignoreSource;
						}
					}
					else
					{
						if (forward)
						{
							//Add recieved OpCodes and send out
							byte[] relayMsg = new byte[3 + RobotNames.Count + 1 + 4 + 4 + size];
							// The frame is 3 opcode bytes, Count+1 role bytes, 8 bytes of serial
							// and size, and then the payload. With 3 robots and size 20 that is
							// 3+4+8+20 = 35 bytes, with the payload starting at offset 15.
							relayMsg[0] = (byte)'R';
							relayMsg[1] = (byte)'E';
							relayMsg[2] = (byte)'L';

							// Origin, destination and serial are written back as read, so later
							// receivers can still deduplicate the frame.
							relayMsg[3 + ignoreSource] = (byte)'I';
							relayMsg[3 + giveSource] = (byte)'G';
							for (int c = 0; c < sendSource.Count; c++) relayMsg[3 + sendSource[c]] = (byte)'S';
							for (int c = 0; c < neutSource.Count; c++) relayMsg[3 + neutSource[c]] = (byte)'N';

							intBytes = BitConverter.GetBytes(serial);	//Serial
							Array.Copy(intBytes, 0, relayMsg, 3 + RobotNames.Count + 1, 4);

							intBytes = BitConverter.GetBytes(size);		//Size
							Array.Copy(intBytes, 0, relayMsg, 3 + RobotNames.Count + 1 + 4, 4);

							// The inner opcode is already in place, so reading starts at payload
							// offset 3 and stops once size bytes are filled.
							int offset = 3;
							for (int c = 0; c < 3; c++) relayMsg[3 + RobotNames.Count + 1 + 4 + 4 + c] = (byte)relayFrom[c];
							while (offset < size)
							{
								int read = stream.Read(relayMsg, offset + 3 + RobotNames.Count + 1 + 4 + 4, size - offset);
								if (read == 0) return;	//the link closed
								offset += read;
							}

							// Direct delivery needs the destination's signal above 95% of the
							// cut-off and the robot absent from the dropped list. With a cut-off
							// of 80, the signal must exceed 76. The lock keeps this thread's query
							// and reply on the station stream from interleaving with other
							// threads.
							float signal = 0;
							lock (wss.getSSLock)
							{
								signal = wss.GetSignalStrength(RobotNames[giveSource-1].Name);
							}
							bool droppedRobot;
							lock (wss.droppedRobotsLock)
							{
								droppedRobot = wss.DroppedRobots.Contains(giveSource);
							}
							if (signal > WSSCutOff * 0.95 && !droppedRobot)
							{
								// WriteLine checks the signal again and writes the frame unchanged
								// if it still passes.
								wss.WriteLine(giveSource, relayMsg);
							}
							else
							{
								// Otherwise the frame goes to every neutral robot that passes the
								// same test, and each one is marked S in the shared buffer. The
								// writes happen only after the loop, so every copy carries the
								// full set of marks. With no neutral slot, the frame is not sent
								// on.
								if(neutSource.Count >= 1)
								{
									List<int> sendOutRobots = new List<int>();
									for (int c = 0; c < neutSource.Count; c++)
									{
										lock (wss.droppedRobotsLock)
										{
											droppedRobot = wss.DroppedRobots.Contains(neutSource[c]);
										}
										
										lock (wss.getSSLock)
										{
											if (wss.GetSignalStrength(RobotNames[neutSource[c]-1].Name) > WSSCutOff * 0.95 && !droppedRobot)
											{
												relayMsg[3 + neutSource[c]] = (byte)'S';
												sendOutRobots.Add(neutSource[c]);
											}
										}
									}
									for (int c = 0; c < sendOutRobots.Count; c++)
									{
										wss.WriteLine(sendOutRobots[c], relayMsg);
									}
								}
							}
						}
					}
				}
				else
				{
					// For an unknown opcode, the opcode is logged and the reader thread ends.
					System.Console.WriteLine("Last OpCode: " + OpCode[0] + OpCode[1] + OpCode[2]);
					return;
				}
			}
		}
	}
}
