using System;
using System.IO;
using System.Xml;
using System.Net;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using PictureBoxControl;
using W3C.Soap;
using robocupgui = Microsoft.Robotics.Services.RoboCupGUI;
using xml = System.Xml;
using gc = Microsoft.Robotics.Services.GameController.Proxy;
using Robotics.AirRobotController.Proxy;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;

namespace Microsoft.Robotics.Services.RoboCupGUI
{
    /// <summary>
    /// A session counts as connected and spawned only while btnConnect reads "Disconnect" and
    /// btnSpawn is disabled; the joystick, camera and signal-strength code checks this pair of
    /// control states instead of keeping a separate flag.
    /// </summary>
    internal class DriveControl : Form
    {
        /// <summary>
        /// Receives the form's own events (load, close, joystick choice) for the owning service.
        /// </summary>
        private DriveControlEvents _eventsPort;
        /// <summary>
        /// Receives every command this form issues: CONNECT_CMD, DISCONNECT_CMD, GET_POSES_CMD,
        /// INIT_CMD and WAYPOINT_CMD.
        /// </summary>
        private RoboCupGUIOperations _mainPort;
        /// <summary>
        /// The lock objects are public so the code that writes the matching public fields can use
        /// them; inside this form startPoseLock guards reads of startPoses, misStatusLock guards
        /// misStatus in the mission-package handlers, and gpsLock guards the GPS time stamp copied
        /// into waypoints.
        /// </summary>
        public object startPoseLock = new object();
        public object botStatusLock = new object();
        public object misStatusLock = new object();
        public object groundTruthLock = new object();
        public object gpsLock = new object();
        /// <summary>
        /// Holds the last waypoint sent; pBoxMap_Click numbers its next waypoint as this TimeStamp
        /// + 1.
        /// </summary>
        private RoboCupGUIState _state = new RoboCupGUIState();

        #region Variables for joystick and GameController operations and Message Mgmt (i.e. Poses, Status, MisPkg)
        /// <summary>
        /// Map accumulated across xmlTimer ticks; robot markers are drawn on copies, so only
        /// ground-truth cells and victim squares stay in it, and mapTimer saves it as is.
        /// </summary>
        private Bitmap bmpMap;
        private Graphics gMap;

        /// <summary>
        /// First GPS reading with south and west values negated; ProcessGPSMSG measures every later
        /// reading as minutes away from it.
        /// </summary>
        public GPS iniGPS = new GPS();
        /// <summary>
        /// Incremented before each save, so the first snapshot file is Map2.
        /// </summary>
        private int mapNum = 1;

        /// <summary>
        /// First two numbers of txtLoc, parsed at Spawn; added to the GPS offset to give globalXPos
        /// and globalYPos.
        /// </summary>
        private float startPoseX, startPoseY;
        public List<StartPoses> startPoses;
        public object jpegImageBufferLock = new object();

        public BotStatus botStatus;
        public List<MisStatus> misStatus;
        /// <summary>
        /// Right-click victim marks; their count + 1 numbers the next picture and the next
        /// information line.
        /// </summary>
        private List<VictimLoc> Victims = new List<VictimLoc>();
        /// <summary>
        /// Points clicked on the map while grouping is active; cleared when grouping stops.
        /// </summary>
        private List<Point> GroupingPoints = new List<Point>();

        public GPS gps;

        public Image jpegImage;

        /// <summary>
        /// Map units per pixel; xmlTimer_Tick overwrites it from the fetched XML on every tick, so
        /// 0.1 holds only until the first successful tick.
        /// </summary>
        private float resolution = 0.1f;
        #endregion

        #region Variables for Recording the Mission
        /// <summary>
        /// Running ID for grouping rows, pre-incremented, so the first row gets 1.
        /// </summary>
        private int GroupedObjects = 0;
        /// <summary>
        /// Set after the first xmlTimer tick has stored the initial pose and written the grouping
        /// header.
        /// </summary>
        private bool gotInitialPose = false;
        #endregion

        #region Variables for ReadConfigFile()
        /// <summary>
        /// Filled once by ReadConfigFile in the constructor; DriveControl_Load copies the
        /// connection values into the text boxes, where the operator can change them.
        /// </summary>
        private string USARSimIP;
        private int USARSimPort;
        private int ImgSrvPort;
        private int wssPort;
        private string MOASTIP;
        private int MOASTPort;
        private string AerialRobotName;
        private string GroundRobotName;
        private string ComStationName;
        /// <summary>
        /// Only shown next to each signal strength as "signal/cutoff"; no decision uses it.
        /// </summary>
        private float WSSCutOff;
        #endregion

        #region Recording the Mission
        /// <summary>
        /// Created on the first Connect; CloseForm closes all of them but fIniPose, which
        /// xmlTimer_Tick closes after its one line.
        /// </summary>
        private StreamWriter fVictims, fPath, fWSS, fIniPose, fVictimInfo, fMIF, fMID;
        private StreamWriter fGroundPath;
        #endregion

        #region WSS Message Parsing
        /// <summary>
        /// Port returned by wss.GetRobotPort for the aerial robot, or -1 when the lookup failed.
        /// </summary>
        int wssAirRobotPort;
        public WSS wss;
        /// <summary>
        /// Local port from the GUIWSSPort tag; sent to the WSS side in SendInit and then used to
        /// open the "GUIListen" link on ownIP.
        /// </summary>
        int ownWSSPort;
        string ownIP;
        #endregion

        #region Global vairables used for localization
        /// <summary>
        /// globalXPos/globalYPos are the GPS-derived position, gRobotXPos/gRobotYPos the last XML
        /// ground truth, and XPosInitial/YPosInitial the first ground-truth pose that all map cells
        /// are measured from.
        /// </summary>
        private float globalXPos = 0, globalYPos = 0, gRobotXPos, gRobotYPos, XPosInitial, YPosInitial;
        #endregion

        public DriveControl(DriveControlEvents EventsPort, RoboCupGUIOperations MainPort)
        {
            // Turns off the cross-thread check so the Process*MSG methods, which the service may
            // call from its own threads, can write to controls directly.
            CheckForIllegalCrossThreadCalls = false;
            _eventsPort = EventsPort;
            _mainPort = MainPort;

            // The WSS helper is given the main port and used for every text link this form opens
            // ("AirRobot", "WSS", "GUIListen").
            wss = new WSS(_mainPort);

            // Read before InitializeComponent and before Load, which copies these values into the
            // text boxes.
            ReadConfigFile(@"samples/Config/RoboCupGUI.xml");

            // 1001 pixels per side so the initial pose at offset 500 has 500 cells of room in each
            // direction; cells beyond that are clipped when drawn.
            bmpMap = new Bitmap(1001, 1001);
            gMap = Graphics.FromImage(bmpMap);
            gMap.Clear(Color.FromArgb(0, 0, 255));

            IPAddress[] ip = null;
            String strHostName = "";
            strHostName = Dns.GetHostName();
            // Resolves the host's own address list; the chosen address is where the "GUIListen"
            // link is opened.
            IPHostEntry iphostentry = Dns.GetHostEntry(strHostName);
            ip = iphostentry.AddressList;
            ownIP = Convert.ToString(Array.Find(ip, a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork) ?? ip[0]);   // the robots reach the station over IPv4

            InitializeComponent();
        }

        #region CloseForm
        /// <summary>
        /// Turns the recorded text logs into georeferenced TIFF images with a world file each: the
        /// aerial path, the ground path and one image per victim photo. It needs Connect to have
        /// opened the writers and xmlTimer to have set XPosInitial, YPosInitial and resolution,
        /// because every point is placed with the same cell formula the live map uses.
        /// </summary>
        public void CloseForm()
        {
            Console.WriteLine("Form Closed.");

            /* Record the Path in a TIFF Image */
            Console.WriteLine("Now Generating TIFF image for AirRobot path...");
            // The writers must be closed before the same files are reopened for reading; closing
            // also flushes anything still buffered.
            fVictims.Close();
            fPath.Close();
            fGroundPath.Close();
            fWSS.Close();
            fVictimInfo.Close();
            fMIF.Close();
            fMID.Close();

            string strLine;
            float xPos, yPos;
            int xPoint, yPoint;

            Bitmap Pict = new Bitmap(1001, 1001);
            Graphics gTemp = Graphics.FromImage(Pict);
            // One brush is reused; only its colour changes between the aerial (Tomato) and ground
            // (Violet) tracks.
            SolidBrush bReal = new SolidBrush(Color.Tomato);

            gTemp.Clear(Color.Transparent);

            StreamReader sPath = new StreamReader(@"RoboCup/AirRobotPath.txt");
            bReal.Color = Color.Tomato;

            while (!sPath.EndOfStream)
            {
                strLine = sPath.ReadLine();
                // Each line is "x,y" as written by ProcessGPSMSG or xmlTimer_Tick; the text before
                // the first comma is x and the rest is y, and a line without a comma makes
                // Substring throw.
                xPos = Convert.ToSingle(strLine.Substring(0, strLine.IndexOf(",")));
                yPos = Convert.ToSingle(strLine.Substring(
                    strLine.IndexOf(",") + 1, strLine.Length - strLine.IndexOf(",") - 1));

                // Example: XPosInitial 10, resolution 0.1 and x = 12.34 give round(23.4) + 500 =
                // 523; each point is then drawn as a 3 by 3 square centred on its cell.
                xPoint = (int)Math.Round((xPos - XPosInitial) / resolution) + 500;
                yPoint = (int)Math.Round((yPos - YPosInitial) / resolution) + 500;

                gTemp.FillRectangle(bReal, xPoint - 1, yPoint - 1, 3, 3);
            }
            sPath.Close();

            Image img = new Bitmap(Pict, Pict.Width, Pict.Height);
            // Rotating by 270 degrees makes the image's horizontal axis run along the Y coordinate
            // with the largest X on the top row, which is why the world file puts YPosInitial on
            // the fifth line and XPosInitial on the sixth.
            img.RotateFlip(RotateFlipType.Rotate270FlipNone);
            img.Save(@"RoboCup/AirRobotPath.tif", System.Drawing.Imaging.ImageFormat.Tiff);
            StreamWriter sAir = new StreamWriter(@"RoboCup/AirRobotPath.tfw");
            // World-file layout: pixel width, two rotation terms, negative pixel height, then the
            // x and y of the upper-left pixel.
            sAir.WriteLine(resolution);
            sAir.WriteLine("0");
            sAir.WriteLine("0");
            sAir.WriteLine(-resolution);
            sAir.WriteLine(Convert.ToString(-(499 * resolution) + YPosInitial));
            sAir.WriteLine(Convert.ToString((501 * resolution) + XPosInitial));
            sAir.Flush();
            sAir.Close();

            Console.WriteLine("Done Generating TIFF image for air robot path...");

            Console.WriteLine("Now Generating TIFF image for GroundRobot path...");
            // The same canvas is cleared and reused so the ground track image holds no aerial
            // points.
            gTemp.Clear(Color.Transparent);

            StreamReader sPath2 = new StreamReader(@"RoboCup/GroundRobotPath.txt");
            bReal.Color = Color.Violet;

            while (!sPath2.EndOfStream)
            {
                strLine = sPath2.ReadLine();
                xPos = Convert.ToSingle(strLine.Substring(0, strLine.IndexOf(",")));
                yPos = Convert.ToSingle(strLine.Substring(
                    strLine.IndexOf(",") + 1, strLine.Length - strLine.IndexOf(",") - 1));

                xPoint = (int)Math.Round((xPos - XPosInitial) / resolution) + 500;
                yPoint = (int)Math.Round((yPos - YPosInitial) / resolution) + 500;

                gTemp.FillRectangle(bReal, xPoint - 1, yPoint - 1, 3, 3);
            }
            sPath2.Close();

            img = new Bitmap(Pict, Pict.Width, Pict.Height);
            img.RotateFlip(RotateFlipType.Rotate270FlipNone);
            img.Save(@"RoboCup/GroundRobotPath.tif", System.Drawing.Imaging.ImageFormat.Tiff);
            StreamWriter sGround = new StreamWriter(@"RoboCup/GroundRobotPath.tfw");
            sGround.WriteLine(resolution);
            sGround.WriteLine("0");
            sGround.WriteLine("0");
            sGround.WriteLine(-resolution);
            sGround.WriteLine(Convert.ToString(-(499 * resolution) + YPosInitial));
            sGround.WriteLine(Convert.ToString((501 * resolution) + XPosInitial));
            sGround.Flush();
            sGround.Close();
            Console.WriteLine("Done Generating TIFF image for GroundRobot path...");



            Console.Write("Generating TIFF image for Victims: ");

            // The nth line of Victim_Locations.txt pairs with Victimn.jpeg because
            // btnPicture_Click names a photo after Victims.Count + 1 before the right click that
            // records the nth location.
            StreamReader sVictims = new StreamReader(@"RoboCup/Victim_Locations.txt");
            int currVictimNum = 1;
            while (!sVictims.EndOfStream)
            {
                Console.Write("#" + currVictimNum);
                if (!File.Exists(@"RoboCup/Victim" + currVictimNum + ".jpeg"))   // marked without a picture: no image
                {
                    sVictims.ReadLine();
                    currVictimNum++;
                    continue;
                }
                img = new Bitmap(@"RoboCup/Victim" + currVictimNum + ".jpeg");
                // The photo is turned 90 degrees here so that the 270-degree turn of the whole
                // canvas below brings it back upright (90 + 270 = 360).
                img.RotateFlip(RotateFlipType.Rotate90FlipNone);

                // Cleared per victim, so each victim's TIFF holds only its own photo.
                gTemp.Clear(Color.Transparent);

                strLine = sVictims.ReadLine();
                xPos = Convert.ToSingle(strLine.Substring(0, strLine.IndexOf(",")));
                yPos = Convert.ToSingle(strLine.Substring(
                    strLine.IndexOf(",") + 1, strLine.Length - strLine.IndexOf(",") - 1));

                xPoint = (int)Math.Round((xPos - XPosInitial) / resolution) + 500;
                yPoint = (int)Math.Round((yPos - YPosInitial) / resolution) + 500;

                // The photo is drawn 60 wide by 80 tall with its right edge at the victim's cell
                // column and its top at the cell's row.
                gTemp.DrawImage(img, xPoint - 60, yPoint, 60, 80);
                img.Dispose();

                // Georeferenced exactly like the path images, so every victim TIFF overlays them
                // cell for cell.
                img = new Bitmap(Pict, Pict.Width, Pict.Height);
                img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                img.Save(@"RoboCup/Victim" + currVictimNum + ".tif", System.Drawing.Imaging.ImageFormat.Tiff);
                StreamWriter sVictim = new StreamWriter(@"RoboCup/Victim" + currVictimNum + ".tfw");
                sVictim.WriteLine(resolution);
                sVictim.WriteLine("0");
                sVictim.WriteLine("0");
                sVictim.WriteLine(-resolution);
                sVictim.WriteLine(Convert.ToString(-(499 * resolution) + YPosInitial));
                sVictim.WriteLine(Convert.ToString((501 * resolution) + XPosInitial));
                sVictim.Flush();
                sVictim.Close();
                currVictimNum++;
            }
            sVictims.Close();
            Console.Write("\n");
            Console.WriteLine("Done Generating TIFF image for Victims");
        }
        #endregion

