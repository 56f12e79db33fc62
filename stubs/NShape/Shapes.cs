// Stand-in for the shapes of Dataweb.NShape (not served by any registry): Shape, ShapeGroup and
// NamedImage of Dataweb.NShape.Advanced, and Box, Picture and Text of the general shapes
// library. Each shape is placed by its centre.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Dataweb.NShape.Advanced
{
    public class ShapeType
    {
        private readonly Func<Shape> create;

        internal ShapeType(Func<Shape> create)
        {
            this.create = create;
        }

        public Shape CreateInstance()
        {
            return create();
        }
    }

    public class NamedImage
    {
        public NamedImage(Image image, string name)
        {
            Image = image;
            Name = name;
        }

        public Image Image { get; private set; }
        public string Name { get; private set; }
    }

    public abstract class Shape
    {
        /// <summary>X and Y are the centre of the shape.</summary>
        public int X { get; set; }
        public int Y { get; set; }

        public virtual void MoveTo(int x, int y)
        {
            X = x;
            Y = y;
        }

        internal abstract Rectangle Bounds { get; }

        internal abstract void Draw(Graphics g);
    }

    /// <summary>
    /// A group is placed by the centre of its children's bounds; moving it moves every child by
    /// the same distance.
    /// </summary>
    public class ShapeGroup : Shape
    {
        public ShapeGroup()
        {
            Children = new List<Shape>();
        }

        public List<Shape> Children { get; private set; }

        internal override Rectangle Bounds
        {
            get { return Children.Select(c => c.Bounds).Aggregate(Rectangle.Union); }
        }

        public override void MoveTo(int x, int y)
        {
            Rectangle bounds = Bounds;
            int dx = x - (bounds.X + bounds.Width / 2);
            int dy = y - (bounds.Y + bounds.Height / 2);
            foreach (Shape child in Children)
            {
                child.MoveTo(child.X + dx, child.Y + dy);
            }
            base.MoveTo(x, y);
        }

        internal override void Draw(Graphics g)
        {
            foreach (Shape child in Children)
            {
                child.Draw(g);
            }
        }
    }
}

namespace Dataweb.NShape.GeneralShapes
{
    using Dataweb.NShape.Advanced;

    public abstract class RectangleBase : Shape
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public FillStyle FillStyle { get; set; }
        public LineStyle LineStyle { get; set; }

        internal override Rectangle Bounds
        {
            get { return new Rectangle(X - Width / 2, Y - Height / 2, Width, Height); }
        }

        internal override void Draw(Graphics g)
        {
            if (FillStyle != null && FillStyle.BaseColorStyle != null)
            {
                using (Brush brush = new SolidBrush(FillStyle.BaseColorStyle.Color))
                {
                    g.FillRectangle(brush, Bounds);
                }
            }
            DrawContent(g);
            if (LineStyle != null)
            {
                using (Pen pen = LineStyle.CreatePen())
                {
                    g.DrawRectangle(pen, Bounds);
                }
            }
        }

        internal virtual void DrawContent(Graphics g)
        {
        }
    }

    public class Box : RectangleBase
    {
    }

    public class Picture : RectangleBase
    {
        public NamedImage Image { get; set; }

        internal override void DrawContent(Graphics g)
        {
            if (Image != null)
            {
                g.DrawImage(Image.Image, Bounds);
            }
        }
    }

    public abstract class TextBase : RectangleBase
    {
        public string Text { get; set; }
        public bool AutoSize { get; set; }
        public ParagraphStyle ParagraphStyle { get; set; }

        internal override void DrawContent(Graphics g)
        {
            ParagraphStyle style = ParagraphStyle ?? new ParagraphStyle("Default");
            Rectangle r = Bounds;
            r = new Rectangle(r.X + style.Padding.Left, r.Y + style.Padding.Top,
                r.Width - style.Padding.Left - style.Padding.Right, r.Height - style.Padding.Top - style.Padding.Bottom);
            // ContentAlignment holds one bit per cell of a 3 x 3 grid, four bits a row.
            int column = (int)Math.Log((int)style.Alignment, 2) % 4;
            int row = (int)Math.Log((int)style.Alignment, 2) / 4;
            using (StringFormat format = new StringFormat() { Alignment = (StringAlignment)column, LineAlignment = (StringAlignment)row })
            using (Font font = new Font(FontFamily.GenericSansSerif, 10f))
            {
                g.DrawString(Text, font, Brushes.Black, r, format);
            }
        }
    }

    public class Text : TextBase
    {
    }
}
