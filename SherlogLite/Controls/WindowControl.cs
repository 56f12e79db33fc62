using System;
using System.Drawing;
using System.Windows.Forms;
using Document = SherlogLite.Document;

namespace SherlogLite.Controls
{
    /// <summary>
    /// The drawing of one window: a round or oval pane in its frame, or a standing or lying
    /// rectangular pane in its frame. Spot and linear leaks can be put on it.
    /// </summary>
    public partial class WindowControl : DrawingControl
    {
        public event EventHandler WindowChanged;

        public WindowControl()
        {
            InitializeComponent();
            this.cmbWindowType.SelectedIndex = (int)Document.WindowType.Round;
        }

        protected override Panel DrawingPanel
        {
            get { return panelDrawing; }
        }

        protected override PropertyGrid MarkerGrid
        {
            get { return propertyGrid; }
        }

        public string WindowID
        {
            get { return txtWindowID.Text; }
        }

        /// <summary>
        /// The index of the Document.WindowType, which AppContext.Window.Types follows.
        /// </summary>
        public int WindowType
        {
            get { return cmbWindowType.SelectedIndex; }
        }

        public void setWindowPanels(string windowID, Document.WindowType windowType)
        {
            txtWindowID.Text = windowID;
            cmbWindowType.SelectedIndex = (int)windowType;
        }

        private void window_Changed(object sender, EventArgs e)
        {
            if (cmbWindowType.SelectedIndex < 0)
                return;
            Rectangle[] frames = { new Rectangle(275, 45, 300, 300), new Rectangle(225, 70, 400, 250), new Rectangle(300, 30, 250, 330), new Rectangle(130, 100, 590, 190) };
            Rectangle frame = frames[WindowType];
            bool rounded = WindowType == (int)Document.WindowType.Round || WindowType == (int)Document.WindowType.Oval;
            placeShape(rectangleShapeExtern, frame);
            placeShape(rectangleShapeIntern, Rectangle.Inflate(frame, -15, -15));
            placeShape(ovalShape, Rectangle.Inflate(frame, -20, -20));
            rectangleShapeIntern.Visible = !rounded;
            ovalShape.Visible = rounded;
            if (WindowChanged != null)
                WindowChanged(this, e);
        }
    }
}
