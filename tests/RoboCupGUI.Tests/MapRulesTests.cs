using System.Collections.Generic;
using System.Drawing;
using Microsoft.Robotics.Services.RoboCup2009GUI;
using Xunit;

namespace RoboCupGUI.Tests
{
    /// <summary>The rules of a robot's map: cell to pixel, cleared versus occupied, and the region that holds data.</summary>
    public class MapRulesTests
    {
        private static MOASTMapInfo Cell(float prob, double x, double y)
        {
            return new MOASTMapInfo { Prob = prob, xPos = x, yPos = y };
        }

        [Fact]
        public void CellsLandOnPixelsAroundTheInitialPositionAndGrowTheRegion()
        {
            RobotMapInfo map = new RobotMapInfo();
            Color cleared = Color.FromArgb(255, 255, 255);
            map.UpdateMap(new List<MOASTMapInfo>
            {
                Cell(0.2f, 4.5, -2),        // the initial position: pixel 500, 500
                Cell(0.5f, 5.0, -2.74),     // 2 cells right, 3 up (rounded): occupied from 0.5 on
                Cell(0.1f, 1.5, -1),        // 12 cells left, 4 down
                Cell(0.9f, 4.5 + 600 * 0.25, -2), // outside the 1001 cells: left out
            }, 4.5f, -2f, 0.25, cleared);

            Assert.Equal(cleared.ToArgb(), map.BitmapMap.GetPixel(500, 500).ToArgb());
            Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), map.BitmapMap.GetPixel(502, 497).ToArgb());
            Assert.Equal(cleared.ToArgb(), map.BitmapMap.GetPixel(488, 504).ToArgb());
            // A pixel that no cell wrote stays fully transparent.
            Assert.Equal(0, map.BitmapMap.GetPixel(501, 500).A);
            // The region is the bounding box of the written pixels, x 488 to 502 and y 497 to 504.
            // The cell left outside does not widen it.
            Assert.Equal(new[] { 488, 497, 502, 504 }, new[] { map.MapRegionXlow, map.MapRegionYlow, map.MapRegionXhigh, map.MapRegionYhigh });
        }
    }
}
