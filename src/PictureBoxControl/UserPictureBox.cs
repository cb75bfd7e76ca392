/*
 * Draws an image larger than the control, shifted by two offsets, with scroll bars docked right
 * and bottom to move it. Each scroll event stores the bar's new value as an offset and repaints.
 * Setting the image or resizing recomputes both bars' ranges and pulls the offsets back into
 * range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PictureBoxControl
{
    /// <summary>
    /// A picture box that scrolls its image: the scroll bars move the view and OffsetX/OffsetY tell
    /// which pixel of the image stands at the view's top left corner.
    /// </summary>
    public class UserPictureBox : UserControl
    {
        public HScrollBar hScrollBar1;
        public VScrollBar vScrollBar1;
        private Image _image;
        private int _offsetX;
        private int _offsetY;

        public UserPictureBox()
        {
            hScrollBar1 = new HScrollBar();
            vScrollBar1 = new VScrollBar();
            hScrollBar1.Dock = DockStyle.Bottom;
            vScrollBar1.Dock = DockStyle.Right;
            hScrollBar1.Scroll += delegate(object sender, ScrollEventArgs e) { OffsetX = e.NewValue; };
            vScrollBar1.Scroll += delegate(object sender, ScrollEventArgs e) { OffsetY = e.NewValue; };
            Controls.Add(hScrollBar1);
            Controls.Add(vScrollBar1);
            DoubleBuffered = true;
            UpdateScrollBars();
        }

        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                UpdateScrollBars();
                Invalidate();
            }
        }

        public int OffsetX
        {
            get { return _offsetX; }
            set { _offsetX = value; Invalidate(); }
        }

        public int OffsetY
        {
            get { return _offsetY; }
            set { _offsetY = value; Invalidate(); }
        }

        private Size View
        {
            // The visible area leaves out the docked bars and never drops below one pixel, so even
            // a tiny control yields a usable size.
            get { return new Size(Math.Max(1, ClientSize.Width - vScrollBar1.Width), Math.Max(1, ClientSize.Height - hScrollBar1.Height)); }
        }

        private void UpdateScrollBars()
        {
            Size view = View;
            int width = _image == null ? 0 : _image.Width;
            int height = _image == null ? 0 : _image.Height;
            SetRange(hScrollBar1, width, view.Width);
            SetRange(vScrollBar1, height, view.Height);
            // SetRange may have lowered the bar values, so the offsets are copied straight into
            // the fields from the bars.
            _offsetX = hScrollBar1.Value;
            _offsetY = vScrollBar1.Value;
        }

        private static void SetRange(ScrollBar bar, int length, int view)
        {
            bar.Minimum = 0;
            // With LargeChange equal to the view and Maximum at length - 1, a user can scroll to
            // at most length - view. For example, a 1001 pixel image in a 400 pixel view gives
            // values from 0 to 601, and 601 shows pixels 601 to 1000.
            bar.LargeChange = view;
            bar.Maximum = Math.Max(0, length - 1);
            bar.Enabled = length > view;
            if (bar.Value > Math.Max(0, length - view)) bar.Value = Math.Max(0, length - view);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBars();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_image == null) return;
            Size view = View;
            // Clipping to the view keeps the image from being drawn under the scroll bars.
            e.Graphics.SetClip(new Rectangle(Point.Empty, view));
            e.Graphics.DrawImage(_image, new Rectangle(-_offsetX, -_offsetY, _image.Width, _image.Height));
        }
    }
}
