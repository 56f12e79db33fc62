// Stand-in for Dataweb.NShape.Project and Diagram (not served by any registry): a project hands
// out the shapes of the general shapes library, a diagram holds them and draws itself to a
// picture.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Dataweb.NShape.Advanced;
using Dataweb.NShape.GeneralShapes;

namespace Dataweb.NShape
{
    public class Project
    {
        private readonly Dictionary<string, ShapeType> shapeTypes = new Dictionary<string, ShapeType>();

        public Project()
        {
            Design = new Design();
        }

        public string Name { get; set; }
        public Design Design { get; private set; }
        public IReadOnlyDictionary<string, ShapeType> ShapeTypes { get { return shapeTypes; } }

        public void Create()
        {
            shapeTypes.Clear();
            shapeTypes["ShapeGroup"] = new ShapeType(() => new ShapeGroup());
        }

        /// <summary>
        /// Only the general shapes library exists here.
        /// </summary>
        public void AddLibraryByName(string libraryName)
        {
            if (libraryName != "Dataweb.NShape.GeneralShapes")
            {
                throw new ArgumentException("Unknown library " + libraryName);
            }
            shapeTypes["Box"] = new ShapeType(() => new Box());
            shapeTypes["Picture"] = new ShapeType(() => new Picture());
            shapeTypes["Text"] = new ShapeType(() => new Text());
        }
    }

    public class Design
    {
        public Design()
        {
            ColorStyles = new ColorStyleCollection();
        }

        public ColorStyleCollection ColorStyles { get; private set; }
    }

    public class ColorStyleCollection
    {
        public ColorStyleCollection()
        {
            Transparent = new ColorStyle("Transparent", Color.Transparent);
        }

        public ColorStyle Transparent { get; private set; }
    }

    public class Diagram
    {
        public Diagram(string name)
        {
            Name = name;
            Shapes = new DiagramShapeCollection();
        }

        public string Name { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool HighQualityRendering { get; set; }
        public DiagramShapeCollection Shapes { get; private set; }

        /// <summary>
        /// Draws the shapes, lowest z-order first, on a white picture of the diagram's size.
        /// </summary>
        public Image CreateImage(ImageFileFormat format)
        {
            Bitmap image = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                if (HighQualityRendering)
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                }
                foreach (Shape shape in Shapes.InZOrder())
                {
                    shape.Draw(g);
                }
            }
            return image;
        }
    }

    public class DiagramShapeCollection
    {
        private readonly List<KeyValuePair<Shape, int>> shapes = new List<KeyValuePair<Shape, int>>();

        /// <summary>
        /// A shape added without a z-order goes above every shape already there.
        /// </summary>
        public void Add(Shape shape)
        {
            Add(shape, shapes.Count == 0 ? 0 : shapes.Max(s => s.Value) + 1);
        }

        public void Add(Shape shape, int zOrder)
        {
            shapes.Add(new KeyValuePair<Shape, int>(shape, zOrder));
        }

        internal IEnumerable<Shape> InZOrder()
        {
            return shapes.OrderBy(s => s.Value).Select(s => s.Key);
        }
    }
}
