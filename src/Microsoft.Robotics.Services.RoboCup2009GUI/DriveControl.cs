/*
 * Runs the operator window for a team of robots: it reads robot names, colours and ports from an
 * XML file, shows camera frames, signal strengths, battery time and a combined map, and sends
 * drive, waypoint and setup commands. Messages from the service arrive through the public Process
 * methods, which fill shared lists such as RobotInfo, RobotMap and startPoses. WinForms timers
 * then redraw the signal grid every second and the map every two seconds, and flag a map snapshot
 * every ten. Robot commands are short byte packets written through wss to a 1-based robot number,
 * while connection, pose and camera requests are posted to _mainPort. Connecting opens the
 * RoboCup/ text files that record paths, victims and drawn regions, and CloseForm turns them into
 * map export files at the end, so it needs the connection and at least one map message first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using System.Data;
using System.Text;

using System.IO;        // Streamreader
using System.Net;

using System.Collections;
using System.Globalization;


using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;

using Microsoft.Robotics.Services.GameController.Proxy;
using PictureBoxControl;

using Robotics.ComStation2009Controller.Proxy;

namespace Microsoft.Robotics.Services.RoboCup2009GUI
{
    /// <summary>
    /// Simple form with drop down for selecting joysticks
    /// </summary>
    internal class DriveControl : Form
    {
        /// <summary>
        /// Outbound port for form events (load, close, joystick choice) that the owning service
        /// handles; nothing is read back from it here.
        /// </summary>
        private DriveControlEvents _eventsPort;
        /// <summary>
        /// Outbound port for service commands such as CONNECT_CMD, INIT_CMD, GET_POSES_CMD and
        /// CHVIEW_CMD; replies come back later through the Process methods.
        /// </summary>
        private RoboCup2009GUIOperations _mainPort;



        //The following variables contain all the configuration details required by the GUI in order to run
        private float commStationX;     // CommStation X Pos
        /// <summary>
        /// commStationX and commStationY are copied from the start pose named CommStation in
        /// ProcessStartPosesMSG; ShowMap uses them as the station end of every link line and as the
        /// starting corner of the coverage box.
        /// </summary>
        private float commStationY;     // CommStation Y Pos
        /// <summary>
        /// startPoseX and startPoseY are filled from the first two comma-separated numbers of the
        /// location box each time Spawn is pressed.
        /// </summary>
        private float startPoseX;       // Start Position X Pos
        private float startPoseY;       // Start Position Y Pos
        private string USARSimIP;       // USARSim IP Address. Doesn't change.
        private int USARSimPort;        // USARSim Port. Doesn't change.
        /// <summary>
        /// Only the initial text of txtWSSPort comes from this value; Connect and WSS Connect parse
        /// whatever the box holds at click time.
        /// </summary>
        private int wssPort;            // WSS Port
        /// <summary>
        /// Passed to the WSS constructor at the end of ReadConfigFile, together with ownIP and the
        /// cutoff.
        /// </summary>
        private int ownWSSPort;         // PORT the GUI will be listening to for all WSS communications
        private string ownIP;           // IP of THIS machine

        private string ComStationName;  // Comm Station Name
        /// <summary>
        /// Every colour band and link test scales this value: 0.99 for a usable link, then 0.95,
        /// 0.85 and 0.75. With a cutoff of -90, a reading of -88 is above -89.1 and -85.5, below
        /// -76.5, so it shows orange.
        /// </summary>
        private float WSSCutOff;        // Wireless Signal Strength Cutoff

        // cleared areas on the map
        private Color clearedColor; // which color should the cleared areas be in the display map

        

        // Data Structures for start positions and all UDP communications.
        public List<global::Robotics.ComStation2009Controller.Proxy.StartPoses> startPoses;
        public BotStatus botStatus;
        public List<MisStatus> misStatus;
        public GPS gps;
        /// <summary>
        /// The frame shown in pBoxWebcam; ProcessImageMSG replaces it while holding
        /// jpegImageBufferLock and hands the old bitmap to the window thread for disposal.
        /// </summary>
        public System.Drawing.Image jpegImage;

        //Variables To Keep State So We Can Issue Different Commands
        private RoboCup2009GUIState _state = new RoboCup2009GUIState();

        // WSS Socket communicator object
        public WSS wss;

        /// <summary>
        /// 1-based index into RobotInfo, RobotMap and fPath, and the address for every single-robot
        /// command. It stays 0 until ProcessRTypeMSG has heard a type from every robot and fills
        /// the robot list.
        /// </summary>
        private int currentRobotNumber = 0; // currently selected robot number

        // Locks for when multiple threads access the same object.
        private object saveMapLock = new object();
        /// <summary>
        /// Guards startPoses between ProcessStartPosesMSG and the pose selection handler. Monitor
        /// locks are re-entrant, so the nested lock and the selection handler it triggers on the
        /// same thread do not block.
        /// </summary>
        private object startPoseLock = new object();
        private object botStatusLock = new object();
        private object misStatusLock = new object();
        private object groundTruthLock = new object();
        private object gpsLock = new object();
        private object jpegImageBufferLock = new object();
        /// <summary>
        /// Held by mapShowTimer_Tick for the whole of ShowMap.
        /// </summary>
        private object mapLock = new object();

        // To keep track of victims found
        private List<VictimLoc> Victims = new List<VictimLoc>();

        // Stream Writers for the map files to create
        private StreamWriter fVictims;
        /// <summary>
        /// Receives exactly one line, "x,y,resolution", on the first usable map message and is
        /// closed right after it.
        /// </summary>
        private StreamWriter fIniPose;
        /// <summary>
        /// The grouping and victim-path writers get their headers on the first map message. pBoxMap
        /// stays disabled until ShowMap has run, and ShowMap needs that message, so no shape can be
        /// clicked in before the headers exist.
        /// </summary>
        private StreamWriter fMIFGrouping;
        private StreamWriter fMIDGrouping;
        private StreamWriter fMIFPathsToVictims;
        private StreamWriter fMIDPathsToVictims;
        private StreamWriter fMIFMeshNetwork;
        private StreamWriter fMIDMeshNetwork;

        // stream writers for robot path files
        private List<StreamWriter> fPath = new List<StreamWriter>();
        /// <summary>
        /// Points written per robot path file. fPath and numPoints are filled in RobotInfo order on
        /// Connect, so entry n - 1 belongs to robot n.
        /// </summary>
        private List<int> numPoints = new List<int>();

        // for grouping the map
        private List<Point> GroupingPoints = new List<Point>();
        /// <summary>
        /// ID column for Grouping.mid; it is pre-incremented when a group is written, so the first
        /// group gets ID 1.
        /// </summary>
        private int GroupedObjects = 0;

        // List of Robots and Related Information
        private List<RobotsInformation> RobotInfo = new List<RobotsInformation>();
        /// <summary>
        /// Parallel to RobotInfo by index: entry n - 1 holds robot n's last position, its map
        /// bitmap and whether any map message has arrived for it.
        /// </summary>
        private List<RobotMapInfo> RobotMap = new List<RobotMapInfo>();

        /// <summary>
        /// Taken in ProcessRTypeMSG around the type update and the all-received check.
        /// </summary>
        private object robotInfoLock = new object();


        /// <summary>
        /// Incremented before each snapshot is written, so the first saved files are Map2.tif and
        /// Map2.tfw.
        /// </summary>
        private int mapNum = 1;         // number of maps show written so far for Google Earth
        /// <summary>
        /// Set by mapTimer_Tick and read-and-cleared under saveMapLock by ShowMap, so at most one
        /// snapshot is written per timer tick.
        /// </summary>
        private bool saveMap = false;   // whether or not the map should be saved or not.
        /// <summary>
        /// Holds "DRIVE" after a joystick packet and "WAYPOINT" after a map click. Switching robots
        /// sends a stop to the previous robot only when this reads "DRIVE".
        /// </summary>
        private string lastCommandSent = ""; // The last command sent command..

        /// <summary>
        /// Laid out by ReadConfigFile: row 0 and column 1 are the station, row k and column k + 1
        /// are robot k, and column 0 holds the row labels. Cell [a][b + 1] is therefore the reading
        /// between a and robot b.
        /// </summary>
        private DataTable ssTable = new DataTable();        // for the signal strengths table
        /// <summary>
        /// One cell, seeded with "-1" to mean no battery report yet; ssTimer_Tick copies the
        /// current robot's value into it.
        /// </summary>
        private DataTable batteryTable = new DataTable();   // for the battery table

        /// <summary>
        /// Once true, the map origin and resolution never change; ShowMap, the victim form and the
        /// export headers all depend on it.
        /// </summary>
        private bool mapGotInitialPosition = false; // whether or not the map knows of the initial position

        public GPS iniGPS = new GPS();

        /// <summary>
        /// The world point that lands on pixel (500, 500). A position maps to pixel round((pos -
        /// initial) / resolution) + 500, so with resolution 0.1 a point 2.0 m past the origin lands
        /// on pixel 520.
        /// </summary>
        private float mapXPosInitial;   // map's initial x pos.. center of the map
        private float mapYPosInitial;   // map's initial y pos.. center of the map
        /// <summary>
        /// Metres per pixel, as written to the world files. It is zero until the first map message
        /// with a positive resolution arrives.
        /// </summary>
        private double mapResolution;    // resolution of the map

        // for showing victims
        private VictimForm vForm;

        // for showing warnings of battery life remaining.
        private bool warning1 = false;
        /// <summary>
        /// warning1 to warning3 make each battery alert box appear once; nothing resets them, so
        /// each alert appears at most once per run.
        /// </summary>
        private bool warning2 = false;
        private bool warning3 = false;

        // for the map size of coverage
        private float oldCoverage = 0;

        /// <summary>
        /// Builds the form, looks up this machine's address and loads the XML configuration, which
        /// also sizes the grids and creates the wss communicator.
        /// </summary>
        public DriveControl(DriveControlEvents EventsPort, RoboCup2009GUIOperations MainPort)
        {
            // Turns off the WinForms check that throws when a control is touched from a thread
            // other than the one that created it; the Process methods below set control properties
            // directly.
            CheckForIllegalCrossThreadCalls = false;
            _eventsPort = EventsPort;
            _mainPort = MainPort;

            // Find this machine's IP address
            IPAddress[] IPs = null;
            string strHostName = "";
            strHostName = Dns.GetHostName();
            IPHostEntry ipEntry = Dns.GetHostEntry(strHostName);
            IPs = ipEntry.AddressList;
            // Takes the first address the DNS lookup returns for this host, whichever address
            // family it is; it is handed to WSS as the GUI's own address.
            ownIP = Convert.ToString(IPs[0]);

            // Must run before ReadConfigFile, which adds columns and rows to mapGrid and binds
            // ssGrid and batteryGrid.
            InitializeComponent();

            // read the configuration file
            ReadConfigFile("samples/Config/RoboCup2009GUI.xml"); 
        }

        /// <summary>
        /// Closes the recording files and turns them into export files: one MIF/MID pair per robot
        /// path, a combined AllRobotsPath pair, and a TIFF plus world file for each victim that has
        /// a photo. It needs the writers opened by btnConnect_Click and the origin and resolution
        /// set by the first map message.
        /// </summary>
        public void CloseForm()
        {
            string line; 
            float xPos, yPos;            
            int row, col;            

            // calculate corners
            float circleXLow = (float)(-499.0 * mapResolution) + mapYPosInitial;
            // Bounds cover pixels -499 to 501 around the origin with x and y swapped, because
            // every coordinate pair below is written "y x". With resolution 0.1 and origin (10,
            // 20): XLow -29.9, YLow -39.9, XHigh 70.1, YHigh 60.1.
            float circleYLow = (float)(-499.0 * mapResolution) + mapXPosInitial;
            float circleXHigh = (float)(501.0 * mapResolution) + mapYPosInitial;
            float circleYHigh = (float)(501.0 * mapResolution) + mapXPosInitial;
            
            
            // The END line marks the end of the victim list; the TIFF loop at the bottom skips it.
            fVictims.WriteLine("END");
            fVictims.Close();
            fMIFGrouping.Close();
            fMIDGrouping.Close();
            fMIFPathsToVictims.Close();
            fMIDPathsToVictims.Close();

            // The path writers are closed before the path files are read back below, so no file is
            // still held open for writing when ReadAllLines and StreamReader open it.
            for (int i = 0; i < fPath.Count; i++)
                fPath[i].Close();

            #region Generate MIF/MID for the Different Paths the Robot Has Followed
            // AllRobotsPath collects every robot's polyline in one pair, while the loop also
            // writes a separate pair per robot with the same header.
            StreamWriter sw = new StreamWriter("RoboCup/AllRobotsPath.mif");
            StreamWriter swmid = new StreamWriter("RoboCup/AllRobotsPath.mid");

            #region HEADER
            // MIF header: format version, charset, delimiter, the non-earth metre coordinate
            // system with the bounds above, and five attribute columns whose values come one row
            // per object from the matching MID file.
            sw.WriteLine("Version 450");
            sw.Flush();
            sw.WriteLine("Charset \"Neutral\"");
            sw.Flush();
            sw.WriteLine("Delimiter \",\"");
            sw.Flush();
            sw.WriteLine("CoordSys NonEarth Units \"m\" Bounds (" + circleXLow + ", " + circleYLow + ") (" + circleXHigh + ", " + circleYHigh + ")");
            sw.Flush();
            sw.WriteLine("Columns 5");
            sw.Flush();
            sw.WriteLine("  Robot_Name char(254)");
            sw.Flush();
            sw.WriteLine("  Robot_Type char(254)");
            sw.Flush();
            sw.WriteLine("  Distance_Covered char(254)");
            sw.Flush();
            sw.WriteLine("  Number_Of_Victims_Found integer");
            sw.Flush();
            sw.WriteLine("  Victims_Found char(254)");
            sw.Flush();
            sw.WriteLine("Data");
            sw.Flush();
            sw.WriteLine();
            sw.Flush();
            #endregion

            // writing the path for each one of the robots
            for (int i = 0; i < RobotInfo.Count; i++)
            {
                // get files ready
                string[] pathFile = System.IO.File.ReadAllLines("RoboCup/" + RobotInfo[i].Name + "Path.txt");

                // A polyline starts with PLINE and its point count. The count is the line count
                // from ReadAllLines, which matches the number of points the reader loop below
                // writes.
                sw.WriteLine("PLINE");
                sw.Flush();
                sw.WriteLine("  " + pathFile.Length);
                sw.Flush();

                StreamWriter s = new StreamWriter("RoboCup/" + RobotInfo[i].Name + "Path.mif");

                #region HEADER
                s.WriteLine("Version 450");
                s.Flush();
                s.WriteLine("Charset \"Neutral\"");
                s.Flush();
                s.WriteLine("Delimiter \",\"");
                s.Flush();
                s.WriteLine("CoordSys NonEarth Units \"m\" Bounds (" + circleXLow + ", " + circleYLow + ") (" + circleXHigh + ", " + circleYHigh + ")");
                s.Flush();
                s.WriteLine("Columns 5");
                s.Flush();
                s.WriteLine("  Robot_Name char(254)");
                s.Flush();
                s.WriteLine("  Robot_Type char(254)");
                s.Flush();
                s.WriteLine("  Distance_Covered char(254)");
                s.Flush();
                s.WriteLine("  Number_Of_Victims_Found integer");
                s.Flush();
                s.WriteLine("  Victims_Found char(254)");
                s.Flush();
                s.WriteLine("Data");
                s.Flush();
                s.WriteLine();
                s.Flush();
                #endregion

                s.WriteLine("PLINE");
                s.Flush();
                s.WriteLine("  " + pathFile.Length);
                s.Flush();

                float pathLength = 0;
                bool first = false;
                float oldX = 0, oldY = 0;

                System.Console.WriteLine("Now Generating " + RobotInfo[i].Name + " path...");
               
                // now write the values
                StreamReader sr = new StreamReader("RoboCup/" + RobotInfo[i].Name + "Path.txt");


                // Each path line is "x,y" as written by ProcessMapMSG; the text before the first
                // comma is x and the rest is y, and both MIF files get "y x".
                while (!sr.EndOfStream)
                {
                    // read next line
                    line = sr.ReadLine();

                    // get posX
                    xPos = Convert.ToSingle(line.Substring(0, line.IndexOf(",")));

                    // get posY
                    yPos = Convert.ToSingle(line.Substring(line.IndexOf(",")+1, line.Length-line.IndexOf(",")-1));

                    // write it to the MIF File
                    sw.WriteLine(yPos + " " + xPos);
                    sw.Flush();

                    // write it to the MIF File
                    s.WriteLine(yPos + " " + xPos);
                    s.Flush();

                    // calculate path length
                    if (!first)
                    {
                        first = true;
                    }
                    else
                    {
                        // The first point only sets the previous position; later points add the
                        // straight distance. Points (0,0), (3,4), (3,8) give 5 + 4 = 9 metres.
                        pathLength += (float)Math.Sqrt(Math.Pow((xPos - oldX), 2) + Math.Pow((yPos - oldY), 2));
                    }

                    oldX = xPos;
                    oldY = yPos;
                }
                sr.Close();

                // Packs the robot colour as R*65536 + G*256 + B, the number the PEN clause takes.
                // Color.Cyan (0, 255, 255) gives 65535.
                int colNum = RobotInfo[i].Color.R * 65536 + RobotInfo[i].Color.G * 256 + RobotInfo[i].Color.B;

                s.WriteLine("PEN 3 65 " + colNum);
                s.Flush();
                s.WriteLine("SMOOTH");
                s.Flush();
                s.Close();

                sw.WriteLine("PEN 3 65 " + colNum);
                sw.Flush();
                sw.WriteLine("SMOOTH");
                sw.Flush();
                sw.WriteLine();
                sw.Flush();

                #region MID WRITING

                // Get MID ready
                s = new StreamWriter("RoboCup/" + RobotInfo[i].Name + "Path.mid");
                // Writes one MID row matching the five columns, for example "R1","P2AT","12.5
                // meters",2,"Victim1, Victim3"; the same row goes to the robot's own file and the
                // combined file.
                s.Write("\"" + RobotInfo[i].Name + "\"" + ",\"" + RobotInfo[i].Type + "\"" + ",\"" + pathLength + " meters\"," + RobotInfo[i].Victims.Count + ",\"");
                swmid.Write("\"" + RobotInfo[i].Name + "\"" + ",\"" + RobotInfo[i].Type + "\"" + ",\"" + pathLength + " meters\"," + RobotInfo[i].Victims.Count + ",\"");

                // and write all the victims in the format used: "Victim1, Victim2, Victim3,...,VictimN" and ""-ended.
                for (int k = 0; k < RobotInfo[i].Victims.Count; k++)
                {
                    s.Write("Victim" + RobotInfo[i].Victims[k]);
                    swmid.Write("Victim" + RobotInfo[i].Victims[k]);

                    // comma if it isn't the last one
                    if (k + 1 != RobotInfo[i].Victims.Count)
                    {
                        s.Write(", ");
                        swmid.Write(", ");
                    }
                }

                s.Write("\"\n");		// write the victim details and end line.
                swmid.Write("\"\n");		// write the victim details and end line.
                s.Flush();
                swmid.Flush();
                

                s.Close();
                #endregion
                System.Console.WriteLine("Done Generating " + RobotInfo[i].Name + " path...");

                pathFile = null;
            }
            swmid.Close();
            sw.Close();

            // add Victims
            System.Console.Write("Generating TIFF image for Victims: ");

            // Victim_Locations.txt holds one line per right-click victim in marking order, then
            // END.
            StreamReader vlocfin = new StreamReader("RoboCup/Victim_Locations.txt");

            // i counts lines from 1, so it equals the N in "VictimN" and in the matching
            // VictimN.jpeg photo name.
            for (int i = 1; !vlocfin.EndOfStream; i++)
            {
                // Add it to the map
                line = vlocfin.ReadLine();

                if (line.CompareTo("END") != 0 && File.Exists("RoboCup/Victim" + i + ".jpeg"))   // a victim marked but not pictured has no image
                {
                    System.Console.Write("#" + i);

                    // A transparent canvas the size of the full map (1001 pixels), so the saved
                    // TIFF lines up with the map snapshots and only the photo is opaque.
                    Bitmap vMap = new Bitmap(1001, 1001);
                    Graphics vCanvas = Graphics.FromImage(vMap);
                    vCanvas.Clear(Color.Transparent);

                    Image imP = Image.FromFile("RoboCup/Victim" + i + ".jpeg");
                    // The photo is turned 90 degrees here and the whole canvas 270 degrees before
                    // saving, so the photo ends up in its own orientation while its position
                    // follows the rotated map.
                    imP.RotateFlip(RotateFlipType.Rotate90FlipNone);

                    vCanvas.Clear(Color.Transparent);

                    // Parses "Victim3, 12.5, -4, 0.0, VISUAL, 1.0": the first removal leaves
                    // "12.5, -4, ...", giving x = 12.5; the second leaves "-4, 0.0, ...", giving y
                    // = -4.
                    line = line.Remove(0, line.IndexOf(", ") + 2);

                    xPos = Convert.ToSingle(line.Substring(0, line.IndexOf(",")));

                    line = line.Remove(0, line.IndexOf(", ") + 2);

                    yPos = Convert.ToSingle(line.Substring(0, line.IndexOf(",")));

                    // Same world-to-pixel rule as ShowMap, so the photo is placed where the victim
                    // dot is drawn.
                    row = (int)Math.Round((xPos - mapXPosInitial) / mapResolution) + 500;
                    col = (int)Math.Round((yPos - mapYPosInitial) / mapResolution) + 500;

                    // The photo is drawn 60 wide and 80 tall with its right edge on the victim's
                    // row and its top on the victim's column.
                    vCanvas.DrawImage(imP, row - 60, col, 60, 80);


                    Image pic = new System.Drawing.Bitmap(vMap, vMap.Width, vMap.Height);    // copy the canvas into an image

                    // rotate map
                    pic.RotateFlip(RotateFlipType.Rotate270FlipNone);

                    pic.Save("RoboCup/Victim" + i + ".tif", System.Drawing.Imaging.ImageFormat.Tiff); // create the TIFF image


                    // Write the tfw file (world file)
                    StreamWriter tfw = new StreamWriter("RoboCup/Victim" + i + ".tfw");
                    tfw.WriteLine(mapResolution);           // dx - resolution in the x direction, in meters/pixel
                    tfw.WriteLine("0");         // Rotation term on the y axis
                    tfw.WriteLine("0");         // Rotation term on the x axis
                    tfw.WriteLine(-mapResolution); // dy - resolution in y direction
                    tfw.WriteLine(Convert.ToString((float)(-499.0 * mapResolution) + mapYPosInitial));               // x-location of the center of the upper-left pixel
                    tfw.WriteLine(Convert.ToString((float)(501.0 * mapResolution) + mapXPosInitial));               // y-location of the center of the upper-left pixel
                    tfw.Flush();
                    tfw.Close();

                    // Releases the GDI+ bitmaps and graphics each time, since one full-size canvas
                    // is built per victim.
                    imP.Dispose(); pic.Dispose(); vCanvas.Dispose(); vMap.Dispose();
                    vMap = null;
                    vCanvas = null;
                    imP = null;
                }
            }
            vlocfin.Close();

            System.Console.Write("\n");

            System.Console.WriteLine("Done Generating TIFF image for Victims");
            #endregion
        }

        /// <summary>
        /// Read all the config items from the file
        /// </summary>
        /// <param name="FileToRead"></param>
        private void ReadConfigFile(string FileToRead)
        {
            // Loads the XML configuration, fills the connection fields, and builds one
            // RobotsInformation and RobotMapInfo per configured robot along with the matching grid
            // rows. Each value is the text of the first element with that tag; a missing tag gives
            // a null node and the read throws.
            XmlDocument XMLdoc = new XmlDocument();
            XMLdoc.Load(FileToRead);

            USARSimIP = ((XmlElement)XMLdoc.GetElementsByTagName("USARSimIP")[0]).InnerText;
            USARSimPort = Convert.ToInt32(((XmlElement)XMLdoc.GetElementsByTagName("USARSimPort")[0]).InnerText);
            wssPort = Convert.ToInt32(((XmlElement)XMLdoc.GetElementsByTagName("WSSPort")[0]).InnerText);
            ownWSSPort = Convert.ToInt32(((XmlElement)XMLdoc.GetElementsByTagName("GUIWSSPort")[0]).InnerText);
            ComStationName = ((XmlElement)XMLdoc.GetElementsByTagName("ComStationName")[0]).InnerText;
            WSSCutOff = Convert.ToSingle(((XmlElement)XMLdoc.GetElementsByTagName("WSSCutOff")[0]).InnerText);
            string clr = ((XmlElement)XMLdoc.GetElementsByTagName("ClearedColor")[0]).InnerText;
            // Only the exact text "White" gives white cleared areas; any other value gives pure
            // green.
            if (clr.CompareTo("White") == 0) clearedColor = Color.FromArgb(255, 255, 255); else clearedColor = Color.FromArgb(0, 255, 0);


            // First Signal Strengths Data Columns
            ssTable.Columns.Add(" ", typeof(System.String));    // first cell empty
            ssTable.Columns.Add("CS", typeof(System.Single));   // Communications Station Signal
            // Starts the signal table with the station's column and row; each robot adds one of
            // each in the loop, keeping it square apart from the label column.
            ssTable.Rows.Add("CS");

            // Battery Data Columns
            batteryTable.Columns.Add("Battery Life", typeof(System.String));
            // The single battery cell starts at -1, which ssTimer_Tick treats as no report.
            batteryTable.Rows.Add("-1");


            // Initialize mapGrid
            mapGrid.Columns.Add("name", "test");
            // Loops from 1 to the RobotNumber count, reading Name1..NameN and Color1..ColorN;
            // RobotNumber is re-read and converted on every pass.
            for (int i = 1; i <= Convert.ToInt16(((XmlElement)XMLdoc.GetElementsByTagName("RobotNumber")[0]).InnerText); i++)
            {
                RobotsInformation s = new RobotsInformation();
                s.Name = ((XmlElement)XMLdoc.GetElementsByTagName("Name" + i)[0]).InnerText;
                s.Type = "Unknown";
                s.BatteryLife = -1;

                // Maps the colour name to a drawing colour; Green, Orange and Gray map to darker
                // shades, and a name outside this list leaves s.Color as RobotsInformation sets
                // it.
                if (((XmlElement)XMLdoc.GetElementsByTagName("Color" + i)[0]).InnerText.CompareTo("Beige") == 0) s.Color = Color.Beige;
                else if (((XmlElement)XMLdoc.GetElementsByTagName("Color" + i)[0]).InnerText.CompareTo("Green") == 0) s.Color = Color.DarkGreen;
                else if (((XmlElement)XMLdoc.GetElementsByTagName("Color" + i)[0]).InnerText.CompareTo("Cyan") == 0) s.Color = Color.Cyan;
                else if (((XmlElement)XMLdoc.GetElementsByTagName("Color" + i)[0]).InnerText.CompareTo("Yellow") == 0) s.Color = Color.Yellow;
                else if (((XmlElement)XMLdoc.GetElementsByTagName("Color" + i)[0]).InnerText.CompareTo("Orange") == 0) s.Color = Color.DarkOrange;
                else if (((XmlElement)XMLdoc.GetElementsByTagName("Color" + i)[0]).InnerText.CompareTo("Purple") == 0) s.Color = Color.Purple;
                else if (((XmlElement)XMLdoc.GetElementsByTagName("Color" + i)[0]).InnerText.CompareTo("Pink") == 0) s.Color = Color.Pink;
                else if (((XmlElement)XMLdoc.GetElementsByTagName("Color" + i)[0]).InnerText.CompareTo("Gray") == 0) s.Color = Color.DarkGray;

                // Inserting at i - 1 into a list that already holds i - 1 entries appends, so list
                // position n - 1 is robot n.
                RobotInfo.Insert(i-1, s); // insert the info

                RobotMap.Insert(i - 1, new RobotMapInfo());

                // Cell 0 of a mapGrid row is the designer's checkbox and cell 1 the name column
                // added above; the row stays hidden until the robot's first map message.
                mapGrid.Rows.Add();
                mapGrid.Rows[i-1].Cells[1].Value = RobotInfo[i-1].Name;
                mapGrid.Rows[i-1].Cells[1].ReadOnly = true;
                mapGrid.Rows[i-1].Visible = false;

                // for the signal strength data table.
                ssTable.Columns.Add("R" + i, typeof(System.Single));
                // Adds robot i's row and column together, so row k and column k + 1 refer to the
                // same robot.
                ssTable.Rows.Add("R" + i);
            }
            ssGrid.DataSource = ssTable;
            // Sorting is turned off so a header click cannot reorder rows that the code addresses
            // by robot number.
            for (int i = 0; i < ssGrid.Columns.Count; i++)
            {
                ssGrid.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // The label column is styled like the headers so it reads as a header column.
            ssGrid.Columns[0].DefaultCellStyle = ssGrid.ColumnHeadersDefaultCellStyle;

            batteryGrid.DataSource = batteryTable;

            // WSS receives the RobotInfo list itself, so later type and battery changes made here
            // are visible to it.
            wss = new WSS(_mainPort, RobotInfo, ownIP, ownWSSPort, WSSCutOff);
        }

        #region Process Methods
        /// <summary>
        /// After the connection is reported, asks the service for the start poses, which come back
        /// through ProcessStartPosesMSG.
        /// </summary>
        public void ProcessConnectedMSG()
        {
            _mainPort.Post(new GET_POSES_CMD());
        }

        /// <summary>
        /// Locks pose editing and spawning, empties the pose list and enables WSS Connect, the next
        /// step in the button sequence.
        /// </summary>
        public void ProcessInitializedMSG()
        {
            txtLocStation.Enabled = false;
            txtRotStation.Enabled = false;
            btnSpawn.Enabled = false;

            // erase all previous pose data
            cBoxStartPosesStation.BeginUpdate();
            cBoxStartPosesStation.Items.Clear();
            cBoxStartPosesStation.EndUpdate();
            cBoxStartPosesStation.Enabled = false;
            btnWssConnect.Enabled = true;
        }

        /// <summary>
        /// Stores the pose list, fills the pose combo box and the checked list with "n: name"
        /// entries, picks up the station coordinates and switches btnConnect to its Disconnect
        /// state.
        /// </summary>
        public void ProcessStartPosesMSG(List<global::Robotics.ComStation2009Controller.Proxy.StartPoses> sPoses)
        {
            lock (startPoseLock)
            {
                startPoses = sPoses;
                for (int i = 0; i < startPoses.Count; i++)
                {
                    cBoxStartPosesStation.BeginUpdate();
                    chkListPositions.BeginUpdate();
                    lock (startPoseLock)
                    {
                        cBoxStartPosesStation.Items.Add((i + 1) + ": " + startPoses[i].Name);

                        // Only an exact, case-sensitive match on CommStation sets the station
                        // coordinates; without such a pose they stay 0, 0.
                        if (startPoses[i].Name.CompareTo("CommStation") == 0)
                        {
                            commStationX = startPoses[i].xPos;
                            commStationY = startPoses[i].yPos;
                        }

                        // Shows Z with two decimals in invariant culture, so 1.5 appears as "(Z =
                        // 1.50)". Every pose starts checked, so all are drawn on the map.
                        chkListPositions.Items.Add((i + 1) + ": " + startPoses[i].Name + " (Z = " + Convert.ToDecimal(startPoses[i].zPos).ToString("F2", CultureInfo.InvariantCulture) + ")");
                        chkListPositions.SetItemChecked(i, true);
                    }

                    // Setting the index raises cBoxStartPosesStation_SelectedIndexChanged, which
                    // parses "1: ..." back to index 0 and fills the location and rotation boxes.
                    cBoxStartPosesStation.SelectedIndex = 0;
                    cBoxStartPosesStation.EndUpdate();
                    chkListPositions.EndUpdate();
                }

                // Changing btnConnect to "Disconnect" is what the drive, waypoint and signal-timer
                // code check to see that the link is up.
                cBoxStartPosesStation.Enabled = true;
                btnConnect.Text = "Disconnect";
                btnConnect.Enabled = true;
                txtLocStation.Enabled = true;
                txtRotStation.Enabled = true;
                btnSpawn.Enabled = true;
            }
        }

        /// <summary>
        /// Decodes a camera frame, shows it, passes it to the victim form when that is open, and
        /// always asks the current robot for the next frame, even when decoding fails.
        /// </summary>
        public void ProcessImageMSG(byte[] ImgBuffer)
        {
           try
            {
                lock (jpegImageBufferLock)
                {
                Stream strmImage = new MemoryStream(ImgBuffer, 0, ImgBuffer.Length);
                Image previous = jpegImage;
                using (Image frame = Image.FromStream(strmImage)) jpegImage = new Bitmap(frame);   // a copy: the stream is disposed below
                pBoxWebcam.Image = jpegImage;
                if (previous != null) BeginInvoke(new MethodInvoker(previous.Dispose));   // once the window thread no longer paints it

                // if the form is visible to add victims, then add the camera feed to whatever window is open
                if (mapGotInitialPosition && vForm.Visible)
                {
                    // vForm exists only after the first map message, which the first test checks
                    // before vForm is touched; the stream it receives is disposed a few lines
                    // below.
                    vForm.UpdateImage(strmImage);
                }

                // Send Image Ready
                string ThisString = "IMR";
                ASCIIEncoding ascii = new ASCIIEncoding();
                byte[] MessageAsBytes = ascii.GetBytes(ThisString);


                // Each frame requests the next one with IMR, so the camera feed keeps going only
                // while replies keep arriving.
                wss.WriteLine(currentRobotNumber, MessageAsBytes);

                strmImage.Dispose();
                strmImage = null;
                ImgBuffer = null;
                MessageAsBytes = null;
                ascii = null;
                }
            }
            catch (Exception e)
            {
                // Sends IMR here too, so a bad frame does not stop the request loop.
                System.Console.WriteLine("Caught an exception while processing the image msg:" + e.ToString());

                // Send Image Ready
                string ThisString = "IMR";
                ASCIIEncoding ascii = new ASCIIEncoding();
                byte[] MessageAsBytes = ascii.GetBytes(ThisString);

                wss.WriteLine(currentRobotNumber, MessageAsBytes);

                MessageAsBytes = null;
                ascii = null;
            }
        }

        /// <summary>
        /// Records one robot's type; once no robot is still "Unknown", fills the robot selector,
        /// selects robot 1 and requests its first image.
        /// </summary>
        public void ProcessRTypeMSG(int RobotNumber, string RobotType)
        {
            lock (robotInfoLock)
            {
                // RobotNumber is 1-based, hence the - 1.
                RobotInfo[RobotNumber - 1].Type = RobotType;

                bool allReceived = true;
                // Stops at the first robot still marked "Unknown", the value ReadConfigFile set
                // for every robot.
                for (int i = 0; allReceived && i < RobotInfo.Count; i++)
                    if (RobotInfo[i].Type == "Unknown")
                        allReceived = false;

                if (allReceived)
                {
                    cBoxRobots.BeginUpdate();
                    for (int i = 0; i < RobotInfo.Count; i++)
                    {
                        cBoxRobots.Items.Add((i + 1) + ": " + RobotInfo[i].Name + " (" + RobotInfo[i].Type + ")");
                    }
                    cBoxRobots.EndUpdate();
                    cBoxRobots.Enabled = true;

                    // Setting the index raises cBoxRobots_SelectedIndexChanged while
                    // currentRobotNumber is still 0, so that handler switches the camera to robot
                    // 1 and sets its throttle; no stop is sent because no drive command has gone
                    // out yet.
                    cBoxRobots.SelectedIndex = 0;
                    currentRobotNumber = 1;

                    // lastly, send image ready.
                    string ThisString = "IMR";
                    ASCIIEncoding ascii = new ASCIIEncoding();
                    byte[] MessageAsBytes = ascii.GetBytes(ThisString);


                    wss.WriteLine(currentRobotNumber, MessageAsBytes);

                    ascii = null;
                    MessageAsBytes = null;
                }
            }
        }

        /// <summary>
        /// Writes one robot's row of the signal grid and colours each cell. rssValues holds one
        /// reading per column except the robot's own: with three robots and RobotNumber 2,
        /// rssValues {CS, R1, R3} fill cells 1, 2 and 4, and cell 3 turns black.
        /// </summary>
        public void ProcessRssMSG(int RobotNumber, float[] rssValues, int batteryLife)
        {
            int filledNum = 0;

            // update rss table
            for (int i = 0; i < (rssValues.GetLength(0) + 1); i++)
            {
                // Index i runs over the station (0) and every robot number; the diagonal cell for
                // the reporting robot gets no value.
                if (i == RobotNumber)
                {
                    if (!ssGrid.Rows[RobotNumber].Cells[i + 1].Style.BackColor.Equals(Color.Black))
                    {
                        ssGrid.Rows[RobotNumber].Cells[i + 1].Style.BackColor = Color.Black;
                    }
                    // From here on each reading is one place behind its column, because the
                    // diagonal consumed a column but no value.
                    filledNum = 1;
                }
                else
                {
                    // The other robot's entry in wss.DroppedRobots (0 for the station) greys the
                    // cell regardless of its reading.
                    ssGrid.Rows[RobotNumber].Cells[i + 1].Value = rssValues[i-filledNum];
                    
                    bool disconnected;

                    // The dropped list is read under the communicator's own lock.
                    lock (wss.droppedRobotsLock)
                    {
                        disconnected = wss.DroppedRobots.Contains(i);
                    }

                    if (disconnected) // graph it to look faded
                    {
                        if (!ssGrid.Rows[RobotNumber].Cells[i + 1].Style.BackColor.Equals(Color.SlateGray))
                        {
                            ssGrid.Rows[RobotNumber].Cells[i + 1].Style.BackColor = Color.SlateGray;
                        }
                    }
                    else if ((float)ssGrid.Rows[RobotNumber].Cells[i + 1].Value < WSSCutOff * 0.95) // less than 75% BAD!
                    {
                        if (!ssGrid.Rows[RobotNumber].Cells[i + 1].Style.BackColor.Equals(Color.Red))
                        {
                            ssGrid.Rows[RobotNumber].Cells[i + 1].Style.BackColor = Color.Red;
                        }
                    }
                    else if ((float)ssGrid.Rows[RobotNumber].Cells[i + 1].Value < WSSCutOff * 0.85) // less than 85% Fair
                    {
                        if (!ssGrid.Rows[RobotNumber].Cells[i + 1].Style.BackColor.Equals(Color.Orange))
                        {
                            ssGrid.Rows[RobotNumber].Cells[i + 1].Style.BackColor = Color.Orange;
                        }
                    }
                    else if ((float)ssGrid.Rows[RobotNumber].Cells[i + 1].Value < WSSCutOff * 0.75) // less than 95% Good
                    {
                        if (!ssGrid.Rows[RobotNumber].Cells[i + 1].Style.BackColor.Equals(Color.Yellow))
                        {
                            ssGrid.Rows[RobotNumber].Cells[i + 1].Style.BackColor = Color.Yellow;
                        }
                    }
                    else    // greater than 95% Excellent
                    {
                        if (!ssGrid.Rows[RobotNumber].Cells[i + 1].Style.BackColor.Equals(Color.LightGreen))
                        {
                            ssGrid.Rows[RobotNumber].Cells[i + 1].Style.BackColor = Color.LightGreen;
                        }
                    }
                }
            }
            // Stores the battery time for ssTimer_Tick, which shows it when this robot is the
            // current one.
            RobotInfo[RobotNumber-1].BatteryLife = batteryLife;
        }

        /// <summary>
        /// Handles one robot's position and map update. The first message with a positive
        /// resolution fixes the map origin, writes the export headers and creates the victim form;
        /// every message then records the position and a path point, shows the robot in mapGrid and
        /// merges the map data.
        /// </summary>
        public void ProcessMapMSG(int RobotNumber, List<MOASTMapInfo> mapInfo, double xLow, double yLow, double resolution, float xPos, float yPos)
        {
            try
            {
                #region For maximum area coverage
                float circleXLow = 0;
                float circleYLow = 0;
                float circleXHigh = 0;
                float circleYHigh = 0;
                #endregion

                int i;

                // Every later pixel conversion uses this origin and resolution, so they are taken
                // once from the first message that carries a positive resolution.
                if (!mapGotInitialPosition && resolution > 0)	// all other read/write operations assume we have an initial position.
                {
                    mapXPosInitial = xPos;
                    mapYPosInitial = yPos;
                    mapResolution = resolution;

                    #region Writing Inipose file for Google Earth
                    // The first position, whichever robot sent it, becomes the map origin written
                    // to INIPOSE.txt.
                    fIniPose.WriteLine(mapXPosInitial + "," + mapYPosInitial + "," + mapResolution);
                    fIniPose.Close();	// dont need the file anymore
                    #endregion
                    #region For calculating maximum area coverage
                    // calculate corners
                    circleXLow = (float)(-499.0 * mapResolution) + mapYPosInitial;
                    circleYLow = (float)(-499.0 * mapResolution) + mapXPosInitial;
                    circleXHigh = (float)(501.0 * mapResolution) + mapYPosInitial;
                    circleYHigh = (float)(501.0 * mapResolution) + mapXPosInitial;
                    #endregion

                    #region Writing headers for grouping and paths to victims
                    // Headers for the grouping and victim-path files are written once; their
                    // shapes are appended later by btnStopGrouping_Click.
                    fMIFGrouping.WriteLine("Version 450");
                    fMIFGrouping.Flush();
                    fMIFGrouping.WriteLine("Charset \"Neutral\"");
                    fMIFGrouping.Flush();
                    fMIFGrouping.WriteLine("Delimiter \",\"");
                    fMIFGrouping.Flush();
                    fMIFGrouping.WriteLine("CoordSys NonEarth Units \"m\" Bounds (" + circleXLow + ", " + circleYLow + ") (" + circleXHigh + ", " + circleYHigh + ")");
                    fMIFGrouping.Flush();
                    fMIFGrouping.WriteLine("Columns 2");
                    fMIFGrouping.Flush();
                    fMIFGrouping.WriteLine("  ID integer");
                    fMIFGrouping.Flush();
                    fMIFGrouping.WriteLine("  Feature_Type char(254)");
                    fMIFGrouping.Flush();
                    fMIFGrouping.WriteLine("Data");
                    fMIFGrouping.Flush();
                    fMIFGrouping.WriteLine();
                    fMIFGrouping.Flush();

                    fMIFPathsToVictims.WriteLine("Version 450");
                    fMIFPathsToVictims.Flush();
                    fMIFPathsToVictims.WriteLine("Charset \"Neutral\"");
                    fMIFPathsToVictims.Flush();
                    fMIFPathsToVictims.WriteLine("Delimiter \",\"");
                    fMIFPathsToVictims.Flush();
                    fMIFPathsToVictims.WriteLine("CoordSys NonEarth Units \"m\" Bounds (" + circleXLow + ", " + circleYLow + ") (" + circleXHigh + ", " + circleYHigh + ")");
                    fMIFPathsToVictims.Flush();
                    fMIFPathsToVictims.WriteLine("Columns 9");
                    fMIFPathsToVictims.Flush();
                    fMIFPathsToVictims.WriteLine("  Victim_ID char(254)");
                    fMIFPathsToVictims.Flush();
                    fMIFPathsToVictims.WriteLine("  Victim_Sex char(254)");
                    fMIFPathsToVictims.Flush();
                    fMIFPathsToVictims.WriteLine("  Victim_State char(254)");
                    fMIFPathsToVictims.Flush();
                    fMIFPathsToVictims.WriteLine("  Victim_Condition char(254)");
                    fMIFPathsToVictims.Flush();
                    fMIFPathsToVictims.WriteLine("  Victim_Pose char(254)");
                    fMIFPathsToVictims.Flush();
                    fMIFPathsToVictims.WriteLine("  Victim_Accessibility char(254)");
                    fMIFPathsToVictims.Flush();
                    fMIFPathsToVictims.WriteLine("  Victim_Priority char(254)");
                    fMIFPathsToVictims.Flush();
                    fMIFPathsToVictims.WriteLine("  Victim_Features char(254)");
                    fMIFPathsToVictims.Flush();
                    fMIFPathsToVictims.WriteLine("  Path_Distance char(254)");
                    fMIFPathsToVictims.Flush();
                    fMIFPathsToVictims.WriteLine("Data");
                    fMIFPathsToVictims.Flush();
                    fMIFPathsToVictims.WriteLine();
                    fMIFPathsToVictims.Flush();
                    #endregion

                    // Map toggling and the victim form become available only now because both rely
                    // on the origin.
                    btnMap.Enabled = true;

                    vForm = new VictimForm(mapXPosInitial, mapYPosInitial, mapResolution);

                    mapGotInitialPosition = true;
                }

                // update the current position
                RobotMap[RobotNumber-1].xPos = xPos;
                // Positions are stored in world units; ShowMap converts them to pixels every time
                // it draws.
                RobotMap[RobotNumber-1].yPos = yPos;



                // Write to the path file
                fPath[RobotNumber - 1].WriteLine(xPos + "," + yPos);
                // Each point is flushed at once, so the path file is complete up to the last
                // message if the program stops.
                fPath[RobotNumber - 1].Flush();
                numPoints[RobotNumber - 1]++;


                // marking the robot active
                if (!RobotMap[RobotNumber - 1].Initialized) RobotMap[RobotNumber - 1].Initialized = true;

                // enabling the graphical interface elements
                if (!chkListPositions.Enabled) chkListPositions.Enabled = true;
                if (!chkBoxNetwork.Enabled) chkBoxNetwork.Enabled = true;

                // make it show up in the mapGrid
                for (i = 0; i < mapGrid.Rows.Count; i++)
                {
                    // Rows are matched by robot name, so names must be unique in the
                    // configuration.
                    if (mapGrid.Rows[i].Cells[1].Value.ToString().CompareTo(RobotInfo[RobotNumber - 1].Name) == 0)
                    {
                        if (!mapGrid.Rows[i].Visible)
                        {
                            mapGrid.Rows[i].Visible = true;
                            mapGrid.Rows[i].DefaultCellStyle.BackColor = RobotInfo[RobotNumber - 1].Color;
                            mapGrid.Rows[i].DefaultCellStyle.SelectionBackColor = RobotInfo[RobotNumber - 1].Color;

                            // An AirRobot row is left unchecked and locked, so its map is never
                            // composited; other robots are checked when first seen.
                            if (RobotInfo[RobotNumber - 1].Type == "AirRobot")
                            {
                                mapGrid.Rows[i].Cells[0].ReadOnly = true;
                                mapGrid.Rows[i].Cells[0].Value = false;
                            }
                            else
                            {
                                mapGrid.Rows[i].Cells[0].Value = true;
                            }
                        }
                        break;
                    }
                }

                // if it's the first time, draw the map
                if (mapInfo.Count > 0 && mapGotInitialPosition)
                {
                    // Map data is merged only when the message carries cells; a message with an
                    // empty list still updates position and path.
                    RobotMap[RobotNumber - 1].UpdateMap(mapInfo, mapXPosInitial, mapYPosInitial, mapResolution, clearedColor);
                }
                mapInfo = null;
            }
            catch (Exception e)
            {
                // Any exception ends this message's processing and is only logged, so a bad
                // message cannot stop later ones.
                System.Console.WriteLine("Caught Exception inside map update Timer: " + e.ToString());
            }
        }

        /// <summary>
        /// Builds the displayed map: composites the checked robots' bitmaps, then draws victims,
        /// start poses, robot positions and network links, and swaps the picture into pBoxMap. When
        /// a snapshot is due it also writes a rotated TIFF and world file, and, if the connected
        /// area grew, a coverage MIF/MID pair.
        /// </summary>
        public void ShowMap()
        {
            int refrobot = -1;				// the robot through which we show the map
            int k;
            bool first = true;

            SolidBrush brush = new SolidBrush(Color.FromArgb(0, 0, 0));	// background of map canvas

            Image picMap = null;				// the map picture
            Graphics canvas = null;			// the canvas we display the map in

            // Walks mapGrid from the bottom row up, so the map of a row nearer the top is drawn
            // later and covers overlapping pixels.
            for (k = mapGrid.Rows.Count - 1; k >= 0; k--)
            {
                if (System.Convert.ToBoolean(mapGrid.Rows[k].Cells[0].Value))
                {
                    for (int j = 0; j < RobotInfo.Count; j++)
                    {
                        if (mapGrid.Rows[k].Cells[1].Value.ToString().CompareTo(RobotInfo[j].Name) == 0)
                        {
                            refrobot = j + 1;
                            break;
                        }
                    }

                    if (first)
                    {
                        // The canvas takes its size from the first checked robot's bitmap and
                        // starts blue where no map has been drawn.
                        picMap = new Bitmap(RobotMap[refrobot - 1].BitmapMap.Width, RobotMap[refrobot - 1].BitmapMap.Height);
                        canvas = Graphics.FromImage(picMap);
                        canvas.Clear(Color.FromArgb(0, 0, 255));

                        first = false;
                    }

                    // Draw the Map onto the Picture.
                    int Location_X = RobotMap[refrobot - 1].MapRegionXlow;
                    // Only the changed region a robot's map records is copied, at the same pixel
                    // position, so each robot paints just its own bounding box. A region of
                    // 100..149 by 200..219 copies 50 by 20 pixels.
                    int Location_Y = RobotMap[refrobot - 1].MapRegionYlow;
                    int Size_X = RobotMap[refrobot - 1].MapRegionXhigh - RobotMap[refrobot - 1].MapRegionXlow + 1;
                    int Size_Y = RobotMap[refrobot - 1].MapRegionYhigh - RobotMap[refrobot - 1].MapRegionYlow + 1;

                    canvas.DrawImage(RobotMap[refrobot - 1].BitmapMap, new Rectangle(Location_X, Location_Y, Size_X, Size_Y), Location_X, Location_Y, Size_X, Size_Y, GraphicsUnit.Pixel);
                }
            }
            if (canvas == null) return;   // no checked robot's map to show (yet)

            // Draw Victims as Red
            brush.Color = Color.FromArgb(255, 0, 0);
            for (k = 0; k < Victims.Count; k++)
            {
                // Draw Victims Found
                canvas.FillRectangle(brush, Victims[k].Row - 1, Victims[k].Col - 1, 3, 3);
            }

            // saveMap is copied and cleared under the lock so that a timer tick arriving during
            // drawing starts a new request instead of being lost.
            bool bNewCoverage = false;
            bool saveShowMap = false;
            lock (saveMapLock)
            {
                saveShowMap = saveMap;
                saveMap = false;
            }

            // Save a snapshot of the map for Google Earth
            if (saveShowMap)
            {
                // Snapshots are numbered, so every save keeps a new Map file pair rather than
                // replacing the last one.
                mapNum++;
                StreamWriter tfw = new StreamWriter("RoboCup/Map" + mapNum + ".tfw");
                // Saves a copy so the on-screen picture keeps its orientation while the saved one
                // is rotated to match the world file.
                Image pic = new System.Drawing.Bitmap(picMap, picMap.Width, picMap.Height);    // copy the canvas into an image

                // rotate map
                pic.RotateFlip(RotateFlipType.Rotate270FlipNone);

                pic.Save("RoboCup/Map" + mapNum + ".tif", System.Drawing.Imaging.ImageFormat.Tiff); // create the TIFF image
                pic.Dispose();

                // Write the tfw file (world file)
                tfw.WriteLine(mapResolution);           // dx - resolution in the x direction, in meters/pixel
                tfw.WriteLine("0");         // Rotation term on the y axis
                tfw.WriteLine("0");         // Rotation term on the x axis
                tfw.WriteLine(-mapResolution); // dy - resolution in y direction
                tfw.WriteLine(Convert.ToString((float)(-499.0 * mapResolution) + mapYPosInitial));               // x-location of the center of the upper-left pixel
                tfw.WriteLine(Convert.ToString((float)(501.0 * mapResolution) + mapXPosInitial));               // y-location of the center of the upper-left pixel
                tfw.Flush();
                tfw.Close();
            }

            // Draw Start Positions as Red
            for (k = 0; k < chkListPositions.CheckedIndices.Count; k++)
            {
                // CheckedIndices gives positions in the checked list, which match positions in
                // startPoses because both were filled in the same order.
                int point_X = (int)Math.Round((startPoses[chkListPositions.CheckedIndices[k]].xPos - mapXPosInitial) / mapResolution) + 500;
                int point_Y = (int)Math.Round((startPoses[chkListPositions.CheckedIndices[k]].yPos - mapYPosInitial) / mapResolution) + 500;

                brush.Color = Color.Red;

                System.Drawing.Point[] MyPoints = { new System.Drawing.Point(point_X, point_Y - 5), new System.Drawing.Point(point_X + 5, point_Y), new System.Drawing.Point(point_X, point_Y + 5), new System.Drawing.Point(point_X - 5, point_Y) };
                
                canvas.FillPolygon(brush, MyPoints);
            }

            // Draw Robot Positions
            for (k = 0; k < RobotInfo.Count; k++)
            {
                if (RobotMap[k].Initialized)
                {
                    // Robots with no map message yet are not drawn; the rest get a 5 by 5 square
                    // in their configured colour.
                    int point_X = (int)Math.Round((RobotMap[k].xPos - mapXPosInitial) / mapResolution) + 500;
                    int point_Y = (int)Math.Round((RobotMap[k].yPos - mapYPosInitial) / mapResolution) + 500;

                    brush.Color = RobotInfo[k].Color;

                    canvas.FillRectangle(brush, point_X - 2, point_Y - 2, 5, 5);
                }
            }

            // Take care of for google earth map...
            if (saveShowMap)
            {
                #region Map XTRA WORK
                // Breadth-first search over the signal grid from the station: a robot is reached
                // if it hears the station, or an already reached robot, above 99% of the cutoff.
                // The box around the station and every reached robot gives the coverage area.
                List<int> alreadyVisited = new List<int>();
                Queue<int> visitRobot = new Queue<int>();
                float CoverageXLow = commStationX;
                float CoverageXHigh = commStationX;
                float CoverageYLow = commStationY;
                float CoverageYHigh = commStationY;

                // Row 0 is the station, so Cells[k + 2] is its reading to robot k + 1.
                for (k = 0; k < RobotInfo.Count; k++)
                    if ((float)ssGrid.Rows[0].Cells[k + 2].Value > WSSCutOff * 0.99)
                    {
                        visitRobot.Enqueue(k + 1);
                        alreadyVisited.Add(k + 1);
                        if (CoverageXLow > RobotMap[k].xPos) CoverageXLow = RobotMap[k].xPos;
                        if (CoverageXHigh < RobotMap[k].xPos) CoverageXHigh = RobotMap[k].xPos;
                        if (CoverageYLow > RobotMap[k].yPos) CoverageYLow = RobotMap[k].yPos;
                        if (CoverageYHigh < RobotMap[k].yPos) CoverageYHigh = RobotMap[k].yPos;
                    }

                while (visitRobot.Count != 0)
                {
                    int node = visitRobot.Dequeue();
                    for (k = 0; k < RobotInfo.Count; k++)
                    {
                        if (!alreadyVisited.Contains(k + 1))
                        {
                            // Row node is robot node, so Cells[k + 2] is robot node's reading of
                            // robot k + 1.
                            if ((float)ssGrid.Rows[node].Cells[k + 2].Value > WSSCutOff * 0.99) // only if connected
                            {
                                visitRobot.Enqueue(k + 1);
                                alreadyVisited.Add(k + 1);
                                if (CoverageXLow > RobotMap[k].xPos) CoverageXLow = RobotMap[k].xPos;
                                if (CoverageXHigh < RobotMap[k].xPos) CoverageXHigh = RobotMap[k].xPos;
                                if (CoverageYLow > RobotMap[k].yPos) CoverageYLow = RobotMap[k].yPos;
                                if (CoverageYHigh < RobotMap[k].yPos) CoverageYHigh = RobotMap[k].yPos;
                            }
                        }
                    }
                }

                // With the station at (0,0) and reached robots at (4,1) and (-2,3), the box is 6
                // by 3, an area of 18. New files are written only when the area beats the largest
                // seen so far.
                float area = (CoverageXHigh - CoverageXLow) * (CoverageYHigh - CoverageYLow);
                if (oldCoverage < area)
                {
                    oldCoverage = area;
                    bNewCoverage = true;
                }
                #endregion
            }

            StreamWriter fMeshNetwork = null;
            StreamWriter fMeshNetworkMID = null;

            if (bNewCoverage)
            {
                #region Writing new MIF pair for map
                // Open file to save data to
                fMeshNetwork = new StreamWriter("RoboCup/Coverage_" + oldCoverage + ".mif");
                // The file names carry the area, so each larger coverage gets its own pair.
                fMeshNetworkMID = new StreamWriter("RoboCup/Coverage_" + oldCoverage + ".mid");

                // Calculating the sizes of the corners for the circle
                float circleXLow = (float)(-499.0 * mapResolution) + mapYPosInitial;
                float circleYLow = (float)(-499.0 * mapResolution) + mapXPosInitial;
                float circleXHigh = (float)(501.0 * mapResolution) + mapYPosInitial;
                float circleYHigh = (float)(501.0 * mapResolution) + mapXPosInitial;
                fMeshNetwork.WriteLine("Version 450");
                fMeshNetwork.Flush();
                fMeshNetwork.WriteLine("Charset \"Neutral\"");
                fMeshNetwork.Flush();
                fMeshNetwork.WriteLine("Delimiter \",\"");
                fMeshNetwork.Flush();
                fMeshNetwork.WriteLine("CoordSys NonEarth Units \"m\" Bounds (" + circleXLow + ", " + circleYLow + ") (" + circleXHigh + ", " + circleYHigh + ")");
                fMeshNetwork.Flush();
                fMeshNetwork.WriteLine("Columns 3");
                fMeshNetwork.Flush();
                fMeshNetwork.WriteLine("  Connection char(254)");
                fMeshNetwork.Flush();
                fMeshNetwork.WriteLine("  Signal_Strength char(254)");
                fMeshNetwork.Flush();
                fMeshNetwork.WriteLine("  Coverage_Distance char(254)");
                fMeshNetwork.Flush();
                fMeshNetwork.WriteLine("Data");
                fMeshNetwork.Flush();
                fMeshNetwork.WriteLine();
                fMeshNetwork.Flush();
                #endregion
            }

            // Take care of Mesh Network Connections (Lines from Robot to Robot) - a.k.a. the lines in the grid
            for (int row = 0; row <= RobotInfo.Count; row++)
            {
                // Each station or robot gets a POINT in the MIF and one MID row; robots carry
                // their station reading and the station carries "Infinite".
                if (bNewCoverage)
                {
                    #region Writing lines from communication station to robot
                    if (row == 0)
                    {
                        fMeshNetwork.WriteLine("POINT " + commStationY + " " + commStationX);
                        fMeshNetwork.Flush();
                        fMeshNetwork.WriteLine("SYMBOL 46 0 7");
                        fMeshNetwork.Flush();

                        fMeshNetworkMID.WriteLine("\"Communication Station\",\"Infinite\",\"N/A\"");
                        fMeshNetworkMID.Flush();
                    }
                    else
                    {
                        fMeshNetwork.WriteLine("POINT " + RobotMap[row - 1].yPos + " " + RobotMap[row - 1].xPos);
                        fMeshNetwork.Flush();
                        fMeshNetwork.WriteLine("SYMBOL 46 0 7");
                        fMeshNetwork.Flush();

                        fMeshNetworkMID.WriteLine("\"" + RobotInfo[row - 1].Name + "\",\"" + Convert.ToString(ssGrid.Rows[0].Cells[row + 1].Value) + "\",\"N/A\"");
                        fMeshNetworkMID.Flush();
                    }
                    #endregion
                }

                // Visits each pair once (col greater than row); row 0 pairs the station with each
                // robot, so cell [row][col + 1] is the reading between the two ends.
                for (int col = row + 1; col <= RobotInfo.Count; col++)
                {
                    // Station links are hidden only when the robot is in the dropped list;
                    // robot-to-robot links are hidden when the reading is at or below 99% of the
                    // cutoff.
                    bool excluded = false;
                    lock (wss.droppedRobotsLock)
                    {
                        if (row == 0)
                        {
                            excluded = wss.DroppedRobots.Contains(col);
                        }
                    }

                    // check for color
                    if ((float)ssGrid.Rows[row].Cells[col + 1].Value <= WSSCutOff*0.99)
                    {
                        // do nothing!
                        if (row != 0)   // exclude communication station
                        {
                            excluded = true;
                        }
                    }
                    else if ((float)ssGrid.Rows[row].Cells[col + 1].Value < WSSCutOff * 0.95) // less than 75% BAD!
                    {
                        brush.Color = Color.Red;
                    }
                    else if ((float)ssGrid.Rows[row].Cells[col + 1].Value < WSSCutOff * 0.85) // less than 85% Fair
                    {
                        brush.Color = Color.Orange;
                    }
                    else if ((float)ssGrid.Rows[row].Cells[col + 1].Value < WSSCutOff * 0.75) // less than 95% Good
                    {
                        brush.Color = Color.Yellow;
                    }
                    else    // greater than 95% Excellent
                    {
                        brush.Color = Color.White;
                    }

                    // set up the variables for drawing the line.
                    int startPOINTx = 0;
                    int startPOINTy = 0;
                    // Link ends use the same world-to-pixel rule as the robot squares, so lines
                    // meet the squares' centres.
                    int endPOINTx = (int)Math.Round((RobotMap[col - 1].xPos - mapXPosInitial) / mapResolution) + 500;
                    int endPOINTy = (int)Math.Round((RobotMap[col - 1].yPos - mapYPosInitial) / mapResolution) + 500;

                    if (row == 0)
                    { // to the commStation
                        startPOINTx = (int)Math.Round((commStationX - mapXPosInitial) / mapResolution) + 500;
                        startPOINTy = (int)Math.Round((commStationY - mapYPosInitial) / mapResolution) + 500;
                    }
                    else
                    { // between two robots
                        startPOINTx = (int)Math.Round((RobotMap[row - 1].xPos - mapXPosInitial) / mapResolution) + 500;
                        startPOINTy = (int)Math.Round((RobotMap[row - 1].yPos - mapYPosInitial) / mapResolution) + 500;
                    }

                    // draw the line!
                    if (chkBoxNetwork.Checked)
                    {
                        if (!excluded)
                        {
                            // The on-screen lines depend on the Display Mesh Network box, while
                            // the coverage file lines are written whenever new coverage is being
                            // saved.
                            using (Pen pen = new Pen(brush, 3)) canvas.DrawLine(pen, startPOINTx, startPOINTy, endPOINTx, endPOINTy);
                        }
                    }

                    if (bNewCoverage)
                    {
                        if (!excluded)
                        {
                            float distCovered = 0;
                            if (row == 0)
                            {   // CommStation <-> Robot
                                // The MID row records the straight distance between the ends, for
                                // example 5 meters for ends at (0,0) and (3,4).
                                distCovered = (float)Math.Sqrt(Math.Pow(commStationX - RobotMap[col - 1].xPos, 2) + Math.Pow(commStationY - RobotMap[col - 1].yPos, 2));
                                fMeshNetwork.WriteLine("LINE " + commStationY + " " + commStationX + " " + RobotMap[col - 1].yPos + " " + RobotMap[col - 1].xPos);
                                fMeshNetwork.Flush();
                                fMeshNetwork.WriteLine("PEN 2 65 " + Convert.ToString(brush.Color.R * 65536 + brush.Color.G * 256 + brush.Color.B)); // line width, non-antialiased, color
                                fMeshNetwork.Flush();

                                fMeshNetworkMID.WriteLine("\"Communication<->" + RobotInfo[col - 1].Name + "\",\"" + Convert.ToString(ssGrid.Rows[row].Cells[col + 1].Value) + "\",\"" + distCovered + " meters\"");
                                fMeshNetworkMID.Flush();
                            }
                            else
                            {   // Robot <-> Robot
                                distCovered = (float)Math.Sqrt(Math.Pow(RobotMap[row - 1].xPos - RobotMap[col - 1].xPos, 2) + Math.Pow(RobotMap[row - 1].yPos - RobotMap[col - 1].yPos, 2));
                                fMeshNetwork.WriteLine("LINE " + RobotMap[row - 1].yPos + " " + RobotMap[row - 1].xPos + " " + RobotMap[col - 1].yPos + " " + RobotMap[col - 1].xPos);
                                fMeshNetwork.Flush();
                                fMeshNetwork.WriteLine("PEN 2 65 " + Convert.ToString(brush.Color.R * 65536 + brush.Color.G * 256 + brush.Color.B)); // line width, non-antialiased, color
                                fMeshNetwork.Flush();

                                fMeshNetworkMID.WriteLine("\"" + RobotInfo[row - 1].Name + "<->" + RobotInfo[col - 1].Name + "\",\"" + Convert.ToString(ssGrid.Rows[row].Cells[col + 1].Value) + "\",\"" + distCovered + " meters\"");
                                fMeshNetworkMID.Flush();
                            }
                        }
                    }
                }
            }

            if (bNewCoverage)
            {
                fMeshNetwork.Close();
                fMeshNetworkMID.Close();
            }

            // The old picture is disposed only after the new one is assigned, so the picture box
            // never holds a disposed image.
            lock (saveMapLock)
            {
            // show the map now
                Image previous = pBoxMap.Image;
                pBoxMap.Image = picMap;
                if (previous != null) previous.Dispose();
                if (!pBoxMap.Enabled)
                {
                    pBoxMap.Enabled = true;
                }
            }

            brush.Dispose();
            canvas.Dispose();
            brush = null;
            picMap = null;
            canvas = null;
        }

        /// <summary>
        /// Returns the form to its pre-connection state: clears and disables the pose controls,
        /// shows "Connect" again and re-enables the address and port boxes.
        /// </summary>
        public void ProcessDisconnect()
        {
            txtLocStation.Text = "0,0,0";
            txtRotStation.Text = "0,0,0";


            // erase all previous pose data
            cBoxStartPosesStation.BeginUpdate();
            cBoxStartPosesStation.Items.Clear();
            cBoxStartPosesStation.Text = "";
            cBoxStartPosesStation.EndUpdate();

            // disable the spawn button if the USARbot is disconnected
            txtLocStation.Enabled = false;
            txtRotStation.Enabled = false;
            btnSpawn.Enabled = false;

            cBoxStartPosesStation.Enabled = false;
            btnConnect.Text = "Connect";

            txtMachine.Enabled = true;
            txtGBPort.Enabled = true;
            txtWSSPort.Enabled = true;
            btnConnect.Enabled = true;
        }
        #endregion

        #region Joystick Code
        /// <summary>
        /// Finds the controller at the selected position by walking the list stored in Tag, which
        /// has the same order as the combo items, and posts it for the service to use.
        /// </summary>
        private void cbJoystick_SelectedIndexChanged(object sender, EventArgs e)
        {
            IEnumerable<Controller> controllers = cbJoystick.Tag as IEnumerable<Controller>;
            if (controllers != null)
            {
                if (cbJoystick.SelectedIndex >= 0)
                {
                    int i = 0;
                    foreach (Controller c in controllers)
                    {
                        if (i == cbJoystick.SelectedIndex)
                        {
                            OnChangeJoystick op = new OnChangeJoystick(this);
                            op.Joystick = c;
                            _eventsPort.Post(op);
                            return;
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the connection boxes from the configuration and then posts OnLoad, so the service
        /// starts its work after the form is populated.
        /// </summary>
        private void DriveControl_Load(object sender, EventArgs e)
        {
            txtMachine.Text = USARSimIP;
            txtGBPort.Text = USARSimPort.ToString();
            txtWSSPort.Text = wssPort.ToString();

            _eventsPort.Post(new OnLoad(this));
        }

        /// <summary>
        /// Posts OnClosed so the service knows the window is gone.
        /// </summary>
        private void DriveControl_FormClosed(object sender, FormClosedEventArgs e)
        {
            _eventsPort.Post(new OnClosed(this));
        }

        /// <summary>
        /// Refills the joystick list and selects the controller flagged as current. Tag is assigned
        /// only after the loop, so a selection change raised inside it finds the previous list, or
        /// none the first time, in Tag.
        /// </summary>
        public void ReplaceJoystickList(System.Collections.Generic.IEnumerable<Controller> controllers)
        {
            cbJoystick.BeginUpdate();
            try
            {
                cbJoystick.Items.Clear();
                
                foreach (Controller controller in controllers)
                {
                    int iIndex = cbJoystick.Items.Add(controller.InstanceName);
                    if (controller.Current)
                    {
                        cbJoystick.SelectedIndex = iIndex;
                    }
                }

                cbJoystick.Tag = controllers;
            }
            finally
            {
                cbJoystick.EndUpdate();
            }
        }

        /// <summary>
        /// Update Joystick Axes Data
        /// </summary>
        /// <param name="axes"></param>
        public void UpdateJoystickAxes(Axes axes)
        {
            // Y and Rz are negated so pushing a stick up gives a positive value; axes run from
            // -1000 to 1000.
            int x = axes.X;
            int y = -axes.Y;
            int rx = axes.Z;
            int ry = -axes.Rz;

            // Need to Z and Rz sometimes if installed...
            lblLJoy.Text = x.ToString() + "," + y.ToString();
            // Both sticks are redrawn on every update, even when no command is sent.
            lblRJoy.Text = rx.ToString() + "," + ry.ToString();

            DrawJoystick(x, y, picLJoystick);
            DrawJoystick(rx, ry, picRJoystick);

            // Commands go out only once the robot list exists and btnConnect shows "Disconnect".
            if (cBoxRobots.Enabled)
            {
                if (btnConnect.Text.CompareTo("Disconnect") == 0)
                {
                    // The packet format depends on the current robot's type; AirRobot gets four
                    // values, the three ground types two, and any other type gets no packet.
                    if (RobotInfo[currentRobotNumber - 1].Type == "AirRobot")
                    {
                        // Send out the scaled axes information for the Aerial Vehicle
                        float xScaled = Convert.ToSingle(y) * 5.0f / 1000.0f;     // scaled to 5 m/s (theoretical max)
                        // Throttle then scales all four values: y = 1000 at 25% throttle gives 5 *
                        // 1.0 * 0.25 = 1.25.
                        float yScaled = Convert.ToSingle(ry) * 5.0f / 1000.0f;    // scaled to 5 m/s
                        float zScaled = Convert.ToSingle(rx) * 5.0f / 1000.0f;    // scaled to 5 m/s
                        float rScaled = Convert.ToSingle(x) * 1.5708f / 1000.0f;  // scaled to 90 degrees

                        xScaled *= Convert.ToSingle(throttle.Value) / 100f;                     // apply throttle
                        yScaled *= Convert.ToSingle(throttle.Value) / 100f;                     // apply throttle
                        zScaled *= Convert.ToSingle(throttle.Value) / 100f;                     // apply throttle
                        rScaled *= Convert.ToSingle(throttle.Value) / 100f;                     // apply throttle

                        // The packet is the three ASCII bytes ARD followed by four 4-byte floats
                        // in this machine's byte order, 19 bytes in all.
                        Byte[] comBytes = { Convert.ToByte('A'), Convert.ToByte('R'), Convert.ToByte('D') };
                        Byte[] xBytes = BitConverter.GetBytes(xScaled);
                        Byte[] yBytes = BitConverter.GetBytes(yScaled);
                        Byte[] zBytes = BitConverter.GetBytes(zScaled);
                        Byte[] rBytes = BitConverter.GetBytes(rScaled);

                        Byte[] OutBytes = new byte[comBytes.GetLength(0) + xBytes.GetLength(0) + yBytes.GetLength(0) + zBytes.GetLength(0) + rBytes.GetLength(0)];

                        Array.Copy(comBytes, 0, OutBytes, 0, comBytes.GetLength(0));
                        Array.Copy(xBytes, 0, OutBytes, comBytes.GetLength(0), xBytes.GetLength(0));
                        Array.Copy(yBytes, 0, OutBytes, comBytes.GetLength(0) + xBytes.GetLength(0), yBytes.GetLength(0));
                        Array.Copy(zBytes, 0, OutBytes, comBytes.GetLength(0) + xBytes.GetLength(0) + yBytes.GetLength(0), zBytes.GetLength(0));
                        Array.Copy(rBytes, 0, OutBytes, comBytes.GetLength(0) + xBytes.GetLength(0) + yBytes.GetLength(0) + zBytes.GetLength(0), rBytes.GetLength(0));


                        // The packet goes to currentRobotNumber, so changing the selection
                        // redirects the next update.
                        wss.WriteLine(currentRobotNumber, OutBytes);

                        lastCommandSent = "DRIVE";

                        comBytes = null;
                        xBytes = null;
                        yBytes = null;
                        zBytes = null;
                        rBytes = null;
                        OutBytes = null;
                    }
                    else if (RobotInfo[currentRobotNumber - 1].Type == "Matilda" || RobotInfo[currentRobotNumber - 1].Type == "P2AT" || RobotInfo[currentRobotNumber - 1].Type == "Talon")
                    {
                        // Each type has its own full-scale value: at full deflection and 100%
                        // throttle, a Talon gets 6.43 and a P2AT 5.385.
                        float yScaled = 0;
                        float rScaled = 0;

                        if (RobotInfo[currentRobotNumber - 1].Type == "Matilda")
                        {
                            yScaled = Convert.ToSingle(y) * 7.5f / 1000.0f;            // scaled to 7.5 m/s (theoretical max)
                            rScaled = Convert.ToSingle(x) * 7.5f / 1000.0f;            // scaled to 7.5 m/s (theoretical max)
                        }
                        else if (RobotInfo[currentRobotNumber - 1].Type == "P2AT")
                        {
                            yScaled = Convert.ToSingle(y) * 5.385f / 1000.0f;            // scaled to 5.385 m/s (theoretical max)
                            rScaled = Convert.ToSingle(x) * 5.385f / 1000.0f;            // scaled to 5.385 m/s (theoretical max)
                        }
                        else if (RobotInfo[currentRobotNumber - 1].Type == "Talon")
                        {
                            yScaled = Convert.ToSingle(y) * 6.43f / 1000.0f;            // scaled to 6.43 m/s (theoretical max)
                            rScaled = Convert.ToSingle(x) * 6.43f / 1000.0f;            // scaled to 6.43 m/s (theoretical max)
                        }

                        yScaled *= Convert.ToSingle(throttle.Value) / 100f;                     // apply throttle
                        rScaled *= Convert.ToSingle(throttle.Value) / 100f;                     // apply throttle

                        // The ground packet is SKD followed by two 4-byte floats, 11 bytes.
                        Byte[] comBytes = { Convert.ToByte('S'), Convert.ToByte('K'), Convert.ToByte('D') };
                        Byte[] yBytes = BitConverter.GetBytes(yScaled);
                        Byte[] rBytes = BitConverter.GetBytes(rScaled);

                        Byte[] OutBytes = new byte[comBytes.GetLength(0) + yBytes.GetLength(0) + rBytes.GetLength(0)];

                        Array.Copy(comBytes, 0, OutBytes, 0, comBytes.GetLength(0));
                        Array.Copy(yBytes, 0, OutBytes, comBytes.GetLength(0), yBytes.GetLength(0));
                        Array.Copy(rBytes, 0, OutBytes, comBytes.GetLength(0) + yBytes.GetLength(0), rBytes.GetLength(0));

                        wss.WriteLine(currentRobotNumber, OutBytes);

                        lastCommandSent = "DRIVE";

                        comBytes = null;
                        yBytes = null;
                        rBytes = null;
                        OutBytes = null;
                    }
                }
            }
        }

        /// <summary>
        /// Update Joystick Button Data
        /// </summary>
        /// <param name="buttons"></param>
        public void UpdateJoystickButtons(Buttons buttons)
        {
            // Shows the buttons as X and O and acts on at most one button per call, checked in the
            // order 5, 7, 4, 6; the list must reach index 7 unless button 5 is pressed.
            if (buttons.Pressed != null && buttons.Pressed.Count > 0)
            {
                var asText = buttons.Pressed.ConvertAll(
                        delegate(bool button) { return button ? "X" : "O"; }
                        ).ToArray();

                lblButtons.Text = string.Join(" ", asText);
                // Throttle moves in steps of 5 and stays within 0..100: 3 cannot go down and 97
                // cannot go up.
                if (buttons.Pressed[5]) // Pressed Left Joystick down... Reduce Throttle
                {
                    if (throttle.Value >=5)
                        throttle.Value -= 5;
                    // Pads the label so its width stays the same: 100 shows "100 %", 25 shows " 25
                    // %" and 5 shows "  5 %".
                    if (throttle.Value == 100)
                        throttleLbl.Text = throttle.Value.ToString() + " %";
                    else if (throttle.Value < 100 && throttle.Value >= 10)
                        throttleLbl.Text = " " + throttle.Value.ToString() + " %";
                    else
                        throttleLbl.Text = "  " + throttle.Value.ToString() + " %";
                }
                else if (buttons.Pressed[7]) // Pressed Left Joystick up... Increase Throttle
                {
                    if (throttle.Value <= 95)
                        throttle.Value += 5;
                    if (throttle.Value == 100)
                        throttleLbl.Text = throttle.Value.ToString() + " %";
                    else if (throttle.Value < 100 && throttle.Value >= 10)
                        throttleLbl.Text = " " + throttle.Value.ToString() + " %";
                    else
                        throttleLbl.Text = "  " + throttle.Value.ToString() + " %";
                }
                else if (buttons.Pressed[4]) // Next UGV
                {
                    // Changing the selection raises cBoxRobots_SelectedIndexChanged, which stops
                    // the old robot if it was driven and switches the camera.
                    if (cBoxRobots.SelectedIndex < cBoxRobots.Items.Count - 1)
                    {
                        cBoxRobots.SelectedIndex = cBoxRobots.SelectedIndex + 1;
                    }
                }
                else if (buttons.Pressed[6]) // Previous UGV
                {
                    if (cBoxRobots.SelectedIndex > 0)
                    {
                        cBoxRobots.SelectedIndex = cBoxRobots.SelectedIndex - 1;
                    }
                }
            }
        }

        /// <summary>
        /// Draws a shaded ball with one curve per axis whose bulge grows with deflection, then
        /// swaps the bitmap into the picture box and disposes the old one.
        /// </summary>
        private void DrawJoystick(int x, int y, System.Windows.Forms.PictureBox picJoystick)
        {
            Bitmap bmp = new Bitmap(picJoystick.Width, picJoystick.Height);
            Graphics g = Graphics.FromImage(bmp);
            int w = bmp.Width - 1;
            int h = bmp.Height - 1;


            g.Clear(Color.Transparent);
            g.SmoothingMode = SmoothingMode.HighQuality;

            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddEllipse(0, 0, w, h);

            PathGradientBrush brush = new PathGradientBrush(path);
            // The gradient centre sits at one third of the width and height, which puts the
            // highlight up and to the left.
            brush.CenterPoint = new PointF(w / 3f, h / 3f);
            brush.CenterColor = Color.White;
            brush.SurroundColors = new Color[] { Color.LightGray };
            g.FillPath(brush, path);
            g.DrawPath(Pens.Black, path);

            // Dividing by 2200 keeps the bulge inside the ball: with h = 48, full deflection of
            // 1000 gives 21, under the half-height of 24.
            int yArc = (y * h / 2200);
            if (yArc > 0)
            {
                g.DrawArc(Pens.Black, 0, (h / 2) - yArc, w, 2 * yArc, 180, 180);
            }
            else if (yArc == 0)
            {
                g.DrawLine(Pens.Black, 0, h / 2, w, h / 2);
            }
            else
            {
                g.DrawArc(Pens.Black, 0, (h / 2) + yArc, w, -2 * yArc, 0, 180);
            }

            // Same scaling across the width; positive x bulges right (angles 270 to 450), negative
            // bulges left.
            int xArc = (x * w / 2200);
            if (xArc > 0)
            {
                g.DrawArc(Pens.Black, (w / 2) - xArc, 0, 2 * xArc, h, 270, 180);
            }
            else if (xArc == 0)
            {
                g.DrawLine(Pens.Black, (w / 2), 0, w / 2, h);
            }
            else
            {
                g.DrawArc(Pens.Black, (w / 2) + xArc, 0, -2 * xArc, h, 90, 180);
            }

            g.Dispose(); path.Dispose(); brush.Dispose();
            // The previous image is disposed only after the new one is shown, so the box never
            // paints a disposed bitmap.
            Image previous = picJoystick.Image;
            picJoystick.Image = bmp;
            if (previous != null) previous.Dispose();
        }
        #endregion

        /// <summary>
        /// btnConnect's text is a three-step state: Connect sends the connection request and opens
        /// the recording files, Disconnect (set by ProcessStartPosesMSG) drops the robot links, and
        /// Exit closes the form.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (btnConnect.Text.CompareTo("Connect") == 0)
            {
                // The ports are parsed from the text boxes here, so a non-numeric entry throws
                // before anything is sent.
                _mainPort.Post(new CONNECT_CMD(txtMachine.Text, Convert.ToInt32(txtGBPort.Text), Convert.ToInt32(txtWSSPort.Text)));
                btnConnect.Enabled = false;
                txtMachine.Enabled = false;
                txtGBPort.Enabled = false;
                txtWSSPort.Enabled = false;

                
                // creating the stream that will save all the data
                if (fVictims == null)   // once: a connection again after a lost link goes on writing the same files
                {
                // All recording files are created in RoboCup/ relative to the working directory,
                // which must already exist.
                fVictims = new StreamWriter("RoboCup/Victim_Locations.txt");
                fIniPose = new StreamWriter("RoboCup/INIPOSE.txt");

                // stream is also used for grouping the map into files
                fMIFGrouping = new StreamWriter("RoboCup/Grouping.mif");
                fMIDGrouping = new StreamWriter("RoboCup/Grouping.mid");
                fMIFPathsToVictims = new StreamWriter("RoboCup/PathsToVictims.mif");
                fMIDPathsToVictims = new StreamWriter("RoboCup/PathsToVictims.mid");

                // create the path stream writers
                for (int i = 0; i < RobotInfo.Count; i++)
                {
                    StreamWriter s = new StreamWriter("RoboCup/" + RobotInfo[i].Name + "Path.txt");
                    // One path file per robot, named after it, in RobotInfo order so index n - 1
                    // is robot n.
                    fPath.Insert(i, s);
                    numPoints.Insert(i, 0);
                }
                }
            }
            else if (btnConnect.Text.CompareTo("Disconnect") == 0)
            {
                btnConnect.Enabled = false;
                btnConnect.Text = "Exit";
                // Waits two seconds on the window thread before disconnecting; the form does not
                // respond during that time.
                Thread.Sleep(2000);


                // Disconnect and Disconnect WSS
                wss.Disconnect();

                btnConnect.Enabled = true;
            }
            else if (btnConnect.Text.CompareTo("Exit") == 0)
            {
                // Closing raises FormClosed, which posts OnClosed.
                this.Close();
            }
        }

        #region Mouse Movements for Drive Control
        /// <summary>
        /// Leaving the left stick box sends a freshly constructed Buttons and Axes, so both the
        /// display and any drive command fall back to their default values.
        /// </summary>
        private void picLJoystick_MouseLeave(object sender, EventArgs e)
        {
            UpdateJoystickButtons(new Buttons());
            UpdateJoystickAxes(new Axes());
        }

        /// <summary>
        /// Dragging with the left button turns the pointer position into stick values for X and Y.
        /// </summary>
        private void picLJoystick_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The position is clamped to the box and mapped to -1000..1000. In the 49-pixel
                // box, 0 gives -1000, 49 gives 1000 and 24 gives -21 after integer division.
                int x = (System.Math.Min(picLJoystick.Width, (System.Math.Max(e.X, 0))));
                int y = (System.Math.Min(picLJoystick.Height, (System.Math.Max(e.Y, 0))));
                x = (x * 2000 / picLJoystick.Width - 1000);
                y = (y * 2000 / picLJoystick.Height - 1000);

                Axes axes = new Axes();
                axes.X = x;
                axes.Y = y;

                UpdateJoystickAxes(axes);
            }
        }

        /// <summary>
        /// Releasing the mouse behaves like leaving the box.
        /// </summary>
        private void picLJoystick_MouseUp(object sender, MouseEventArgs e)
        {
            picLJoystick_MouseLeave(sender, e);
        }

        /// <summary>
        /// Same reset as the left stick.
        /// </summary>
        private void picRJoystick_MouseLeave(object sender, EventArgs e)
        {
            UpdateJoystickButtons(new Buttons());
            UpdateJoystickAxes(new Axes());
        }

        /// <summary>
        /// The right stick feeds Z and Rz instead of X and Y.
        /// </summary>
        private void picRJoystick_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Sizes are taken from picLJoystick; both boxes are 49 by 49 in the designer.
                int x = (System.Math.Min(picLJoystick.Width, (System.Math.Max(e.X, 0))));
                int y = (System.Math.Min(picLJoystick.Height, (System.Math.Max(e.Y, 0))));
                x = (x * 2000 / picLJoystick.Width - 1000);
                y = (y * 2000 / picLJoystick.Height - 1000);

                Axes axes = new Axes();
                axes.Z = x;
                axes.Rz = y;

                UpdateJoystickAxes(axes);
            }
        }

        /// <summary>
        /// Releasing the mouse behaves like leaving the box.
        /// </summary>
        private void picRJoystick_MouseUp(object sender, MouseEventArgs e)
        {
            picRJoystick_MouseLeave(sender, e);
        }
        #endregion

        #region Handle Roundtrip Event for USARBot
        /// <summary>
        /// Perform the round trip using message sent from the UDP receiver to the UI thread
        /// </summary>
        /// <param name="roundTrip"></param>
        public void PerformedRoundTrip(bool roundTrip)
        {
            // The caption is set only when it differs, avoiding a redraw on every call.
            string text = roundTrip ? "Remote Drive Control" : "Remote Drive Control - Connection Down";
            if (this.Text != text)
            {
                this.Text = text;
            }
        }
        #endregion
        #region Throttle Scroll
        /// <summary>
        /// Repeats the label padding used for button throttle changes.
        /// </summary>
        private void throttle_Scroll(object sender, EventArgs e)
        {
            if (throttle.Value == 100)
                throttleLbl.Text = throttle.Value.ToString() + " %";
            else if (throttle.Value < 100 && throttle.Value >= 10)
                throttleLbl.Text = " " + throttle.Value.ToString() + " %";
            else
                throttleLbl.Text = "  " + throttle.Value.ToString() + " %";
        }
        #endregion
        #region Spawn Button
        /// <summary>
        /// Asks the service to place the station with the name from the configuration and the two
        /// text boxes, then keeps the X and Y of the location.
        /// </summary>
        private void btnSpawn_Click(object sender, EventArgs e)
        {
            _mainPort.Post(new INIT_CMD(ComStationName, txtLocStation.Text, txtRotStation.Text));

            string location = txtLocStation.Text;
            // Parses "12.5,-3,0" into X = 12.5 and Y = -3; the text needs at least two commas.
            startPoseX = Convert.ToSingle(location.Substring(0, location.IndexOf(",")));
            startPoseY = Convert.ToSingle(location.Substring(location.IndexOf(",") + 1, location.IndexOf(",", location.IndexOf(",") + 1) - location.IndexOf(",") - 1));
        }
        #endregion

        #region Mouse Clicks on map to show ground truth.
        /// <summary>
        /// Turns a map click into world coordinates; outside grouping a left click sends a waypoint
        /// and a right click marks a victim, and during grouping any click adds a corner point.
        /// </summary>
        private void pBoxMap_Click(object sender, EventArgs e)
        {
            float zoomFactor = 1;

            // The picture box offsets add the scrolled distance, so x and y are full-map pixels;
            // zoomFactor is fixed at 1.
            int x = (int)((pBoxMap.OffsetX + ((MouseEventArgs)e).X) / zoomFactor);
            int y = (int)((pBoxMap.OffsetY + ((MouseEventArgs)e).Y) / zoomFactor);

            // Inverse of the drawing rule: pixel 520 at resolution 0.1 is 2.0 m past the origin.
            float xm = (x - 500) * Convert.ToSingle(mapResolution) + mapXPosInitial;
            float ym = (y - 500) * Convert.ToSingle(mapResolution) + mapYPosInitial;

            // btnStartGrouping is disabled while grouping, so its Enabled state tells the two
            // modes apart.
            if (btnStartGrouping.Enabled)   // Not Grouping
            {
                if (((MouseEventArgs)e).Button.ToString().CompareTo("Left") == 0)
                {
                    if (btnConnect.Text.CompareTo("Disconnect") == 0)
                    {
                        // Waypoint packet: WAY followed by x and y as 4-byte floats, 11 bytes,
                        // sent to the current robot only while connected.
                        Byte[] comBytes = { Convert.ToByte('W'), Convert.ToByte('A'), Convert.ToByte('Y') };
                        Byte[] xBytes = BitConverter.GetBytes(xm);
                        Byte[] yBytes = BitConverter.GetBytes(ym);
                        Byte[] OutBytes = new byte[comBytes.GetLength(0) + xBytes.GetLength(0) + yBytes.GetLength(0)];
                        Array.Copy(comBytes, 0, OutBytes, 0, comBytes.GetLength(0));
                        Array.Copy(xBytes, 0, OutBytes, comBytes.GetLength(0), xBytes.GetLength(0));
                        Array.Copy(yBytes, 0, OutBytes, comBytes.GetLength(0) + xBytes.GetLength(0), yBytes.GetLength(0));

                        wss.WriteLine(currentRobotNumber, OutBytes);
                        lastCommandSent = "WAYPOINT";
                    }
                }
                else if (((MouseEventArgs)e).Button.ToString().CompareTo("Right") == 0)
                {
                    #region Victim Map XTRA WORK
                    // Row and Col keep the clicked pixel for the red dot ShowMap draws; xPos and
                    // yPos keep world coordinates.
                    VictimLoc v = new VictimLoc();
                    v.Row = x;
                    v.Col = y;
                    v.xPos = xm;
                    v.yPos = ym;

                    Victims.Add(v);

                    // The victim number is the list count after adding, so the first victim is 1;
                    // the current robot gets the credit in its MID row.
                    RobotInfo[currentRobotNumber - 1].Victims.Add(Victims.Count);

                    // The line layout "VictimN, x, y, 0.0, VISUAL, 1.0" is what CloseForm parses
                    // when it places the victim photos.
                    fVictims.WriteLine("Victim" + Victims.Count + ", " + xm + ", " + ym + ", 0.0, VISUAL, 1.0");
                    fVictims.Flush();

                    vForm.newVictim(xm, ym);
                    #endregion
                }
            }
            else    // Grouping
            {
                #region Adding point for Grouping
                // Points are kept in world coordinates and written "Y X" like every other MIF
                // pair.
                Point p = new Point();
                p.X = xm;
                p.Y = ym;

                GroupingPoints.Add(p);

                txtPointsClicked.Text = Convert.ToString(GroupingPoints.Count);
                #endregion
            }
        }

        /// <summary>
        /// Every 10 seconds (the designer interval) requests a snapshot once the map is showing;
        /// ShowMap does the saving.
        /// </summary>
        private void mapTimer_Tick(object sender, EventArgs e)
        {
            // get a picture of the map.
            if (pBoxMap.Enabled)
            {
                lock (saveMapLock)
                {
                    // should save the map
                    saveMap = true;
                }
            }
        }
        #endregion

        #region StartPose Changes (Station)
        /// <summary>
        /// Fills the location and rotation boxes from the chosen pose; the number before ":" in the
        /// entry text is the 1-based pose index.
        /// </summary>
        private void cBoxStartPosesStation_SelectedIndexChanged(object sender, EventArgs e)
        {
            string location;
            string rotation;
            string select = cBoxStartPosesStation.Text;
            // "3: CommStation" gives index 2.
            int selectInt = Convert.ToInt32(select.Substring(0, select.IndexOf(":", 0))) - 1;
            lock (startPoseLock)
            {
                location = startPoses[selectInt].xPos + "," + startPoses[selectInt].yPos + "," + startPoses[selectInt].zPos;
                rotation = startPoses[selectInt].xRot + "," + startPoses[selectInt].yRot + "," + startPoses[selectInt].zRot;
            }
            txtLocStation.Text = location;
            txtRotStation.Text = rotation;
        }
        #endregion

        #region StartGrouping (for Google Earth)
        /// <summary>
        /// Enters grouping mode: resets the point counter, preselects the first kind and swaps
        /// which grouping buttons are enabled; clicks on the map now add points.
        /// </summary>
        private void btnStartGrouping_Click(object sender, EventArgs e)
        {
            txtPointsClicked.Text = "0";
            // Index 0 is "Victim Path" in the designer list.
            lBoxGrouping.SelectedIndex = 0;
            btnStartGrouping.Enabled = false;
            btnStopGrouping.Enabled = true;
            lBoxGrouping.Enabled = true;
            txtPointsClicked.Enabled = true;
        }
        #endregion

        #region StopGrouping & possible grouping (Google Earth Work)
        /// <summary>
        /// Ends grouping and writes the clicked points: a Victim Path of two or more points becomes
        /// a polyline in PathsToVictims with its length, and anything else becomes a region or
        /// rectangle in Grouping with the kind's style. Points are then cleared and the controls
        /// reset.
        /// </summary>
        private void btnStopGrouping_Click(object sender, EventArgs e)
        {
            #region Paths from robots to victims
            float DistanceTravelled = 0;
            bool StartedToMove = false;
            float oldX = 0, oldY = 0;
            StreamReader fvin;
            String TempStr = "";

            // A Victim Path with fewer than two points falls into the else branch, which writes no
            // shape, prints the message and still adds a blank line to Grouping.mif.
            if (GroupingPoints.Count >= 2 && lBoxGrouping.Items[lBoxGrouping.SelectedIndex].ToString().CompareTo("Victim Path") == 0)
            {
                fMIFPathsToVictims.WriteLine("PLINE");
                fMIFPathsToVictims.Flush();
                fMIFPathsToVictims.WriteLine("  " + GroupingPoints.Count);
                fMIFPathsToVictims.Flush();

                for (int i = 0; i < GroupingPoints.Count; i++)
                {
                    // The distance is summed over consecutive clicks: (0,0), (0,3), (4,3) gives 3
                    // + 4 = 7 metres.
                    fMIFPathsToVictims.WriteLine(GroupingPoints[i].Y + " " + GroupingPoints[i].X);
                    fMIFPathsToVictims.Flush();

                    if (!StartedToMove)
                        StartedToMove = true;
                    else
                        DistanceTravelled += (float)Math.Sqrt(Math.Pow((GroupingPoints[i].X - oldX), 2) + Math.Pow((GroupingPoints[i].Y - oldY), 2));

                    oldX = GroupingPoints[i].X;
                    oldY = GroupingPoints[i].Y;
                }

                // Writing colors for paths
                fMIFPathsToVictims.WriteLine("PEN 3 65 16711680");
                fMIFPathsToVictims.Flush();
                fMIFPathsToVictims.WriteLine("SMOOTH");
                fMIFPathsToVictims.Flush();
                fMIFPathsToVictims.WriteLine();
                fMIFPathsToVictims.Flush();


                // reading MID information
                fvin = new StreamReader("RoboCup/Victims.mid");
                // Reads the first Victims.Count lines of Victims.mid and keeps the last, so the
                // path's MID row reuses the attribute row of the most recently marked victim and
                // appends the distance.
                TempStr = "";

                for (int i = 0; i < Victims.Count; i++)
                {
                    TempStr = fvin.ReadLine();
                }
                fvin.Close();

                fMIDPathsToVictims.WriteLine(TempStr + ",\"" + DistanceTravelled + " meters\"");
                fMIDPathsToVictims.Flush();
            }
            else
            #endregion
            #region Regions (true) OR Rectangles (false)
            {
                // Write to file
                if (GroupingPoints.Count > 2)
                {
                    // Three or more points become one closed region whose corner count precedes
                    // the "Y X" corner lines.
                    fMIFGrouping.WriteLine("REGION " + 1);
                    fMIFGrouping.Flush();
                    fMIFGrouping.WriteLine(GroupingPoints.Count);

                    fMIFGrouping.Flush();
                    for (int i = 0; i < GroupingPoints.Count; i++)
                    {
                        fMIFGrouping.WriteLine(GroupingPoints[i].Y + " " + GroupingPoints[i].X);
                        fMIFGrouping.Flush();
                    }
                }
                else if (GroupingPoints.Count == 2)
                {
                    // Two points become a rectangle with those points as opposite corners.
                    fMIFGrouping.WriteLine("RECT " + GroupingPoints[0].Y + " " + GroupingPoints[0].X + " " + GroupingPoints[1].Y + " " + GroupingPoints[1].X);
                    fMIFGrouping.Flush();
                }


                // Each kind adds its PEN and BRUSH lines after the shape and one MID row; the
                // compared strings must match the lBoxGrouping items exactly.
                if (GroupingPoints.Count < 2)
                    System.Console.WriteLine("A group needs two points or more");
                else if (lBoxGrouping.Items[lBoxGrouping.SelectedIndex].ToString().CompareTo("Corridor") == 0)
                    GroupCorridor();
                else if (lBoxGrouping.Items[lBoxGrouping.SelectedIndex].ToString().CompareTo("Hazard") == 0)
                    GroupHazard();
                else if (lBoxGrouping.Items[lBoxGrouping.SelectedIndex].ToString().CompareTo("Office") == 0)
                    GroupOffice();
                else if (lBoxGrouping.Items[lBoxGrouping.SelectedIndex].ToString().CompareTo("Fire") == 0)
                    GroupFire();
                else if (lBoxGrouping.Items[lBoxGrouping.SelectedIndex].ToString().CompareTo("Open Space") == 0)
                    GroupOpenSpace();
                else if (lBoxGrouping.Items[lBoxGrouping.SelectedIndex].ToString().CompareTo("Debris") == 0)
                    GroupDebris();
                // The blank line separates this object from the next one in the MIF file.
                fMIFGrouping.WriteLine();
                fMIFGrouping.Flush();

            }
            #endregion

            GroupingPoints.Clear();
            lBoxGrouping.Enabled = false;
            txtPointsClicked.Enabled = false;
            btnStopGrouping.Enabled = false;
            btnStartGrouping.Enabled = true;
        }
        /// <summary>
        /// Style for a corridor group: outline and fill in the packed colour, and a numbered MID
        /// row; the other Group methods differ only in colour, fill pattern and label.
        /// </summary>
        public void GroupCorridor()
        {
            Color c = Color.DarkCyan;

            // Packs the colour as R*65536 + G*256 + B, matching the PEN numbers used elsewhere.
            int colorVal = c.R * 65536 + c.G * 256 + c.B;

            fMIFGrouping.WriteLine("  PEN (1, 66, " + colorVal + ")");
            fMIFGrouping.Flush();
            fMIFGrouping.WriteLine("  BRUSH (7, " + colorVal + ")");
            fMIFGrouping.Flush();

            // The MID row's position must match the shape's position in Grouping.mif, since rows
            // pair with objects by order.
            fMIDGrouping.WriteLine(++GroupedObjects + ",\"Corridor\"");
            fMIDGrouping.Flush();
        }
        public void GroupHazard()
        {
            Color c = Color.LightBlue;

            int colorVal = c.R * 65536 + c.G * 256 + c.B;

            fMIFGrouping.WriteLine("  PEN (1, 66, " + colorVal + ")");
            fMIFGrouping.Flush();
            fMIFGrouping.WriteLine("  BRUSH (4, " + colorVal + ")");
            fMIFGrouping.Flush();

            fMIDGrouping.WriteLine(++GroupedObjects + ",\"Hazard\"");
            fMIDGrouping.Flush();
        }
        public void GroupOffice()
        {
            Color c = Color.Green;

            int colorVal = c.R * 65536 + c.G * 256 + c.B;

            fMIFGrouping.WriteLine("  PEN (1, 66, " + colorVal + ")");
            fMIFGrouping.Flush();
            fMIFGrouping.WriteLine("  BRUSH (5, " + colorVal + ")");
            fMIFGrouping.Flush();

            fMIDGrouping.WriteLine(++GroupedObjects + ",\"Office\"");
            fMIDGrouping.Flush();
        }
        public void GroupFire()
        {
            Color c = Color.Red;

            int colorVal = c.R * 65536 + c.G * 256 + c.B;

            fMIFGrouping.WriteLine("  PEN (1, 66, " + colorVal + ")");
            fMIFGrouping.Flush();
            fMIFGrouping.WriteLine("  BRUSH (8, " + colorVal + ")");
            fMIFGrouping.Flush();

            fMIDGrouping.WriteLine(++GroupedObjects + ",\"Fire\"");
            fMIDGrouping.Flush();
        }
        public void GroupOpenSpace()
        {
            Color c = Color.DarkBlue;

            int colorVal = c.R * 65536 + c.G * 256 + c.B;

            fMIFGrouping.WriteLine("  PEN (1, 66, " + colorVal + ")");
            fMIFGrouping.Flush();
            fMIFGrouping.WriteLine("  BRUSH (4, " + colorVal + ")");
            fMIFGrouping.Flush();

            fMIDGrouping.WriteLine(++GroupedObjects + ",\"Open Space\"");
            fMIDGrouping.Flush();
        }
        public void GroupDebris()
        {
            Color c = Color.Orange;

            int colorVal = c.R * 65536 + c.G * 256 + c.B;

            fMIFGrouping.WriteLine("  PEN (1, 66, " + colorVal + ")");
            fMIFGrouping.Flush();
            fMIFGrouping.WriteLine("  BRUSH (8, " + colorVal + ")");
            fMIFGrouping.Flush();

            fMIDGrouping.WriteLine(++GroupedObjects + ",\"Debris\"");
            fMIDGrouping.Flush();
        }
        #endregion

        #region Connection with Other Robots – WSS Connect Button
        /// <summary>
        /// Opens the robot communication link with the address and port in the text boxes, then
        /// enables Initialize All, the next step.
        /// </summary>
        private void btnWssConnect_Click(object sender, EventArgs e)
        {
            wss.Connect(txtMachine.Text, Convert.ToInt32(txtWSSPort.Text));
            btnWssConnect.Enabled = false;
            btnInitAll.Enabled = true;
        }
        #endregion

        #region Switching ComboBox Selection – robotComboBox
        /// <summary>
        /// Switches the controlled robot: stops the previous one if it was being driven, sets a
        /// default throttle for the new type and asks the service to show the new robot's camera.
        /// </summary>
        private void cBoxRobots_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selection = cBoxRobots.Text;
            // The entry text starts with the 1-based robot number, so "2: R2 (P2AT)" gives 2.
            int selectedIndex = Convert.ToInt32(selection.Substring(0, selection.IndexOf(":", 0)));

            if (selectedIndex != currentRobotNumber)
            {
                // Only a drive command leaves the old robot moving, so only then is a stop sent.
                if (lastCommandSent.CompareTo("DRIVE") == 0) // stop the previous robot
                {
                    SendStop(currentRobotNumber - 1);
                }
                // updating the throttle
                if (RobotInfo[selectedIndex - 1].Type.CompareTo("AirRobot") == 0)
                {
                    // Defaults are 25% for AirRobot and P2AT and 35% for Talon and Matilda; any
                    // other type keeps the current throttle.
                    throttle.Value = 25;
                    throttleLbl.Text = " " + throttle.Value.ToString() + " %";
                }
                else if (RobotInfo[selectedIndex - 1].Type.CompareTo("P2AT") == 0)
                {
                    throttle.Value = 25;
                    throttleLbl.Text = " " + throttle.Value.ToString() + " %";
                }
                else if (RobotInfo[selectedIndex - 1].Type.CompareTo("Talon") == 0)
                {
                    throttle.Value = 35;
                    throttleLbl.Text = " " + throttle.Value.ToString() + " %";
                }
                else if (RobotInfo[selectedIndex - 1].Type.CompareTo("Matilda") == 0)
                {
                    throttle.Value = 35;
                    throttleLbl.Text = " " + throttle.Value.ToString() + " %";
                }

                // Updated before CHVIEW_CMD so later image replies and commands go to the new
                // robot.
                currentRobotNumber = selectedIndex;
                // reset webcam viewer to be the correct one
                _mainPort.Post(new CHVIEW_CMD(RobotInfo[currentRobotNumber - 1].Name, "Camera", USARSimIP));
            }
        }
        #endregion

        #region SS Timer – SS Refresh Timer for RSS Data and RSS GridView
        /// <summary>
        /// Once a second, while connected with the robot list filled, reads the station-to-robot
        /// signal strengths into row 0 of the grid, colours them, and shows and colours the current
        /// robot's battery time.
        /// </summary>
        private void ssTimer_Tick(object sender, EventArgs e)
        {
            // Refresh signal strength display grid with data.
            if (cBoxRobots.Enabled)
            {
                if (btnConnect.Text.CompareTo("Disconnect") == 0)
                {
                    // Cell 1 of row 0 is the station's own diagonal cell, always black.
                    if (!ssGrid.Rows[0].Cells[1].Style.BackColor.Equals(Color.Black))
                    {
                        ssGrid.Rows[0].Cells[1].Style.BackColor = Color.Black;
                    }

                    // CommStation is in row 0
                    for (int columnNumber = 0; columnNumber < RobotInfo.Count; columnNumber++)
                    {
                        lock (wss.getSSLock)
                        {
                            // Column columnNumber + 2 is robot columnNumber + 1; readings are
                            // looked up by robot name.
                            ssGrid.Rows[0].Cells[columnNumber + 2].Value = wss.GetSignalStrength(RobotInfo[columnNumber].Name);
                        }

                        bool disconnected;

                        lock (wss.droppedRobotsLock)
                        {
                            // Robot numbers in the dropped list are 1-based, hence columnNumber +
                            // 1.
                            disconnected = wss.DroppedRobots.Contains(columnNumber + 1);
                        }

                        if (disconnected) // graph it to look faded
                        {
                            if (!ssGrid.Rows[0].Cells[columnNumber + 2].Style.BackColor.Equals(Color.SlateGray))
                            {
                                ssGrid.Rows[0].Cells[columnNumber + 2].Style.BackColor = Color.SlateGray;
                            }
                        }
                        else if ((float)ssGrid.Rows[0].Cells[columnNumber + 2].Value < WSSCutOff * 0.95) // less than 75% BAD!
                        {
                            if (!ssGrid.Rows[0].Cells[columnNumber + 2].Style.BackColor.Equals(Color.Red))
                            {
                                ssGrid.Rows[0].Cells[columnNumber + 2].Style.BackColor = Color.Red;
                            }
                        }
                        else if ((float)ssGrid.Rows[0].Cells[columnNumber + 2].Value < WSSCutOff * 0.85) // less than 85% Fair
                        {
                            if (!ssGrid.Rows[0].Cells[columnNumber + 2].Style.BackColor.Equals(Color.Orange))
                            {
                                ssGrid.Rows[0].Cells[columnNumber + 2].Style.BackColor = Color.Orange;
                            }
                        }
                        else if ((float)ssGrid.Rows[0].Cells[columnNumber + 2].Value < WSSCutOff * 0.75) // less than 95% Good
                        {
                            if (!ssGrid.Rows[0].Cells[columnNumber + 2].Style.BackColor.Equals(Color.Yellow))
                            {
                                ssGrid.Rows[0].Cells[columnNumber + 2].Style.BackColor = Color.Yellow;
                            }
                        }
                        else    // greater than 95% Excellent
                        {
                            if (!ssGrid.Rows[0].Cells[columnNumber + 2].Style.BackColor.Equals(Color.LightGreen))
                            {
                                ssGrid.Rows[0].Cells[columnNumber + 2].Style.BackColor = Color.LightGreen;
                            }
                        }

                        // check battery data
                        batteryGrid.Rows[0].Cells[0].Value = RobotInfo[currentRobotNumber - 1].BatteryLife;
                        // Bands: 301 and above green, 121..300 yellow, 31..120 orange, 30 and
                        // below red. A first reading of 100 turns the cell orange and shows the
                        // two-minute box once; a skipped band shows no box.
                        if (Convert.ToInt32(batteryGrid.Rows[0].Cells[0].Value) != -1)
                        {
                            if (Convert.ToInt32(batteryGrid.Rows[0].Cells[0].Value) <= 30) // 30 seconds or less!! time to flash blinkenlights  :-)
                            {
                                if (!warning3)
                                {
                                    warning3 = true;
                                    MessageBox.Show("Only 30 seconds left!");
                                }

                                // RED flasher
                                if (!batteryGrid.Rows[0].Cells[0].Style.BackColor.Equals(Color.Red))
                                {
                                    batteryGrid.Rows[0].Cells[0].Style.BackColor = Color.Red;
                                }
                            }
                            else if (Convert.ToInt32(batteryGrid.Rows[0].Cells[0].Value) <= 120) // 2 minutes (part 3)
                            {
                                if (!warning2)
                                {
                                    warning2 = true;
                                    MessageBox.Show("Only 2 minutes left!");
                                }
                                if (!batteryGrid.Rows[0].Cells[0].Style.BackColor.Equals(Color.Orange))
                                {
                                    batteryGrid.Rows[0].Cells[0].Style.BackColor = Color.Orange;
                                }
                            }
                            else if (Convert.ToInt32(batteryGrid.Rows[0].Cells[0].Value) <= 300) // 5 minutes (part 2)
                            {
                                if (!warning1)
                                {
                                    warning1 = true;
                                    MessageBox.Show("5 Minutes Left...");
                                }
                                if (!batteryGrid.Rows[0].Cells[0].Style.BackColor.Equals(Color.Yellow))
                                {
                                    batteryGrid.Rows[0].Cells[0].Style.BackColor = Color.Yellow;
                                }
                            }
                            else
                            {
                                if (!batteryGrid.Rows[0].Cells[0].Style.BackColor.Equals(Color.LightGreen))
                                {
                                    batteryGrid.Rows[0].Cells[0].Style.BackColor = Color.LightGreen;
                                }
                            }

                        }
                    }
                }
            }
        }
        #endregion

        #region GC Timer
        /// <summary>
        /// Forces a full garbage collection every 5 seconds, the designer interval.
        /// </summary>
        private void gcTimer_Tick(object sender, EventArgs e)
        {
            GC.Collect();
        }
        #endregion

        #region Behind the Scenes for Buttons:
        #region Initialize All
        /// <summary>
        /// Sends INI to every robot from 1 to the robot count, then enables SP All, the next step.
        /// </summary>
        private void btnInitAll_Click(object sender, EventArgs e)
        {
            for (int i = 1; i <= RobotInfo.Count; i++)
            {
                string ThisString = "INI";
                ASCIIEncoding ascii = new ASCIIEncoding();
                byte[] MessageAsBytes = ascii.GetBytes(ThisString);


                // Robots are addressed by 1-based number, matching RobotInfo order.
                wss.WriteLine(i, MessageAsBytes);

                MessageAsBytes = null;
                ascii = null;
            }
            // Disabled after one use, so the whole sequence runs once per form.
            btnInitAll.Enabled = false;
            btnSPAll.Enabled = true;
        }
        #endregion Initialize All
        #region Start Poses All
        /// <summary>
        /// Sends SPG to every robot, then enables the per-robot Initialize and Start Position
        /// buttons.
        /// </summary>
        private void btnSPAll_Click(object sender, EventArgs e)
        {
            for (int i = 1; i <= RobotInfo.Count; i++)
            {
                string ThisString = "SPG";
                ASCIIEncoding ascii = new ASCIIEncoding();
                byte[] MessageAsBytes = ascii.GetBytes(ThisString);


                wss.WriteLine(i, MessageAsBytes);

                MessageAsBytes = null;
                ascii = null;
            }
            // From here the per-robot buttons repeat the two commands for the current robot only.
            btnSPAll.Enabled = false;
            btnInit.Enabled = true;
            btnSP.Enabled = true;
        }
        #endregion Start Poses All
        #region Initialize Current
        /// <summary>
        /// Sends INI to the current robot only.
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            string ThisString = "INI";
            ASCIIEncoding ascii = new ASCIIEncoding();
            byte[] MessageAsBytes = ascii.GetBytes(ThisString);


            wss.WriteLine(currentRobotNumber, MessageAsBytes);

            MessageAsBytes = null;
            ascii = null;
        }
        #endregion Initialize Current
        #region Start Position Current
        /// <summary>
        /// Sends SPG to the current robot only.
        /// </summary>
        private void btnSP_Click(object sender, EventArgs e)
        {
            string ThisString = "SPG";
            ASCIIEncoding ascii = new ASCIIEncoding();
            byte[] MessageAsBytes = ascii.GetBytes(ThisString);


            wss.WriteLine(currentRobotNumber, MessageAsBytes);

            MessageAsBytes = null;
            ascii = null;
        }
        #endregion Start Position Current
        #region Show Map Timer
        /// <summary>
        /// Every 2 seconds redraws the map, but only after the first map message has set the
        /// origin.
        /// </summary>
        private void mapShowTimer_Tick(object sender, EventArgs e)
        {
            // Show current map build.
            if (mapGotInitialPosition)
            {
                lock (mapLock)
                {
                    ShowMap();
                }
            }
        }
        #endregion Show Map Timer
        #region Map Off / Map On
        /// <summary>
        /// The button label names the action it will take: "Map Off" sends MOF and becomes "Map
        /// On", and the reverse sends MON. Only the current robot receives it.
        /// </summary>
        private void btnMap_Click(object sender, EventArgs e)
        {
            // start or stop the robots from building maps according to USARMapAdder.py
            if (btnMap.Text.CompareTo("Map Off") == 0)
            {
                btnMap.Text = "Map On";

                string ThisString = "MOF";
                ASCIIEncoding ascii = new ASCIIEncoding();
                byte[] MessageAsBytes = ascii.GetBytes(ThisString);


                wss.WriteLine(currentRobotNumber, MessageAsBytes);

                MessageAsBytes = null;
                ascii = null;
            }
            else
            {
                btnMap.Text = "Map Off";

                string ThisString = "MON";
                ASCIIEncoding ascii = new ASCIIEncoding();
                byte[] MessageAsBytes = ascii.GetBytes(ThisString);


                wss.WriteLine(currentRobotNumber, MessageAsBytes);

                MessageAsBytes = null;
                ascii = null;
            }
        }
        #endregion Map Off / Map On
        #region Stop All
        /// <summary>
        /// Sends a zero-speed packet to every robot, three rounds in a row.
        /// </summary>
        private void btnStopAll_Click(object sender, EventArgs e)
        {
            // send 3x to catch wayward stops.
            for (int i = 0; i < 3; i++)
            {
                SendStops();
            }
        }
        #endregion Stop All
        #endregion

        #region Stop Commands (common)
        /// <summary>
        /// Robot indexes here are 0-based; SendStop adds 1 when addressing.
        /// </summary>
        private void SendStops()
        {
            for (int i = 0; i < RobotInfo.Count; i++)
            {
                SendStop(i);
            }
        }

        /// <summary>
        /// Sends a zero-speed packet shaped for robot i's type (i is 0-based): the AirRobot form
        /// for AirRobot and the ground form for every other type, including Unknown.
        /// </summary>
        private void SendStop(int i)
        {
            if (RobotInfo[i].Type.CompareTo("AirRobot") == 0)
            {
                float xV = 0.0f;
                float yV = 0.0f;
                float zV = 0.0f;
                float rV = 0.0f;

                // ARD with four zero floats, 19 bytes, the same shape as the AirRobot drive
                // packet.
                Byte[] comStop = { Convert.ToByte('A'), Convert.ToByte('R'), Convert.ToByte('D') };
                Byte[] xStopB = BitConverter.GetBytes(xV);
                Byte[] yStopB = BitConverter.GetBytes(yV);
                Byte[] zStopB = BitConverter.GetBytes(zV);
                Byte[] rStopB = BitConverter.GetBytes(rV);

                Byte[] stopBytes = new byte[comStop.GetLength(0) + xStopB.GetLength(0) + yStopB.GetLength(0) + zStopB.GetLength(0) + rStopB.GetLength(0)];

                Array.Copy(comStop, 0, stopBytes, 0, comStop.GetLength(0));
                Array.Copy(xStopB, 0, stopBytes, comStop.GetLength(0), xStopB.GetLength(0));
                Array.Copy(yStopB, 0, stopBytes, comStop.GetLength(0) + xStopB.GetLength(0), yStopB.GetLength(0));
                Array.Copy(zStopB, 0, stopBytes, comStop.GetLength(0) + xStopB.GetLength(0) + yStopB.GetLength(0), zStopB.GetLength(0));
                Array.Copy(rStopB, 0, stopBytes, comStop.GetLength(0) + xStopB.GetLength(0) + yStopB.GetLength(0) + zStopB.GetLength(0), rStopB.GetLength(0));

                wss.WriteLine(i + 1, stopBytes);
            }
            else //regular WSS
            {
                float yV = 0.0f;
                float rV = 0.0f;

                // SKD with two zero floats, 11 bytes, the same shape as the ground drive packet.
                Byte[] comStop = { Convert.ToByte('S'), Convert.ToByte('K'), Convert.ToByte('D') };
                Byte[] yStopB = BitConverter.GetBytes(yV);
                Byte[] rStopB = BitConverter.GetBytes(rV);

                Byte[] stopBytes = new byte[comStop.GetLength(0) + yStopB.GetLength(0) + rStopB.GetLength(0)];

                Array.Copy(comStop, 0, stopBytes, 0, comStop.GetLength(0));
                Array.Copy(yStopB, 0, stopBytes, comStop.GetLength(0), yStopB.GetLength(0));
                Array.Copy(rStopB, 0, stopBytes, comStop.GetLength(0) + yStopB.GetLength(0), rStopB.GetLength(0));

                wss.WriteLine(i + 1, stopBytes);
            }
        }
        #endregion Stop Commands (common)
        #region IMR Button (Request Image)
        /// <summary>
        /// Sends a single IMR to the current robot; each reply then keeps the frame requests going
        /// through ProcessImageMSG.
        /// </summary>
        private void btnIMR_Click(object sender, EventArgs e)
        {
            // The following is for Debug purposes
            string ThisString = "IMR";
            ASCIIEncoding ascii = new ASCIIEncoding();
            byte[] MessageAsBytes = ascii.GetBytes(ThisString);


            wss.WriteLine(currentRobotNumber, MessageAsBytes);
        }
        #endregion Request Image

        #region Windows Form Designer generated code
        /// <summary>
        /// Owns the timers so they are disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox cbJoystick;
        private System.Windows.Forms.Label lblLJoy;
        private System.Windows.Forms.Label lblButtons;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Its Text doubles as the connection state read by several handlers.
        /// </summary>
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TextBox txtMachine;
        private System.Windows.Forms.PictureBox picLJoystick;
        /// <summary>
        /// Range 0 to 100, starting at 20; drive values are multiplied by Value / 100.
        /// </summary>
        private System.Windows.Forms.TrackBar throttle;
        private System.Windows.Forms.Label throttleLbl;
        private System.Windows.Forms.Button btnSpawn;
        private System.Windows.Forms.TextBox txtGBPort;
        private System.Windows.Forms.Label lblRJoy;
        private System.Windows.Forms.PictureBox picRJoystick;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.PictureBox pBoxWebcam;
        private System.Windows.Forms.GroupBox groupBox7;
        /// <summary>
        /// A 500 by 500 view onto the 1001-pixel map; its OffsetX and OffsetY are added to click
        /// positions.
        /// </summary>
        private PictureBoxControl.UserPictureBox pBoxMap;
        private System.Windows.Forms.GroupBox gBoxZoom;
        private System.Windows.Forms.ComboBox cBoxZom;
        private System.Windows.Forms.TextBox txtWSSPort;
        private System.Windows.Forms.Timer mapTimer;
        private System.Windows.Forms.ComboBox cBoxStartPosesStation;
        private System.Windows.Forms.TextBox txtRotStation;
        private System.Windows.Forms.TextBox txtLocStation;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Button btnStartGrouping;
        private System.Windows.Forms.Button btnStopGrouping;
        private System.Windows.Forms.TextBox txtPointsClicked;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// The item strings here are the ones btnStopGrouping_Click compares against.
        /// </summary>
        private System.Windows.Forms.ListBox lBoxGrouping;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.CheckedListBox chkListPositions;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnWssConnect;
        private System.Windows.Forms.ComboBox cBoxRobots;
        private System.Windows.Forms.DataGridView ssGrid;
        private System.Windows.Forms.Timer ssTimer;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Column 0 is the designer checkbox that selects which maps ShowMap composites;
        /// ReadConfigFile adds the name column.
        /// </summary>
        private MyDataGridView.MyDGV mapGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn c;
        private System.Windows.Forms.Timer gcTimer;
        private System.Windows.Forms.Button btnSP;
        private System.Windows.Forms.Button btnInit;
        private System.Windows.Forms.Button btnSPAll;
        private System.Windows.Forms.Button btnInitAll;
        private System.Windows.Forms.Button btnMap;
        private System.Windows.Forms.Timer mapShowTimer;
        private System.Windows.Forms.Button btnStopAll;
        private System.Windows.Forms.DataGridView batteryGrid;
        private System.Windows.Forms.Button btnIMR;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.CheckBox chkBoxNetwork;

        /// <summary>
        /// Disposes the designer-created components, including the four timers, when the form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It sets the initial throttle of 20, the default address and
        /// ports, the grouping kinds, and the timer intervals of 10000, 1000, 5000 and 2000 ms. All
        /// four timers start enabled, so their handlers run from construction and each checks its
        /// own conditions first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label11;
            System.Windows.Forms.Label label18;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cbJoystick = new System.Windows.Forms.ComboBox();
            this.lblLJoy = new System.Windows.Forms.Label();
            this.lblButtons = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnStopAll = new System.Windows.Forms.Button();
            this.picRJoystick = new System.Windows.Forms.PictureBox();
            this.lblRJoy = new System.Windows.Forms.Label();
            this.throttleLbl = new System.Windows.Forms.Label();
            this.throttle = new System.Windows.Forms.TrackBar();
            this.picLJoystick = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.btnWssConnect = new System.Windows.Forms.Button();
            this.cBoxStartPosesStation = new System.Windows.Forms.ComboBox();
            this.txtLocStation = new System.Windows.Forms.TextBox();
            this.txtRotStation = new System.Windows.Forms.TextBox();
            this.btnSpawn = new System.Windows.Forms.Button();
            this.txtWSSPort = new System.Windows.Forms.TextBox();
            this.txtGBPort = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.txtMachine = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cBoxRobots = new System.Windows.Forms.ComboBox();
            this.pBoxWebcam = new System.Windows.Forms.PictureBox();
            this.btnIMR = new System.Windows.Forms.Button();
            this.btnSP = new System.Windows.Forms.Button();
            this.btnInit = new System.Windows.Forms.Button();
            this.btnSPAll = new System.Windows.Forms.Button();
            this.btnInitAll = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnMap = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.txtPointsClicked = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.lBoxGrouping = new System.Windows.Forms.ListBox();
            this.btnStopGrouping = new System.Windows.Forms.Button();
            this.btnStartGrouping = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.mapGrid = new MyDataGridView.MyDGV();
            this.c = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkBoxNetwork = new System.Windows.Forms.CheckBox();
            this.chkListPositions = new System.Windows.Forms.CheckedListBox();
            this.pBoxMap = new PictureBoxControl.UserPictureBox();
            this.gBoxZoom = new System.Windows.Forms.GroupBox();
            this.cBoxZom = new System.Windows.Forms.ComboBox();
            this.mapTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.ssGrid = new System.Windows.Forms.DataGridView();
            this.ssTimer = new System.Windows.Forms.Timer(this.components);
            this.gcTimer = new System.Windows.Forms.Timer(this.components);
            this.mapShowTimer = new System.Windows.Forms.Timer(this.components);
            this.batteryGrid = new System.Windows.Forms.DataGridView();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRJoystick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.throttle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLJoystick)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWebcam)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mapGrid)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.gBoxZoom.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.batteryGrid)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(4, 21);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(44, 13);
            label1.TabIndex = 1;
            label1.Text = "Device:";
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(198, 10);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(46, 28);
            label2.TabIndex = 8;
            label2.Text = "Buttons:";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 75);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(57, 13);
            label4.TabIndex = 1;
            label4.Text = "USARSim:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(7, 36);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(51, 13);
            label3.TabIndex = 0;
            label3.Text = "Machine:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(130, 75);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(35, 13);
            label6.TabIndex = 17;
            label6.Text = "WSS:";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(167, 56);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(50, 13);
            label11.TabIndex = 20;
            label11.Text = "Rotation:";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(166, 21);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(51, 13);
            label18.TabIndex = 19;
            label18.Text = "Location:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(15, 25);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(123, 13);
            label7.TabIndex = 24;
            label7.Text = "Pre-Defined Start Poses:";
            // 
            // cbJoystick
            // 
            this.cbJoystick.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbJoystick.FormattingEnabled = true;
            this.cbJoystick.Location = new System.Drawing.Point(54, 18);
            this.cbJoystick.Name = "cbJoystick";
            this.cbJoystick.Size = new System.Drawing.Size(114, 21);
            this.cbJoystick.TabIndex = 0;
            this.cbJoystick.SelectedIndexChanged += new System.EventHandler(this.cbJoystick_SelectedIndexChanged);
            // 
            // lblLJoy
            // 
            this.lblLJoy.Location = new System.Drawing.Point(5, 94);
            this.lblLJoy.Name = "lblLJoy";
            this.lblLJoy.Size = new System.Drawing.Size(66, 13);
            this.lblLJoy.TabIndex = 2;
            this.lblLJoy.Text = "0,0";
            this.lblLJoy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblButtons
            // 
            this.lblButtons.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblButtons.Location = new System.Drawing.Point(179, 33);
            this.lblButtons.Name = "lblButtons";
            this.lblButtons.Size = new System.Drawing.Size(80, 25);
            this.lblButtons.TabIndex = 9;
            this.lblButtons.Text = "O";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnStopAll);
            this.groupBox1.Controls.Add(this.picRJoystick);
            this.groupBox1.Controls.Add(this.lblRJoy);
            this.groupBox1.Controls.Add(this.throttleLbl);
            this.groupBox1.Controls.Add(this.throttle);
            this.groupBox1.Controls.Add(this.picLJoystick);
            this.groupBox1.Controls.Add(label1);
            this.groupBox1.Controls.Add(this.lblButtons);
            this.groupBox1.Controls.Add(this.cbJoystick);
            this.groupBox1.Controls.Add(label2);
            this.groupBox1.Controls.Add(this.lblLJoy);
            this.groupBox1.Location = new System.Drawing.Point(799, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(310, 110);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Direct Input Device";
            // 
            // btnStopAll
            // 
            this.btnStopAll.Location = new System.Drawing.Point(151, 72);
            this.btnStopAll.Name = "btnStopAll";
            this.btnStopAll.Size = new System.Drawing.Size(103, 25);
            this.btnStopAll.TabIndex = 20;
            this.btnStopAll.Text = "Stop All";
            this.btnStopAll.UseVisualStyleBackColor = true;
            this.btnStopAll.Click += new System.EventHandler(this.btnStopAll_Click);
            // 
            // picRJoystick
            // 
            this.picRJoystick.Location = new System.Drawing.Point(88, 42);
            this.picRJoystick.Name = "picRJoystick";
            this.picRJoystick.Size = new System.Drawing.Size(49, 49);
            this.picRJoystick.TabIndex = 18;
            this.picRJoystick.TabStop = false;
            this.picRJoystick.MouseLeave += new System.EventHandler(this.picRJoystick_MouseLeave);
            this.picRJoystick.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picRJoystick_MouseMove);
            this.picRJoystick.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picRJoystick_MouseUp);
            // 
            // lblRJoy
            // 
            this.lblRJoy.Location = new System.Drawing.Point(79, 94);
            this.lblRJoy.Name = "lblRJoy";
            this.lblRJoy.Size = new System.Drawing.Size(66, 13);
            this.lblRJoy.TabIndex = 17;
            this.lblRJoy.Text = "0,0";
            this.lblRJoy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // throttleLbl
            // 
            this.throttleLbl.Location = new System.Drawing.Point(262, 91);
            this.throttleLbl.Name = "throttleLbl";
            this.throttleLbl.Size = new System.Drawing.Size(43, 13);
            this.throttleLbl.TabIndex = 15;
            this.throttleLbl.Text = " 20 %";
            this.throttleLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // throttle
            // 
            this.throttle.Location = new System.Drawing.Point(260, 10);
            this.throttle.Maximum = 100;
            this.throttle.Name = "throttle";
            this.throttle.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.throttle.Size = new System.Drawing.Size(42, 87);
            this.throttle.TabIndex = 13;
            this.throttle.TickFrequency = 10;
            this.throttle.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.throttle.Value = 20;
            this.throttle.Scroll += new System.EventHandler(this.throttle_Scroll);
            // 
            // picLJoystick
            // 
            this.picLJoystick.Location = new System.Drawing.Point(14, 42);
            this.picLJoystick.Name = "picLJoystick";
            this.picLJoystick.Size = new System.Drawing.Size(49, 49);
            this.picLJoystick.TabIndex = 10;
            this.picLJoystick.TabStop = false;
            this.picLJoystick.MouseLeave += new System.EventHandler(this.picLJoystick_MouseLeave);
            this.picLJoystick.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picLJoystick_MouseMove);
            this.picLJoystick.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picLJoystick_MouseUp);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox11);
            this.groupBox2.Controls.Add(label6);
            this.groupBox2.Controls.Add(this.txtWSSPort);
            this.groupBox2.Controls.Add(this.txtGBPort);
            this.groupBox2.Controls.Add(this.btnConnect);
            this.groupBox2.Controls.Add(this.txtMachine);
            this.groupBox2.Controls.Add(label4);
            this.groupBox2.Controls.Add(label3);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(782, 110);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Remote Node";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.btnWssConnect);
            this.groupBox11.Controls.Add(label18);
            this.groupBox11.Controls.Add(this.cBoxStartPosesStation);
            this.groupBox11.Controls.Add(label7);
            this.groupBox11.Controls.Add(label11);
            this.groupBox11.Controls.Add(this.txtLocStation);
            this.groupBox11.Controls.Add(this.txtRotStation);
            this.groupBox11.Controls.Add(this.btnSpawn);
            this.groupBox11.Location = new System.Drawing.Point(348, 15);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(427, 89);
            this.groupBox11.TabIndex = 25;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Com Station";
            // 
            // btnWssConnect
            // 
            this.btnWssConnect.Enabled = false;
            this.btnWssConnect.Location = new System.Drawing.Point(329, 52);
            this.btnWssConnect.Name = "btnWssConnect";
            this.btnWssConnect.Size = new System.Drawing.Size(90, 30);
            this.btnWssConnect.TabIndex = 25;
            this.btnWssConnect.Text = "WSS Connect";
            this.btnWssConnect.UseVisualStyleBackColor = true;
            this.btnWssConnect.Click += new System.EventHandler(this.btnWssConnect_Click);
            // 
            // cBoxStartPosesStation
            // 
            this.cBoxStartPosesStation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxStartPosesStation.Enabled = false;
            this.cBoxStartPosesStation.FormattingEnabled = true;
            this.cBoxStartPosesStation.Location = new System.Drawing.Point(6, 45);
            this.cBoxStartPosesStation.MaxDropDownItems = 20;
            this.cBoxStartPosesStation.Name = "cBoxStartPosesStation";
            this.cBoxStartPosesStation.Size = new System.Drawing.Size(147, 21);
            this.cBoxStartPosesStation.TabIndex = 23;
            this.cBoxStartPosesStation.SelectedIndexChanged += new System.EventHandler(this.cBoxStartPosesStation_SelectedIndexChanged);
            // 
            // txtLocStation
            // 
            this.txtLocStation.Enabled = false;
            this.txtLocStation.Location = new System.Drawing.Point(223, 18);
            this.txtLocStation.Multiline = true;
            this.txtLocStation.Name = "txtLocStation";
            this.txtLocStation.Size = new System.Drawing.Size(99, 20);
            this.txtLocStation.TabIndex = 21;
            this.txtLocStation.Text = "0,0,0";
            // 
            // txtRotStation
            // 
            this.txtRotStation.Enabled = false;
            this.txtRotStation.Location = new System.Drawing.Point(223, 53);
            this.txtRotStation.Name = "txtRotStation";
            this.txtRotStation.Size = new System.Drawing.Size(100, 20);
            this.txtRotStation.TabIndex = 22;
            this.txtRotStation.Text = "0,0,0";
            // 
            // btnSpawn
            // 
            this.btnSpawn.Enabled = false;
            this.btnSpawn.Location = new System.Drawing.Point(329, 12);
            this.btnSpawn.Name = "btnSpawn";
            this.btnSpawn.Size = new System.Drawing.Size(90, 30);
            this.btnSpawn.TabIndex = 9;
            this.btnSpawn.Text = "Spawn";
            this.btnSpawn.UseVisualStyleBackColor = true;
            this.btnSpawn.Click += new System.EventHandler(this.btnSpawn_Click);
            // 
            // txtWSSPort
            // 
            this.txtWSSPort.Location = new System.Drawing.Point(171, 72);
            this.txtWSSPort.Name = "txtWSSPort";
            this.txtWSSPort.Size = new System.Drawing.Size(63, 20);
            this.txtWSSPort.TabIndex = 16;
            this.txtWSSPort.Text = "50000";
            // 
            // txtGBPort
            // 
            this.txtGBPort.Location = new System.Drawing.Point(64, 72);
            this.txtGBPort.Name = "txtGBPort";
            this.txtGBPort.Size = new System.Drawing.Size(60, 20);
            this.txtGBPort.TabIndex = 11;
            this.txtGBPort.Text = "3000";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(240, 17);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(100, 87);
            this.btnConnect.TabIndex = 4;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // txtMachine
            // 
            this.txtMachine.Location = new System.Drawing.Point(64, 33);
            this.txtMachine.Name = "txtMachine";
            this.txtMachine.Size = new System.Drawing.Size(170, 20);
            this.txtMachine.TabIndex = 2;
            this.txtMachine.Text = "127.0.0.1";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cBoxRobots);
            this.groupBox5.Controls.Add(this.pBoxWebcam);
            this.groupBox5.Location = new System.Drawing.Point(12, 128);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(332, 289);
            this.groupBox5.TabIndex = 17;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Camera Feedback";
            // 
            // cBoxRobots
            // 
            this.cBoxRobots.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxRobots.Enabled = false;
            this.cBoxRobots.FormattingEnabled = true;
            this.cBoxRobots.Location = new System.Drawing.Point(6, 261);
            this.cBoxRobots.MaxDropDownItems = 12;
            this.cBoxRobots.Name = "cBoxRobots";
            this.cBoxRobots.Size = new System.Drawing.Size(320, 21);
            this.cBoxRobots.TabIndex = 26;
            this.cBoxRobots.SelectedIndexChanged += new System.EventHandler(this.cBoxRobots_SelectedIndexChanged);
            // 
            // pBoxWebcam
            // 
            this.pBoxWebcam.Location = new System.Drawing.Point(6, 19);
            this.pBoxWebcam.Name = "pBoxWebcam";
            this.pBoxWebcam.Size = new System.Drawing.Size(320, 240);
            this.pBoxWebcam.TabIndex = 0;
            this.pBoxWebcam.TabStop = false;
            // 
            // btnIMR
            // 
            this.btnIMR.Location = new System.Drawing.Point(63, 19);
            this.btnIMR.Name = "btnIMR";
            this.btnIMR.Size = new System.Drawing.Size(104, 22);
            this.btnIMR.TabIndex = 31;
            this.btnIMR.Text = "Request Image";
            this.btnIMR.UseVisualStyleBackColor = true;
            this.btnIMR.Click += new System.EventHandler(this.btnIMR_Click);
            // 
            // btnSP
            // 
            this.btnSP.Enabled = false;
            this.btnSP.Location = new System.Drawing.Point(382, 19);
            this.btnSP.Name = "btnSP";
            this.btnSP.Size = new System.Drawing.Size(104, 22);
            this.btnSP.TabIndex = 30;
            this.btnSP.Text = "SP Current";
            this.btnSP.UseVisualStyleBackColor = true;
            this.btnSP.Click += new System.EventHandler(this.btnSP_Click);
            // 
            // btnInit
            // 
            this.btnInit.Enabled = false;
            this.btnInit.Location = new System.Drawing.Point(272, 19);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(104, 22);
            this.btnInit.TabIndex = 29;
            this.btnInit.Text = "Initialize Current";
            this.btnInit.UseVisualStyleBackColor = true;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // btnSPAll
            // 
            this.btnSPAll.Enabled = false;
            this.btnSPAll.Location = new System.Drawing.Point(138, 19);
            this.btnSPAll.Name = "btnSPAll";
            this.btnSPAll.Size = new System.Drawing.Size(104, 22);
            this.btnSPAll.TabIndex = 28;
            this.btnSPAll.Text = "SP All";
            this.btnSPAll.UseVisualStyleBackColor = true;
            this.btnSPAll.Click += new System.EventHandler(this.btnSPAll_Click);
            // 
            // btnInitAll
            // 
            this.btnInitAll.Enabled = false;
            this.btnInitAll.Location = new System.Drawing.Point(28, 19);
            this.btnInitAll.Name = "btnInitAll";
            this.btnInitAll.Size = new System.Drawing.Size(104, 22);
            this.btnInitAll.TabIndex = 27;
            this.btnInitAll.Text = "Initialize All";
            this.btnInitAll.UseVisualStyleBackColor = true;
            this.btnInitAll.Click += new System.EventHandler(this.btnInitAll_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnMap);
            this.groupBox7.Controls.Add(this.groupBox10);
            this.groupBox7.Controls.Add(this.groupBox4);
            this.groupBox7.Controls.Add(this.groupBox3);
            this.groupBox7.Controls.Add(this.pBoxMap);
            this.groupBox7.Controls.Add(this.gBoxZoom);
            this.groupBox7.Location = new System.Drawing.Point(350, 128);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(760, 526);
            this.groupBox7.TabIndex = 18;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Map";
            // 
            // btnMap
            // 
            this.btnMap.Enabled = false;
            this.btnMap.Location = new System.Drawing.Point(528, 497);
            this.btnMap.Name = "btnMap";
            this.btnMap.Size = new System.Drawing.Size(89, 22);
            this.btnMap.TabIndex = 29;
            this.btnMap.Text = "Map Off";
            this.btnMap.UseVisualStyleBackColor = true;
            this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.txtPointsClicked);
            this.groupBox10.Controls.Add(this.label19);
            this.groupBox10.Controls.Add(this.lBoxGrouping);
            this.groupBox10.Controls.Add(this.btnStopGrouping);
            this.groupBox10.Controls.Add(this.btnStartGrouping);
            this.groupBox10.Location = new System.Drawing.Point(627, 277);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(127, 195);
            this.groupBox10.TabIndex = 25;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Grouping";
            // 
            // txtPointsClicked
            // 
            this.txtPointsClicked.Enabled = false;
            this.txtPointsClicked.Location = new System.Drawing.Point(87, 140);
            this.txtPointsClicked.Name = "txtPointsClicked";
            this.txtPointsClicked.Size = new System.Drawing.Size(34, 20);
            this.txtPointsClicked.TabIndex = 30;
            this.txtPointsClicked.Text = "0";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 145);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 13);
            this.label19.TabIndex = 4;
            this.label19.Text = "Points Clicked:";
            // 
            // lBoxGrouping
            // 
            this.lBoxGrouping.FormattingEnabled = true;
            this.lBoxGrouping.Items.AddRange(new object[] {
            "Victim Path",
            "Corridor",
            "Hazard",
            "Office",
            "Fire",
            "Open Space",
            "Debris"});
            this.lBoxGrouping.Location = new System.Drawing.Point(6, 43);
            this.lBoxGrouping.Name = "lBoxGrouping";
            this.lBoxGrouping.Size = new System.Drawing.Size(115, 95);
            this.lBoxGrouping.TabIndex = 2;
            // 
            // btnStopGrouping
            // 
            this.btnStopGrouping.Enabled = false;
            this.btnStopGrouping.Location = new System.Drawing.Point(6, 164);
            this.btnStopGrouping.Name = "btnStopGrouping";
            this.btnStopGrouping.Size = new System.Drawing.Size(115, 23);
            this.btnStopGrouping.TabIndex = 1;
            this.btnStopGrouping.Text = "Stop Grouping";
            this.btnStopGrouping.UseVisualStyleBackColor = true;
            this.btnStopGrouping.Click += new System.EventHandler(this.btnStopGrouping_Click);
            // 
            // btnStartGrouping
            // 
            this.btnStartGrouping.Location = new System.Drawing.Point(6, 16);
            this.btnStartGrouping.Name = "btnStartGrouping";
            this.btnStartGrouping.Size = new System.Drawing.Size(115, 23);
            this.btnStartGrouping.TabIndex = 0;
            this.btnStartGrouping.Text = "Start Grouping";
            this.btnStartGrouping.UseVisualStyleBackColor = true;
            this.btnStartGrouping.Click += new System.EventHandler(this.btnStartGrouping_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.mapGrid);
            this.groupBox4.Location = new System.Drawing.Point(522, 277);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(101, 216);
            this.groupBox4.TabIndex = 28;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Maps to Show";
            // 
            // mapGrid
            // 
            this.mapGrid.AllowDrop = true;
            this.mapGrid.AllowUserToAddRows = false;
            this.mapGrid.AllowUserToDeleteRows = false;
            this.mapGrid.AllowUserToResizeColumns = false;
            this.mapGrid.AllowUserToResizeRows = false;
            this.mapGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.mapGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.mapGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mapGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.mapGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mapGrid.ColumnHeadersVisible = false;
            this.mapGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.c});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.mapGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.mapGrid.Location = new System.Drawing.Point(6, 19);
            this.mapGrid.MultiSelect = false;
            this.mapGrid.Name = "mapGrid";
            this.mapGrid.RowHeadersWidth = 23;
            this.mapGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.mapGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.mapGrid.Size = new System.Drawing.Size(89, 190);
            this.mapGrid.TabIndex = 25;
            // 
            // c
            // 
            this.c.HeaderText = "column 0";
            this.c.Name = "c";
            this.c.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.c.Width = 5;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkBoxNetwork);
            this.groupBox3.Controls.Add(this.chkListPositions);
            this.groupBox3.Location = new System.Drawing.Point(516, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(238, 258);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Things to Show";
            // 
            // chkBoxNetwork
            // 
            this.chkBoxNetwork.AutoSize = true;
            this.chkBoxNetwork.Enabled = false;
            this.chkBoxNetwork.Location = new System.Drawing.Point(6, 229);
            this.chkBoxNetwork.Name = "chkBoxNetwork";
            this.chkBoxNetwork.Size = new System.Drawing.Size(132, 17);
            this.chkBoxNetwork.TabIndex = 27;
            this.chkBoxNetwork.Text = "Display Mesh Network";
            this.chkBoxNetwork.UseVisualStyleBackColor = true;
            // 
            // chkListPositions
            // 
            this.chkListPositions.CheckOnClick = true;
            this.chkListPositions.Enabled = false;
            this.chkListPositions.FormattingEnabled = true;
            this.chkListPositions.Location = new System.Drawing.Point(5, 19);
            this.chkListPositions.Name = "chkListPositions";
            this.chkListPositions.Size = new System.Drawing.Size(227, 199);
            this.chkListPositions.TabIndex = 26;
            // 
            // pBoxMap
            // 
            this.pBoxMap.Enabled = false;
            this.pBoxMap.Image = null;
            this.pBoxMap.Location = new System.Drawing.Point(10, 19);
            this.pBoxMap.Name = "pBoxMap";
            this.pBoxMap.OffsetX = 0;
            this.pBoxMap.OffsetY = 0;
            this.pBoxMap.Size = new System.Drawing.Size(500, 500);
            this.pBoxMap.TabIndex = 0;
            this.pBoxMap.Click += new System.EventHandler(this.pBoxMap_Click);
            // 
            // gBoxZoom
            // 
            this.gBoxZoom.Controls.Add(this.cBoxZom);
            this.gBoxZoom.Location = new System.Drawing.Point(627, 475);
            this.gBoxZoom.Name = "gBoxZoom";
            this.gBoxZoom.Size = new System.Drawing.Size(127, 46);
            this.gBoxZoom.TabIndex = 19;
            this.gBoxZoom.TabStop = false;
            this.gBoxZoom.Text = "Map Zoom";
            // 
            // cBoxZom
            // 
            this.cBoxZom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxZom.Enabled = false;
            this.cBoxZom.FormattingEnabled = true;
            this.cBoxZom.Items.AddRange(new object[] {
            "300%",
            "200%",
            "100%"});
            this.cBoxZom.Location = new System.Drawing.Point(8, 17);
            this.cBoxZom.Name = "cBoxZom";
            this.cBoxZom.Size = new System.Drawing.Size(117, 21);
            this.cBoxZom.TabIndex = 12;
            // 
            // mapTimer
            // 
            this.mapTimer.Enabled = true;
            this.mapTimer.Interval = 10000;
            this.mapTimer.Tick += new System.EventHandler(this.mapTimer_Tick);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.ssGrid);
            this.groupBox9.Location = new System.Drawing.Point(12, 423);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(332, 231);
            this.groupBox9.TabIndex = 20;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Signal Strengths";
            // 
            // ssGrid
            // 
            this.ssGrid.AllowUserToAddRows = false;
            this.ssGrid.AllowUserToDeleteRows = false;
            this.ssGrid.AllowUserToResizeColumns = false;
            this.ssGrid.AllowUserToResizeRows = false;
            this.ssGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.ssGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.ssGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.ssGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ssGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ssGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = "-";
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ssGrid.DefaultCellStyle = dataGridViewCellStyle4;
            this.ssGrid.Location = new System.Drawing.Point(6, 16);
            this.ssGrid.MultiSelect = false;
            this.ssGrid.Name = "ssGrid";
            this.ssGrid.ReadOnly = true;
            this.ssGrid.RowHeadersVisible = false;
            this.ssGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ssGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.ssGrid.Size = new System.Drawing.Size(320, 209);
            this.ssGrid.TabIndex = 0;
            // 
            // ssTimer
            // 
            this.ssTimer.Enabled = true;
            this.ssTimer.Interval = 1000;
            this.ssTimer.Tick += new System.EventHandler(this.ssTimer_Tick);
            // 
            // gcTimer
            // 
            this.gcTimer.Enabled = true;
            this.gcTimer.Interval = 5000;
            this.gcTimer.Tick += new System.EventHandler(this.gcTimer_Tick);
            // 
            // mapShowTimer
            // 
            this.mapShowTimer.Enabled = true;
            this.mapShowTimer.Interval = 2000;
            this.mapShowTimer.Tick += new System.EventHandler(this.mapShowTimer_Tick);
            // 
            // batteryGrid
            // 
            this.batteryGrid.AllowUserToAddRows = false;
            this.batteryGrid.AllowUserToDeleteRows = false;
            this.batteryGrid.AllowUserToResizeRows = false;
            this.batteryGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.batteryGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.batteryGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.batteryGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.batteryGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.batteryGrid.ColumnHeadersVisible = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = "-";
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.batteryGrid.DefaultCellStyle = dataGridViewCellStyle6;
            this.batteryGrid.Location = new System.Drawing.Point(6, 19);
            this.batteryGrid.MultiSelect = false;
            this.batteryGrid.Name = "batteryGrid";
            this.batteryGrid.ReadOnly = true;
            this.batteryGrid.RowHeadersVisible = false;
            this.batteryGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.batteryGrid.Size = new System.Drawing.Size(320, 26);
            this.batteryGrid.TabIndex = 1;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnSP);
            this.groupBox6.Controls.Add(this.btnInit);
            this.groupBox6.Controls.Add(this.btnInitAll);
            this.groupBox6.Controls.Add(this.btnSPAll);
            this.groupBox6.Location = new System.Drawing.Point(350, 660);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(520, 51);
            this.groupBox6.TabIndex = 32;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Initialization";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.btnIMR);
            this.groupBox8.Location = new System.Drawing.Point(876, 660);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(234, 51);
            this.groupBox8.TabIndex = 33;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Debug";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.batteryGrid);
            this.groupBox12.Location = new System.Drawing.Point(12, 660);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(332, 51);
            this.groupBox12.TabIndex = 34;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Current Robot's Battery";
            // 
            // DriveControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1114, 715);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(486, 580);
            this.Name = "DriveControl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GUI";
            this.Load += new System.EventHandler(this.DriveControl_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DriveControl_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRJoystick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.throttle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLJoystick)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWebcam)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mapGrid)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gBoxZoom.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ssGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.batteryGrid)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
