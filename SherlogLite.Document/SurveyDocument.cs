/*
 * Fills Word templates with the data of a SurveyDocumentInfo, one page per sub-hatch, sub-door and
 * sub-window, and can also serialise that data to XML. Generate loads the first-page template as
 * the base document, then runs the hold, door and window sections in that order. Each section
 * appends a template copy per sub-item and then replaces the [[Name]] tags across the whole
 * document. Tags that earlier pages held were already replaced, so the tags still present are the
 * ones the new page brought in. The two first-page flags and the picture cursor into the bitmap
 * list are state shared between Generate and the section methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;
using SherlogLite.Common;
using Xceed.Document.NET;
using Xceed.Words.NET;
using SherlogLite.Common.Interfaces;

namespace SherlogLite.Document
{
    /// <summary>
    /// An instance is set up through the constructor or the properties. DocumentInfo, both template
    /// paths and ListBitmap must be in place before SaveAs, because Generate and the methods it
    /// calls read all of them.
    /// </summary>
    public class SurveyDocument
    {
        // Survey Template (example Hatch)
        private string _templateFile;
        // First Page Survey Template (example general infromation)
        private string _firstpagetemplateFile;

        private SurveyDocumentInfo _documentInfo;
        private string _titleDocument;
        private List<Bitmap> _listBitmap;
        /// <summary>
        /// Cursor into _listBitmap that is read and advanced by replacePicture. Generate resets it
        /// to zero.
        /// </summary>
        private int _bitmapIndex;

        public enum ImageLayout { Icons, Symbols };
        private ImageLayout _imagelayout;

        /// <summary>
        /// Set by Generate before the door section runs. True means no hold page used the base
        /// document, so the first sub-door fills that page instead of appending another first-page
        /// template. Any value set from outside is overwritten by Generate.
        /// </summary>
        public bool DoorFirstPageLoaded { get; set; }
        /// <summary>
        /// Same role for the window section. Generate sets it true only when there are neither
        /// holds nor doors, so only then does the first sub-window reuse the base page.
        /// </summary>
        public bool WindowFirstPageLoaded { get; set; }
        /// <summary>
        /// Written into the dc:title core property of the generated file.
        /// </summary>
        public string Title { get; set; }
        public SurveyDocumentInfo DocumentInfo
        {
            get { return _documentInfo; }
            set { _documentInfo = value; }
        }

        public string TemplateFile
        {
            get { return _templateFile; }
            set { _templateFile = value; }
        }

        public string FirstPageTemplateFile
        {
            get { return _firstpagetemplateFile; }
            set { _firstpagetemplateFile = value; }
        }

        public ImageLayout Imagelayout
        {
            get { return _imagelayout; }
            set { _imagelayout = value; }
        }

        public string TitleDocument
        {
            get { return _titleDocument; }
            set { _titleDocument = value; }
        }

        public List<Bitmap> ListBitmap
        {
            get { return _listBitmap; }
            set { _listBitmap = value; }
        }
        public SurveyDocument() { }

        /// <summary>
        /// Stores the data, both template paths and the layout. ListBitmap and Title are not set
        /// here and must be assigned separately; replacePicture reads the list's Count as soon as a
        /// page has an image tag.
        /// </summary>
        public SurveyDocument(SurveyDocumentInfo documentInfo, string FirstPageTemplateFile, string TemplateFile, SurveyDocument.ImageLayout Imagelayout)
        {
            _documentInfo = documentInfo;
            _firstpagetemplateFile = FirstPageTemplateFile;
            _templateFile = TemplateFile;
            _imagelayout = Imagelayout;
        }


        /// <summary>
        /// Builds the report with Generate and writes it to filename. The using block disposes the
        /// DocX after the save, and also when saving throws.
        /// </summary>
        public void SaveAs(string filename)
        {
            using (DocX document = Generate())
            {
                document.SaveAs(filename, "");
            }
        }

        /// <summary>
        /// Serialises DocumentInfo into a new XmlDocument through a writer appended at the root.
        /// The serializer is built from the runtime type of _documentInfo, so a derived instance is
        /// written with its own members. A null _documentInfo throws at GetType.
        /// </summary>
        public XmlDocument ToXml()
        {
            XmlDocument document = new XmlDocument();
            XPathNavigator navigator = document.CreateNavigator();

            if (navigator != null)
            {
                using (XmlWriter writer = navigator.AppendChild())
                {
                    // Registers fixed prefixes for the namespaces of the serialised types, so
                    // elements in those namespaces are written with these short prefixes.
                    XmlSerializerNamespaces nsSerializer = new XmlSerializerNamespaces();
                    nsSerializer.Add("doc", "http://schemas.example/document/schemas/SurveyDocumentInfo");
                    nsSerializer.Add("pc", "http://schemas.example/document/schemas/PCInformation");
                    nsSerializer.Add("d", "http://schemas.example/document/schemas/DeviceInformation");
                    nsSerializer.Add("o", "http://schemas.example/document/schemas/Operator");
                    nsSerializer.Add("s", "http://schemas.example/document/schemas/Survey");
                    nsSerializer.Add("h1", "http://schemas.example/document/schemas/Hold");
                    nsSerializer.Add("h2", "http://schemas.example/document/schemas/Hatch");
                    nsSerializer.Add("sh", "http://schemas.example/document/schemas/SubHatch");
                    nsSerializer.Add("e", "http://schemas.example/document/schemas/Emmitter");
                    nsSerializer.Add("m", "http://schemas.example/document/schemas/Measurement");

                    XmlSerializer serializer = new XmlSerializer(_documentInfo.GetType());

                    serializer.Serialize(writer, _documentInfo, nsSerializer);
                }
            }
            // The writer was disposed at the end of the using block, which completes the nodes it
            // appended before the document is returned.
            return document;
        }

        #region Generate Document File

        /// <summary>
        /// Builds the whole report in memory and returns it undisposed; the caller owns it and must
        /// dispose it. Sections run in the order hold, door, window, and each one appends after the
        /// pages of the previous one.
        /// </summary>
        private DocX Generate()
        {
            DocX doc = DocX.Load(_firstpagetemplateFile);
            // Restarting the cursor makes a second Generate on the same instance take bitmaps from
            // the start of the list again.
            _bitmapIndex = 0;

            // set these fields which word can find in autotext (Title, creation/modification dates, language)
            doc.AddCoreProperty("dc:title", Title);
            // The modification time is written in UTC in ISO 8601 form with a trailing Z.
            doc.AddCoreProperty("dcterms:modified", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ"));

            // Word Document Hold
            if (DocumentInfo.Survey.HoldList.Count > 0)
            {
                DoorFirstPageLoaded = false;
                WindowFirstPageLoaded = false;
                replaceHatchFields(doc);
            }
            else
            {
                DoorFirstPageLoaded = true;
                WindowFirstPageLoaded = false;
            }

            // Word Document Door
            if (DocumentInfo.Survey.DoorList.Count > 0)
            {
                WindowFirstPageLoaded = false;
                replaceDoorFields(doc);
            }
            else if (DocumentInfo.Survey.HoldList.Count > 0)
            {
                WindowFirstPageLoaded = false;
            }
            else
            {
                WindowFirstPageLoaded = true;
            }

            // Word Document Window
            if (DocumentInfo.Survey.WindowList.Count > 0)
            {   
                replaceWindowFields(doc);
            }

            // With no holds, doors or windows, only the base page is kept. Its general tags are
            // filled, the listed page tags are blanked, measurement template rows are deleted and
            // the picture tags are stripped.
            if (DocumentInfo.Survey.HoldList.Count <= 0 && DocumentInfo.Survey.DoorList.Count <= 0 && DocumentInfo.Survey.WindowList.Count <= 0)
            {
                replaceGeneralFields(doc, DocumentInfo);
                removePageFields(doc);
                removeMeasurementFields(doc);
                
                removePicture(doc);
                removePictureLegend(doc);
            }

            return doc;
        }

        /// <summary>
        /// Walks holds, hatches and sub-hatches in list order, producing one page per sub-hatch.
        /// Example: two hatches with 3 and 2 sub-hatches give five pages; the first fills the base
        /// page and four are appended from _templateFile.
        /// </summary>
        private void replaceHatchFields(DocX maindocument)
        {            
            // General Fields
            replaceGeneralFields(maindocument, DocumentInfo);
            int countHoldList = 0;
            foreach (Hold hold in DocumentInfo.Survey.HoldList)
            {
                foreach (Hatch hatch in hold.HatchList)
                {
                    foreach (SubHatch subHatch in hatch.SubHatchList)
                    {
                        countHoldList++;

                        // countHoldList counts sub-hatches across all holds and hatches, so only
                        // the very first sub-hatch skips the append.
                        if (countHoldList != 1)
                            using (DocX docToInsert = DocX.Load(_templateFile))
                            {                                
                                maindocument.InsertDocument(docToInsert, true, true, MergingMode.Both);
                            }
                        
                        // The replacements run after the append because each one searches the
                        // whole document. Run earlier, they would miss the tags of the page that
                        // is about to be added.
                        replaceTitleFields(maindocument, "Hatch");
                        replacePageFieldsHatch(maindocument, subHatch);                        
                        replacePicture(maindocument);
                        replacePictureLegend(maindocument, "Hatch");
                        replaceMeasurementFields(maindocument, subHatch.MeasurementList);
                    }
                }
            }            
        }

        /// <summary>
        /// Same per-item loop as for hatches. The difference is that the first sub-door appends a
        /// first-page template when DoorFirstPageLoaded is false, which is the case when hold pages
        /// have already used the base page.
        /// </summary>
        private void replaceDoorFields(DocX maindocument)
        {
            // General Fields
            replaceGeneralFields(maindocument, DocumentInfo);
            int countDoorList = 0;
            foreach (Door door in DocumentInfo.Survey.DoorList)
            {
                foreach (SubDoor subDoor in door.SubDoorList)
                {
                    countDoorList++;


                    // Adding the template File
                    if (countDoorList == 1)
                    {
                        if (!DoorFirstPageLoaded)
                            using (DocX firstPageToInsert = DocX.Load(_firstpagetemplateFile))
                            {
                                maindocument.InsertDocument(firstPageToInsert, true, true, MergingMode.Both);
                                // The appended first page carries its own general tags, and this
                                // call fills them straight away.
                                replaceGeneralFields(maindocument, DocumentInfo);
                            }
                    }
                    else
                        using (DocX docToInsert = DocX.Load(_templateFile))
                        {                                                     
                            maindocument.InsertDocument(docToInsert, true, true, MergingMode.Both);
                        }

                    replaceTitleFields(maindocument, "Door");
                    replacePageFieldsDoor(maindocument, subDoor);                    
                    replacePicture(maindocument);
                    replacePictureLegend(maindocument, "Door");
                    replaceMeasurementFields(maindocument, subDoor.MeasurementList);
                }
            }
        }

        /// <summary>
        /// Mirrors replaceDoorFields for windows and sub-windows, using WindowFirstPageLoaded to
        /// decide whether the first sub-window appends a first-page template.
        /// </summary>
        private void replaceWindowFields(DocX maindocument)
        {
            // General Fields
            replaceGeneralFields(maindocument, DocumentInfo);
            int countWindowList = 0;
            foreach (Window window in DocumentInfo.Survey.WindowList)
            {
                foreach (SubWindow subWindow in window.SubWindowList)
                {
                    countWindowList++;


                    // Adding the template File
                    if (countWindowList == 1)
                    {
                        if (!WindowFirstPageLoaded)
                            using (DocX firstPageToInsert = DocX.Load(_firstpagetemplateFile))
                            {
                                maindocument.InsertDocument(firstPageToInsert, true, true, MergingMode.Both);
                                replaceGeneralFields(maindocument, DocumentInfo);
                            }
                    }
                    else
                        using (DocX docToInsert = DocX.Load(_templateFile))
                        {
                            maindocument.InsertDocument(docToInsert, true, true, MergingMode.Both);
                        }

                    replaceTitleFields(maindocument, "Window");
                    replacePageFieldsWindow(maindocument, subWindow);                    
                    replacePicture(maindocument);
                    replacePictureLegend(maindocument, "Window");
                    replaceMeasurementFields(maindocument, subWindow.MeasurementList);
                }
            }
        }
        #endregion

        #region Replace Text to Text
        /// <summary>
        /// Replaces each [[Title]] tag still in the document with the section name, such as Hatch.
        /// Only the newest page still holds the tag.
        /// </summary>
        private void replaceTitleFields(DocX doc, string title)
        {
            doc.ReplaceText("[[Title]]", title, false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
        }

        /// <summary>
        /// Maps null to an empty string, so a missing value erases its tag instead of being passed
        /// on as null.
        /// </summary>
        private static string GetValue(string value)
        {
            if (value == null) return string.Empty;
            return value;
        }

        /// <summary>
        /// Fills the survey-wide tags: vessel, port, IMO, operator, survey start and end,
        /// certificate number and device data. Operator and DeviceInformation are dereferenced
        /// directly, so both must be non-null. Survey times use yyyy-MM-dd HH:mm, and calibration
        /// dates use only yyyy-MM-dd.
        /// </summary>
        private static void replaceGeneralFields(DocX doc, SurveyDocumentInfo docInfo)
        {
            doc.ReplaceText("[[Vesselname]]", GetValue(docInfo.Survey.VesselName), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Portname]]", GetValue(docInfo.Survey.PortName), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[IMO]]", GetValue(docInfo.Survey.Imo), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Operatorname]]", GetValue(docInfo.Survey.Operator.Name), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[SurveydateStart]]", GetValue(docInfo.Survey.Datetime.ToString("yyyy-MM-dd HH:mm")), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[SurveydateEnd]]", GetValue(docInfo.Survey.DatetimeEnd.ToString("yyyy-MM-dd HH:mm")), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Certificatenumber]]", GetValue(docInfo.Survey.Operator.CertificateNr), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[sherlogserial]]", GetValue(docInfo.DeviceInformation.EquipmentNr.ToString()), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[sherlogcalibtilldate]]", GetValue(docInfo.DeviceInformation.CalibratedTillDate.ToString("yyyy-MM-dd")), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[sherlogcalibdate]]", GetValue(docInfo.DeviceInformation.CalibrationDate.ToString("yyyy-MM-dd")), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);

            // Sensor
            doc.ReplaceText("[[Survey.Sensor1]]", (docInfo.Survey.Sensor1GARRALIA8 / 10.0).ToString("0.0"), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.Sensor2]]", (docInfo.Survey.Sensor2GARRALIA8 / 10.0).ToString("0.0"), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.Sensor3]]", (docInfo.Survey.Sensor3GARRALIA8 / 10.0).ToString("0.0"), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.Sensor4]]", (docInfo.Survey.Sensor4GARRALIA8 / 10.0).ToString("0.0"), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.Sensor5]]", (docInfo.Survey.Sensor5GARRALIA8 / 10.0).ToString("0.0"), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.Sensor6]]", (docInfo.Survey.Sensor6GARRALIA8 / 10.0).ToString("0.0"), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.Sensor7]]", (docInfo.Survey.Sensor7GARRALIA8 / 10.0).ToString("0.0"), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.Sensor8]]", (docInfo.Survey.Sensor8GARRALIA8 / 10.0).ToString("0.0"), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
        }

        /// <summary>
        /// Fills the per-page tags of one sub-hatch with its hold, hatch and sub-hatch numbers and
        /// the Hold and Hatch labels. It blanks the door type label and value, which a hatch page
        /// does not show.
        /// </summary>
        private static void replacePageFieldsHatch(DocX doc, SubHatch docSubHatch)
        {
            doc.ReplaceText("[[Survey.Item]]", docSubHatch.HoldNr.ToString(), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.ItemHatch]]", docSubHatch.HatchNr.ToString(), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.SubHatch]]", docSubHatch.SubHatchNr.ToString(), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.Lib]]", "Hold :", false, RegexOptions.None, null, null, MatchFormattingOptions.SubsetMatch, true, false, true);
            doc.ReplaceText("[[Survey.LibHatch]]", "Hatch :", false, RegexOptions.None, null, null, MatchFormattingOptions.SubsetMatch, true, false, true);
            doc.ReplaceText("[[Survey.LibTypeDoor]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.TypeDoor]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
        }

        /// <summary>
        /// For a door page, Item takes the door number. The hatch number and its label are blanked,
        /// and the door type label and value are filled.
        /// </summary>
        private static void replacePageFieldsDoor(DocX doc, SubDoor docSubDoor)
        {
            doc.ReplaceText("[[Survey.Item]]", docSubDoor.DoorNr.ToString(), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.ItemHatch]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.SubDoor]]", docSubDoor.SubDoorNr.ToString(), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.Lib]]", "Door ID :", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.LibHatch]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.LibTypeDoor]]", "Type of door : ", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.TypeDoor]]", docSubDoor.DoorType.ToString(), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
        }

        /// <summary>
        /// Puts the sub-window number into [[Survey.SubDoor]], so window pages use the same
        /// sub-item tag as door pages. Both door type tags are blanked.
        /// </summary>
        private static void replacePageFieldsWindow(DocX doc, SubWindow docSubWindow)
        {
            doc.ReplaceText("[[Survey.Item]]", docSubWindow.WindowNr.ToString(), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.ItemHatch]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.SubDoor]]", docSubWindow.SubWindowNr.ToString(), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.Lib]]", "Window ID :", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.LibHatch]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.LibTypeDoor]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.TypeDoor]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
        }

        /// <summary>
        /// Blanks the per-page tags left on the base page when no item pages are generated.
        /// </summary>
        private static void removePageFields(DocX doc)
        {
            doc.ReplaceText("[[Title]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.Item]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.ItemHatch]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.SubHatch]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.Lib]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.LibHatch]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.LibTypeDoor]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
            doc.ReplaceText("[[Survey.TypeDoor]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
        }

        /// <summary>
        /// Expands each template row into one row per measurement, where a template row is a table
        /// row containing any [[Measurement.Name]] tag. All tables are scanned, but rows of earlier
        /// pages were already expanded and removed, so the rows found belong to the page just
        /// appended.
        /// </summary>
        private static void replaceMeasurementFields(DocX doc, List<Measurement> docMeasurements)
        {
            #region Measurement Range     
            var counttablenr = 0;
            var tablenr = new List<int>();
            // Records the index of every table that holds a template row. A table is added once
            // for each template row it contains.
            foreach (var table in doc.Tables)
            {
                foreach (var row in table.Rows)
                {
                    if (row.FindUniqueByPattern(@"\[\[Measurement\.\w+\]\]", RegexOptions.None).Count > 0)
                    {
                        tablenr.Add(counttablenr);
                    }
                }
                counttablenr++;
            }

            foreach (var t in tablenr)
            {
                var countrownr = 0;
                var rownr = new List<int>();
                // Collects the indices of the template rows in this table, top to bottom.
                foreach (var row in doc.Tables[t].Rows)
                {
                    if (row.FindUniqueByPattern(@"\[\[Measurement\.\w+\]\]", RegexOptions.None).Count > 0)
                    {
                        rownr.Add(countrownr);
                    }
                    countrownr++;
                }
                // From the last template row up, so that the rows inserted and removed for one
                // template do not move the index of the next.
                rownr.Reverse();

                foreach (var r in rownr)
                {
                    // The template row is the source that is copied for every measurement.
                    var lastrow = doc.Tables[t].Rows[r];
                    var countmeas = 0;
                    // Measurements are written in ascending Id order and numbered 1, 2, and so on
                    // by their position, not by their Id.
                    foreach (var meas in docMeasurements.OrderBy(x => x.Id).ToList())
                    {
                        countmeas++;
                        // Copy n is inserted at index r + n, just below the previous copy, which
                        // keeps the Id order. Example: a template at row 3 with two measurements
                        // gives copies at rows 4 and 5; removing row 3 afterwards leaves them at
                        // rows 3 and 4.
                        var newrow = doc.Tables[t].InsertRow(lastrow, r + countmeas, false); // Counter for every inserted metering     
                        newrow.ReplaceText("[[Measurement.Number]]", countmeas.ToString(), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
                        newrow.ReplaceText("[[Measurement.Type]]", MeasurementType.GetDescription(meas.Type), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
                        newrow.ReplaceText("[[Measurement.MaxRms]]", meas.MaxRms, false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
                        newrow.ReplaceText("[[Measurement.Rms]]", meas.Rms, false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
                        newrow.ReplaceText("[[Measurement.Amplification]]", meas.Amplification.ToString(), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
                        newrow.ReplaceText("[[Measurement.SensorNr]]", meas.SensorNr.ToString(), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
                        newrow.ReplaceText("[[Measurement.Date]]", meas.Datetime.ToString("yyyy-MM-dd HH:mm"), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
                        // A null comment becomes an empty string, so the tag is still removed from
                        // the row.
                        newrow.ReplaceText("[[Measurement.Comment]]", (meas.Comment != null) ? meas.Comment : "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
                        newrow.ReplaceText("[[Measurement.X]]", meas.X.ToString(), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
                        newrow.ReplaceText("[[Measurement.Y]]", meas.Y.ToString(), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
                        newrow.ReplaceText("[[Measurement.X2]]", meas.X2.ToString(), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
                        newrow.ReplaceText("[[Measurement.Y2]]", meas.Y2.ToString(), false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
                    }
                    // The template is removed after its copies are made, so an empty measurement
                    // list simply deletes the row.
                    doc.Tables[t].RemoveRow(r);
                }
            }
            #endregion
        }

        /// <summary>
        /// Deletes every template row, found with the same pattern, when there are no item pages to
        /// fill. Rows are removed bottom-up so the indices still to be removed stay valid.
        /// </summary>
        private static void removeMeasurementFields(DocX doc)
        {
            #region Measurement Range     
            var counttablenr = 0;
            var tablenr = new List<int>();
            foreach (var table in doc.Tables)
            {
                foreach (var row in table.Rows)
                {
                    if (row.FindUniqueByPattern(@"\[\[Measurement\.\w+\]\]", RegexOptions.None).Count > 0)
                    {
                        tablenr.Add(counttablenr);
                    }
                }
                counttablenr++;
            }

            foreach (var t in tablenr)
            {
                var countrownr = 0;
                var rownr = new List<int>();
                foreach (var row in doc.Tables[t].Rows)
                {
                    if (row.FindUniqueByPattern(@"\[\[Measurement\.\w+\]\]", RegexOptions.None).Count > 0)
                    {
                        rownr.Add(countrownr);
                    }
                    countrownr++;
                }
                rownr.Reverse();
                foreach (var r in rownr)
                {
                    doc.Tables[t].RemoveRow(r);
                }
            }
            #endregion
        }

        /// <summary>
        /// Takes the bitmaps of _listBitmap in turn, one per [[Survey.Panel.Image]] paragraph, and
        /// leaves the list as it is, so the next Generate starts again at its first bitmap.
        /// Pictures must be queued in the same order as the pages are generated. The list must not
        /// be null. Once all are used, remaining tags are left as text.
        /// </summary>
        private void replacePicture(DocX doc)
        {
            foreach (var paragraph in doc.Paragraphs)
            {
                // The legend tag does not contain this tag as a substring, because .Legend follows
                // Image before the closing brackets. Legend paragraphs are therefore not matched
                // here.
                if (paragraph.Text.Contains("[[Survey.Panel.Image]]"))
                {
                    if(_bitmapIndex < _listBitmap.Count)
                    {
                        // The bitmap is embedded as a PNG stream.
                        MemoryStream pictureStream = Helper.ToStream(_listBitmap[_bitmapIndex], ImageFormat.Png);
                        Picture p = doc.AddImage(pictureStream, "image/png").CreatePicture();
                        // Each picture is set to 510 by 230, whatever the size of the bitmap.
                        p.Width = 510;
                        p.Height = 230;
                        // The picture is placed at the start of the paragraph, and the tag text is
                        // then removed, so the picture stands where the tag was.
                        paragraph.InsertPicture(p, 0);
                        paragraph.ReplacePicture(p, p);
                        paragraph.ReplaceText("[[Survey.Panel.Image]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
                        // Moving on lets the next page's placeholder take the following picture.
                        _bitmapIndex++;
                    }                    
                }
            }
        }

        /// <summary>
        /// Places a legend image built for the section name into each paragraph that has the legend
        /// tag. Unlike the panel pictures, it needs nothing from the bitmap list, so every legend
        /// tag found gets an image.
        /// </summary>
        private static void replacePictureLegend(DocX doc, string typePanel)
        {
            // Picture legend           
            foreach (var paragraph in doc.Paragraphs)
            {
                if (paragraph.Text.Contains("[[Survey.Panel.Image.Legend]]"))
                {
                    // A new legend is built for each tag and embedded as a JPEG, sized 510 by 46.
                    SymbolPanelPictureLegend spl = new SymbolPanelPictureLegend(typePanel);                      
                    MemoryStream pictureStreamLegend = Helper.ToStream(spl.Image, ImageFormat.Jpeg);
                    Picture p = doc.AddImage(pictureStreamLegend, "image/jpeg").CreatePicture();  
                    p.Width = 510;
                    p.Height = 46;
                    paragraph.InsertPicture(p, 0);
                    paragraph.ReplaceText("[[Survey.Panel.Image.Legend]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);                            
                }            
            }
            
        }

        /// <summary>
        /// Strips the panel image tags from the base page when no item pages exist, so no tag text
        /// is left visible.
        /// </summary>
        private static void removePicture(DocX doc)
        {
            foreach (var paragraph in doc.Paragraphs)
            {
                if (paragraph.Text.Contains("[[Survey.Panel.Image]]"))
                {
                    paragraph.ReplaceText("[[Survey.Panel.Image]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);                    
                }
            }
        }

        /// <summary>
        /// Strips the legend tags in the same case, so no legend image or tag text appears.
        /// </summary>
        private static void removePictureLegend(DocX doc)
        {
            foreach (var paragraph in doc.Paragraphs)
            {
                if (paragraph.Text.Contains("[[Survey.Panel.Image.Legend]]"))
                {
                    paragraph.ReplaceText("[[Survey.Panel.Image.Legend]]", "", false, RegexOptions.None, null, null, MatchFormattingOptions.ExactMatch, true, false, true);
                }
            }
        }
        #endregion
    }
}
