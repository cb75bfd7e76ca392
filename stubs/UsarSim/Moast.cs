// Stand-in for MOAST's status page clock_buf.xml (a server of the robot side): on 127.0.0.1 only, it
// gives the map's lower corner and resolution, the AirRobot's position and the map cells within 3 m
// of it (<map pos="x,y"><val>v</val></map>: 1 on a wall, 0 where it is clear).
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;

namespace UsarSim
{
    public class Moast
    {
        private readonly Wss _wss;
        private readonly HttpListener _listener = new HttpListener();

        public Moast(Wss wss, int port)
        {
            _wss = wss;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            _listener.Start();
            new Thread(delegate()
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = _listener.GetContext();
                        byte[] page = Encoding.UTF8.GetBytes(Page());
                        context.Response.ContentType = "text/xml";
                        context.Response.OutputStream.Write(page, 0, page.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        public string Page()
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\"?>\n<clock_buf>\n");
            Append(xml, "xLow", World.XLow);
            Append(xml, "yLow", World.YLow);
            Append(xml, "resolution", World.Resolution);
            Pose pose = _wss.AirRobots.Count > 0 ? _wss.AirRobots[0].Pose : null;
            if (pose != null)
            {
                Append(xml, "XPosition", pose.X);
                Append(xml, "YPosition", pose.Y);
                Append(xml, "ZPosition", pose.Z);
                double res = World.Resolution;
                for (double cx = Math.Round(pose.X / res) * res - 3; cx <= pose.X + 3; cx += res)
                    for (double cy = Math.Round(pose.Y / res) * res - 3; cy <= pose.Y + 3; cy += res)
                        if ((cx - pose.X) * (cx - pose.X) + (cy - pose.Y) * (cy - pose.Y) <= 9)
                            xml.AppendFormat(CultureInfo.InvariantCulture, "<map pos=\"{0},{1}\"><val>{2}</val></map>\n", cx, cy, World.Occupied(cx, cy) ? 1 : 0);
            }
            return xml.Append("</clock_buf>\n").ToString();
        }

        private static void Append(StringBuilder xml, string name, double value)
        {
            xml.AppendFormat(CultureInfo.InvariantCulture, "<{0}>{1}</{0}>\n", name, value);
        }
    }
}