        /// <summary>
        /// Loads the XML settings file and copies eleven tag values into fields, taking the first
        /// element of each tag name. A missing tag makes the list indexer return null and the
        /// InnerText access throw, and a non-numeric port makes Convert throw; either escapes the
        /// constructor.
        /// </summary>
        private void ReadConfigFile(string FileToRead)
        {
            XmlDocument myDoc = new XmlDocument();
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are ignored and no resolver is set, so loading the file fetches no external
            // entities.
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(FileToRead, settings))
            {
                myDoc.Load(reader);
            }

            USARSimIP = ((XmlElement)myDoc.GetElementsByTagName("USARSimIP")[0]).InnerText;
            USARSimPort = Convert.ToInt32(((XmlElement)myDoc.GetElementsByTagName("USARSimPort")[0]).InnerText);
            ImgSrvPort = Convert.ToInt32(((XmlElement)myDoc.GetElementsByTagName("ImgSrvPort")[0]).InnerText);
            wssPort = Convert.ToInt32(((XmlElement)myDoc.GetElementsByTagName("WSSPort")[0]).InnerText);
            ownWSSPort = Convert.ToInt32(((XmlElement)myDoc.GetElementsByTagName("GUIWSSPort")[0]).InnerText);
            MOASTIP = ((XmlElement)myDoc.GetElementsByTagName("MOASTIP")[0]).InnerText;
            MOASTPort = Convert.ToInt32(((XmlElement)myDoc.GetElementsByTagName("MOASTPort")[0]).InnerText);
            AerialRobotName = ((XmlElement)myDoc.GetElementsByTagName("AerialRobotName")[0]).InnerText;
            GroundRobotName = ((XmlElement)myDoc.GetElementsByTagName("GroundRobotName")[0]).InnerText;
            ComStationName = ((XmlElement)myDoc.GetElementsByTagName("ComStationName")[0]).InnerText;
            WSSCutOff = Convert.ToSingle(((XmlElement)myDoc.GetElementsByTagName("WSSCutOff")[0]).InnerText);
        }

        #region Process Messages from AirRobotController
        /// <summary>
        /// Posts GET_POSES_CMD as the first step after the connection reply; ProcessStartPosesMSG
        /// later lists startPoses, which this form reads but never fills.
        /// </summary>
        public void ProcessConnectedMSG()
        {
            _mainPort.Post(new GET_POSES_CMD());
        }

        public void ProcessInitializedMSG(string initializedRobot)
        {
            // Only the names "AirRobot" and "ComStation" are handled; any other name does nothing.
            // For the aerial robot the WSS port is looked up by name, and on -1 the link is not
            // connected, but "GET MisPkg " is still written to the "AirRobot" link.
            if (initializedRobot.CompareTo("AirRobot") == 0)
            {
                /* Get ready for WSS */
                if ((wssAirRobotPort = wss.GetRobotPort(AerialRobotName)) == -1)
                    Console.WriteLine("Error Getting AirRobot WSS Port");
                else
                    wss.Connect("AirRobot", USARSimIP, wssAirRobotPort);
                wss.WriteLine("AirRobot", "GET MisPkg ");

                // Disabling btnSpawn completes the connected-and-spawned state that gates the
                // joystick, camera and signal-strength code; the start-pose controls are emptied
                // and locked so nothing else can be spawned.
                txtLoc.Enabled = false;
                txtRot.Enabled = false;
                txtLocStation.Enabled = false;
                txtRotStation.Enabled = false;
                btnSpawn.Enabled = false;
                cBoxStartPoses.BeginUpdate();
                cBoxStartPoses.Items.Clear();
                cBoxStartPoses.EndUpdate();
                cBoxStartPoses.Enabled = false;
                cBoxStartPosesStation.BeginUpdate();
                cBoxStartPosesStation.Items.Clear();
                cBoxStartPosesStation.EndUpdate();
                cBoxStartPosesStation.Enabled = false;
                cBoxRobot.Enabled = false;
                cBoxComStation.Enabled = false;
            }
            else if (initializedRobot.CompareTo("ComStation") == 0)
            {
                // Uses the text-box machine and port, not the config fields, so edits made before
                // Connect take effect.
                wss.Connect("WSS", txtMachine.Text, Convert.ToInt32(txtWSSPort.Text));

                if (!wss.SendInit(ComStationName, ownWSSPort))
                {
                    Console.WriteLine("GUI: WSS Init Command DID NOT work");
                }

                // The listen link is opened on this host's own address and the port just announced
                // by SendInit.
                wss.Connect("GUIListen", ownIP, ownWSSPort);

                // The aerial robot's INIT_CMD is posted only here, after the com station reports
                // initialized, so with "Spawn ComStation?" unchecked btnSpawn_Click posts nothing
                // that leads to the robot being spawned.
                if (cBoxRobot.Checked) _mainPort.Post(new INIT_CMD("AirRobot", AerialRobotName, txtLoc.Text, txtRot.Text));
            }
        }

        public void ProcessStartPosesMSG()
        {
            /* Display The Start Poses on the GUI */
            for (int i = 0; i < startPoses.Count; i++)
            {
                // Each entry is "n: name" with n counting from 1; the SelectedIndexChanged
                // handlers parse n back to find the pose, so this prefix format must not change.
                cBoxStartPoses.BeginUpdate();
                cBoxStartPosesStation.BeginUpdate();

                lock (startPoseLock)
                {
                    cBoxStartPoses.Items.Add((i + 1) + ": " + startPoses[i].Name);
                    cBoxStartPosesStation.Items.Add((i + 1) + ": " + startPoses[i].Name);
                }
                // Selecting the first entry raises SelectedIndexChanged, which fills the location
                // and rotation boxes with the first pose; with an empty startPoses the loop never
                // runs and both lists stay empty.
                cBoxStartPoses.SelectedIndex = 0;
                cBoxStartPosesStation.SelectedIndex = 0;

                cBoxStartPoses.EndUpdate();
                cBoxStartPosesStation.EndUpdate();
            }

            cBoxStartPoses.Enabled = true;
            cBoxStartPosesStation.Enabled = true;
            // The "Disconnect" caption is what btnConnect_Click and the connected-and-spawned test
            // read as the connected state.
            btnConnect.Text = "Disconnect";
            btnConnect.Enabled = true;

            txtLoc.Enabled = true;
            txtRot.Enabled = true;
            txtLocStation.Enabled = true;
            txtRotStation.Enabled = true;
            btnSpawn.Enabled = true;
            cBoxComStation.Enabled = true;
            cBoxRobot.Enabled = true;
        }

        public void ProcessStaMSG()
        {
            // The first message enables the list with a placeholder entry; every message then
            // rewrites the text from botStatus.
            cBoxSTA.BeginUpdate();
            /* Display the BotStatus names on GUI */
            if (!cBoxSTA.Enabled && !txtSTAMSG.Enabled)
            {
                // Both controls start disabled in InitializeComponent, so this block runs once per
                // connection; ProcessDisconnect disables them again.
                cBoxSTA.Enabled = true;
                txtSTAMSG.Enabled = true;
                cBoxSTA.Items.Add("---------");
                cBoxSTA.SelectedIndex = 0;
            }

            txtSTAMSG.Text = "Time Stamp: " + botStatus.TimeStamp + " / " +
                "Vehicle Type: " + botStatus.Type + " / " +
                "Battery: " + botStatus.Battery + " / " +
                "Light: " + botStatus.LightOn + " / " +
                "Light Intensity: " + botStatus.LightIntensity + " / " +
                "View Num: " + botStatus.ViewNum;

            cBoxSTA.EndUpdate();
        }

        /// <summary>
        /// On the first message fills both the status list and the mission-package name list with
        /// "n: name" entries from misStatus; later messages only refresh the text for the selected
        /// package, so packages added afterwards are not listed.
        /// </summary>
        public void ProcessMisStaMSG()
        {
            cBoxMISSTA.BeginUpdate();
            int i;
            /* Display the MisStatus names on GUI */
            if (!cBoxMISSTA.Enabled && !txtMISSTAMSG.Enabled)
            {
                cBoxMISSTA.Enabled = true;
                txtMISSTAMSG.Enabled = true;
                for (i = 0; i < misStatus.Count; i++)
                {
                    // The same order is used in cBoxMPName, which lets the button handlers copy
                    // one list's index into the other.
                    cBoxMISSTA.Items.Add((i + 1) + ": " + misStatus[i].Name);

                }
                cBoxMISSTA.SelectedIndex = 0; //Set the selected item the first one
            }

            if (!cBoxMPName.Enabled)
            {
                cBoxMPName.Enabled = true;
                cBoxMPName.BeginUpdate();
                for (i = 0; i < misStatus.Count; i++)
                {
                    cBoxMPName.Items.Add((i + 1) + ": " + misStatus[i].Name);
                }
                cBoxMPName.EndUpdate();
                // Setting the index raises cBoxMPName_SelectedIndexChanged, which fills cBoxMPLink
                // with the first package's link IDs.
                cBoxMPName.SelectedIndex = 0;
            }

            // Lists the time stamp and, for each link of the selected package, its ID, current
            // value and torque.
            txtMISSTAMSG.Text = "TimeStamp: " + misStatus[cBoxMISSTA.SelectedIndex].TimeStamp + " / ";
            for (i = 0; i < misStatus[cBoxMISSTA.SelectedIndex].Link.Count; i++)
            {
                txtMISSTAMSG.Text +=
                    "Link " + misStatus[cBoxMISSTA.SelectedIndex].Link[i].ID + ": " + misStatus[cBoxMISSTA.SelectedIndex].Link[i].CurrVal + ", " +
                    misStatus[cBoxMISSTA.SelectedIndex].Link[i].CurrTorque + " / ";
            }

            cBoxMISSTA.EndUpdate();
        }

