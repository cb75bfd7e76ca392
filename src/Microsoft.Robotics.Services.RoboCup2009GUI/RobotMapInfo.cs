/*
 * Keeps a robot's occupancy map as a fixed 1001 by 1001 bitmap whose centre cell, 500,500, stands
 * for the initial position. UpdateMap turns each reported point into a cell from its offset to
 * that position divided by the resolution, then paints the cell. It also widens the bounding box
 * of painted cells, which the serialised bound properties expose; the bitmap itself is not a data
 * member.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Dss.Core.Attributes;

namespace Microsoft.Robotics.Services.RoboCup2009GUI
{
    /// <summary>
    /// A robot's own map: 1001 x 1001 cells centred on the initial position at the map resolution,
    /// cleared cells in the cleared colour, occupied ones dark, and the region that holds data.
    /// </summary>
    [DataContract]
    public class RobotMapInfo
    {
        private bool _initialized = false;
        private float _xPos;
        private float _yPos;
        /// <summary>
        /// The bounds start as the single centre cell and only ever grow, so they enclose every
        /// cell painted so far.
        /// </summary>
        private int _mapRegionXlow = 500;
        private int _mapRegionYlow = 500;
        private int _mapRegionXhigh = 500;
        private int _mapRegionYhigh = 500;
        private Bitmap _bitmapMap = new Bitmap(1001, 1001);

        #region CMs
        [DataMember]
        public bool Initialized
        {
            get { return _initialized; }
            set { _initialized = value; }
        }
        [DataMember]
        public float xPos
        {
            get { return _xPos; }
            set { _xPos = value; }
        }
        [DataMember]
        public float yPos
        {
            get { return _yPos; }
            set { _yPos = value; }
        }
        [DataMember]
        public int MapRegionXlow
        {
            get { return _mapRegionXlow; }
            set { _mapRegionXlow = value; }
        }
        [DataMember]
        public int MapRegionYlow
        {
            get { return _mapRegionYlow; }
            set { _mapRegionYlow = value; }
        }
        [DataMember]
        public int MapRegionXhigh
        {
            get { return _mapRegionXhigh; }
            set { _mapRegionXhigh = value; }
        }
        [DataMember]
        public int MapRegionYhigh
        {
            get { return _mapRegionYhigh; }
            set { _mapRegionYhigh = value; }
        }
        public Bitmap BitmapMap
        {
            get { return _bitmapMap; }
        }
        #endregion

        /// <summary>
        /// Marks the cells of a MAP message: probability under 0.5 is cleared, otherwise occupied.
        /// </summary>
        public void UpdateMap(List<MOASTMapInfo> mapInfo, float xPosInitial, float yPosInitial, double resolution, Color clearedColor)
        {
            // Locks on the bitmap, so any caller that locks the same object is kept out while
            // cells are painted.
            lock (_bitmapMap)
            {
                for (int i = 0; i < mapInfo.Count; i++)
                {
                    // Worked example: with an initial x of 10, a resolution of 0.5 and a point at
                    // x 12.2, (12.2 - 10) / 0.5 = 4.4 rounds to 4, giving row 504.
                    int row = (int)Math.Round((mapInfo[i].xPos - xPosInitial) / resolution) + 500;
                    int col = (int)Math.Round((mapInfo[i].yPos - yPosInitial) / resolution) + 500;
                    // Points more than 500 cells from the initial position fall off the bitmap;
                    // they are dropped without widening the region.
                    if (row < 0 || row > 1000 || col < 0 || col > 1000)
                        continue;

                    _bitmapMap.SetPixel(row, col, mapInfo[i].Prob < 0.5 ? clearedColor : Color.FromArgb(0, 0, 0));

                    if (row < _mapRegionXlow) _mapRegionXlow = row;
                    if (row > _mapRegionXhigh) _mapRegionXhigh = row;
                    if (col < _mapRegionYlow) _mapRegionYlow = col;
                    if (col > _mapRegionYhigh) _mapRegionYhigh = col;
                }
            }
        }
    }
}
