/*
 * Lets the user pick a door's ID, type and position, and redraws the outline to match. All three
 * inputs feed door_Changed, which rebuilds the frame and leaf rectangles, moves the two designer
 * shapes onto them and raises DoorChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Document = SherlogLite.Document;

namespace SherlogLite.Controls
{
    /// <summary>
    /// The drawing of one door: the frame and the leaf, standing or lying after the position;
    /// a sliding leaf covers half the opening. Spot and linear leaks can be put on it.
    /// </summary>
    public partial class DoorControl : DrawingControl
    {
        public event EventHandler DoorChanged;

        public DoorControl()
        {
            InitializeComponent();
            // Setting the type fires door_Changed while the position is still empty, so only the
            // next line draws the door.
            this.cmbDoorType.SelectedItem = Document.DoorType.Hinged;
            this.cmbDoorPosition.SelectedItem = Document.DoorPosition.Vertical;
        }

        protected override Panel DrawingPanel
        {
            get { return panelDrawing; }
        }

        protected override PropertyGrid MarkerGrid
        {
            get { return propertyGrid; }
        }

        public string DoorID
        {
            get { return txtDoorID.Text; }
        }

        public Document.DoorType DoorType
        {
            get { return (Document.DoorType)cmbDoorType.SelectedItem; }
        }

        public Document.DoorPosition DoorPosition
        {
            get { return (Document.DoorPosition)cmbDoorPosition.SelectedItem; }
        }

        /// <summary>
        /// Each assignment can raise door_Changed, so one call may fire DoorChanged more than once.
        /// </summary>
        public void setDoorPanels(string doorID, Document.DoorType doorType, Document.DoorPosition doorPosition)
        {
            txtDoorID.Text = doorID;
            cmbDoorType.SelectedItem = doorType;
            cmbDoorPosition.SelectedItem = doorPosition;
        }

        private void door_Changed(object sender, EventArgs e)
        {
            // Until both lists have a selection, as during InitializeComponent, the DoorType and
            // DoorPosition casts would fail on null.
            if (cmbDoorType.SelectedItem == null || cmbDoorPosition.SelectedItem == null)
                return;
            Rectangle frame = DoorPosition == Document.DoorPosition.Vertical ? new Rectangle(300, 30, 250, 330) : new Rectangle(130, 100, 590, 190);
            // A vertical frame (300,30,250,330) gives the leaf (315,45,220,300). A horizontal
            // frame (130,100,590,190) gives (145,115,560,160), and Sliding halves that width to
            // 280.
            Rectangle leaf = Rectangle.Inflate(frame, -15, -15);
            if (DoorType == Document.DoorType.Sliding)
                leaf.Width = leaf.Width / 2;
            placeShape(rectangleShapeExtern, frame);
            placeShape(rectangleShapeIntern, leaf);
            if (DoorChanged != null)
                DoorChanged(this, e);
        }
    }
}