        /// <summary>
        /// Shows the latest GPS message, converts it to a position in the map frame, appends that
        /// position to the aerial path log and, once connected, spawned and the map is live, logs
        /// both robots' signal strengths. The first message becomes the origin iniGPS.
        /// </summary>
        public void ProcessGPSMSG()
        {
            cBoxGPS.BeginUpdate();
            /* First time displaying GPS message. */
            if (!cBoxGPS.Enabled && !txtGPSMSG.Enabled)
            {
                cBoxGPS.Enabled = true;
                txtGPSMSG.Enabled = true;

                cBoxGPS.Items.Add("1: " + gps.Name);
                cBoxGPS.SelectedIndex = 0;

                // Degrees and minutes are stored signed (south and west negative), so the later
                // difference works across the origin with one formula per hemisphere.
                iniGPS.TimeStamp = gps.TimeStamp;

                if (gps.LatitudeCardinal.Equals('N'))
                {
                    iniGPS.LatitudeDegrees = gps.LatitudeDegrees;
                    iniGPS.LatitudeMinutes = gps.LatitudeMinutes;
                }
                else if (gps.LatitudeCardinal.Equals('S'))
                {
                    iniGPS.LatitudeDegrees = -gps.LatitudeDegrees;
                    iniGPS.LatitudeMinutes = -gps.LatitudeMinutes;
                }

                iniGPS.LatitudeCardinal = gps.LatitudeCardinal;

                if (gps.LongitudeCardinal.Equals('E'))
                {
                    iniGPS.LongitudeDegrees = gps.LongitudeDegrees;
                    iniGPS.LongitudeMinutes = gps.LongitudeMinutes;
                }
                else if (gps.LongitudeCardinal.Equals('W'))
                {
                    iniGPS.LongitudeDegrees = -gps.LongitudeDegrees;
                    iniGPS.LongitudeMinutes = -gps.LongitudeMinutes;
                }

                iniGPS.LongitudeCardinal = gps.LongitudeCardinal;
                iniGPS.Fix = gps.Fix;
                iniGPS.Satellites = gps.Satellites;
            }


            txtGPSMSG.Text = "Time Stamp: " + gps.TimeStamp + " / " +
                "Latitude: " + gps.LatitudeDegrees + ", " + gps.LatitudeMinutes + ", " + gps.LatitudeCardinal + " / " +
                "Longitude: " +
                gps.LongitudeDegrees + ", " + gps.LongitudeMinutes + ", " + gps.LongitudeCardinal + " / " +
                "Fix: " + gps.Fix + " / " +
                "Satellites: " + gps.Satellites;

            cBoxGPS.EndUpdate();

            /*
             * Calculate the Global Coordinates (different from map coordinates) here and
             * Send WSS query too.
            */
            float XMin, YMin;

            // XMin is the northward distance from the origin in minutes of latitude; for a
            // southern reading the current values are negated to match iniGPS. Example: origin 10
            // degrees 30.0 minutes N, reading 10 degrees 30.6 minutes N, gives XMin = 0.6.
            if (gps.LatitudeCardinal.Equals('N'))
            {
                XMin = gps.LatitudeMinutes - iniGPS.LatitudeMinutes;
                XMin += (float)(gps.LatitudeDegrees - iniGPS.LatitudeDegrees) * 60;
            }
            else
            {
                XMin = -gps.LatitudeMinutes - iniGPS.LatitudeMinutes;
                XMin += ((float)(-gps.LatitudeDegrees) - (float)iniGPS.LatitudeDegrees) * 60;
            }

            // YMin is the same difference for longitude, with west negated.
            if (gps.LongitudeCardinal.Equals('E'))
            {
                YMin = gps.LongitudeMinutes - iniGPS.LongitudeMinutes;
                YMin += (float)(gps.LongitudeDegrees - iniGPS.LongitudeDegrees) * 60;
            }
            else
            {
                YMin = -gps.LongitudeMinutes - iniGPS.LongitudeMinutes;
                YMin += ((float)(-gps.LongitudeDegrees) - (float)iniGPS.LongitudeDegrees) * 60;
            }

            // The minute offsets are divided by 6 and multiplied by fixed factors, then shifted by
            // the spawn position; with XMin 0.6 the X offset is 0.1 × 11120 = 1112 plus
            // startPoseX.
            globalXPos = (XMin / 6) * 11120 + startPoseX;
            globalYPos = (YMin / 6) * 7167 + startPoseY;

            // Each GPS message adds one line to AirRobotPath.txt, which CloseForm turns into the
            // aerial path image.
            fPath.WriteLine(globalXPos + "," + globalYPos);
            fPath.Flush();

            if (btnConnect.Text.CompareTo("Disconnect") == 0 && !btnSpawn.Enabled)
            {
                // cBoxZom is enabled by the first successful xmlTimer tick, so the ground robot's
                // position logged here has been read at least once.
                if (cBoxZom.Enabled)
                {
                    float sig = wss.GetSignalStrength(GroundRobotName);
                    txtSignalGrdBas.Text = Convert.ToString(sig) + "/" + Convert.ToString(WSSCutOff);
                    // Each log line is "time/station<->robot/signal/x,y".
                    fWSS.WriteLine(gps.TimeStamp + "/" + ComStationName + "<->" + GroundRobotName + "/" +
                        Convert.ToString(sig) + "/" + gRobotXPos + "," + gRobotYPos);
                    fWSS.Flush();

                    sig = wss.GetSignalStrength(AerialRobotName);
                    txtSignalAirBas.Text = Convert.ToString(sig) + "/" + Convert.ToString(WSSCutOff);
                    // With no fix the aerial robot's line records "NO GPS FIX" instead of a
                    // computed position.
                    if (gps.Fix == 0)
                    {
                        fWSS.WriteLine(gps.TimeStamp + "/" + ComStationName + "<->" + AerialRobotName + "/" +
                            Convert.ToString(sig) + "/" + "NO GPS FIX");
                        fWSS.Flush();
                    }
                    else
                    {
                        fWSS.WriteLine(gps.TimeStamp + "/" + ComStationName + "<->" + AerialRobotName + "/" +
                            Convert.ToString(sig) + "/" + globalXPos + "," + globalYPos);
                        fWSS.Flush();
                    }
                }

            }

        }
        #endregion

        public void ProcessImageMSG(bool Valid)
        {
            try
            {
                // An invalid image leaves the previous picture on screen.
                if (Valid)
                    pBoxWebcam.Image = jpegImage;
                // "IOK" is written whether or not the image was valid; any exception is logged and
                // swallowed.
                wss.WriteLine("AirRobot", "IOK");
            }
            catch (Exception e)
            {
                Console.WriteLine("Caught an exception while processing the image msg: " + e.ToString());
            }
            
        }

        /// <summary>
        /// Returns the controls to their state before Connect and restores the "Connect" caption,
        /// which btnConnect_Click reads to choose its branch. The log writers stay open; the next
        /// Connect keeps writing to them.
        /// </summary>
        public void ProcessDisconnect()
        {
            txtLoc.Text = "0,0,0";
            txtRot.Text = "0,0,0";
            txtLocStation.Text = "0,0,0";
            txtRotStation.Text = "0,0,0";
            cBoxStartPoses.BeginUpdate();
            cBoxStartPoses.Items.Clear();
            cBoxStartPoses.Text = "";
            cBoxStartPoses.EndUpdate();
            cBoxStartPosesStation.BeginUpdate();
            cBoxStartPosesStation.Items.Clear();
            cBoxStartPosesStation.Text = "";
            cBoxStartPosesStation.EndUpdate();

            txtLoc.Enabled = false;
            txtRot.Enabled = false;
            txtLocStation.Enabled = false;
            txtRotStation.Enabled = false;
            btnSpawn.Enabled = false;
            cBoxStartPoses.Enabled = false;
            cBoxStartPosesStation.Enabled = false;
            cBoxRobot.Enabled = false;
            cBoxComStation.Enabled = false;

            cBoxSTA.BeginUpdate();
            cBoxSTA.Items.Clear();
            cBoxSTA.Text = "";
            cBoxSTA.EndUpdate();
            cBoxSTA.Enabled = false;
            txtSTAMSG.Enabled = false;
            txtSTAMSG.Text = "";

            cBoxMISSTA.BeginUpdate();
            cBoxMISSTA.Items.Clear();
            cBoxMISSTA.Text = "";
            cBoxMISSTA.EndUpdate();
            cBoxMISSTA.Enabled = false;
            txtMISSTAMSG.Enabled = false;
            txtMISSTAMSG.Text = "";

            cBoxGPS.BeginUpdate();
            cBoxGPS.Items.Clear();
            cBoxGPS.Text = "";
            cBoxGPS.EndUpdate();
            cBoxGPS.Enabled = false;
            txtGPSMSG.Enabled = false;
            txtGPSMSG.Text = "";

            cBoxMPName.BeginUpdate();
            cBoxMPName.Items.Clear();
            cBoxMPName.Text = "";
            cBoxMPName.EndUpdate();
            cBoxMPName.Enabled = false;
            cBoxMPLink.BeginUpdate();
            cBoxMPLink.Items.Clear();
            cBoxMPLink.Text = "";
            cBoxMPLink.EndUpdate();
            cBoxMPLink.Enabled = false;

            btnConnect.Text = "Connect";
            txtMachine.Enabled = true;
            txtGBPort.Enabled = true;
            txtISPort.Enabled = true;
            txtWSSPort.Enabled = true;
            btnConnect.Enabled = true;
        }

