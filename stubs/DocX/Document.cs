// Stand-in for the Xceed.Document.NET types of Xceed DocX (not served by any registry) that
// SurveyDocument uses: tables, rows, paragraphs, pictures and text replacement, on
// DocumentFormat.OpenXml. Each list shows the document as it is when it is asked for.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Xceed.Document.NET
{
    public enum MergingMode { Local, Remote, Both }

    public enum MatchFormattingOptions { ExactMatch, SubsetMatch }

    /// <summary>
    /// Text formatting is not applied by this stand-in.
    /// </summary>
    public class Formatting
    {
    }

    /// <summary>
    /// A part of the document that holds paragraphs: the body, a table row or a paragraph.
    /// </summary>
    public abstract class Container
    {
        internal abstract OpenXmlElement Element { get; }

        internal virtual IEnumerable<W.Paragraph> ParagraphElements
        {
            get { return Element.Descendants<W.Paragraph>(); }
        }

        public List<Paragraph> Paragraphs
        {
            get { return ParagraphElements.Select(p => new Paragraph(p)).ToList(); }
        }

        public List<Table> Tables
        {
            get { return Element.Descendants<W.Table>().Select(t => new Table(t)).ToList(); }
        }

        /// <summary>
        /// Replaces every match in every paragraph, also where the text is split over several
        /// runs: the replacement goes into the run where the match starts. With
        /// removeEmptyParagraph a paragraph left with no text and no picture is removed, but never
        /// the last paragraph of a table cell. Formatting and change tracking are not applied.
        /// </summary>
        public void ReplaceText(string searchValue, string newValue, bool trackChanges, RegexOptions options, Formatting newFormatting, Formatting matchFormatting, MatchFormattingOptions fo, bool escapeRegEx, bool useRegExSubstitutions, bool removeEmptyParagraph)
        {
            Regex regex = new Regex(escapeRegEx ? Regex.Escape(searchValue) : searchValue, options);
            foreach (W.Paragraph paragraph in ParagraphElements.ToList())
            {
                List<Match> matches = regex.Matches(Paragraph.TextOf(paragraph)).Cast<Match>().Where(m => m.Length > 0).ToList();
                // From the last match back, so the offsets of the earlier ones stay valid.
                for (int i = matches.Count - 1; i >= 0; i--)
                {
                    ReplaceRange(paragraph, matches[i].Index, matches[i].Index + matches[i].Length, useRegExSubstitutions ? matches[i].Result(newValue) : newValue);
                }
                if (matches.Count > 0 && removeEmptyParagraph && Paragraph.TextOf(paragraph).Length == 0
                    && !paragraph.Descendants<W.Drawing>().Any()
                    && !(paragraph.Parent is W.TableCell && paragraph.Parent.Elements<W.Paragraph>().Count() == 1))
                {
                    paragraph.Remove();
                }
            }
        }

        private static void ReplaceRange(W.Paragraph paragraph, int start, int end, string replacement)
        {
            int position = 0;
            bool first = true;
            foreach (W.Text text in paragraph.Descendants<W.Text>().ToList())
            {
                int length = text.Text.Length;
                if (position + length > start && position < end)
                {
                    int from = System.Math.Max(start - position, 0);
                    int to = System.Math.Min(end - position, length);
                    text.Text = text.Text.Substring(0, from) + (first ? replacement : "") + text.Text.Substring(to);
                    text.Space = SpaceProcessingModeValues.Preserve;
                    first = false;
                }
                position += length;
            }
        }
    }

    public class Table
    {
        private readonly W.Table _table;

        internal Table(W.Table table)
        {
            _table = table;
        }

        public List<Row> Rows
        {
            get { return _table.Elements<W.TableRow>().Select(r => new Row(r)).ToList(); }
        }

        /// <summary>
        /// Inserts a copy of the row so that it becomes row number index. The copy keeps the
        /// row's formatting whatever keepFormatting says.
        /// </summary>
        public Row InsertRow(Row row, int index, bool keepFormatting)
        {
            W.TableRow copy = (W.TableRow)row.Element.CloneNode(true);
            List<W.TableRow> rows = _table.Elements<W.TableRow>().ToList();
            if (index < rows.Count)
                rows[index].InsertBeforeSelf(copy);
            else
                _table.AppendChild(copy);
            return new Row(copy);
        }

        public void RemoveRow(int index)
        {
            _table.Elements<W.TableRow>().ElementAt(index).Remove();
        }
    }

    public class Row : Container
    {
        private readonly W.TableRow _row;

        internal Row(W.TableRow row)
        {
            _row = row;
        }

        internal override OpenXmlElement Element
        {
            get { return _row; }
        }

        /// <summary>
        /// Each distinct text in the row's paragraphs that matches the pattern.
        /// </summary>
        public List<string> FindUniqueByPattern(string pattern, RegexOptions options)
        {
            return ParagraphElements.SelectMany(p => Regex.Matches(Paragraph.TextOf(p), pattern, options).Cast<Match>().Select(m => m.Value)).Distinct().ToList();
        }
    }

    public class Paragraph : Container
    {
        private readonly W.Paragraph _paragraph;

        internal Paragraph(W.Paragraph paragraph)
        {
            _paragraph = paragraph;
        }

        internal override OpenXmlElement Element
        {
            get { return _paragraph; }
        }

        internal override IEnumerable<W.Paragraph> ParagraphElements
        {
            get { return new[] { _paragraph }; }
        }

        public string Text
        {
            get { return TextOf(_paragraph); }
        }

        internal static string TextOf(W.Paragraph paragraph)
        {
            return string.Concat(paragraph.Descendants<W.Text>().Select(t => t.Text));
        }

        /// <summary>
        /// Puts the picture in a run of its own before the run number index, or at the end.
        /// </summary>
        public void InsertPicture(Picture picture, int index)
        {
            W.Run run = new W.Run(CreateDrawing(picture));
            List<W.Run> runs = _paragraph.Elements<W.Run>().ToList();
            if (index < runs.Count)
                runs[index].InsertBeforeSelf(run);
            else
                _paragraph.AppendChild(run);
        }

        public void ReplacePicture(Picture toBeReplaced, Picture replaceWith)
        {
            foreach (W.Drawing drawing in _paragraph.Descendants<W.Drawing>().Where(d => d.Descendants<A.Blip>().Any(b => b.Embed == toBeReplaced.Id)).ToList())
            {
                drawing.Parent.ReplaceChild(CreateDrawing(replaceWith), drawing);
            }
        }

        /// <summary>
        /// An inline picture of the picture's size; a pixel is 9525 EMU (96 dpi).
        /// </summary>
        private W.Drawing CreateDrawing(Picture picture)
        {
            long cx = picture.Width * 9525L;
            long cy = picture.Height * 9525L;
            OpenXmlElement root = _paragraph.Ancestors().LastOrDefault() ?? _paragraph;
            uint id = root.Descendants<DW.DocProperties>().Select(d => d.Id.Value).DefaultIfEmpty(0U).Max() + 1;
            return new W.Drawing(
                new DW.Inline(
                    new DW.Extent() { Cx = cx, Cy = cy },
                    new DW.EffectExtent() { LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L, BottomEdge = 0L },
                    new DW.DocProperties() { Id = id, Name = "Picture " + id },
                    new DW.NonVisualGraphicFrameDrawingProperties(new A.GraphicFrameLocks() { NoChangeAspect = true }),
                    new A.Graphic(
                        new A.GraphicData(
                            new PIC.Picture(
                                new PIC.NonVisualPictureProperties(
                                    new PIC.NonVisualDrawingProperties() { Id = 0U, Name = "Picture " + id },
                                    new PIC.NonVisualPictureDrawingProperties()),
                                new PIC.BlipFill(
                                    new A.Blip() { Embed = picture.Id },
                                    new A.Stretch(new A.FillRectangle())),
                                new PIC.ShapeProperties(
                                    new A.Transform2D(new A.Offset() { X = 0L, Y = 0L }, new A.Extents() { Cx = cx, Cy = cy }),
                                    new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })))
                        { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }))
                { DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U });
        }
    }

    /// <summary>
    /// An image stored in the document; each picture made from it shows it once.
    /// </summary>
    public class Image
    {
        private readonly string _id;
        private readonly int _width;
        private readonly int _height;

        internal Image(string id, int width, int height)
        {
            _id = id;
            _width = width;
            _height = height;
        }

        public Picture CreatePicture()
        {
            return new Picture(_id) { Width = _width, Height = _height };
        }
    }

    public class Picture
    {
        internal Picture(string id)
        {
            Id = id;
        }

        internal string Id { get; private set; }

        /// <summary>Size on the page in pixels, at 96 dpi.</summary>
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
