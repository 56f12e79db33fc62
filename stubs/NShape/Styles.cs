// Stand-in for the style classes of Dataweb.NShape (not served by any registry): only the
// members the legend picture in SherlogLite.Document sets.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dataweb.NShape
{
    public enum FillMode { Solid, Gradient, Pattern, Image }

    public enum ImageLayoutMode { Original, Center, Stretch, Fit, Tile, CenterTile }

    public enum DashType { Solid, Dash, Dot }

    public enum ImageFileFormat { Bmp, Png, Jpeg }

    public class ColorStyle
    {
        public ColorStyle(string name, Color color)
        {
            Name = name;
            Color = color;
        }

        public string Name { get; set; }
        public Color Color { get; set; }
    }

    public class FillStyle
    {
        public FillStyle(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public ColorStyle BaseColorStyle { get; set; }
        public ColorStyle AdditionalColorStyle { get; set; }
        public FillMode FillMode { get; set; }
        public HatchStyle FillPattern { get; set; }
        public ImageLayoutMode ImageLayout { get; set; }
        public byte ImageTransparency { get; set; }
        public float ImageGammaCorrection { get; set; }
        public byte ImageCompressionQuality { get; set; }
    }

    public class LineStyle
    {
        public LineStyle() : this("Line")
        {
        }

        public LineStyle(string name)
        {
            Name = name;
            LineWidth = 1;
            ColorStyle = new ColorStyle("Black", Color.Black);
        }

        public string Name { get; set; }
        public int LineWidth { get; set; }
        public DashType DashType { get; set; }
        public DashCap DashCap { get; set; }
        public LineJoin LineJoin { get; set; }
        public ColorStyle ColorStyle { get; set; }

        internal Pen CreatePen()
        {
            return new Pen(ColorStyle.Color, LineWidth) { DashCap = DashCap, LineJoin = LineJoin };
        }
    }

    public struct TextPadding
    {
        public TextPadding(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    public class ParagraphStyle
    {
        public ParagraphStyle(string name)
        {
            Name = name;
            Alignment = ContentAlignment.MiddleCenter;
        }

        public string Name { get; set; }
        public ContentAlignment Alignment { get; set; }
        public TextPadding Padding { get; set; }
    }
}
