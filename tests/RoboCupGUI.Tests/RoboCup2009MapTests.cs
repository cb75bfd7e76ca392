/*
 * Map and mission file tests of the 2009 window, each run inside a Mission. World points are
 * turned into map pixels to check colours drawn by the form. Victims are marked by right clicks
 * and the victim form, and groupings and paths by left clicks. The MapInfo, world and text files
 * written to the RoboCup folder are then read back. Pixel checks read the map's bitmap directly,
 * so scrolling does not change them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Robotics.Services.RoboCup2009GUI;
using UsarSim;
using Xunit;

namespace RoboCupGUI.Tests
{
    public class RoboCup2009MapTests
    {
        /// <summary>
        /// Two ground robots, so that both map rows have a ground robot's map.
        /// </summary>
        private static readonly string[] GroundRobots = { "Robot1:P2AT", "Robot2:P2AT" };

        private static Color MapPixel(Mission m, float x, float y)
        {
            System.Drawing.Point p = m.Pixel(x, y);
            // The bitmap is read at the unscrolled pixel from Mission.Pixel, on the window thread
            // that draws it.
            return Gui.OnUi(() => ((Bitmap)m.Gui.Control<PictureBoxControl.UserPictureBox>("pBoxMap").Image).GetPixel(p.X, p.Y));
        }

        private static void WaitForColour(Mission m, float x, float y, Color colour, string what)
        {
            // Colours are compared by ToArgb, since a named colour such as Color.Red is not Equal
            // to the same value made by FromArgb.
            Gui.WaitFor(() => MapPixel(m, x, y).ToArgb() == colour.ToArgb(), what + ", not " + MapPixel(m, x, y));
        }

        private static string Read(Mission m, string file)
        {
            // FileShare.ReadWrite allows reading a file that the form still holds open.
            using (FileStream s = new FileStream(Path.Combine(m.Gui.Directory, "RoboCup", file), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new StreamReader(s).ReadToEnd();
        }

        private static bool Exists(Mission m, string pattern)
        {
            // The pattern may hold wildcards, as in "Coverage_*.mid".
            return Directory.GetFiles(Path.Combine(m.Gui.Directory, "RoboCup"), pattern).Length > 0;
        }

        /// <summary>Marks a victim with a right click, takes its picture and fills the victim form.</summary>
        private static void MarkVictim(Mission m, float x, float y, string culture = null)
        {
            // A right click on the map opens the victim form kept in the form's vForm field.
            m.ClickMap(x, y, MouseButtons.Right);
            VictimForm victim = Gui.Field<VictimForm>(m.Gui.Form, "vForm");
            // Take Picture only has an image to take once the webcam box shows one.
            Gui.WaitFor(() => Gui.OnUi(() => Gui.Field<PictureBox>(victim, "pBoxWebcam").Image) != null, "the webcam in the victim form");
            Gui.OnUi(() =>
            {
                CultureInfo before = Thread.CurrentThread.CurrentCulture;
                // The culture is set on the window thread because the victim form writes its files
                // there, and it is restored in the finally.
                if (culture != null) Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);   // the window thread's, while the form writes
                try
                {
                    Gui.Field<Button>(victim, "btnPicture").PerformClick();
                    Gui.Field<ComboBox>(victim, "cBoxSex").SelectedIndex = 1;
                    Gui.Field<CheckedListBox>(victim, "chkListFeatures").SetItemChecked(0, true);
                    Gui.Field<Button>(victim, "btnDone").PerformClick();
                }
                finally { Thread.CurrentThread.CurrentCulture = before; }
            });
        }

        [Fact]
        public void G7_MapShowsMapsStartPosesRobotsAndMeshAndWritesSnapshots()
        {
            using (Mission m = new Mission(robots: GroundRobots))
            {
                Robot one = m.Robot(1), two = m.Robot(2);
                // Robot2 is moved before the first map so that its cleared cells lie 1.5 m east of
                // (-2, 6).
                two.Pose.X = -2; two.Pose.Y = 6;
                m.WaitForMap();
                WaitForColour(m, two.Pose.X + 1.5f, two.Pose.Y, Color.FromArgb(0, 255, 0), "Robot2's cleared cells");
                Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), MapPixel(m, 15f, -15f).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), MapPixel(m, 0f, 0f).ToArgb());
                Assert.Equal(Color.Cyan.ToArgb(), MapPixel(m, one.Pose.X, one.Pose.Y).ToArgb());
                Assert.Equal(Color.DarkOrange.ToArgb(), MapPixel(m, two.Pose.X, two.Pose.Y).ToArgb());

                Gui.OnUi(() => m.Gui.Control<CheckBox>("chkBoxNetwork").Checked = true);
                // With the network shown, the pixel halfway between the origin and Robot1 lies on
                // the link line.
                WaitForColour(m, one.Pose.X / 2, one.Pose.Y / 2, Color.Yellow, "the comm station - Robot1 line (good signal)");

                // Unticking a row's first cell hides that robot's map, so its cleared cells fall
                // back to blue.
                Gui.OnUi(() => m.Gui.Control<DataGridView>("mapGrid").Rows[1].Cells[0].Value = false);
                WaitForColour(m, two.Pose.X + 1.5f, two.Pose.Y, Color.FromArgb(0, 0, 255), "Robot2's map to go");
                Gui.OnUi(() =>
                {
                    m.Gui.Control<DataGridView>("mapGrid").Rows[0].Cells[0].Value = false;
                    // The show timer runs once with no row ticked before Robot2's row is ticked
                    // again.
                    Gui.Call(m.Gui.Form, "mapShowTimer_Tick", null, EventArgs.Empty);   // no map checked, as when an AirRobot maps first
                    m.Gui.Control<DataGridView>("mapGrid").Rows[1].Cells[0].Value = true;
                });
                WaitForColour(m, two.Pose.X + 1.5f, two.Pose.Y, Color.FromArgb(0, 255, 0), "Robot2's map back");

                // other data dropped on the map grid after a row drag leaves its rows as they are
                Gui.OnUi(() =>
                {
                    DataGridView grid = m.Gui.Control<DataGridView>("mapGrid");
                    // DragDropType is set as after a row drag, and then data that is not a row is
                    // dropped on row 2.
                    typeof(MyDataGridView.MyDGV).GetField("DragDropType", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(grid, 1);
                    System.Drawing.Point onRow2 = grid.PointToScreen(new System.Drawing.Point(grid.GetCellDisplayRectangle(1, 1, false).X + 2, grid.GetCellDisplayRectangle(1, 1, false).Y + 2));
                    DragEventArgs drop = new DragEventArgs(new DataObject("Robot9"), 0, onRow2.X, onRow2.Y, DragDropEffects.Move, DragDropEffects.Move);
                    typeof(MyDataGridView.MyDGV).GetMethod("OnDragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(grid, new object[] { drop });
                    Assert.Equal(new object[] { "Robot1", "Robot2" }, new[] { grid.Rows[0].Cells[1].Value, grid.Rows[1].Cells[1].Value });
                });

                DataTable signals = m.Gui.Control<DataTable>("ssTable");
                // The snapshot waits until the signal table holds a float for each pair.
                Gui.WaitFor(() => Gui.OnUi(() => signals.Rows[0]["R2"] is float && signals.Rows[1]["R2"] is float && signals.Rows[2]["R1"] is float), "every signal");
                // Calling the map timer's handler writes the map snapshot and the coverage without
                // waiting for the timer.
                Gui.OnUi(() => Gui.Call(m.Gui.Form, "mapTimer_Tick", null, EventArgs.Empty));
                Gui.WaitFor(() => Exists(m, "Map2.tfw") && Exists(m, "Coverage_*.mid"), "the map snapshot and the coverage");
                Assert.True(Exists(m, "Map2.tif"));
                // The first line of the world file is the pixel size in metres.
                Assert.Equal("0.25", Read(m, "Map2.tfw").Split('\n')[0].Trim());
                string coverage = File.ReadAllText(Directory.GetFiles(Path.Combine(m.Gui.Directory, "RoboCup"), "Coverage_*.mif")[0]);
                // The coverage line lists y before x, so Robot1's pose appears as its Y then its
                // X.
                Assert.Contains("LINE 0 0 " + one.Pose.Y + " " + one.Pose.X, coverage);
            }
        }

        [Fact]
        public void G9_RightClickRecordsAVictimAndTheVictimFormWritesItsPictureAndAttributes()
        {
            using (Mission m = new Mission(false))
            {
                // A Victims.mid left from an earlier run with a Male Victim1, which the new victim
                // must replace.
                File.WriteAllText(Path.Combine(m.Gui.Directory, "RoboCup", "Victims.mid"), "Victim1,\"Male\",\"Alive\",\"Conscious\",\"Sitting\",\"Easy\",\"High\",\"\"\n");   // an earlier run's
                // The robots are linked here rather than in the Mission constructor, after the old
                // file has been written.
                m.Click("btnWssConnect");
                m.WaitForMap();
                MarkVictim(m, 3f, 1f);
                string locations = Read(m, "Victim_Locations.txt");
                Assert.StartsWith("Victim1, 3, 1, 0.0, VISUAL, 1.0", locations);
                Gui.WaitFor(() => Exists(m, "Victims.mid"), "Victims.mid");
                Assert.True(Exists(m, "Victim1.jpeg"));
                // Map points are written y first, so the victim at (3, 1) is POINT 1 3.
                Assert.Contains("POINT 1 3", Read(m, "Victims.mif"));
                // Sex index 1 is written as "Female", so the first line now belongs to the new
                // victim.
                Assert.StartsWith("Victim1,\"Female\"", Read(m, "Victims.mid"));
                // The first robot's record lists victim number 1.
                Assert.Equal(new List<int> { 1 }, Gui.Field<List<RobotsInformation>>(m.Gui.Form, "RobotInfo")[0].Victims);
                WaitForColour(m, 3f, 1f, Color.FromArgb(255, 0, 0), "the victim on the map");

                // Take Picture once more after Done, before a new camera image: nothing to take
                Gui.OnUi(() => Gui.Call(Gui.Field<VictimForm>(m.Gui.Form, "vForm"), "btnPicture_Click", null, EventArgs.Empty));

                // under a culture with a decimal comma the victim's point still has a decimal point
                MarkVictim(m, 3.5f, 1.25f, "de-DE");
                // Under de-DE, 1.25 and 3.5 still use a decimal point.
                Assert.Contains("POINT 1.25 3.5", Read(m, "Victims.mif"));
            }
        }

        [Fact]
        public void G10_GroupingWritesARegionARectangleAndThePathToAVictim()
        {
            using (Mission m = new Mission())
            {
                m.WaitForMap();
                MarkVictim(m, 3f, 1f);
                ListBox kinds = m.Gui.Control<ListBox>("lBoxGrouping");

                m.Click("btnStartGrouping");
                // Each grouping picks its kind from the list before its points are clicked.
                Gui.OnUi(() => kinds.SelectedIndex = 1);
                m.ClickMap(4f, 4f, MouseButtons.Left);
                m.Click("btnStopGrouping");   // one point is no group

                m.Click("btnStartGrouping");
                Gui.OnUi(() => kinds.SelectedIndex = 1);
                m.ClickMap(1f, 1f, MouseButtons.Left);
                m.ClickMap(2f, 1f, MouseButtons.Left);
                m.ClickMap(2f, 2f, MouseButtons.Left);
                Assert.Equal("3", m.Text("txtPointsClicked"));
                m.Click("btnStopGrouping");

                m.Click("btnStartGrouping");
                Gui.OnUi(() => kinds.SelectedIndex = 4);
                m.ClickMap(-1f, -1f, MouseButtons.Left);
                m.ClickMap(-2f, -3f, MouseButtons.Left);
                m.Click("btnStopGrouping");

                // This grouping sets no kind in the list, and its clicks build a path from (0, 0)
                // through (3, 0) to (3, 1).
                m.Click("btnStartGrouping");
                m.ClickMap(0f, 0f, MouseButtons.Left);
                m.ClickMap(3f, 0f, MouseButtons.Left);
                m.ClickMap(3f, 1f, MouseButtons.Left);
                m.Click("btnStopGrouping");

                // The region's corners and the rectangle's two corners are written y first: (-1,
                // -1) and (-2, -3) give RECT -1 -1 -3 -2.
                Assert.EndsWith("REGION 1\n3\n1 1\n1 2\n2 2\n  PEN (1, 66, 35723)\n  BRUSH (7, 35723)\n\nRECT -1 -1 -3 -2\n  PEN (1, 66, 16711680)\n  BRUSH (8, 16711680)\n\n", Read(m, "Grouping.mif").Replace("\r", ""));
                Assert.Equal("1,\"Corridor\"\n2,\"Fire\"\n", Read(m, "Grouping.mid").Replace("\r", ""));
                // The path's length is 3 m along x plus 1 m along y, which the .mid below records
                // as "4 meters".
                Assert.EndsWith("PLINE\n  3\n0 0\n0 3\n1 3\nPEN 3 65 16711680\nSMOOTH\n\n", Read(m, "PathsToVictims.mif").Replace("\r", ""));
                Assert.EndsWith(",\"4 meters\"\n", Read(m, "PathsToVictims.mid").Replace("\r", ""));
            }
        }

        [Fact]
        public void G11_ClosingWritesThePathsAndVictimImagesThenDropsTheService()
        {
            using (Mission m = new Mission())
            {
                m.WaitForMap();
                MarkVictim(m, 3f, 1f);
                // The test waits until Robot1's path file holds a few points, so the closing has a
                // path to write.
                Gui.WaitFor(() => Read(m, "Robot1Path.txt").Split('\n').Length > 2, "a few path points");
                // The first click turns the connected button into Exit, and the second leaves and
                // drops the service.
                m.Click("btnConnect");
                Assert.Equal("Exit", m.Text("btnConnect"));
                m.Click("btnConnect");
                var service = m.Gui.Service<RoboCup2009GUIService>();
                Gui.WaitFor(() => service.IsDropped, "the service to drop");

                string all = Read(m, "AllRobotsPath.mif");
                Assert.Contains("PLINE", all);
                Assert.Contains("\"Robot1\",\"P2AT\",\"0 meters\",1,\"Victim1\"", Read(m, "AllRobotsPath.mid"));
                // Robot2 is the AirRobot, with no victims and an empty victim list.
                Assert.Contains("\"Robot2\",\"AirRobot\",\"0 meters\",0,\"\"", Read(m, "Robot2Path.mid"));
                // The start pose 4.5, -2 may be written in either order, so a y-first pair is
                // turned round before the check.
                Assert.Contains("4.5 -2", Read(m, "Robot1Path.mif").Replace("-2 4.5", "4.5 -2"));
                Assert.True(Exists(m, "Victim1.tif"));
                // The fourth line of the victim image's world file is checked against -0.25.
                Assert.Equal("-0.25", Read(m, "Victim1.tfw").Split('\n')[3].Trim());
            }
        }
    }
}
