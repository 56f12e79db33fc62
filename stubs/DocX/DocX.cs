// Stand-in for Xceed.Words.NET.DocX (not served by any registry): loads, fills and saves a Word
// document, handing the work on to DocumentFormat.OpenXml. Only the members SurveyDocument calls.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Xceed.Document.NET;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Xceed.Words.NET
{
    public class DocX : Container, IDisposable
    {
        private readonly MemoryStream _stream;
        private readonly WordprocessingDocument _package;

        private DocX(MemoryStream stream)
        {
            _stream = stream;
            _package = WordprocessingDocument.Open(stream, true);
        }

        /// <summary>
        /// Works on a copy in memory; the file itself is not changed.
        /// </summary>
        public static DocX Load(string filename)
        {
            MemoryStream stream = new MemoryStream();
            byte[] content = File.ReadAllBytes(filename);
            stream.Write(content, 0, content.Length);
            return new DocX(stream);
        }

        internal override DocumentFormat.OpenXml.OpenXmlElement Element
        {
            get { return _package.MainDocumentPart.Document.Body; }
        }

        public void AddCoreProperty(string propertyName, string propertyValue)
        {
            switch (propertyName)
            {
                case "dc:title":
                    _package.PackageProperties.Title = propertyValue;
                    break;
                case "dcterms:modified":
                    _package.PackageProperties.Modified = DateTime.Parse(propertyValue, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
                    break;
                default:
                    throw new ArgumentException("Unknown core property " + propertyName);
            }
        }

        /// <summary>
        /// The password is not used: the document is saved unprotected.
        /// </summary>
        public void SaveAs(string filename, string password)
        {
            _package.Save();
            File.WriteAllBytes(filename, _stream.ToArray());
        }

        /// <summary>
        /// Copies the body of the other document, after a page break, to the end (append) or the
        /// start of this one. The section properties of this document stay last.
        /// </summary>
        public void InsertDocument(DocX remoteDocument, bool append, bool useSectionBreak, MergingMode mergingMode)
        {
            W.Body body = (W.Body)Element;
            var elements = remoteDocument.Element.ChildElements.Where(e => !(e is W.SectionProperties)).Select(e => e.CloneNode(true)).ToList();
            elements.Insert(append ? 0 : elements.Count, new W.Paragraph(new W.Run(new W.Break() { Type = W.BreakValues.Page })));
            W.SectionProperties section = body.Elements<W.SectionProperties>().LastOrDefault();
            for (int i = 0; i < elements.Count; i++)
            {
                if (!append)
                    body.InsertAt(elements[i], i);
                else if (section != null)
                    section.InsertBeforeSelf(elements[i]);
                else
                    body.AppendChild(elements[i]);
            }
        }

        public Image AddImage(Stream stream, string contentType)
        {
            MemoryStream content = new MemoryStream();
            stream.CopyTo(content);
            ImagePart part = _package.MainDocumentPart.AddImagePart(contentType);
            content.Position = 0;
            part.FeedData(content);
            content.Position = 0;
            using (System.Drawing.Image image = System.Drawing.Image.FromStream(content))
            {
                return new Image(_package.MainDocumentPart.GetIdOfPart(part), image.Width, image.Height);
            }
        }

        public void Dispose()
        {
            _package.Dispose();
            _stream.Dispose();
        }
    }
}
