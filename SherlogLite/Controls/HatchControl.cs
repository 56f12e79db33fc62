/*
 * Draws a hatch cover for a DrawingControl, giving the base its drawing panel and property grid
 * and adding each new marker through addMarker. Hold, hatch, panel count and bow direction are
 * read live from the input controls, so the class keeps no copy of them. setHoldHatchPanelsBow
 * writes all four. A panel count change redraws the panel lines, a bow change switches the arrow,
 * and hold and hatch changes go on to subscribers through HoldChanged and HatchChanged.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;
using Document = SherlogLite.Document;

namespace SherlogLite.Controls
{
    /// <summary>
    /// The drawing of one hatch cover: its outline, whose top-left corner (48, 43) is the origin of
    /// the survey coordinates, divided into panels, and the arrow of the bow direction. All eight
    /// kinds of marker can be put on it.
    /// </summary>
    public partial class HatchControl : DrawingControl
    {
        /// <summary>
        /// Outline corners in panel pixels: the outline is 756 wide (804 - 48) and 298 tall, and
        /// drawPanels splits those 756.
        /// </summary>
        private const int HATCH_LEFT = 48;
        private const int HATCH_TOP = 43;
        private const int HATCH_RIGHT = 804;
        private const int HATCH_BOTTOM = 341;

        public event EventHandler HoldChanged;
        public event EventHandler HatchChanged;

        public HatchControl()
        {
            InitializeComponent();
            // Selects a bow direction at once so that BowDirection always has an item to cast;
            // drawPanels then draws the first lines from the starting Panels value.
            this.cmbBowDirection.SelectedItem = Document.BowDirection.Down;
            drawPanels();
        }

        protected override Panel DrawingPanel
        {
            get { return pnlDrawing; }
        }

        protected override PropertyGrid MarkerGrid
        {
            get { return propertyGrid; }
        }

        public int Hold
        {
            get { return (int)nudHold.Value; }
        }

        public int Hatch
        {
            get { return (int)nudHatch.Value; }
        }

        public int Panels
        {
            get { return (int)nudPanels.Value; }
        }

        public Document.BowDirection BowDirection
        {
            get { return (Document.BowDirection)cmbBowDirection.SelectedItem; }
        }

        /// <summary>
        /// NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum and
        /// Maximum, so each number must fit its box; a value equal to the current one raises no
        /// change.
        /// </summary>
        public void setHoldHatchPanelsBow(int hold, int hatch, int panels, Document.BowDirection bowDirection)
        {
            nudHold.Value = hold;
            nudHatch.Value = hatch;
            nudPanels.Value = panels;
            cmbBowDirection.SelectedItem = bowDirection;
        }

        public Emitter createNewEmitter()
        {
            return addMarker(new Emitter());
        }

        public OpenHatchIn createNewOpenHatchIn()
        {
            return addMarker(new OpenHatchIn());
        }

        public OpenHatchEnd createNewOpenHatchEnd()
        {
            return addMarker(new OpenHatchEnd());
        }

        public DrainValve createNewDrainValve()
        {
            return addMarker(new DrainValve());
        }

        public Ventilator createNewVentilator()
        {
            return addMarker(new Ventilator());
        }

        public LoadingPort createNewLoadingPort()
        {
            return addMarker(new LoadingPort());
        }

        /// <summary>
        /// Divides the outline into Panels equal panels with lines across it.
        /// </summary>
        private void drawPanels()
        {
            // Clears the old lines first, or each redraw would add a new set on top of the
            // previous one.
            shapeContainer2.Shapes.Clear();
            for (int i = 1; i < Panels; i++)
            {
                // Multiplies before dividing so rounding happens once: with Panels 4 the lines
                // fall at x 237, 426 and 615, and with Panels 1 or less no line is drawn.
                int x = HATCH_LEFT + i * (HATCH_RIGHT - HATCH_LEFT) / Panels;
                shapeContainer2.Shapes.Add(new LineShape(x, HATCH_TOP, x, HATCH_BOTTOM) { BorderColor = lineHatchTop.BorderColor, Name = "linePanel" + i });
            }
        }

        private void nudHold_ValueChanged(object sender, EventArgs e)
        {
            // The null check skips raising the event when nobody has subscribed.
            if (HoldChanged != null)
                HoldChanged(this, e);
        }

        private void nudHatch_ValueChanged(object sender, EventArgs e)
        {
            if (HatchChanged != null)
                HatchChanged(this, e);
        }

        private void nudPanels_ValueChanged(object sender, EventArgs e)
        {
            drawPanels();
        }

        /// <summary>
        /// Shows the arrow on the side the bow is on.
        /// </summary>
        private void cmbBowDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each arrow is three lines; only the group matching BowDirection stays visible.
            lineBowUp1.Visible = lineBowUp2.Visible = lineBowUp3.Visible = BowDirection == Document.BowDirection.Up;
            lineBowDown1.Visible = lineBowDown2.Visible = lineBowDown3.Visible = BowDirection == Document.BowDirection.Down;
            lineBowLeft1.Visible = lineBowLeft2.Visible = lineBowLeft3.Visible = BowDirection == Document.BowDirection.Left;
            lineBowRight1.Visible = lineBowRight2.Visible = lineBowRight3.Visible = BowDirection == Document.BowDirection.Right;
        }
    }
}
