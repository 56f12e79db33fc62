using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;

namespace SherlogLite.Controls
{
    /// <summary>
    /// What the hatch, door and window drawings share: markers with their value labels are put on
    /// the drawing panel, dragged with the mouse to place them, a linear leak is resized by
    /// dragging its end, and the clicked marker is shown in the property grid.
    /// </summary>
    public abstract class DrawingControl : UserControl
    {
        private const int END_GRIP = 6;
        private Point _dragStart;
        private bool _resizing;

        /// <summary>The panel that holds the markers.</summary>
        protected abstract Panel DrawingPanel { get; }

        /// <summary>The grid that shows the clicked marker.</summary>
        protected abstract PropertyGrid MarkerGrid { get; }

        /// <summary>
        /// The number of markers on the drawing.
        /// </summary>
        public int ItemCount
        {
            get { return DrawingPanel.Controls.OfType<BaseControl>().Count(); }
        }

        public SpotLeak createNewSpotLeak()
        {
            return addMarker(new SpotLeak());
        }

        public LinearLeak createNewLinearLeak()
        {
            return addMarker(new LinearLeak());
        }

        /// <summary>
        /// Puts the marker and its value label on the drawing with the next free Id. New markers
        /// are laid out a little apart so that they do not hide each other.
        /// </summary>
        protected T addMarker<T>(T marker) where T : BaseControl
        {
            int count = ItemCount;
            marker.Id = DrawingPanel.Controls.OfType<BaseControl>().Select(c => c.Id).DefaultIfEmpty(0).Max() + 1;
            marker.Location = new Point(20 + 12 * (count % 10), 40 + 12 * (count % 10));
            marker.MouseDown += new MouseEventHandler(this.marker_MouseDown);
            marker.MouseMove += new MouseEventHandler(this.marker_MouseMove);
            BaseControlText text = new BaseControlText();
            DrawingPanel.Controls.Add(text);
            DrawingPanel.Controls.Add(marker);
            marker.LinkedControl = text;
            marker.BringToFront();
            return marker;
        }

        protected static void placeShape(SimpleShape shape, Rectangle bounds)
        {
            shape.Location = bounds.Location;
            shape.Width = bounds.Width;
            shape.Height = bounds.Height;
        }

        /// <summary>
        /// The end of a linear leak is the last few pixels along its long side.
        /// </summary>
        private static bool isOnEnd(BaseControl marker, Point p)
        {
            return (marker is LinearLeak) && (marker.Width >= marker.Height ? p.X >= marker.Width - END_GRIP : p.Y >= marker.Height - END_GRIP);
        }

        private void marker_MouseDown(object sender, MouseEventArgs e)
        {
            BaseControl marker = (BaseControl)sender;
            MarkerGrid.SelectedObject = marker;
            MarkerGrid.Refresh();
            _dragStart = e.Location;
            _resizing = isOnEnd(marker, e.Location);
        }

        /// <summary>
        /// Moves the marker with the mouse, or stretches a linear leak towards it; BaseControl then
        /// places the label and, on mouse up, makes the leak 4 px thick along its short side.
        /// </summary>
        private void marker_MouseMove(object sender, MouseEventArgs e)
        {
            BaseControl marker = (BaseControl)sender;
            if (e.Button != MouseButtons.Left)
            {
                marker.Cursor = isOnEnd(marker, e.Location) ? Cursors.SizeAll : Cursors.Hand;
            }
            else if (_resizing)
            {
                marker.Size = new Size(Math.Max(4, e.X), Math.Max(4, e.Y));
            }
            else
            {
                marker.Location = new Point(marker.Left + e.X - _dragStart.X, marker.Top + e.Y - _dragStart.Y);
            }
        }
    }
}
