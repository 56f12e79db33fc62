/*
 * Provides culture-dependent parsing and formatting helpers, XML persistence of SurveyDocumentInfo
 * to a string or file, and a legend image builder based on NShape. For the legend, callers assign
 * the Icon fields and then call Generate. Generate fills the item list, creates the project and
 * styles, then runs CreateCanvas, DrawBorder and DrawItems in that order and renders a JPEG that
 * the Image property returns. The order matters: CreateCanvas creates the diagram that DrawBorder
 * uses, and DrawBorder sets borderWidth and borderHeight, which size the grid cells in DrawItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace SherlogLite.Document
{
	#region helper

	public static class Helper
	{
		/// <summary>
		/// Rewinds the stream after saving so the caller can read the image from the start. The
		/// caller owns the returned stream and must dispose it.
		/// </summary>
		public static MemoryStream ToStream(Image image, ImageFormat format)
		{
			var stream = new System.IO.MemoryStream();
			image.Save(stream, format);
			stream.Position = 0;
			return stream;
		}

		/// <summary>
		/// Parses with the current culture. If parsing fails the input comes back unchanged, so
		/// "abc" returns "abc" and null returns null.
		/// </summary>
		public static string FormatDate(string s, string format)
		{
			string result;
			DateTime d;
			if (DateTime.TryParse(s, out d))
			{
				result = d.ToString(format);
			}
			else
			{
				result = s;
			}
			return result;
		}

		/// <summary>
		/// Reformats a parsable number, e.g. "3.14159" with "0.00" gives "3.14" (the separator
		/// follows the current culture). Unparsable text is returned as given.
		/// </summary>
		public static string FormatFloat(string s, string format)
		{
			string result;
			float f;
			if (float.TryParse(s, out f))
			{
				result = f.ToString(format);
			}
            else
            {
				result = s;
			}
			return result;
		}

		/// <summary>
		/// TryParse leaves 0 on failure, so "0" and invalid text both yield 0.
		/// </summary>
		public static float StringToFloat(string s)
		{
			float result = 0;
			float.TryParse(s, out result);
			return result;
		}

		/// <summary>
		/// Returns 0 for null, non-numeric or out-of-range text, the same as for "0".
		/// </summary>
		public static int StringToInt(string s)
		{
			int result = 0;
			int.TryParse(s, out result);
			return result;
		}
	}
	#endregion

	#region serializer

	public class Serializer
	{
		#region constructor
		public Serializer()
		{
		}
		#endregion

		#region XML
		/// <summary>
		/// Serialize an object to XML-string
		/// </summary>
		/// <param name="objectToSerialize"></param>
		/// <returns></returns>
		public static string XmlSerializeObject(SurveyDocumentInfo objectToSerialize)
		{
			// Builds the XML in memory and returns it as a string without touching the file
			// system.
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(SurveyDocumentInfo));
            TextWriter textWriter = new StringWriter();
			xmlSerializer.Serialize(textWriter, objectToSerialize);
			return textWriter.ToString();
		}

		/// <summary>
		/// Serialize an object as XML to file
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="objectToSerialize"></param>
		public void XmlSerializeObject(string filename, SurveyDocumentInfo objectToSerialize)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(SurveyDocumentInfo));
            // StreamWriter creates the file or overwrites an existing one. Close flushes the XML
            // to disk.
            TextWriter textWriter = new StreamWriter(filename);
			xmlSerializer.Serialize(textWriter, objectToSerialize);
			textWriter.Close();
		}

		/// <summary>
		/// Deserialize an object from an XML file
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public SurveyDocumentInfo XmlDeSerializeObject(string filename)
		{
			// Opens the file read-only and lets other readers share it. The file must already
			// exist.
			using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(SurveyDocumentInfo));
				return (SurveyDocumentInfo)xmlSerializer.Deserialize(fs);
			}
		}
		#endregion

		#region file stream
		/// <summary>
		/// Serialize an object to file
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="objectToSerialize"></param>
		public void SerializeObject(string filename, SurveyDocumentInfo objectToSerialize)
		{
			// FileMode.Create truncates any existing file. The output is XML produced by
			// XmlSerializer, so either deserialize method can read it.
			Stream stream = File.Open(filename, FileMode.Create);
			var obj = new XmlSerializer(typeof(SurveyDocumentInfo));
			obj.Serialize(stream, objectToSerialize);
			stream.Close();
		}

		/// <summary>
		/// Deserialize an object from a file
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public SurveyDocumentInfo DeSerializeObject(string filename)
		{
			// File.Open with only a mode asks for read-write access with no sharing, unlike the
			// read-only open in XmlDeSerializeObject.
			using (Stream stream = File.Open(filename, FileMode.Open))
			{
				var serializer = new XmlSerializer(typeof(SurveyDocumentInfo));
				return (SurveyDocumentInfo)serializer.Deserialize(stream);
			}
		}
		#endregion
	}
	#endregion

	#region picture legend creator using NShape
	internal abstract class PanelPictureLegend
	{
        #region NShape settings

        /// <summary>
        /// Each icon shown in the legend must be set before Generate, because DrawItems calls
        /// ToBitmap on every item's icon.
        /// </summary>
        public Icon LinearLeakIcon;
        public Icon SpotLeakIcon;
        public Icon OpenHatchIcon;
        public Icon OpenHatchEndIcon;
        public Icon DrainIcon;
        public Icon VentilatorIcon;
        public Icon LoadingPortIcon;
        public Icon EmmitterIcon;

        /// <summary>
        /// Stays null until Generate has rendered the diagram.
        /// </summary>
        private Image _image;

        private Dataweb.NShape.Project Project;

        /// <summary>
        /// Written by DrawBorder and read by DrawItems to size the grid cells.
        /// </summary>
        int borderWidth;
        int borderHeight;

        /// <summary>
        /// Shifts every legend group right of the border's left edge; CreateCanvas widens the
        /// canvas by 160 to make room.
        /// </summary>
        const int Image_xOffset = 80;
        
        const int Image_yOffset = 10;

        #region diagram NShape
        private Dataweb.NShape.Diagram _diagram;
        #endregion diagram

        #region style NShape
        private Dataweb.NShape.ColorStyle colorStyleTransparant;

        private Dataweb.NShape.LineStyle lineStyleNone;
        private Dataweb.NShape.LineStyle lineStyleBlack;
        private Dataweb.NShape.LineStyle lineStyleGray;

        private Dataweb.NShape.FillStyle fillstyleTransparant;

        private Dataweb.NShape.ParagraphStyle ParagraphStyleLegend;

        /// <summary>
        /// Needs Project to exist already. The transparent fill and the invisible line style leave
        /// only the gray border, the icons and the text visible.
        /// </summary>
        private void DefineStyles()
        {

            colorStyleTransparant = new Dataweb.NShape.ColorStyle("Transparant", Color.Transparent);

            fillstyleTransparant = new Dataweb.NShape.FillStyle("Transparant");
            fillstyleTransparant.BaseColorStyle = Project.Design.ColorStyles.Transparent;
            fillstyleTransparant.FillMode = Dataweb.NShape.FillMode.Gradient;
            fillstyleTransparant.FillPattern = System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal;
            fillstyleTransparant.ImageLayout = Dataweb.NShape.ImageLayoutMode.CenterTile;
            fillstyleTransparant.ImageTransparency = 0;
            fillstyleTransparant.ImageGammaCorrection = 1.0f;
            fillstyleTransparant.ImageCompressionQuality = 100;
            fillstyleTransparant.BaseColorStyle = colorStyleTransparant;
            fillstyleTransparant.AdditionalColorStyle = colorStyleTransparant;

            lineStyleNone = new Dataweb.NShape.LineStyle("None");

            lineStyleNone.LineWidth = 1;

            lineStyleNone.DashType = Dataweb.NShape.DashType.Solid;
            lineStyleNone.DashCap = System.Drawing.Drawing2D.DashCap.Round;
            lineStyleNone.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;

            lineStyleNone.ColorStyle = colorStyleTransparant;

            lineStyleBlack = new Dataweb.NShape.LineStyle();
            lineStyleBlack.ColorStyle = new Dataweb.NShape.ColorStyle("Black", Color.Black);
            lineStyleBlack.LineWidth = 2;

            lineStyleGray = new Dataweb.NShape.LineStyle();
            lineStyleGray.ColorStyle = new Dataweb.NShape.ColorStyle("Gray", Color.Gray);
            lineStyleGray.LineWidth = 2;

            ParagraphStyleLegend = new Dataweb.NShape.ParagraphStyle("Legend");
            ParagraphStyleLegend.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            ParagraphStyleLegend.Padding = new Dataweb.NShape.TextPadding(2, 2, 2, 2);
        }
        #endregion

        #endregion

        #region LegendItem

        /// <summary>
        /// Pairs a legend label with the icon drawn beside it.
        /// </summary>
        private class LegendItem
        {
            private string _text;
            public string Text
            {
                get { return _text; }
                set { _text = value; }
            }

            private Icon _icon;
            public Icon Icon
            {
                get { return _icon; }
                set { _icon = value; }
            }

            public LegendItem(string Text, Icon Icon)
            {
                _text = Text;
                _icon = Icon;
            }
        }

        #endregion supporting class

        #region fields

        /// <summary>
        /// Generate appends to this list, and DrawItems reads it by grid position.
        /// </summary>
        List<LegendItem> items = new List<LegendItem>();

        int Image_width = 1100;

        int Image_height = 100;

        int Image_border = 50;

        #endregion fields

        #region constructors

        public PanelPictureLegend()
        {
        }

        /// <summary>
        /// "Hatch" (matched case-sensitively) adds six items before the two leak items, giving
        /// eight, which fills the 2x4 grid exactly. Any other value gives two items and the 1x2
        /// grid.
        /// </summary>
        public void Generate(string TypePanel)
        {
            if (TypePanel.Equals("Hatch"))
            {
                items.Add(new LegendItem("Open Hatch", OpenHatchIcon));
                items.Add(new LegendItem("Open Hatch End", OpenHatchEndIcon));
                items.Add(new LegendItem("Ventilator", VentilatorIcon));
                items.Add(new LegendItem("Loading Port", LoadingPortIcon));
                items.Add(new LegendItem("Emmitter", EmmitterIcon));
                items.Add(new LegendItem("Drain", DrainIcon));

            }
            items.Add(new LegendItem("Linear Leak", LinearLeakIcon));
            items.Add(new LegendItem("Spot Leak", SpotLeakIcon));

            // init project
            Project = new Dataweb.NShape.Project();
            Project.Name = "Sherlog Report Legend";
            Project.Create();
            // This library supplies the "Box", "Picture", "Text" and "ShapeGroup" shape types
            // looked up by name below.
            Project.AddLibraryByName("Dataweb.NShape.GeneralShapes");

            // define styles
            DefineStyles();
            CreateCanvas();
            DrawBorder();
            DrawItems();
            _diagram.HighQualityRendering = true;

            // The diagram is rendered once here, so later changes to the shapes do not reach
            // Image.
            _image = _diagram.CreateImage(Dataweb.NShape.ImageFileFormat.Jpeg);
        }
        #endregion constructors

        #region properties
        public Image Image
        {
            get { return _image; }
        }
        #endregion properties

        #region methods
        public void CreateCanvas()
        {
            _diagram = new Dataweb.NShape.Diagram("SherlogReportDiagramLegend");

            // With the defaults the canvas is 1260 by 120.
            _diagram.Width = Image_width+160;
            _diagram.Height = Image_height +20;
        }

        public void DrawBorder()
        {
            // With the defaults this gives 1100 - 100 = 1000 wide and 100 high.
            borderWidth = Image_width - (2 * Image_border);
            borderHeight = Image_height;

            Dataweb.NShape.GeneralShapes.Box Box1 = (Dataweb.NShape.GeneralShapes.Box)Project.ShapeTypes["Box"].CreateInstance();
            Box1.FillStyle = fillstyleTransparant;
            Box1.LineStyle = lineStyleGray;

            Box1.Width = borderWidth;
            Box1.Height = borderHeight;

            // Centres the border on the canvas: at (630, 60) it spans x 130 to 1130 and y 10 to
            // 110.
            Box1.MoveTo(_diagram.Width / 2, _diagram.Height/2);

            _diagram.Shapes.Add(Box1, 110);
        }

        public void DrawItems()
        {
            // The grid is picked from the item count alone: exactly two items give one row of two,
            // and any other count gives two rows of four. The list must then hold at least rows
            // times columns items, or indexing fails.
            int rows = 2; // n/4 rows
            int columns = 4;
            if (items.Count() == 2)
            {
                rows = 1;
                columns = 2;
            }

            // The division happens in int before the float conversion: 1000 / 4 = 250 and 100 / 2
            // = 50, or 500 and 100 for the 1x2 grid.
            float itemWidth = borderWidth / columns;
            float itemHeight = borderHeight / rows; // space for maximum two rows

            int offset = 50;

            for (int i = 0; i < rows; i++) // y
            {
                for (int j = 0; j < columns; j++) // x
                {

                    Dataweb.NShape.Advanced.ShapeGroup Group1 = (Dataweb.NShape.Advanced.ShapeGroup)Project.ShapeTypes["ShapeGroup"].CreateInstance();

                    // Items are laid out row by row, so row 1, column 2 uses item 1 * 4 + 2 = 6.
                    // Each image gets a new GUID as its name.
                    Dataweb.NShape.Advanced.NamedImage docImage = new Dataweb.NShape.Advanced.NamedImage(items[i * columns + j].Icon.ToBitmap(),
                        string.Format("{0}", Guid.NewGuid()));

                    Dataweb.NShape.GeneralShapes.Picture Picture1 = (Dataweb.NShape.GeneralShapes.Picture)Project.ShapeTypes["Picture"].CreateInstance();
                    Picture1.Image = docImage;
                    Picture1.FillStyle = fillstyleTransparant;
                    Picture1.LineStyle = lineStyleNone;

                    Picture1.Height = 22;
                    Picture1.Width = 22;

                    Picture1.LineStyle = lineStyleNone;

                    // Positions are relative to the group before it is moved. In the 2x4 grid the
                    // picture centre is (50 + 11, 25) = (61, 25).
                    Picture1.X = offset + Picture1.Width/2 ;
                    Picture1.Y = (int)itemHeight / 2;

                    Dataweb.NShape.GeneralShapes.Text Text1 = (Dataweb.NShape.GeneralShapes.Text)Project.ShapeTypes["Text"].CreateInstance();
                    Text1.FillStyle = fillstyleTransparant;
                    Text1.LineStyle = lineStyleNone;

                    Text1.Height = (int)itemHeight;
                    // In the 2x4 grid the text is 250 - (22 + 50) = 178 wide, and its centre x is
                    // 50 + 22 + 89 = 161.
                    Text1.Width = (int)itemWidth - (Picture1.Width+offset);
                    Text1.ParagraphStyle = ParagraphStyleLegend;
                    Text1.AutoSize = false;

                    Text1.X = offset + (Picture1.Width) + (Text1.Width/2);
                    Text1.Y =   Text1.Height/2;

                    Text1.Text = items[i * columns + j].Text;

                    Group1.Children.Add(Picture1);
                    Group1.Children.Add(Text1);

                    // Centres each group in its cell: x = 80 + 50 + 125 * (1 + 2j) gives 255 to
                    // 1005, and y = 10 + 25 * (1 + 2i) gives 35 or 85. These centres line up with
                    // the border's cells.
                    Group1.MoveTo(Image_xOffset+ Image_border + (int)(itemWidth / 2 * (1 + j * 2)), Image_yOffset + (int)(itemHeight / 2 * (1 + i * 2)));

                    _diagram.Shapes.Add(Group1);
                }
            }
        }
        #endregion methods
    }
    #endregion picture legend creator using NShape
}