        //The call back function for picking a Joystick/GamePad from DirectX InputDevice
        private void cbJoystick_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Tag holds the controller sequence stored by ReplaceJoystickList; list entries
            // were added in the same enumeration order, so walking to the selected position finds
            // the matching controller.
            IEnumerable<gc.Controller> controllers = cbJoystick.Tag as IEnumerable<gc.Controller>;
            if (controllers != null)
            {
                if (cbJoystick.SelectedIndex < 0) return;
                int i = 0;
                foreach (gc.Controller controller in controllers)
                {
                    if (i == cbJoystick.SelectedIndex)
                    {
                        OnChangeJoystick change = new OnChangeJoystick(this);
                        change.Joystick = controller;
                        _eventsPort.Post(change);
                        break;
                    }
                    i++;
                }
            }
        }

        private void DriveControl_Load(object sender, EventArgs e)
        {
            // Shows the connection values read from the config file; the operator may edit them
            // before pressing Connect.
            txtMachine.Text = USARSimIP;
            txtGBPort.Text = USARSimPort.ToString();
            txtISPort.Text = ImgSrvPort.ToString();
            txtWSSPort.Text = wssPort.ToString();

            _eventsPort.Post(new OnLoad(this));
        }

        private void DriveControl_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only posts the event; CloseForm is a separate public method this handler does not
            // call.
            _eventsPort.Post(new OnClosed(this));
        }

        public void ReplaceJoystickList(IEnumerable<gc.Controller> controllers)
        {
            cbJoystick.BeginUpdate();
            try
            {
                cbJoystick.Items.Clear();
                foreach (gc.Controller controller in controllers)
                {
                    // Items.Add returns the new entry's index, so the controller flagged Current
                    // is selected.
                    int i = cbJoystick.Items.Add(controller.InstanceName);
                    if (controller.Current)
                    {
                        cbJoystick.SelectedIndex = i;
                    }
                }
                cbJoystick.Tag = controllers;
            }
            finally
            {
                cbJoystick.EndUpdate();
            }
        }

        /* Play with the xBox Controller */
        public void UpdateJoystickAxes(gc.Axes axes)
        {
            // Y and Rz are negated so pushing a stick up gives a positive value.
            int x = axes.X;
            int y = -axes.Y;
            int rx = axes.Z;
            int ry = -axes.Rz;


            lblLJoy.Text = x.ToString() + "," + y.ToString();
            lblRJoy.Text = rx.ToString() + "," + ry.ToString();
            DrawJoystick(x, y, picLJoystick);
            DrawJoystick(rx, ry, picRJoystick);

            // Once connected and spawned, every axis update sends one "ADR" line with four values:
            // left Y, right Y, right X, then left X, each divided by 10 and scaled by the throttle
            // percentage. Example: left stick full up (y = 1000) at throttle 75 gives 1000 / 10 ×
            // 0.75 = 75, so the line is "ADR 75 0 0 0 true " when the other axes are 0.
            if (btnConnect.Text.CompareTo("Disconnect") == 0 && !btnSpawn.Enabled)
            {
                float x1, y1, x2, y2;
                x1 = Convert.ToSingle(y) / 10;
                y1 = Convert.ToSingle(ry) / 10;
                x2 = Convert.ToSingle(rx) / 10;
                y2 = Convert.ToSingle(x) / 10;


                x1 *= Convert.ToSingle(throttle.Value) / 100;
                y1 *= Convert.ToSingle(throttle.Value) / 100;
                x2 *= Convert.ToSingle(throttle.Value) / 100;
                y2 *= Convert.ToSingle(throttle.Value) / 100;

                string msg = "ADR " + x1.ToString() + " " + y1.ToString() + " " + x2.ToString() + " " + y2.ToString() + " " + "true ";

                wss.WriteLine("AirRobot", msg);
            }
        }

        public void UpdateJoystickButtons(gc.Buttons buttons)
        {
            // A button list with at least one entry is shown as X for pressed and O for released.
            if (buttons.Pressed != null && buttons.Pressed.Count > 0)
            {
                string[] items = buttons.Pressed.ConvertAll<string>(
                    delegate(bool button) { return button ? "X" : "O"; }
                ).ToArray();
                lblButtons.Text = string.Join(" ", items);

                if (btnConnect.Text.CompareTo("Disconnect") == 0 && !btnSpawn.Enabled)
                {
                    // The tests form an else-if chain, so one call acts on the first matching
                    // button only, reading indices up to 11. Buttons 1 and 3 step the selected
                    // link's desired value by 0.1 down or up from its current value.
                    if (buttons.Pressed[1] || buttons.Pressed[3])
                    {
                        lock (misStatusLock)
                        {
                            List<LinkProperty> list = new List<LinkProperty>();
                            LinkProperty newLink = new LinkProperty();
                            newLink.ID = misStatus[cBoxMPName.SelectedIndex].Link[cBoxMPLink.SelectedIndex].ID;
                            if (buttons.Pressed[1]) newLink.DesiredVal = misStatus[cBoxMPName.SelectedIndex].Link[cBoxMPLink.SelectedIndex].CurrVal - 0.1f;
                            else newLink.DesiredVal = misStatus[cBoxMPName.SelectedIndex].Link[cBoxMPLink.SelectedIndex].CurrVal + 0.1f;
                            newLink.DesiredOrder = 0;
                            list.Add(newLink);
                            // Sent as "MIS name 1 id value order "; the literal 1 precedes the
                            // single link's three fields.
                            string s = "MIS " + misStatus[cBoxMPName.SelectedIndex].Name + " " + "1 " + newLink.ID + " " + newLink.DesiredVal + " " + newLink.DesiredOrder + " ";
                            wss.WriteLine("AirRobot", s);
                        }
                    }
                    else if (buttons.Pressed[4])
                    {
                        // Index arithmetic wraps in both directions: with 3 packages, forward from
                        // 2 gives 0 and back from 0 gives (0 - 1 + 3) % 3 = 2; setting the index
                        // rebuilds the link list through its handler.
                        cBoxMPName.SelectedIndex = (cBoxMPName.SelectedIndex + 1) % cBoxMPName.Items.Count;
                        // The status list follows so the shown values belong to the package being
                        // moved.
                        cBoxMISSTA.SelectedIndex = cBoxMPName.SelectedIndex;
                    }
                    else if (buttons.Pressed[6])
                    {
                        cBoxMPName.SelectedIndex = (cBoxMPName.SelectedIndex - 1 + cBoxMPName.Items.Count) % cBoxMPName.Items.Count;
                        cBoxMISSTA.SelectedIndex = cBoxMPName.SelectedIndex;
                    }
                    else if (buttons.Pressed[5])
                    {
                        // Buttons 5 and 7 step through the selected package's links with the same
                        // wrap-around.
                        cBoxMPLink.SelectedIndex = (cBoxMPLink.SelectedIndex + 1) % cBoxMPLink.Items.Count;
                    }
                    else if (buttons.Pressed[7])
                    {
                        cBoxMPLink.SelectedIndex = (cBoxMPLink.SelectedIndex - 1 + cBoxMPLink.Items.Count) % cBoxMPLink.Items.Count;
                    }
                    else if (buttons.Pressed[10] || buttons.Pressed[11])
                    {
                        /* Activate Way Point Setter */
                        RoboCupGUIState NewWayPoint = new RoboCupGUIState();

                        // Buttons 10 or 11 send a waypoint at the current GPS-derived position;
                        // only the time stamp is read under gpsLock.
                        lock (gpsLock)
                        {
                            NewWayPoint.TimeStamp = gps.TimeStamp;
                        }
                        NewWayPoint.xPos = globalXPos;
                        NewWayPoint.yPos = globalYPos;

                        _state = NewWayPoint; // For future display in the map

                        _mainPort.Post(new WAYPOINT_CMD(NewWayPoint));
                    }
                }
            }
        }

        /// <summary>
        /// Redraws a shaded ball with two curves that bend with the stick: a horizontal curve bows
        /// up for positive y and down for negative, a vertical curve bows right for positive x and
        /// left for negative, and zero gives straight lines.
        /// </summary>
        private void DrawJoystick(int x, int y, PictureBox picJoystick)
        {
            Bitmap bmJoy;
            Graphics grJoy;

            bmJoy = new Bitmap(picJoystick.Width, picJoystick.Height);
            grJoy = Graphics.FromImage(bmJoy);

            int maxX = bmJoy.Width - 1;
            int maxY = bmJoy.Height - 1;

            grJoy.Clear(Color.Transparent);

            grJoy.SmoothingMode = SmoothingMode.HighQuality;

            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(0, 0, maxX, maxY);

            PathGradientBrush brush = new PathGradientBrush(path);

            brush.CenterPoint = new PointF(maxX / 3f, maxY / 3f);

            brush.CenterColor = Color.White;
            brush.SurroundColors =
                new Color[] { Color.LightGray };
            grJoy.FillPath(brush, path);
            grJoy.DrawPath(Pens.Black, path);

            int tempy;
            // Scales a value to half the picture's size; for a 49-pixel box (maxY 48) and y =
            // 1000, 1000 × 48 / 2200 = 21 pixels of bow.
            tempy = y * maxY / 2200;
            if (tempy > 0)
            {
                // Start angle 180 with sweep 180 draws the upper half of the ellipse, so the curve
                // bulges upward.
                grJoy.DrawArc(Pens.Black, 0, maxY / 2 - tempy, maxX, 2 * tempy, 180, 180);
            }
            else if (tempy == 0)
            {
                grJoy.DrawLine(Pens.Black, 0, maxY / 2, maxX, maxY / 2);
            }
            else
            {
                grJoy.DrawArc(Pens.Black, 0, maxY / 2 + tempy, maxX, -2 * tempy, 0, 180);
            }

            tempy = x * maxX / 2200;
            if (tempy > 0)
            {
                // Start angle 270 with sweep 180 draws the right half, so the curve bulges
                // rightward.
                grJoy.DrawArc(Pens.Black, maxX / 2 - tempy, 0, 2 * tempy, maxY, 270, 180);
            }
            else if (tempy == 0)
            {
                grJoy.DrawLine(Pens.Black, maxX / 2, 0, maxX / 2, maxY);
            }
            else
            {
                grJoy.DrawArc(Pens.Black, maxX / 2 + tempy, 0, -2 * tempy, maxY, 90, 180);
            }

            grJoy.Dispose(); path.Dispose(); brush.Dispose();
            // The new bitmap is shown before the old one is disposed, so the box never holds a
            // disposed image and old bitmaps do not pile up.
            Image previous = picJoystick.Image;
            picJoystick.Image = bmJoy;
            if (previous != null) previous.Dispose();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // The caption picks the branch: "Connect" opens the logs and posts CONNECT_CMD,
            // anything else posts DISCONNECT_CMD.
            if (btnConnect.Text.CompareTo("Connect") == 0)
            {
                /* Initial Writers */
                if (fVictims == null)   // once: a connection again after a disconnect goes on writing the same files
                {
                // StreamWriter does not create folders, so RoboCup/ must exist in the working
                // directory; each file is truncated when it is created here.
                fVictims = new StreamWriter(@"RoboCup/Victim_Locations.txt");
                fPath = new StreamWriter(@"RoboCup/AirRobotPath.txt");
                fGroundPath = new StreamWriter(@"RoboCup/GroundRobotPath.txt");
                fWSS = new StreamWriter(@"RoboCup/WSS.txt");
                fIniPose = new StreamWriter(@"RoboCup/INIPOSE.txt");
                fVictimInfo = new StreamWriter(@"RoboCup/Victim_Information.txt");
                fMIF = new StreamWriter(@"RoboCup/Grouping.mif");
                fMID = new StreamWriter(@"RoboCup/Grouping.mid");
                }

                // Port texts that are not integers make Convert.ToInt32 throw here, after the
                // writers have been opened and before anything is posted.
                _mainPort.Post(new CONNECT_CMD(txtMachine.Text, Convert.ToInt32(txtGBPort.Text),
                    Convert.ToInt32(txtISPort.Text), Convert.ToInt32(txtWSSPort.Text)));

                // Connect stays disabled until ProcessStartPosesMSG re-enables it with the
                // "Disconnect" caption.
                btnConnect.Enabled = false;
                txtMachine.Enabled = false;
                txtGBPort.Enabled = false;
                txtISPort.Enabled = false;
                txtWSSPort.Enabled = false;
            }
            else
            {
                _mainPort.Post(new DISCONNECT_CMD());
                // Re-enabled by ProcessDisconnect.
                btnConnect.Enabled = false;
            }
        }

        private void picLJoystick_MouseLeave(object sender, EventArgs e)
        {
            // Fresh default button and axis objects go through the normal update path, so
            // releasing the mouse also redraws the stick and, when connected, sends an "ADR" line.
            UpdateJoystickButtons(new gc.Buttons());
            UpdateJoystickAxes(new gc.Axes());
        }

        private void picLJoystick_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The pointer is clamped to the box and mapped to -1000..1000: in a 49-pixel box,
                // 0 gives -1000, 49 gives 1000 and 24 gives 48000 / 49 - 1000 = -21.
                int x = Math.Min(picLJoystick.Width, Math.Max(e.X, 0));
                int y = Math.Min(picLJoystick.Height, Math.Max(e.Y, 0));
                x = x * 2000 / picLJoystick.Width - 1000;
                y = y * 2000 / picLJoystick.Height - 1000;

                gc.Axes axes = new gc.Axes();
                axes.X = x;
                axes.Y = y;
                UpdateJoystickAxes(axes);
            }
        }

        private void picLJoystick_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button is handled exactly like leaving the box.
            picLJoystick_MouseLeave(sender, e);
        }

        private void picRJoystick_MouseLeave(object sender, EventArgs e)
        {
            UpdateJoystickButtons(new gc.Buttons());
            UpdateJoystickAxes(new gc.Axes());
        }

        private void picRJoystick_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int x = Math.Min(picLJoystick.Width, Math.Max(e.X, 0));
                int y = Math.Min(picLJoystick.Height, Math.Max(e.Y, 0));
                x = x * 2000 / picLJoystick.Width - 1000;
                y = y * 2000 / picLJoystick.Height - 1000;

                gc.Axes axes = new gc.Axes();
                // The same scaling fills the right-stick axes, which UpdateJoystickAxes maps to
                // the second and third "ADR" values.
                axes.Z = x;     // track Right-stick L-R (x-axis)
                axes.Rz = y;    // track Right-stick U-D (y-axis)
                UpdateJoystickAxes(axes);
            }
        }

        private void picRJoystick_MouseUp(object sender, MouseEventArgs e)
        {
            picRJoystick_MouseLeave(sender, e);
        }

        public void PerformedRoundTrip(bool roundTrip)
        {
            string p = roundTrip ? "Remote Drive Control" : "Remote Drive Control - Connection Down";
            // The title is assigned only when it differs from the current one.
            if (this.Text != p)
            {
                this.Text = p;
            }
        }

        private void throttle_Scroll(object sender, EventArgs e)
        {
            // Only the label changes here; UpdateJoystickAxes reads throttle.Value directly on
            // every update.
            if (throttle.Value == 100)
                throttleLbl.Text = throttle.Value.ToString() + " %";
            else
                throttleLbl.Text = " " + throttle.Value.ToString() + " %";
        }

        private void cBoxStartPoses_SelectedIndexChanged(object sender, EventArgs e)
        {
            string start="",rot="";
            string item = cBoxStartPoses.Text;
            // Parses the "n: name" prefix written by ProcessStartPosesMSG; "3: Name" gives index
            // 2.
            int index = Convert.ToInt32(item.Substring(0, item.IndexOf(":", 0)))-1;

            lock (startPoseLock)
            {
                // Poses are shown as "x,y,z" text, the same form btnSpawn_Click parses and
                // INIT_CMD carries.
                start = startPoses[index].xPos + "," + startPoses[index].yPos + "," + startPoses[index].zPos;
                rot = startPoses[index].xRot + "," + startPoses[index].yRot + "," + startPoses[index].zRot;
            }

            txtLoc.Text = start;
            txtRot.Text = rot;
        }

        private void btnSpawn_Click(object sender, EventArgs e)
        {
            // Only the com station is spawned directly; the aerial robot follows from
            // ProcessInitializedMSG.
            if (cBoxComStation.Checked) _mainPort.Post(new INIT_CMD("ComStation", ComStationName, txtLocStation.Text, txtRotStation.Text));
            // The first map fetch happens one interval (5000 ms) after Spawn.
            xmlTimer.Enabled = true;

            string temp = txtLoc.Text;
            // Takes the first two comma-separated numbers of the location: "12.5,-3,1.8" has
            // commas at 4 and 7, giving "12.5" and the substring from 5 of length 2, "-3"; a
            // location with fewer than two commas makes Substring throw.
            startPoseX = Convert.ToSingle(temp.Substring(0, temp.IndexOf(",")));
            startPoseY = Convert.ToSingle(temp.Substring(temp.IndexOf(",") + 1,
                temp.IndexOf(",", temp.IndexOf(",") + 1) - temp.IndexOf(",") - 1));
        }

        private void cBoxMPName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the link list from the selected package's link IDs and selects the first,
            // so the package is expected to have at least one link.
            if (!cBoxMPLink.Enabled) cBoxMPLink.Enabled = true;
            cBoxMPLink.BeginUpdate();
            cBoxMPLink.Items.Clear();
            cBoxMPLink.Text = "";
            lock (misStatusLock)
            {
                for (int i = 0; i < misStatus[cBoxMPName.SelectedIndex].Link.Count; i++)
                {
                    cBoxMPLink.Items.Add(misStatus[cBoxMPName.SelectedIndex].Link[i].ID.ToString());
                }
            }
            cBoxMPLink.SelectedIndex = 0;
            cBoxMPLink.EndUpdate();
        }

        private void xmlTimer_Tick(object sender, EventArgs e)
        {

            /* Read MOAST Status Message (AirRobot GroundTruth) */
            /* Designed to try...catch to print out error message */
            try
            {
                // Every 5 seconds fetches the ground-truth XML over HTTP, draws its cells and the
                // victim marks into the persistent map, overlays the current ground-truth and GPS
                // positions on a copy, applies the zoom and keeps the scroll position. Any
                // exception, including a failed fetch, is logged and the tick is skipped.
                float xPos, yPos, val, zPos = 0;
                double xLow, yLow;
                int Row, Col;
                int tHeight = 0, tWidth = 0, tVScroll = 0, tHScroll = 0;
                string pos;
                bool Map = false;
                SolidBrush bReal = new SolidBrush(Color.FromArgb(0, 0, 0));

                XmlDocument MOAST = new XmlDocument();
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                // The same reader settings as ReadConfigFile, so the fetched document cannot pull
                // in external entities.
                using (XmlReader reader = XmlReader.Create("http://" + MOASTIP + ":" + MOASTPort + "/clock_buf.xml", settings))
                {
                    MOAST.Load(reader);
                }
                xLow = Convert.ToSingle(((XmlElement)MOAST.GetElementsByTagName("xLow")[0]).InnerText);
                yLow = Convert.ToSingle(((XmlElement)MOAST.GetElementsByTagName("yLow")[0]).InnerText);
                // Replaced every tick, so every later pixel conversion, including CloseForm and
                // map clicks, uses the latest value.
                resolution = Convert.ToSingle(((XmlElement)MOAST.GetElementsByTagName("resolution")[0]).InnerText);

                #region Initial Readings
                if (!gotInitialPose)
                {
                    // The first successful tick fixes the map origin; cell (500, 500) stands for
                    // this pose from then on.
                    XPosInitial = Convert.ToSingle(((XmlElement)MOAST.GetElementsByTagName("XPosition")[0]).InnerText);
                    YPosInitial = Convert.ToSingle(((XmlElement)MOAST.GetElementsByTagName("YPosition")[0]).InnerText);
                    fIniPose.WriteLine(XPosInitial + "," + YPosInitial);
                    // INIPOSE.txt gets exactly this one line and is closed straight away.
                    fIniPose.Close();

                    // Search for Minimum X and Y
                    float XMin = -499 * resolution + YPosInitial;
                    float YMin = -499 * resolution + XPosInitial;
                    float XMax = 501 * resolution + YPosInitial;
                    float YMax = 501 * resolution + XPosInitial;

                    // The header's bounds put the Y range first (YPosInitial ± about 500 cells)
                    // and the X range second, matching the turned TIFFs; with YPosInitial 20 and
                    // resolution 0.1 the first bound runs from -29.9 to 70.1. Grouping points are
                    // therefore written "Y X".
                    fMIF.WriteLine("Version 450");
                    fMIF.Flush();
                    fMIF.WriteLine("Charset \"Neutral\"");
                    fMIF.Flush();
                    fMIF.WriteLine("Delimiter \",\"");
                    fMIF.Flush();
                    fMIF.WriteLine("CoordSys NonEarth Units \"m\" Bounds (" + XMin + ", " + YMin + ") (" + XMax + ", " + YMax + ")");
                    fMIF.Flush();
                    fMIF.WriteLine("Columns 2");
                    fMIF.Flush();
                    fMIF.WriteLine("  ID integer");
                    fMIF.Flush();
                    fMIF.WriteLine("  Feature_Type char(254)");
                    fMIF.Flush();
                    fMIF.WriteLine("Data");
                    fMIF.Flush();
                    fMIF.WriteLine();
                    fMIF.Flush();
                    // Set last, so the initial pose and the header are written only once per form.
                    gotInitialPose = true;
                }
                #endregion                

                #region Process AirRobot GroundTruth
                XmlNodeList nodeList = MOAST.GetElementsByTagName("map");
                foreach (xml.XmlNode node in nodeList)
                {
                    xml.XmlElement elem = (xml.XmlElement)node;

                    // Each "map" element has a "val" child and a "pos" attribute of the form
                    // "x,y".
                    val = Convert.ToSingle(elem.GetElementsByTagName("val")[0].InnerText);
                    pos = elem.Attributes["pos"].InnerText;
                    xPos = Convert.ToSingle(pos.Substring(0, pos.IndexOf(",")));    //From 0 to the first ,
                    yPos = Convert.ToSingle(pos.Substring(pos.IndexOf(",") + 1, pos.Length - 1 - pos.IndexOf(",")));   //From the first , to the end of string

                    Row = (int)Math.Round((xPos - XPosInitial) / resolution) + 500;
                    Col = (int)Math.Round((yPos - YPosInitial) / resolution) + 500;

                    // Values below 0.5 are painted green and all others black, one pixel per cell.
                    if (val < 0.5)
                        bReal.Color = Color.FromArgb(0, 255, 0);
                    else
                        bReal.Color = Color.FromArgb(0, 0, 0);


                    gMap.FillRectangle(bReal, Row, Col, 1, 1);
                }


                bReal.Color = Color.FromArgb(255, 0, 0);
                // Victim squares go into bmpMap itself, so they stay on the map and appear in the
                // mapTimer snapshots.
                for (int i = 0; i < Victims.Count; i++)
                {
                    gMap.FillRectangle(bReal, Victims[i].Row - 1, Victims[i].Col - 1, 3, 3);
                }

                // The robot markers are drawn on this copy only, so they move each tick instead of
                // leaving a trail.
                Image imgTemp = new Bitmap(bmpMap, bmpMap.Width, bmpMap.Height);
                Bitmap bmp;

                bmp = new Bitmap(imgTemp);
                Graphics gTemp = Graphics.FromImage(bmp);

                xPos = Convert.ToSingle(((XmlElement)MOAST.GetElementsByTagName("XPosition")[0]).InnerText);
                yPos = Convert.ToSingle(((XmlElement)MOAST.GetElementsByTagName("YPosition")[0]).InnerText);
                zPos = Convert.ToSingle(((XmlElement)MOAST.GetElementsByTagName("ZPosition")[0]).InnerText);

                // Kept for the signal-strength log in ProcessGPSMSG; each tick also adds one line
                // to the ground path log.
                gRobotXPos = xPos; gRobotYPos = yPos;
                fGroundPath.WriteLine(xPos + "," + yPos); fGroundPath.Flush();

                if (!cBoxZom.Enabled)
                {
                    // The first successful tick selects 100% and enables the zoom list, which also
                    // unlocks signal-strength logging in ProcessGPSMSG.
                    cBoxZom.SelectedIndex = cBoxZom.FindString("100%");
                    cBoxZom.Enabled = true;
                }

                Row = (int)Math.Round((xPos - XPosInitial) / resolution) + 500;
                Col = (int)Math.Round((yPos - YPosInitial) / resolution) + 500;

                bReal.Color = Color.FromArgb(0, 255, 255);
                gTemp.FillRectangle(bReal, Row - 1, Col - 1, 3, 3);

                // The GPS-derived marker appears only after the first GPS message has enabled its
                // controls.
                if (cBoxGPS.Enabled && txtGPSMSG.Enabled)
                {
                    Row = (int)Math.Round((globalXPos - XPosInitial) / resolution) + 500;
                    Col = (int)Math.Round((globalYPos - YPosInitial) / resolution) + 500;

                    bReal.Color = Color.FromArgb(255, 0, 255);
                    gTemp.FillRectangle(bReal, Row - 1, Col - 1, 3, 3);
                }
                #endregion


                #region Zooming in/out
                string realRatio;
                float ratio;
                realRatio = cBoxZom.Items[cBoxZom.SelectedIndex].ToString();
                // "300%" gives 300 / 100 = 3 in integer arithmetic; the listed zooms are whole
                // multiples of 100, so the ratios are exact.
                ratio = Convert.ToInt32(realRatio.Substring(0, realRatio.Length - 1)) / 100;

                Image temp;
                temp = new Bitmap(bmp, (int)(bmp.Width * ratio), (int)(bmp.Height * ratio));
                gTemp.Dispose(); bmp.Dispose(); imgTemp.Dispose(); bReal.Dispose();

                // On the first tick the map box is disabled, so the short-circuit skips reading
                // its still-empty image; later, a new size in both dimensions means the zoom
                // changed and the old size and scroll values are saved.
                if (pBoxMap.Enabled && pBoxMap.Image.Width != temp.Width && pBoxMap.Image.Height != temp.Height)
                {
                    Map = true;
                    tHeight = pBoxMap.Image.Height;
                    tWidth = pBoxMap.Image.Width;
                    tVScroll = pBoxMap.vScrollBar1.Value;
                    tHScroll = pBoxMap.hScrollBar1.Value;
                }

                Image previous = pBoxMap.Image;
                pBoxMap.Image = temp;
                if (previous != null) previous.Dispose();

                // The first tick enables the map and starts mapTimer.
                if (!pBoxMap.Enabled)
                {
                    mapTimer.Enabled = true;
                    pBoxMap.Enabled = true;
                }

                if (Map)
                {
                    // Scroll values are rescaled by the ratio of scrollable extents: at scroll
                    // 262, going from 1001 to 3003 pixels gives 262 × (3003 - 477) / (1001 - 477)
                    // = 1263.
                    pBoxMap.vScrollBar1.Value = (int)(tVScroll * ((float)(pBoxMap.Image.Height - 477) / (float)(tHeight - 477)));
                    pBoxMap.hScrollBar1.Value = (int)(tHScroll * ((float)(pBoxMap.Image.Width - 477) / (float)(tWidth - 477)));
                    pBoxMap.OffsetY = pBoxMap.vScrollBar1.Value;
                    pBoxMap.OffsetX = pBoxMap.hScrollBar1.Value;

                }
                #endregion
            }
            catch (Exception e2)
            {
                Console.WriteLine("Caught Exception inside XML Timer: " + e2.ToString());
            }
        }

        private void pBoxMap_Click(object sender, EventArgs e)
        {
            // Undoes the zoom and scroll, then the cell formula: at 200% with OffsetX 300 and a
            // click at X 150, row = 450 / 2 = 225 and x = (225 - 500) × 0.1 + XPosInitial =
            // XPosInitial - 27.5.
            MouseEventArgs mouse = (MouseEventArgs)e;
            string realRatio;
            float ratio;
            realRatio = cBoxZom.Items[cBoxZom.SelectedIndex].ToString();
            ratio = Convert.ToInt32(realRatio.Substring(0, realRatio.Length - 1)) / 100;

            int row = (int)((pBoxMap.OffsetX + mouse.X) / ratio);
            int col = (int)((pBoxMap.OffsetY + mouse.Y) / ratio);

            float xPos = (row - 500) * resolution + XPosInitial;
            float yPos = (col - 500) * resolution + YPosInitial;

            Console.WriteLine("You have been clicked at: " + row + "," + col + "/" + xPos + "," + yPos);

            // While btnStartGrouping is enabled (grouping not active) a left click sends a
            // waypoint and a right click marks a victim; during grouping every click adds a
            // grouping point.
            if (btnStartGrouping.Enabled)
            {
                if (mouse.Button.ToString().CompareTo("Left") == 0)
                {
                    RoboCupGUIState NewWayPoint = new RoboCupGUIState();
                    // Numbering continues from the last waypoint, including those sent from
                    // joystick buttons 10 and 11.
                    NewWayPoint.TimeStamp = _state.TimeStamp + 1;
                    NewWayPoint.xPos = xPos;
                    NewWayPoint.yPos = yPos;

                    _state = NewWayPoint; // For future display in the map

                    _mainPort.Post(new WAYPOINT_CMD(NewWayPoint));
                }
                else if (mouse.Button.ToString().CompareTo("Right") == 0)
                {
                    /* Put Red Mark For Victims */
                    SolidBrush sBrush = new SolidBrush(Color.FromArgb(255, 0, 0));
                    sBrush.Color = Color.Transparent;

                    // The mark is drawn at the next xmlTimer tick from Victims; the position is
                    // logged at once.
                    VictimLoc vLoc = new VictimLoc();
                    vLoc.Row = row;
                    vLoc.Col = col;
                    vLoc.xPos = xPos;
                    vLoc.yPos = yPos;
                    Victims.Add(vLoc);

                    fVictims.WriteLine(xPos + "," + yPos);
                    fVictims.Flush();
                }
            }
            else
            {
                Point gp = new Point();
                gp.X = xPos; gp.Y = yPos;
                GroupingPoints.Add(gp);
                txtPointsClicked.Text = Convert.ToString(GroupingPoints.Count);
            }
        }

        private void mapTimer_Tick(object sender, EventArgs e)
        {
            mapNum++;
            // Every 30 seconds saves the current map, without robot markers, as a numbered TIFF
            // with a world file laid out like the ones CloseForm writes.
            StreamWriter sGMap = new StreamWriter(@"RoboCup/Map" + mapNum + ".tfw");
            Image img = new Bitmap(bmpMap, bmpMap.Width, bmpMap.Height);
            img.RotateFlip(RotateFlipType.Rotate270FlipNone);
            img.Save(@"RoboCup/Map" + mapNum + ".tif", System.Drawing.Imaging.ImageFormat.Tiff);
            img.Dispose();
            sGMap.WriteLine(resolution);
            sGMap.WriteLine("0");
            sGMap.WriteLine("0");
            sGMap.WriteLine(-resolution);
            sGMap.WriteLine(Convert.ToString(-(499 * resolution) + YPosInitial));
            sGMap.WriteLine(Convert.ToString((501 * resolution) + XPosInitial));
            sGMap.Flush();
            sGMap.Close();
        }

        private void cBoxStartPosesStation_SelectedIndexChanged(object sender, EventArgs e)
        {
            string start = "", rot = "";
            string item = cBoxStartPosesStation.Text;
            // The same parsing as cBoxStartPoses_SelectedIndexChanged, applied to the com
            // station's boxes.
            int index = Convert.ToInt32(item.Substring(0, item.IndexOf(":", 0))) - 1;

            lock (startPoseLock)
            {
                start = startPoses[index].xPos + "," + startPoses[index].yPos + "," + startPoses[index].zPos;
                rot = startPoses[index].xRot + "," + startPoses[index].yRot + "," + startPoses[index].zRot;
            }

            txtLocStation.Text = start;
            txtRotStation.Text = rot;
        }

        private void btnPicture_Click(object sender, EventArgs e)
        {
            if (pBoxWebcam.Image == null) return;   // no camera image yet
            // Saved under the next victim number; pressing again before marking that victim
            // overwrites the same file.
            pBoxWebcam.Image.Save(@"RoboCup/Victim" + (Victims.Count+1) + ".jpeg", System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        private void btnAirRobot_Click(object sender, EventArgs e)
        {
            if (btnConnect.Text.CompareTo("Disconnect") == 0 && !btnSpawn.Enabled)
            {
                // Both camera buttons write a "CAC" line on the "AirRobot" link and differ only in
                // the robot name.
                string s = "CAC " + AerialRobotName + " Camera " + USARSimIP + " ";
                wss.WriteLine("AirRobot", s);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (btnConnect.Text.CompareTo("Disconnect") == 0 && !btnSpawn.Enabled)
            {
                string s = "CAC " + GroundRobotName + " Camera " + USARSimIP + " ";
                wss.WriteLine("AirRobot", s);
            }
        }

        private void btnVictimInfo_Click(object sender, EventArgs e)
        {
            // Uses the same next-victim number as btnPicture_Click, so text sent before the right
            // click belongs to the victim about to be marked.
            fVictimInfo.WriteLine("Victim" + (Victims.Count + 1) + ": " + txtVictInfo.Text);
            fVictimInfo.Flush();
            txtVictInfo.Text = "";
        }

        private void btnStartGrouping_Click(object sender, EventArgs e)
        {
            // Disabling btnStartGrouping is the mode flag pBoxMap_Click reads, so map clicks now
            // collect points; the first category is preselected.
            txtPointsClicked.Text = "0";
            lBoxGrouping.SelectedIndex = 0;

            btnStartGrouping.Enabled = false;
            btnStopGrouping.Enabled = true;
            lBoxGrouping.Enabled = true;
            txtPointsClicked.Enabled = true;
        }

        private void btnStopGrouping_Click(object sender, EventArgs e)
        {
            /* Record the points clicked in MIF/MID Format */            
            if (GroupingPoints.Count > 2)
            {
                // More than two points become a region: the point count, then one "Y X" line per
                // point in click order.
                fMIF.WriteLine("REGION 1");
                fMIF.Flush();
                fMIF.WriteLine(GroupingPoints.Count);
                fMIF.Flush();
                for (int i = 0; i < GroupingPoints.Count; i++)
                {
                    fMIF.WriteLine(GroupingPoints[i].Y + " " + GroupingPoints[i].X);
                    fMIF.Flush();
                }
            }
            else if (GroupingPoints.Count == 2)
            {
                // Exactly two points become a rectangle with the two clicks as opposite corners.
                fMIF.WriteLine("RECT " + GroupingPoints[0].Y + " " + GroupingPoints[0].X + " " + GroupingPoints[1].Y + " " + GroupingPoints[1].X);
                fMIF.Flush();
            }

            /* Record the victim type as well */
            if (GroupingPoints.Count < 2)
                Console.WriteLine("A group needs two points or more");
            else if (lBoxGrouping.Items[lBoxGrouping.SelectedIndex].ToString().CompareTo("Fence/Blockade") == 0)
                GroupFence();
            else if (lBoxGrouping.Items[lBoxGrouping.SelectedIndex].ToString().CompareTo("Wall") == 0)
                GroupWall();
            else if (lBoxGrouping.Items[lBoxGrouping.SelectedIndex].ToString().CompareTo("Vehicle") == 0)
                GroupVehicle();
            else if (lBoxGrouping.Items[lBoxGrouping.SelectedIndex].ToString().CompareTo("Fire") == 0)
                GroupFire();
            else if (lBoxGrouping.Items[lBoxGrouping.SelectedIndex].ToString().CompareTo("Building") == 0)
                GroupBuilding();
            else if (lBoxGrouping.Items[lBoxGrouping.SelectedIndex].ToString().CompareTo("Debris") == 0)
                GroupDebris();

                      // Written whatever the point count; the style lines and the data row are
                      // written only for two points or more, which keeps the objects and their
                      // data rows in step.
                      fMIF.WriteLine();
                      fMIF.Flush();

            // Points are cleared and the controls reset even when nothing was recorded.
            GroupingPoints.Clear();
            lBoxGrouping.Enabled = false;
            txtPointsClicked.Enabled = false;
            btnStopGrouping.Enabled = false;
            btnStartGrouping.Enabled = true;
        }

        public void GroupFence()
        {
            Color c = Color.DarkCyan;
            // Packs the colour as R × 65536 + G × 256 + B; Color.Red, for example, gives 255 ×
            // 65536 = 16711680.
            int color = c.R * 65536 + c.G * 256 + c.B;
            // The pen and brush lines style the object just written by btnStopGrouping_Click; the
            // data row gets the next GroupedObjects ID and the category name in quotes.
            fMIF.WriteLine("  PEN (1, 66, " + color + ")");
            fMIF.Flush();
            fMIF.WriteLine("  BRUSH (7, " + color + ")");
            fMIF.Flush();

            fMID.WriteLine(++GroupedObjects + "," + "\"" + "Fence" + "\"");
            fMID.Flush();
        }

        public void GroupWall()
        {
            Color c = Color.LightBlue;
            // Same layout as GroupFence, with brush pattern 4 and a light blue colour.
            int color = c.R * 65536 + c.G * 256 + c.B;
            fMIF.WriteLine("  PEN (1, 66, " + color + ")");
            fMIF.Flush();
            fMIF.WriteLine("  BRUSH (4, " + color + ")");
            fMIF.Flush();

            fMID.WriteLine(++GroupedObjects + "," + "\"" + "Wall" + "\"");
            fMID.Flush();
        }

        public void GroupVehicle()
        {
            Color c = Color.Green;
            // Same layout, brush pattern 5.
            int color = c.R * 65536 + c.G * 256 + c.B;
            fMIF.WriteLine("  PEN (1, 66, " + color + ")");
            fMIF.Flush();
            fMIF.WriteLine("  BRUSH (5, " + color + ")");
            fMIF.Flush();

            fMID.WriteLine(++GroupedObjects + "," + "\"" + "Vehicle" + "\"");
            fMID.Flush();
        }

        public void GroupFire()
        {
            Color c = Color.Red;
            // Same layout, brush pattern 8.
            int color = c.R * 65536 + c.G * 256 + c.B;
            fMIF.WriteLine("  PEN (1, 66, " + color + ")");
            fMIF.Flush();
            fMIF.WriteLine("  BRUSH (8, " + color + ")");
            fMIF.Flush();

            fMID.WriteLine(++GroupedObjects + "," + "\"" + "Fire" + "\"");
            fMID.Flush();
        }

        public void GroupBuilding()
        {
            Color c = Color.DarkBlue;
            // Same layout as GroupWall's pattern 4, in dark blue.
            int color = c.R * 65536 + c.G * 256 + c.B;
            fMIF.WriteLine("  PEN (1, 66, " + color + ")");
            fMIF.Flush();
            fMIF.WriteLine("  BRUSH (4, " + color + ")");
            fMIF.Flush();

            fMID.WriteLine(++GroupedObjects + "," + "\"" + "Building" + "\"");
            fMID.Flush();
        }

        public void GroupDebris()
        {
            Color c = Color.Orange;
            // Same layout, brush pattern 8, in orange.
            int color = c.R * 65536 + c.G * 256 + c.B;
            fMIF.WriteLine("  PEN (1, 66, " + color + ")");
            fMIF.Flush();
            fMIF.WriteLine("  BRUSH (8, " + color + ")");
            fMIF.Flush();

            fMID.WriteLine(++GroupedObjects + "," + "\"" + "Debris" + "\"");
            fMID.Flush();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Owns the two timers, which Dispose releases through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox cbJoystick;
        private System.Windows.Forms.Label lblLJoy;
        private System.Windows.Forms.Label lblButtons;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TextBox txtMachine;
        private System.Windows.Forms.PictureBox picLJoystick;
        private System.Windows.Forms.TrackBar throttle;
        private System.Windows.Forms.Label throttleLbl;
        private System.Windows.Forms.TextBox txtRot;
        private System.Windows.Forms.Button btnSpawn;
        private System.Windows.Forms.TextBox txtLoc;
        private System.Windows.Forms.TextBox txtGBPort;
        private System.Windows.Forms.ComboBox cBoxStartPoses;
        private System.Windows.Forms.Label lblRJoy;
        private System.Windows.Forms.PictureBox picRJoystick;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtGPSMSG;
        private System.Windows.Forms.TextBox txtMISSTAMSG;
        private System.Windows.Forms.TextBox txtSTAMSG;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cBoxMPLink;
        private System.Windows.Forms.ComboBox cBoxMPName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtISPort;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.PictureBox pBoxWebcam;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox cBoxGPS;
        private System.Windows.Forms.ComboBox cBoxMISSTA;
        private System.Windows.Forms.ComboBox cBoxSTA;
        /// <summary>
        /// Starts disabled; btnSpawn_Click enables it.
        /// </summary>
        private System.Windows.Forms.Timer xmlTimer;
        private System.Windows.Forms.GroupBox groupBox7;
        /// <summary>
        /// Its scroll bars and OffsetX/OffsetY are read by xmlTimer_Tick and pBoxMap_Click to keep
        /// clicks and zoom aligned with map cells.
        /// </summary>
        private PictureBoxControl.UserPictureBox pBoxMap;
        private System.Windows.Forms.GroupBox gBoxZoom;
        /// <summary>
        /// Its entries must end in "%" with a number in front, as the zoom code strips the last
        /// character and parses the rest.
        /// </summary>
        private System.Windows.Forms.ComboBox cBoxZom;
        private System.Windows.Forms.TextBox txtWSSPort;
        private System.Windows.Forms.Timer mapTimer;
        private System.Windows.Forms.ComboBox cBoxStartPosesStation;
        private System.Windows.Forms.TextBox txtRotStation;
        private System.Windows.Forms.TextBox txtLocStation;
        private System.Windows.Forms.CheckBox cBoxComStation;
        private System.Windows.Forms.CheckBox cBoxRobot;
        private System.Windows.Forms.Button btnPicture;
        private System.Windows.Forms.TextBox txtSignalGrdBas;
        private System.Windows.Forms.Button btnAirRobot;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button btnVictimInfo;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtVictInfo;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox txtSignalAirBas;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Button btnStartGrouping;
        private System.Windows.Forms.Button btnStopGrouping;
        private System.Windows.Forms.TextBox txtPointsClicked;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Its entries must match the category strings compared in btnStopGrouping_Click.
        /// </summary>
        private System.Windows.Forms.ListBox lBoxGrouping;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. Values the code relies on are set here: xmlTimer ticks
        /// every 5000 ms and mapTimer every 30000 ms, both disabled until code enables them; the
        /// throttle starts at 75; the zoom and grouping lists receive their fixed entries; and most
        /// session controls start disabled until the matching Process*MSG method enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbJoystick = new System.Windows.Forms.ComboBox();
            this.lblLJoy = new System.Windows.Forms.Label();
            this.lblButtons = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cBoxMPLink = new System.Windows.Forms.ComboBox();
            this.cBoxMPName = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.picRJoystick = new System.Windows.Forms.PictureBox();
            this.lblRJoy = new System.Windows.Forms.Label();
            this.throttleLbl = new System.Windows.Forms.Label();
            this.throttle = new System.Windows.Forms.TrackBar();
            this.picLJoystick = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cBoxComStation = new System.Windows.Forms.CheckBox();
            this.cBoxRobot = new System.Windows.Forms.CheckBox();
            this.cBoxStartPosesStation = new System.Windows.Forms.ComboBox();
            this.txtRotStation = new System.Windows.Forms.TextBox();
            this.txtLocStation = new System.Windows.Forms.TextBox();
            this.txtWSSPort = new System.Windows.Forms.TextBox();
            this.btnSpawn = new System.Windows.Forms.Button();
            this.txtISPort = new System.Windows.Forms.TextBox();
            this.cBoxStartPoses = new System.Windows.Forms.ComboBox();
            this.txtGBPort = new System.Windows.Forms.TextBox();
            this.txtRot = new System.Windows.Forms.TextBox();
            this.txtLoc = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.txtMachine = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtGPSMSG = new System.Windows.Forms.TextBox();
            this.txtMISSTAMSG = new System.Windows.Forms.TextBox();
            this.txtSTAMSG = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.pBoxWebcam = new System.Windows.Forms.PictureBox();
            this.btnAirRobot = new System.Windows.Forms.Button();
            this.btnPicture = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cBoxGPS = new System.Windows.Forms.ComboBox();
            this.cBoxMISSTA = new System.Windows.Forms.ComboBox();
            this.cBoxSTA = new System.Windows.Forms.ComboBox();
            this.xmlTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.gBoxZoom = new System.Windows.Forms.GroupBox();
            this.cBoxZom = new System.Windows.Forms.ComboBox();
            this.mapTimer = new System.Windows.Forms.Timer(this.components);
            this.txtSignalGrdBas = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.btnVictimInfo = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.txtVictInfo = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.txtSignalAirBas = new System.Windows.Forms.TextBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.btnStopGrouping = new System.Windows.Forms.Button();
            this.btnStartGrouping = new System.Windows.Forms.Button();
            this.lBoxGrouping = new System.Windows.Forms.ListBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtPointsClicked = new System.Windows.Forms.TextBox();
            this.pBoxMap = new PictureBoxControl.UserPictureBox();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label18 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label15 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRJoystick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.throttle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLJoystick)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWebcam)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.gBoxZoom.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(6, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(44, 13);
            label1.TabIndex = 1;
            label1.Text = "Device:";
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(6, 110);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(46, 28);
            label2.TabIndex = 8;
            label2.Text = "Buttons:";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(1, 50);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(57, 13);
            label4.TabIndex = 1;
            label4.Text = "USARSim:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(7, 20);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(51, 13);
            label3.TabIndex = 0;
            label3.Text = "Machine:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(371, 63);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(59, 13);
            label8.TabIndex = 6;
            label8.Text = "Robot Rot:";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(371, 36);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(60, 13);
            label9.TabIndex = 5;
            label9.Text = "Robot Loc:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(140, 49);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(43, 13);
            label5.TabIndex = 15;
            label5.Text = "ImgSrv:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(261, 49);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(35, 13);
            label6.TabIndex = 17;
            label6.Text = "WSS:";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(534, 64);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(63, 13);
            label11.TabIndex = 20;
            label11.Text = "Station Rot:";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(534, 37);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(64, 13);
            label18.TabIndex = 19;
            label18.Text = "Station Loc:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(242, 90);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(126, 13);
            label7.TabIndex = 24;
            label7.Text = "Pre-Defined Start Poses::";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(6, 24);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(45, 13);
            label10.TabIndex = 27;
            label10.Text = "Grd-Bas";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(6, 50);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(40, 13);
            label15.TabIndex = 29;
            label15.Text = "Air-Bas";
            // 
            // cbJoystick
            // 
            this.cbJoystick.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbJoystick.FormattingEnabled = true;
            this.cbJoystick.Location = new System.Drawing.Point(60, 22);
            this.cbJoystick.Name = "cbJoystick";
            this.cbJoystick.Size = new System.Drawing.Size(129, 21);
            this.cbJoystick.TabIndex = 0;
            this.cbJoystick.SelectedIndexChanged += new System.EventHandler(this.cbJoystick_SelectedIndexChanged);
            // 
            // lblLJoy
            // 
            this.lblLJoy.Location = new System.Drawing.Point(6, 97);
            this.lblLJoy.Name = "lblLJoy";
            this.lblLJoy.Size = new System.Drawing.Size(66, 13);
            this.lblLJoy.TabIndex = 2;
            this.lblLJoy.Text = "0,0";
            this.lblLJoy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblButtons
            // 
            this.lblButtons.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblButtons.Location = new System.Drawing.Point(58, 115);
            this.lblButtons.Name = "lblButtons";
            this.lblButtons.Size = new System.Drawing.Size(80, 25);
            this.lblButtons.TabIndex = 9;
            this.lblButtons.Text = "O";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox4);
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
            this.groupBox1.Location = new System.Drawing.Point(12, 234);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(195, 226);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Direct Input Device";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.cBoxMPLink);
            this.groupBox4.Controls.Add(this.cBoxMPName);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Location = new System.Drawing.Point(6, 141);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(183, 77);
            this.groupBox4.TabIndex = 19;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Mission Packages";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(14, 53);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(30, 13);
            this.label13.TabIndex = 3;
            this.label13.Text = "Link:";
            // 
            // cBoxMPLink
            // 
            this.cBoxMPLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxMPLink.Enabled = false;
            this.cBoxMPLink.FormattingEnabled = true;
            this.cBoxMPLink.Location = new System.Drawing.Point(47, 50);
            this.cBoxMPLink.Name = "cBoxMPLink";
            this.cBoxMPLink.Size = new System.Drawing.Size(130, 21);
            this.cBoxMPLink.TabIndex = 2;
            // 
            // cBoxMPName
            // 
            this.cBoxMPName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxMPName.Enabled = false;
            this.cBoxMPName.FormattingEnabled = true;
            this.cBoxMPName.Location = new System.Drawing.Point(47, 23);
            this.cBoxMPName.Name = "cBoxMPName";
            this.cBoxMPName.Size = new System.Drawing.Size(130, 21);
            this.cBoxMPName.TabIndex = 1;
            this.cBoxMPName.SelectedIndexChanged += new System.EventHandler(this.cBoxMPName_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 26);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(38, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Name:";
            // 
            // picRJoystick
            // 
            this.picRJoystick.Location = new System.Drawing.Point(89, 45);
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
            this.lblRJoy.Location = new System.Drawing.Point(80, 97);
            this.lblRJoy.Name = "lblRJoy";
            this.lblRJoy.Size = new System.Drawing.Size(66, 13);
            this.lblRJoy.TabIndex = 17;
            this.lblRJoy.Text = "0,0";
            this.lblRJoy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // throttleLbl
            // 
            this.throttleLbl.Location = new System.Drawing.Point(143, 125);
            this.throttleLbl.Name = "throttleLbl";
            this.throttleLbl.Size = new System.Drawing.Size(45, 13);
            this.throttleLbl.TabIndex = 15;
            this.throttleLbl.Text = " 75 %";
            this.throttleLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // throttle
            // 
            this.throttle.Location = new System.Drawing.Point(144, 45);
            this.throttle.Maximum = 100;
            this.throttle.Name = "throttle";
            this.throttle.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.throttle.Size = new System.Drawing.Size(45, 87);
            this.throttle.TabIndex = 13;
            this.throttle.TickFrequency = 10;
            this.throttle.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.throttle.Value = 75;
            this.throttle.Scroll += new System.EventHandler(this.throttle_Scroll);
            // 
            // picLJoystick
            // 
            this.picLJoystick.Location = new System.Drawing.Point(15, 45);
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
            this.groupBox2.Controls.Add(this.cBoxComStation);
            this.groupBox2.Controls.Add(this.cBoxRobot);
            this.groupBox2.Controls.Add(label7);
            this.groupBox2.Controls.Add(this.cBoxStartPosesStation);
            this.groupBox2.Controls.Add(this.txtRotStation);
            this.groupBox2.Controls.Add(this.txtLocStation);
            this.groupBox2.Controls.Add(label11);
            this.groupBox2.Controls.Add(label18);
            this.groupBox2.Controls.Add(label6);
            this.groupBox2.Controls.Add(this.txtWSSPort);
            this.groupBox2.Controls.Add(this.btnSpawn);
            this.groupBox2.Controls.Add(label5);
            this.groupBox2.Controls.Add(this.txtISPort);
            this.groupBox2.Controls.Add(this.cBoxStartPoses);
            this.groupBox2.Controls.Add(this.txtGBPort);
            this.groupBox2.Controls.Add(this.txtRot);
            this.groupBox2.Controls.Add(this.txtLoc);
            this.groupBox2.Controls.Add(label8);
            this.groupBox2.Controls.Add(label9);
            this.groupBox2.Controls.Add(this.btnConnect);
            this.groupBox2.Controls.Add(this.txtMachine);
            this.groupBox2.Controls.Add(label4);
            this.groupBox2.Controls.Add(label3);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(854, 114);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Remote Node";
            // 
            // cBoxComStation
            // 
            this.cBoxComStation.AutoSize = true;
            this.cBoxComStation.CheckAlign = System.Drawing.ContentAlignment.TopRight;
            this.cBoxComStation.Checked = true;
            this.cBoxComStation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxComStation.Enabled = false;
            this.cBoxComStation.Location = new System.Drawing.Point(549, 10);
            this.cBoxComStation.Name = "cBoxComStation";
            this.cBoxComStation.Size = new System.Drawing.Size(122, 17);
            this.cBoxComStation.TabIndex = 26;
            this.cBoxComStation.Text = "Spawn ComStation?";
            this.cBoxComStation.UseVisualStyleBackColor = true;
            // 
            // cBoxRobot
            // 
            this.cBoxRobot.AutoSize = true;
            this.cBoxRobot.CheckAlign = System.Drawing.ContentAlignment.TopRight;
            this.cBoxRobot.Checked = true;
            this.cBoxRobot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxRobot.Enabled = false;
            this.cBoxRobot.Location = new System.Drawing.Point(388, 10);
            this.cBoxRobot.Name = "cBoxRobot";
            this.cBoxRobot.Size = new System.Drawing.Size(109, 17);
            this.cBoxRobot.TabIndex = 25;
            this.cBoxRobot.Text = "Spawn AirRobot?";
            this.cBoxRobot.UseVisualStyleBackColor = true;
            // 
            // cBoxStartPosesStation
            // 
            this.cBoxStartPosesStation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxStartPosesStation.Enabled = false;
            this.cBoxStartPosesStation.FormattingEnabled = true;
            this.cBoxStartPosesStation.Location = new System.Drawing.Point(537, 87);
            this.cBoxStartPosesStation.MaxDropDownItems = 12;
            this.cBoxStartPosesStation.Name = "cBoxStartPosesStation";
            this.cBoxStartPosesStation.Size = new System.Drawing.Size(146, 21);
            this.cBoxStartPosesStation.TabIndex = 23;
            this.cBoxStartPosesStation.SelectedIndexChanged += new System.EventHandler(this.cBoxStartPosesStation_SelectedIndexChanged);
            // 
            // txtRotStation
            // 
            this.txtRotStation.Enabled = false;
            this.txtRotStation.Location = new System.Drawing.Point(604, 61);
            this.txtRotStation.Name = "txtRotStation";
            this.txtRotStation.Size = new System.Drawing.Size(79, 20);
            this.txtRotStation.TabIndex = 22;
            this.txtRotStation.Text = "0,0,0";
            // 
            // txtLocStation
            // 
            this.txtLocStation.Enabled = false;
            this.txtLocStation.Location = new System.Drawing.Point(604, 34);
            this.txtLocStation.Multiline = true;
            this.txtLocStation.Name = "txtLocStation";
            this.txtLocStation.Size = new System.Drawing.Size(79, 20);
            this.txtLocStation.TabIndex = 21;
            this.txtLocStation.Text = "0,0,0";
            // 
            // txtWSSPort
            // 
            this.txtWSSPort.Location = new System.Drawing.Point(302, 46);
            this.txtWSSPort.Name = "txtWSSPort";
            this.txtWSSPort.Size = new System.Drawing.Size(60, 20);
            this.txtWSSPort.TabIndex = 16;
            this.txtWSSPort.Text = "50000";
            // 
            // btnSpawn
            // 
            this.btnSpawn.Enabled = false;
            this.btnSpawn.Location = new System.Drawing.Point(689, 15);
            this.btnSpawn.Name = "btnSpawn";
            this.btnSpawn.Size = new System.Drawing.Size(155, 93);
            this.btnSpawn.TabIndex = 9;
            this.btnSpawn.Text = "Spawn";
            this.btnSpawn.UseVisualStyleBackColor = true;
            this.btnSpawn.Click += new System.EventHandler(this.btnSpawn_Click);
            // 
            // txtISPort
            // 
            this.txtISPort.Location = new System.Drawing.Point(187, 46);
            this.txtISPort.Name = "txtISPort";
            this.txtISPort.Size = new System.Drawing.Size(60, 20);
            this.txtISPort.TabIndex = 14;
            this.txtISPort.Text = "5003";
            // 
            // cBoxStartPoses
            // 
            this.cBoxStartPoses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxStartPoses.Enabled = false;
            this.cBoxStartPoses.FormattingEnabled = true;
            this.cBoxStartPoses.Location = new System.Drawing.Point(374, 87);
            this.cBoxStartPoses.MaxDropDownItems = 12;
            this.cBoxStartPoses.Name = "cBoxStartPoses";
            this.cBoxStartPoses.Size = new System.Drawing.Size(141, 21);
            this.cBoxStartPoses.TabIndex = 12;
            this.cBoxStartPoses.SelectedIndexChanged += new System.EventHandler(this.cBoxStartPoses_SelectedIndexChanged);
            // 
            // txtGBPort
            // 
            this.txtGBPort.Location = new System.Drawing.Point(64, 47);
            this.txtGBPort.Name = "txtGBPort";
            this.txtGBPort.Size = new System.Drawing.Size(60, 20);
            this.txtGBPort.TabIndex = 11;
            this.txtGBPort.Text = "3000";
            // 
            // txtRot
            // 
            this.txtRot.Enabled = false;
            this.txtRot.Location = new System.Drawing.Point(436, 61);
            this.txtRot.Name = "txtRot";
            this.txtRot.Size = new System.Drawing.Size(79, 20);
            this.txtRot.TabIndex = 10;
            this.txtRot.Text = "0,0,0";
            // 
            // txtLoc
            // 
            this.txtLoc.Enabled = false;
            this.txtLoc.Location = new System.Drawing.Point(436, 33);
            this.txtLoc.Multiline = true;
            this.txtLoc.Name = "txtLoc";
            this.txtLoc.Size = new System.Drawing.Size(79, 20);
            this.txtLoc.TabIndex = 7;
            this.txtLoc.Text = "0,0,0";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(262, 17);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(100, 23);
            this.btnConnect.TabIndex = 4;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // txtMachine
            // 
            this.txtMachine.Location = new System.Drawing.Point(64, 17);
            this.txtMachine.Name = "txtMachine";
            this.txtMachine.Size = new System.Drawing.Size(183, 20);
            this.txtMachine.TabIndex = 2;
            this.txtMachine.Text = "127.0.0.1";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.txtGPSMSG);
            this.groupBox3.Controls.Add(this.txtMISSTAMSG);
            this.groupBox3.Controls.Add(this.txtSTAMSG);
            this.groupBox3.Location = new System.Drawing.Point(12, 132);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(854, 96);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Messages";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(25, 71);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 13);
            this.label14.TabIndex = 23;
            this.label14.Text = "GPS";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 46);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 13);
            this.label16.TabIndex = 21;
            this.label16.Text = "MISPKG";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(26, 19);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(28, 13);
            this.label17.TabIndex = 20;
            this.label17.Text = "STA";
            // 
            // txtGPSMSG
            // 
            this.txtGPSMSG.Enabled = false;
            this.txtGPSMSG.Location = new System.Drawing.Point(60, 69);
            this.txtGPSMSG.Name = "txtGPSMSG";
            this.txtGPSMSG.Size = new System.Drawing.Size(784, 20);
            this.txtGPSMSG.TabIndex = 7;
            // 
            // txtMISSTAMSG
            // 
            this.txtMISSTAMSG.Enabled = false;
            this.txtMISSTAMSG.Location = new System.Drawing.Point(60, 43);
            this.txtMISSTAMSG.Name = "txtMISSTAMSG";
            this.txtMISSTAMSG.Size = new System.Drawing.Size(784, 20);
            this.txtMISSTAMSG.TabIndex = 3;
            // 
            // txtSTAMSG
            // 
            this.txtSTAMSG.Enabled = false;
            this.txtSTAMSG.Location = new System.Drawing.Point(60, 16);
            this.txtSTAMSG.Name = "txtSTAMSG";
            this.txtSTAMSG.Size = new System.Drawing.Size(784, 20);
            this.txtSTAMSG.TabIndex = 1;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button2);
            this.groupBox5.Controls.Add(this.pBoxWebcam);
            this.groupBox5.Controls.Add(this.btnAirRobot);
            this.groupBox5.Controls.Add(this.btnPicture);
            this.groupBox5.Location = new System.Drawing.Point(15, 466);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(332, 300);
            this.groupBox5.TabIndex = 17;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Camera Feedback";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(227, 265);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(99, 23);
            this.button2.TabIndex = 29;
            this.button2.Text = "Ground Robot";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // pBoxWebcam
            // 
            this.pBoxWebcam.Location = new System.Drawing.Point(6, 19);
            this.pBoxWebcam.Name = "pBoxWebcam";
            this.pBoxWebcam.Size = new System.Drawing.Size(320, 240);
            this.pBoxWebcam.TabIndex = 0;
            this.pBoxWebcam.TabStop = false;
            // 
            // btnAirRobot
            // 
            this.btnAirRobot.Location = new System.Drawing.Point(124, 265);
            this.btnAirRobot.Name = "btnAirRobot";
            this.btnAirRobot.Size = new System.Drawing.Size(97, 23);
            this.btnAirRobot.TabIndex = 28;
            this.btnAirRobot.Text = "Aerial Robot";
            this.btnAirRobot.UseVisualStyleBackColor = true;
            this.btnAirRobot.Click += new System.EventHandler(this.btnAirRobot_Click);
            // 
            // btnPicture
            // 
            this.btnPicture.Location = new System.Drawing.Point(7, 265);
            this.btnPicture.Name = "btnPicture";
            this.btnPicture.Size = new System.Drawing.Size(111, 23);
            this.btnPicture.TabIndex = 20;
            this.btnPicture.Text = "Take Picture";
            this.btnPicture.UseVisualStyleBackColor = true;
            this.btnPicture.Click += new System.EventHandler(this.btnPicture_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cBoxGPS);
            this.groupBox6.Controls.Add(this.cBoxMISSTA);
            this.groupBox6.Controls.Add(this.cBoxSTA);
            this.groupBox6.Location = new System.Drawing.Point(213, 236);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(131, 96);
            this.groupBox6.TabIndex = 18;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Message Types";
            // 
            // cBoxGPS
            // 
            this.cBoxGPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxGPS.Enabled = false;
            this.cBoxGPS.FormattingEnabled = true;
            this.cBoxGPS.Location = new System.Drawing.Point(6, 71);
            this.cBoxGPS.Name = "cBoxGPS";
            this.cBoxGPS.Size = new System.Drawing.Size(119, 21);
            this.cBoxGPS.TabIndex = 15;
            // 
            // cBoxMISSTA
            // 
            this.cBoxMISSTA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxMISSTA.Enabled = false;
            this.cBoxMISSTA.FormattingEnabled = true;
            this.cBoxMISSTA.Location = new System.Drawing.Point(6, 46);
            this.cBoxMISSTA.Name = "cBoxMISSTA";
            this.cBoxMISSTA.Size = new System.Drawing.Size(119, 21);
            this.cBoxMISSTA.TabIndex = 13;
            // 
            // cBoxSTA
            // 
            this.cBoxSTA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxSTA.Enabled = false;
            this.cBoxSTA.FormattingEnabled = true;
            this.cBoxSTA.Location = new System.Drawing.Point(6, 19);
            this.cBoxSTA.Name = "cBoxSTA";
            this.cBoxSTA.Size = new System.Drawing.Size(119, 21);
            this.cBoxSTA.TabIndex = 12;
            // 
            // xmlTimer
            // 
            this.xmlTimer.Interval = 5000;
            this.xmlTimer.Tick += new System.EventHandler(this.xmlTimer_Tick);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.pBoxMap);
            this.groupBox7.Location = new System.Drawing.Point(350, 240);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(516, 526);
            this.groupBox7.TabIndex = 18;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Map";
            // 
            // gBoxZoom
            // 
            this.gBoxZoom.Controls.Add(this.cBoxZom);
            this.gBoxZoom.Location = new System.Drawing.Point(872, 719);
            this.gBoxZoom.Name = "gBoxZoom";
            this.gBoxZoom.Size = new System.Drawing.Size(230, 47);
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
            this.cBoxZom.Location = new System.Drawing.Point(6, 19);
            this.cBoxZom.Name = "cBoxZom";
            this.cBoxZom.Size = new System.Drawing.Size(207, 21);
            this.cBoxZom.TabIndex = 12;
            // 
            // mapTimer
            // 
            this.mapTimer.Interval = 30000;
            this.mapTimer.Tick += new System.EventHandler(this.mapTimer_Tick);
            // 
            // txtSignalGrdBas
            // 
            this.txtSignalGrdBas.Location = new System.Drawing.Point(51, 21);
            this.txtSignalGrdBas.Name = "txtSignalGrdBas";
            this.txtSignalGrdBas.Size = new System.Drawing.Size(74, 20);
            this.txtSignalGrdBas.TabIndex = 27;
            this.txtSignalGrdBas.Text = "0";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.btnVictimInfo);
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Controls.Add(this.txtVictInfo);
            this.groupBox8.Location = new System.Drawing.Point(15, 772);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(1087, 47);
            this.groupBox8.TabIndex = 24;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Provide more victim information";
            // 
            // btnVictimInfo
            // 
            this.btnVictimInfo.Location = new System.Drawing.Point(1002, 16);
            this.btnVictimInfo.Name = "btnVictimInfo";
            this.btnVictimInfo.Size = new System.Drawing.Size(79, 23);
            this.btnVictimInfo.TabIndex = 30;
            this.btnVictimInfo.Text = "Send";
            this.btnVictimInfo.UseVisualStyleBackColor = true;
            this.btnVictimInfo.Click += new System.EventHandler(this.btnVictimInfo_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(26, 19);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(93, 13);
            this.label20.TabIndex = 20;
            this.label20.Text = "Victim Information:";
            // 
            // txtVictInfo
            // 
            this.txtVictInfo.Location = new System.Drawing.Point(124, 16);
            this.txtVictInfo.Name = "txtVictInfo";
            this.txtVictInfo.Size = new System.Drawing.Size(872, 20);
            this.txtVictInfo.TabIndex = 1;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(label15);
            this.groupBox9.Controls.Add(this.txtSignalAirBas);
            this.groupBox9.Controls.Add(label10);
            this.groupBox9.Controls.Add(this.txtSignalGrdBas);
            this.groupBox9.Location = new System.Drawing.Point(213, 338);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(131, 122);
            this.groupBox9.TabIndex = 20;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Signal Strenght";
            // 
            // txtSignalAirBas
            // 
            this.txtSignalAirBas.Location = new System.Drawing.Point(51, 47);
            this.txtSignalAirBas.Name = "txtSignalAirBas";
            this.txtSignalAirBas.Size = new System.Drawing.Size(74, 20);
            this.txtSignalAirBas.TabIndex = 28;
            this.txtSignalAirBas.Text = "0";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.txtPointsClicked);
            this.groupBox10.Controls.Add(this.label19);
            this.groupBox10.Controls.Add(this.lBoxGrouping);
            this.groupBox10.Controls.Add(this.btnStopGrouping);
            this.groupBox10.Controls.Add(this.btnStartGrouping);
            this.groupBox10.Location = new System.Drawing.Point(872, 240);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(230, 473);
            this.groupBox10.TabIndex = 25;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Grouping";
            // 
            // btnStopGrouping
            // 
            this.btnStopGrouping.Enabled = false;
            this.btnStopGrouping.Location = new System.Drawing.Point(6, 444);
            this.btnStopGrouping.Name = "btnStopGrouping";
            this.btnStopGrouping.Size = new System.Drawing.Size(218, 23);
            this.btnStopGrouping.TabIndex = 1;
            this.btnStopGrouping.Text = "Stop Grouping";
            this.btnStopGrouping.UseVisualStyleBackColor = true;
            this.btnStopGrouping.Click += new System.EventHandler(this.btnStopGrouping_Click);
            // 
            // btnStartGrouping
            // 
            this.btnStartGrouping.Location = new System.Drawing.Point(6, 19);
            this.btnStartGrouping.Name = "btnStartGrouping";
            this.btnStartGrouping.Size = new System.Drawing.Size(218, 23);
            this.btnStartGrouping.TabIndex = 0;
            this.btnStartGrouping.Text = "Start Grouping";
            this.btnStartGrouping.UseVisualStyleBackColor = true;
            this.btnStartGrouping.Click += new System.EventHandler(this.btnStartGrouping_Click);
            // 
            // lBoxGrouping
            // 
            this.lBoxGrouping.Enabled = false;
            this.lBoxGrouping.FormattingEnabled = true;
            this.lBoxGrouping.Items.AddRange(new object[] {
            "Fence/Blockade",
            "Wall",
            "Vehicle",
            "Fire",
            "Building",
            "Debris"});
            this.lBoxGrouping.Location = new System.Drawing.Point(6, 48);
            this.lBoxGrouping.Name = "lBoxGrouping";
            this.lBoxGrouping.Size = new System.Drawing.Size(218, 355);
            this.lBoxGrouping.TabIndex = 2;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 418);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(129, 13);
            this.label19.TabIndex = 4;
            this.label19.Text = "Number of Points Clicked:";
            // 
            // txtPointsClicked
            // 
            this.txtPointsClicked.Enabled = false;
            this.txtPointsClicked.Location = new System.Drawing.Point(141, 415);
            this.txtPointsClicked.Name = "txtPointsClicked";
            this.txtPointsClicked.Size = new System.Drawing.Size(83, 20);
            this.txtPointsClicked.TabIndex = 30;
            this.txtPointsClicked.Text = "0";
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
            // DriveControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1114, 824);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.gBoxZoom);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MinimumSize = new System.Drawing.Size(486, 580);
            this.Name = "DriveControl";
            this.Text = "GUI";
            this.Load += new System.EventHandler(this.DriveControl_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DriveControl_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRJoystick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.throttle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLJoystick)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWebcam)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.gBoxZoom.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
