/*
 * Renders each tab page's hatch, door or window drawing into an offscreen bitmap and collects the
 * results in ListBitmap. PanelGenerate walks the tab pages, builds a fresh Panel and
 * ShapeContainer for each drawing found, copies its outline shapes and measurement controls onto
 * them, and then paints the panel into a bitmap. The panel, shape container and two overflow flags
 * are static fields shared by every helper. Each CreateXInPanel helper works on whichever panel is
 * current. For each measurement object, the tick line must be built before its labels, because the
 * line helper sets the flags that the label helpers read.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic.PowerPacks;
using System.Windows.Forms;
using System.Drawing;
using SherlogLite.Controls;
using SherlogLite.AppContext;


namespace SherlogLite
{
    /// <summary>
    /// Keeps all working state in static fields, so only one PanelGenerate run can be in progress
    /// at a time; a second call resets the per-kind lists and replaces ListBitmap.
    /// </summary>
    public static class GenerateComponent
    {
        /// <summary>
        /// The panel currently being composed; CreatePanel replaces it for each drawing, and the
        /// layout checks and the footer label read its size.
        /// </summary>
        private static Panel panel;
        /// <summary>
        /// Collects the outline and tick-line shapes for the current panel; it is created before
        /// any helper adds to it and joins the panel only after all shapes are in.
        /// </summary>
        private static ShapeContainer shapeContainer;
        /// <summary>
        /// Set by a line-shape helper when the default tick would land above y = 23; the next label
        /// helpers read it to move their text.
        /// </summary>
        private static bool overflowUp;
        /// <summary>
        /// Set by a line-shape helper when the tick reaches within 18 px of the panel's right edge;
        /// label helpers check it after overflowUp, so it wins when both are set.
        /// </summary>
        private static bool overflowRight;
        /// <summary>
        /// Filled at the end of PanelGenerate with all hatch bitmaps first, then door, then window,
        /// whatever order the tabs are in.
        /// </summary>
        public static List<Bitmap> ListBitmap { get; set; }
        /// <summary>
        /// Per-kind buffers that PanelGenerate recreates on each call so earlier runs do not leak
        /// into ListBitmap.
        /// </summary>
        private static List<Bitmap> _listBitmapHatch;
        private static List<Bitmap> _listBitmapDoor;
        private static List<Bitmap> _listBitmapWindow;
        /// <summary>
        /// One shared font instance for the footer label on every generated panel.
        /// </summary>
        private static readonly Font designedTextFont = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        /// <summary>
        /// Handles each tab page on its own, and the three kind checks are independent ifs, so one
        /// page holding several drawing controls adds a bitmap to each matching list; a page with
        /// none adds nothing.
        /// </summary>
        public static void PanelGenerate(TabControl tabControl)
        {
            _listBitmapHatch = new List<Bitmap>();
            _listBitmapDoor = new List<Bitmap>();
            _listBitmapWindow = new List<Bitmap>();

            foreach (TabPage tp in tabControl.TabPages)
            {
                // ContainsKey looks only at the page's direct children by name, while Find with
                // true searches nested controls; First throws if the search finds nothing.
                if (tp.Controls.ContainsKey("NewHatchControl"))
                {
                    HatchControl item = (HatchControl)tp.Controls.Find("NewHatchControl", true).First();
                    // The new panel takes the size of the drawing area, so measurement controls
                    // copied at their original locations line up with the background image.
                    panel = CreatePanel(item.pnlDrawing.Size, Properties.Resources.GARRALIABackground);
                    shapeContainer = new ShapeContainer();
                    // Both shape containers of the hatch drawing feed into the single new
                    // container, so their visible lines end up together beneath the measurement
                    // controls.
                    CreateLineShapeHatch(item.shapeContainer1.Shapes);
                    CreateLineShapeHatch(item.shapeContainer2.Shapes);

                    // Only the direct children of the drawing panel are visited; a type that
                    // matches none of these cases is skipped without being copied.
                    foreach (Control c in ((HatchControl)tp.Controls.Find("NewHatchControl", true).First()).Controls.Find("pnlDrawing", true).First().Controls)
                    {
                        if (c is Emitter)
                        {
                            CreateEmitterInPanel(c);
                        }
                        else if (c is OpenHatchIn)
                        {
                            CreateOpenHatchInPanel(c);
                        }
                        else if (c is OpenHatchEnd)
                        {
                            CreateOpenHatchEndInPanel(c);
                        }
                        else if (c is DrainValve)
                        {
                            CreateDrainValveInPanel(c);
                        }
                        else if (c is SpotLeak)
                        {
                            CreateSpotLeakInPanel(c);
                        }
                        else if (c is LinearLeak)
                        {
                            CreateLinearLeakInPanel(c);
                        }
                        else if (c is Ventilator)
                        {
                            CreateVentilatorInPanel(c);
                        }
                        else if (c is LoadingPort)
                        {
                            CreateLoadingPortInPanel(c);
                        }
                    }

                    // The shape container and footer label are added after all measurement
                    // controls, so they sit lower in the z-order and DrawChildControls paints them
                    // first.
                    panel.Controls.Add(shapeContainer);
                    panel.Controls.Add(CreateLabelDesignedText());
                    // Under Mono the DrawToBitmap call yields only the panel and its background;
                    // DrawChildControls then paints the children into the same bitmap.
                    Bitmap bitmap = new Bitmap(panel.Width, panel.Height);
                    panel.DrawToBitmap(bitmap, new Rectangle(0, 0, panel.Width, panel.Height));
                    DrawChildControls(bitmap);
                    // The bitmap is not disposed here; it stays alive through the list and later
                    // through ListBitmap.
                    _listBitmapHatch.Add(bitmap);
                    // The bitmap is all that is kept; the panel and the controls on it are released.
                    panel.Dispose();
                }

                if (tp.Controls.ContainsKey("NewDoorControl"))
                {
                    DoorControl doorControl = (DoorControl)tp.Controls.Find("NewDoorControl", true).First();

                    panel = CreatePanel(doorControl.panelDrawing.Size, Properties.Resources.GARRALIABackground);
                    // The door outline is two rounded rectangles copied from the designer shapes:
                    // the outer one with a 1 px border and the inner one with a 2 px border, both
                    // with a 15 px corner radius.
                    RectangleShape rectangleExtern = CreateRectangleShape(
                        doorControl.rectangleShapeExtern.Location.X,
                        doorControl.rectangleShapeExtern.Location.Y,
                        doorControl.rectangleShapeExtern.Width,
                        doorControl.rectangleShapeExtern.Height,
                        1, 15);
                    RectangleShape rectangleIntern = CreateRectangleShape(
                        doorControl.rectangleShapeIntern.Location.X,
                        doorControl.rectangleShapeIntern.Location.Y,
                        doorControl.rectangleShapeIntern.Width,
                        doorControl.rectangleShapeIntern.Height,
                        2, 15);

                    shapeContainer = new ShapeContainer();
                    shapeContainer.Shapes.AddRange(new Shape[] { rectangleExtern, rectangleIntern });

                    // Doors and windows accept only leak markers; any other measurement control on
                    // their drawing panel is not copied.
                    foreach (Control c in ((DoorControl)tp.Controls.Find("NewDoorControl", true).First()).Controls.Find("panelDrawing", true).First().Controls)
                    {
                        if (c is SpotLeak)
                        {
                            CreateSpotLeakInPanel(c);
                        }
                        else if (c is LinearLeak)
                        {
                            CreateLinearLeakInPanel(c);
                        }
                    }
                    panel.Controls.Add(shapeContainer);
                    panel.Controls.Add(CreateLabelDesignedText());

                    {
                        Bitmap bitmap = new Bitmap(panel.Width, panel.Height);
                        panel.DrawToBitmap(bitmap, new Rectangle(0, 0, panel.Width, panel.Height));
                        DrawChildControls(bitmap);
                        _listBitmapDoor.Add(bitmap);
                        panel.Dispose();
                    }
                }

                if (tp.Controls.ContainsKey("NewWindowControl"))
                {
                    WindowControl windowControl = (WindowControl)tp.Controls.Find("NewWindowControl", true).First();

                    panel = CreatePanel(windowControl.panelDrawing.Size, Properties.Resources.GARRALIABackground);
                    shapeContainer = new ShapeContainer();

                    // Only these two window-type pairs get an outline, an outer rectangle plus an
                    // oval for the first pair and two rectangles for the second; any other
                    // WindowType gives a panel with only leaks and the footer.
                    if (windowControl.WindowType == (int)Window.Types.SiderOnGlass_Up || windowControl.WindowType == (int)Window.Types.SiderOnGlass_Down)
                    {
                        RectangleShape rectangleShape = CreateRectangleShape(windowControl.rectangleShapeExtern.Location.X, windowControl.rectangleShapeExtern.Location.Y, windowControl.rectangleShapeExtern.Width, windowControl.rectangleShapeExtern.Height, 1, 10);
                        OvalShape ovalShape = CreateOvalShape(windowControl.ovalShape.Location.X, windowControl.ovalShape.Location.Y, windowControl.ovalShape.Width, windowControl.ovalShape.Height, 2);
                        shapeContainer.Shapes.Add(ovalShape);
                        shapeContainer.Shapes.Add(rectangleShape);
                    }
                    else if (windowControl.WindowType == (int)Window.Types.TopPiecePiece_Left || windowControl.WindowType == (int)Window.Types.TopPiecePiece_Right)
                    {
                        RectangleShape rectangleExtern = CreateRectangleShape(windowControl.rectangleShapeExtern.Location.X, windowControl.rectangleShapeExtern.Location.Y, windowControl.rectangleShapeExtern.Width, windowControl.rectangleShapeExtern.Height, 1, 10);
                        RectangleShape rectangleIntern = CreateRectangleShape(windowControl.rectangleShapeIntern.Location.X, windowControl.rectangleShapeIntern.Location.Y, windowControl.rectangleShapeIntern.Width, windowControl.rectangleShapeIntern.Height, 2, 10);
                        shapeContainer.Shapes.Add(rectangleExtern);
                        shapeContainer.Shapes.Add(rectangleIntern);
                    }

                    foreach (Control c in ((WindowControl)tp.Controls.Find("NewWindowControl", true).First()).Controls.Find("panelDrawing", true).First().Controls)
                    {
                        if (c is SpotLeak)
                        {
                            CreateSpotLeakInPanel(c);
                        }
                        else if (c is LinearLeak)
                        {
                            CreateLinearLeakInPanel(c);
                        }
                    }

                    panel.Controls.Add(shapeContainer);
                    panel.Controls.Add(CreateLabelDesignedText());

                    {
                        Bitmap bitmap = new Bitmap(panel.Width, panel.Height);
                        panel.DrawToBitmap(bitmap, new Rectangle(0, 0, panel.Width, panel.Height));
                        DrawChildControls(bitmap);
                        _listBitmapWindow.Add(bitmap);
                        panel.Dispose();
                    }
                }
            }
            // Concat runs in a fixed kind order, so for tabs Door, Hatch, Window the result is
            // Hatch, Door, Window.
            ListBitmap = _listBitmapHatch.Concat(_listBitmapDoor).Concat(_listBitmapWindow).ToList<Bitmap>();
        }

        /// <summary>
        /// Under Mono DrawToBitmap paints the panel alone, without its child controls, so each
        /// child is drawn into the bitmap at its bounds, lowest in the z-order first.
        /// </summary>
        private static void DrawChildControls(Bitmap bitmap)
        {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Reverse turns the collection from topmost-first into back-to-front order, so
                // later draws cover earlier ones; controls with zero width or height are skipped
                // because a Bitmap cannot have a zero dimension.
                foreach (Control c in panel.Controls.Cast<Control>().Reverse().Where(c => c.Width > 0 && c.Height > 0))
                {
                    // Each child is rendered into its own bitmap the size of the control and then
                    // stamped at its Location, which is relative to the panel and so also to the
                    // panel-sized bitmap.
                    using (Bitmap child = new Bitmap(c.Width, c.Height))
                    {
                        c.DrawToBitmap(child, new Rectangle(0, 0, c.Width, c.Height));
                        g.DrawImage(child, c.Location);
                    }
                }
            }
        }

        /// <summary>
        /// Only size and background are set; the panel is never shown on a form and is used only as
        /// a drawing surface.
        /// </summary>
        private static Panel CreatePanel(Size panelSize, Image backgroundImage)
        {
            return new Panel()
            {
                Size = panelSize,
                BackgroundImage = backgroundImage
            };
        }

        /// <summary>
        /// Every item in the collection is cast to LineShape by the foreach, so a collection that
        /// holds another shape type throws InvalidCastException. Hidden lines are dropped, and
        /// visible ones are copied by endpoints only, in a fixed dark grey.
        /// </summary>
        private static void CreateLineShapeHatch(ShapeCollection shapeCollection)
        {
            foreach (LineShape item in shapeCollection)
            {
                if (item.Visible == true)
                {
                    LineShape lineShape = new LineShape();
                    lineShape.BorderColor = Color.FromArgb(64, 64, 64);
                    lineShape.X1 = item.X1;
                    lineShape.X2 = item.X2;
                    lineShape.Y1 = item.Y1;
                    lineShape.Y2 = item.Y2;
                    shapeContainer.Shapes.Add(lineShape);
                }
            }
        }

        /// <summary>
        /// Builds a see-through, dark-grey outline shape; the caller picks the border width and
        /// corner radius (door 15, window 10).
        /// </summary>
        private static RectangleShape CreateRectangleShape(int x, int y, int width, int height, int borderWidth, int cornerRadius)
        {
            RectangleShape rs = new RectangleShape(x, y, width, height);
            rs.BackColor = Color.Transparent;
            rs.BorderColor = Color.FromArgb(64, 64, 64);
            rs.BorderWidth = borderWidth;
            rs.CornerRadius = cornerRadius;
            rs.Enabled = false;

            return rs;
        }

        /// <summary>
        /// Oval counterpart of CreateRectangleShape with no corner radius; used only for the two
        /// sider-on-glass window types.
        /// </summary>
        private static OvalShape CreateOvalShape(int x, int y, int width, int height, int borderWidth)
        {
            OvalShape os = new OvalShape(x, y, width, height);
            os.BackColor = Color.Transparent;
            os.BorderColor = Color.FromArgb(64, 64, 64);
            os.BorderWidth = borderWidth;
            os.Enabled = false;

            return os;
        }

        /// <summary>
        /// Builds a short tick from just above the object's horizontal middle, for example Location
        /// (100, 50), Width 20 gives (110, 48) to (112, 42). The object's Width, not its Height,
        /// sets the vertical offset when the tick moves beside the object.
        /// </summary>
        private static Shape CreateLineShape(BaseControl measurementObject)
        {
            LineShape lineShape = new LineShape();
            lineShape.SelectionColor = Color.Transparent;
            lineShape.X1 = measurementObject.Location.X + measurementObject.Width / 2;
            lineShape.X2 = measurementObject.Location.X + (measurementObject.Width / 2 + 2);
            lineShape.Y1 = measurementObject.Location.Y - 2;
            lineShape.Y2 = measurementObject.Location.Y - 8;
            // Both flags are cleared on every call, so they describe only the object just
            // processed; its label helpers must run before the next object's line is built.
            overflowUp = false;
            overflowRight = false;

            // Near the top, the tick moves to a horizontal stroke on the right: Location (100,
            // 20), Width 20 gives Y1 = 18 < 23, so it becomes (120, 30) to (130, 30).
            if (lineShape.Y1 < 23 || lineShape.Y2 < 23)
            {
                lineShape.X1 = measurementObject.Location.X + measurementObject.Width;
                lineShape.X2 = measurementObject.Location.X + (measurementObject.Width + measurementObject.Width / 2);
                lineShape.Y1 = measurementObject.Location.Y + measurementObject.Width / 2;
                lineShape.Y2 = measurementObject.Location.Y + measurementObject.Width / 2;
                overflowUp = true;
            }
            // Checked after the up case, using whichever X values are now set: with a 400 px
            // panel, Location (370, 50), Width 20 gives X2 = 382 >= 382, so the tick becomes a
            // stroke to the left, (370, 60) to (360, 60).
            if (lineShape.X1 >= (panel.Size.Width - 18) || lineShape.X2 >= (panel.Size.Width - 18))
            {
                lineShape.X1 = measurementObject.Location.X;
                lineShape.X2 = measurementObject.Location.X - measurementObject.Width / 2;
                lineShape.Y1 = measurementObject.Location.Y + measurementObject.Width / 2;
                lineShape.Y2 = measurementObject.Location.Y + measurementObject.Width / 2;
                overflowRight = true;
            }

            return lineShape;
        }

        /// <summary>
        /// The measure text normally sits 17 px above the object at its horizontal middle, for
        /// example (110, 33) for Location (100, 50), Width 20. This matches the tick placed by
        /// CreateLineShape.
        /// </summary>
        private static Control CreateLabelMeasure(BaseControl measurementObject)
        {
            Label labelMeasure = new Label();
            labelMeasure.BackColor = Color.Transparent;
            labelMeasure.AutoSize = true;
            labelMeasure.Location = new Point(measurementObject.Location.X + measurementObject.Width / 2, measurementObject.Location.Y - 17);
            // With overflowUp, the label moves right by one and a half widths at the object's top:
            // (130, 20) for Location (100, 20), Width 20.
            if (overflowUp == true)
            {
                labelMeasure.Location = new Point(measurementObject.Location.X + (measurementObject.Width + measurementObject.Width / 2), measurementObject.Location.Y);
            }
            // Applied last, so it overrides the up position: the label goes one and a half widths
            // to the left, for example X = 340 for Location X 370, Width 20.
            if (overflowRight == true)
            {
                labelMeasure.Location = new Point(measurementObject.Location.X - (measurementObject.Width + measurementObject.Width / 2), measurementObject.Location.Y);
            }
            labelMeasure.Text = measurementObject.Measure;
            return labelMeasure;
        }

        /// <summary>
        /// Places the "#" + Id label 11 px above the measure label, at Y - 28 against Y - 17, so
        /// the two stack. In the overflow cases it sits 12 px above the measure label at the same
        /// X.
        /// </summary>
        private static Control CreateLabelMeasureId(BaseControl measurementObject)
        {
            Label labelMeasureId = new Label();
            labelMeasureId.BackColor = Color.Transparent;
            labelMeasureId.AutoSize = true;
            labelMeasureId.Location = new Point(measurementObject.Location.X + measurementObject.Width / 2, measurementObject.Location.Y - 28);
            labelMeasureId.Text = "#" + measurementObject.Id.ToString();
            if (overflowUp == true)
            {
                labelMeasureId.Location = new Point(measurementObject.Location.X + (measurementObject.Width + measurementObject.Width / 2), measurementObject.Location.Y - 12);
            }
            if (overflowRight == true)
            {
                labelMeasureId.Location = new Point(measurementObject.Location.X - (measurementObject.Width + measurementObject.Width / 2), measurementObject.Location.Y - 12);
            }

            return labelMeasureId;
        }

        /// <summary>
        /// The object counts as horizontal only when Width is strictly greater than Height; a
        /// square leak takes the vertical branch.
        /// </summary>
        private static Shape CreateLineShapeLinearLeak(LinearLeak measurementObject)
        {
            LineShape lineShape = new LineShape();
            lineShape.SelectionColor = Color.Transparent;

            overflowUp = false;
            overflowRight = false;

            // Horizontal leaks get a tick above their middle. When too near the top it flips
            // below, Y + 2 to Y + 8, instead of moving sideways as CreateLineShape does.
            if (measurementObject.Width > measurementObject.Height)
            {
                lineShape.X1 = measurementObject.Location.X + measurementObject.Width / 2;
                lineShape.X2 = measurementObject.Location.X + (measurementObject.Width / 2 + 2);
                lineShape.Y1 = measurementObject.Location.Y - 2;
                lineShape.Y2 = measurementObject.Location.Y - 8;

                if (lineShape.Y1 < 23 || lineShape.Y2 < 23)
                {
                    lineShape.X1 = measurementObject.Location.X + measurementObject.Width / 2;
                    lineShape.X2 = measurementObject.Location.X + (measurementObject.Width / 2 + 2);
                    lineShape.Y1 = measurementObject.Location.Y + 2;
                    lineShape.Y2 = measurementObject.Location.Y + 8;
                    overflowUp = true;
                }
                // Near the right edge the horizontal tick stays above the middle but leans left
                // (X2 = X1 - 2). This replaces any flip from the up case, since Y1 and Y2 are set
                // again.
                if (lineShape.X1 >= (panel.Size.Width - 18) || lineShape.X2 >= (panel.Size.Width - 18))
                {
                    lineShape.X1 = measurementObject.Location.X + measurementObject.Width / 2;
                    lineShape.X2 = measurementObject.Location.X + (measurementObject.Width / 2 - 2);
                    lineShape.Y1 = measurementObject.Location.Y - 2;
                    lineShape.Y2 = measurementObject.Location.Y - 8;
                    overflowRight = true;
                }
            }
            else
            {
                // Vertical leaks get a tick to their right at mid-height: Location (200, 100),
                // Width 6, Height 60 gives (208, 130) to (214, 126).
                lineShape.X1 = measurementObject.Location.X + (measurementObject.Width + 2);
                lineShape.X2 = measurementObject.Location.X + (measurementObject.Width + 8);
                lineShape.Y1 = measurementObject.Location.Y + measurementObject.Height / 2;
                lineShape.Y2 = measurementObject.Location.Y + (measurementObject.Height / 2 - 4);

                // Near the top the vertical tick keeps its X and slopes down (Y2 = mid + 4)
                // instead of up.
                if (lineShape.Y1 < 23 || lineShape.Y2 < 23)
                {
                    lineShape.X1 = measurementObject.Location.X + (measurementObject.Width + 2);
                    lineShape.X2 = measurementObject.Location.X + (measurementObject.Width + 8);
                    lineShape.Y1 = measurementObject.Location.Y + measurementObject.Height / 2;
                    lineShape.Y2 = measurementObject.Location.Y + (measurementObject.Height / 2 + 4);
                    overflowUp = true;
                }
                // Near the right edge the vertical tick is drawn from Width - 2 to Width - 8,
                // inside the object's right side, sloping up.
                if (lineShape.X1 >= (panel.Size.Width - 18) || lineShape.X2 >= (panel.Size.Width - 18))
                {
                    lineShape.X1 = measurementObject.Location.X + (measurementObject.Width - 2);
                    lineShape.X2 = measurementObject.Location.X + (measurementObject.Width - 8);
                    lineShape.Y1 = measurementObject.Location.Y + measurementObject.Height / 2;
                    lineShape.Y2 = measurementObject.Location.Y + (measurementObject.Height / 2 - 4);
                    overflowRight = true;
                }
            }

            return lineShape;
        }

        /// <summary>
        /// Uses the same Width &gt; Height test as CreateLineShapeLinearLeak, so the label follows
        /// the branch the tick took; for the vertical example above it lands at (208, 113).
        /// </summary>
        private static Control CreateLabelMeasureLinearLeak(LinearLeak measurementObject)
        {
            Label labelMeasure = new Label();
            labelMeasure.BackColor = Color.Transparent;
            labelMeasure.AutoSize = true;

            if (measurementObject.Width > measurementObject.Height)
            {
                labelMeasure.Location = new Point(measurementObject.Location.X + measurementObject.Width / 2, measurementObject.Location.Y - 17);
                if (overflowUp == true)
                {
                    // With the horizontal tick flipped below, the measure text goes 10 px under
                    // the object's top edge.
                    labelMeasure.Location = new Point(measurementObject.Location.X + measurementObject.Width / 2, measurementObject.Location.Y + 10);
                }
                if (overflowRight == true)
                {
                    labelMeasure.Location = new Point(measurementObject.Location.X + (measurementObject.Width / 2 - 10), measurementObject.Location.Y - 18);
                }
            }
            else
            {
                labelMeasure.Location = new Point(measurementObject.Location.X + (measurementObject.Width + 2), measurementObject.Location.Y + measurementObject.Height / 2 - 17);
                if (overflowUp == true)
                {
                    labelMeasure.Location = new Point(measurementObject.Location.X + (measurementObject.Width + 4), measurementObject.Location.Y + measurementObject.Height / 2);
                }
                if (overflowRight == true)
                {
                    // On right overflow for vertical leaks, the label moves to 16 px left of the
                    // object's X, whatever its width.
                    labelMeasure.Location = new Point(measurementObject.Location.X - 16, measurementObject.Location.Y + measurementObject.Height / 2 - 17);
                }
            }

            labelMeasure.Text = measurementObject.Measure;
            return labelMeasure;
        }

        private static Control CreateLabelMeasureIdLinearLeak(LinearLeak measurementObject)
        {
            Label labelMeasureId = new Label();
            labelMeasureId.BackColor = Color.Transparent;
            labelMeasureId.AutoSize = true;

            if (measurementObject.Width > measurementObject.Height)
            {
                labelMeasureId.Location = new Point(measurementObject.Location.X + measurementObject.Width / 2, measurementObject.Location.Y - 28);
                if (overflowUp == true)
                {
                    labelMeasureId.Location = new Point(measurementObject.Location.X + measurementObject.Width / 2, measurementObject.Location.Y + 28);
                }
                if (overflowRight == true)
                {
                    labelMeasureId.Location = new Point(measurementObject.Location.X + (measurementObject.Width / 2 - 10), measurementObject.Location.Y - 28);
                }
            }
            else
            {
                labelMeasureId.Location = new Point(measurementObject.Location.X + (measurementObject.Width + 2), measurementObject.Location.Y + measurementObject.Height / 2 - 28);
                if (overflowUp == true)
                {
                    labelMeasureId.Location = new Point(measurementObject.Location.X + (measurementObject.Width + 4), measurementObject.Location.Y + measurementObject.Height / 2 + 16);
                }
                if (overflowRight == true)
                {
                    labelMeasureId.Location = new Point(measurementObject.Location.X - 20, measurementObject.Location.Y + measurementObject.Height / 2 - 28);
                }
            }

            labelMeasureId.Text = "#" + measurementObject.Id.ToString();
            return labelMeasureId;
        }

        /// <summary>
        /// Anchored 350 px from the right and 30 px from the bottom of the current panel, so it
        /// must run after the panel exists; a panel narrower than 350 px puts it at a negative X.
        /// </summary>
        private static Label CreateLabelDesignedText()
        {
            return new Label()
            {
                BackColor = Color.Transparent,
                Font = designedTextFont,
                ForeColor = System.Drawing.Color.FromArgb(64, 64, 64),
                AutoSize = true,
                Location = new Point(panel.Width - 350, panel.Height - 30),
                Text = "Created by GARRALIA International, Sherlog Report Creator"
            };
        }

        #region Create Measurement Objects In Panel

        /// <summary>
        /// Each helper below copies only name, location and size into a fresh control of the same
        /// type. The tick and labels are computed from the original control, whose Measure and Id
        /// supply the text.
        /// </summary>
        private static void CreateEmitterInPanel(Control c)
        {
            Emitter emitter = (Emitter)c;
            Emitter newEmitter = new Emitter();
            newEmitter.Name = "Emitter";
            newEmitter.Location = emitter.Location;
            newEmitter.Width = emitter.Width;
            newEmitter.Height = emitter.Height;
            newEmitter.BringToFront();

            panel.Controls.Add(newEmitter);
            // The line is created before the two labels because CreateLineShape sets the overflow
            // flags that CreateLabelMeasure and CreateLabelMeasureId then read.
            shapeContainer.Shapes.Add(CreateLineShape(emitter));
            panel.Controls.Add(CreateLabelMeasure(emitter));
            panel.Controls.Add(CreateLabelMeasureId(emitter));
        }

        private static void CreateOpenHatchInPanel(Control c)
        {
            OpenHatchIn openHatchIn = (OpenHatchIn)c;
            OpenHatchIn newOpenHatchIn = new OpenHatchIn();
            newOpenHatchIn.Name = "OpenHatchIn";
            newOpenHatchIn.Location = openHatchIn.Location;
            newOpenHatchIn.Width = openHatchIn.Width;
            newOpenHatchIn.Height = openHatchIn.Height;
            newOpenHatchIn.BringToFront();

            panel.Controls.Add(newOpenHatchIn);
            shapeContainer.Shapes.Add(CreateLineShape(openHatchIn));
            panel.Controls.Add(CreateLabelMeasure(openHatchIn));
            panel.Controls.Add(CreateLabelMeasureId(openHatchIn));
        }

        private static void CreateOpenHatchEndInPanel(Control c)
        {
            OpenHatchEnd openHatchEnd = (OpenHatchEnd)c;
            OpenHatchEnd newOpenHatchEnd = new OpenHatchEnd();
            newOpenHatchEnd.Name = "OpenHatchEnd";
            newOpenHatchEnd.Location = openHatchEnd.Location;
            newOpenHatchEnd.Width = openHatchEnd.Width;
            newOpenHatchEnd.Height = openHatchEnd.Height;
            newOpenHatchEnd.BringToFront();

            panel.Controls.Add(newOpenHatchEnd);
            shapeContainer.Shapes.Add(CreateLineShape(openHatchEnd));
            panel.Controls.Add(CreateLabelMeasure(openHatchEnd));
            panel.Controls.Add(CreateLabelMeasureId(openHatchEnd));
        }

        private static void CreateDrainValveInPanel(Control c)
        {
            DrainValve drainValve = (DrainValve)c;
            DrainValve newDrainValve = new DrainValve();
            newDrainValve.Name = "DrainValve";
            newDrainValve.Location = drainValve.Location;
            newDrainValve.Width = drainValve.Width;
            newDrainValve.Height = drainValve.Height;
            newDrainValve.BringToFront();

            panel.Controls.Add(newDrainValve);
            shapeContainer.Shapes.Add(CreateLineShape(drainValve));
            panel.Controls.Add(CreateLabelMeasure(drainValve));
            panel.Controls.Add(CreateLabelMeasureId(drainValve));
        }

        /// <summary>
        /// Linear leaks use their own line and label helpers, which choose a layout from the leak's
        /// orientation rather than always placing the tick above.
        /// </summary>
        private static void CreateLinearLeakInPanel(Control c)
        {
            LinearLeak linearLeak = (LinearLeak)c;
            LinearLeak newLinearLeak = new LinearLeak();
            newLinearLeak.Name = "LinearLeak";
            newLinearLeak.Location = linearLeak.Location;
            newLinearLeak.Width = linearLeak.Width;
            newLinearLeak.Height = linearLeak.Height;
            newLinearLeak.BringToFront();

            panel.Controls.Add(newLinearLeak);
            // Same order rule as the other helpers: CreateLineShapeLinearLeak must run first so
            // that both linear-leak label helpers see this leak's flags.
            shapeContainer.Shapes.Add(CreateLineShapeLinearLeak(linearLeak));
            panel.Controls.Add(CreateLabelMeasureLinearLeak(linearLeak));
            panel.Controls.Add(CreateLabelMeasureIdLinearLeak(linearLeak));
        }

        /// <summary>
        /// Spot leaks are the only helper reached from all three drawing kinds: hatch, door and
        /// window.
        /// </summary>
        private static void CreateSpotLeakInPanel(Control c)
        {
            SpotLeak spotLeak = (SpotLeak)c;
            SpotLeak newSpotLeak = new SpotLeak();
            newSpotLeak.Name = "SpotLeak";
            newSpotLeak.Location = spotLeak.Location;
            newSpotLeak.Width = spotLeak.Width;
            newSpotLeak.Height = spotLeak.Height;
            newSpotLeak.BringToFront();

            panel.Controls.Add(newSpotLeak);
            shapeContainer.Shapes.Add(CreateLineShape(spotLeak));
            panel.Controls.Add(CreateLabelMeasure(spotLeak));
            panel.Controls.Add(CreateLabelMeasureId(spotLeak));
        }

        private static void CreateVentilatorInPanel(Control c)
        {
            Ventilator ventilator = (Ventilator)c;
            Ventilator newVentilator = new Ventilator();
            newVentilator.Name = "Ventilator";
            newVentilator.Location = ventilator.Location;
            newVentilator.Width = ventilator.Width;
            newVentilator.Height = ventilator.Height;
            newVentilator.BringToFront();

            panel.Controls.Add(newVentilator);
            shapeContainer.Shapes.Add(CreateLineShape(ventilator));
            panel.Controls.Add(CreateLabelMeasure(ventilator));
            panel.Controls.Add(CreateLabelMeasureId(ventilator));
        }

        /// <summary>
        /// Loading ports appear only on hatch drawings and get the standard tick and label layout.
        /// </summary>
        private static void CreateLoadingPortInPanel(Control c)
        {
            LoadingPort loadingPort = (LoadingPort)c;
            LoadingPort newLoadingPort = new LoadingPort();
            newLoadingPort.Name = "LoadingPort";
            newLoadingPort.Location = loadingPort.Location;
            newLoadingPort.Width = loadingPort.Width;
            newLoadingPort.Height = loadingPort.Height;
            newLoadingPort.BringToFront();

            panel.Controls.Add(newLoadingPort);
            shapeContainer.Shapes.Add(CreateLineShape(loadingPort));
            panel.Controls.Add(CreateLabelMeasure(loadingPort));
            panel.Controls.Add(CreateLabelMeasureId(loadingPort));
        }
        #endregion
    }
}
