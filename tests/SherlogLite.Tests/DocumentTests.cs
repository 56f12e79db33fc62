/*
 * Checks the survey document model and its Word report. The builders produce a survey info that is
 * either bare or has two holds, a door and a window, and the tests pass it through XML and binary
 * serialization, the text-format helpers, the symbol legend bitmap and the .docx writer. Meas,
 * Hold and Survey build the inputs, Template finds template files next to the test assembly, and
 * Report joins them into a SurveyDocument with blank bitmaps. Template and HasColor are internal
 * so ProgramTests can reuse them. Survey infos are compared on the text
 * Serializer.XmlSerializeObject gives, so only what that XML holds is checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using DocumentFormat.OpenXml.Packaging;
using SherlogLite.Common;
using SherlogLite.Document;
using Xunit;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace SherlogLite.Tests
{
    public class DocumentTests
    {
        /// <summary>
        /// The Id also sets X (id), Y (2 × id) and the comment text, so each reading stays
        /// distinguishable after a round trip; Rms and MaxRms get the same string.
        /// </summary>
        private static Measurement Meas(int id, MeasurementType.MeasurementTypes type, string rms)
        {
            return new Measurement() { Id = id, Type = type, Rms = rms, MaxRms = rms, Amplification = "3", SensorNr = 7, Comment = "c" + id, X = id, Y = 2 * id, Datetime = new DateTime(2024, 3, 5, 14, 7, 0) };
        }

        /// <summary>
        /// Wraps the measurements, in the order passed, in one hold with one hatch and one
        /// sub-hatch, plus a single emitter; the hold and hatch numbers are repeated at each level.
        /// </summary>
        private static Hold Hold(int holdNr, int hatchNr, params Measurement[] measurements)
        {
            SubHatch subHatch = new SubHatch() { HoldNr = holdNr, HatchNr = hatchNr, NrOfPanels = 4, BowDirection = BowDirection.Up, EmitterList = new List<Emitter>() { new Emitter() { Id = 9, X = 1.5, Y = 2.5 } }, MeasurementList = measurements.ToList() };
            return new Hold() { HoldNr = holdNr, HatchList = new List<Hatch>() { new Hatch() { HoldNr = holdNr, HatchNr = hatchNr, SubHatchList = new List<SubHatch>() { subHatch } } } };
        }

        /// <summary>
        /// With withItems false the survey has no holds, doors or windows, which the empty-report
        /// test relies on; with true the first hold's readings are added out of Id order (3, 1, 2)
        /// and the four items yield four measurement tables.
        /// </summary>
        internal static SurveyDocumentInfo Survey(bool withItems)
        {
            Operator op = new Operator() { Name = "Jane Surveyor", CertificateNr = "CERT-42" };
            SurveyDocumentInfo info = new SurveyDocumentInfo()
            {
                PCInformation = new PCInformation(),
                Operator = op,
                DeviceInformation = new DeviceInformation() { SurveyList = new List<Survey>(), EquipmentNr = "SN-1234", CalibrationDate = new DateTime(2024, 1, 2), CalibratedTillDate = new DateTime(2025, 1, 2) },
                Survey = new Survey() { VesselName = "MV Testship", PortName = "Antwerp", Imo = "9876543", Operator = op, Sensor1GARRALIA8 = 125 }
            };
            if (withItems)
            {
                info.Survey.HoldList.Add(Hold(1, 2, Meas(3, MeasurementType.MeasurementTypes.SpotLeak, "30.5"), Meas(1, MeasurementType.MeasurementTypes.OpenhatchIN, "10.5"), Meas(2, MeasurementType.MeasurementTypes.DrainValve, "20.5")));
                info.Survey.HoldList.Add(Hold(4, 5, Meas(1, MeasurementType.MeasurementTypes.Ventilator, "44.0")));
                info.Survey.DoorList.Add(new Door() { DoorNr = "D-7", SubDoorList = new List<SubDoor>() { new SubDoor() { DoorNr = "D-7", DoorType = DoorType.Sliding, DoorPosition = DoorPosition.Horizontal, MeasurementList = new List<Measurement>() { Meas(1, MeasurementType.MeasurementTypes.LinearLeak, "55.5") } } } });
                info.Survey.WindowList.Add(new Window() { WindowNr = "W-8", SubWindowList = new List<SubWindow>() { new SubWindow() { WindowNr = "W-8", WindowType = WindowType.Oval, MeasurementList = new List<Measurement>() { Meas(1, MeasurementType.MeasurementTypes.SpotLeak, "66.5") } } } });
            }
            return info;
        }

        [Fact]
        public void SerializerKeepsHoldDoorAndWindowThroughFileAndFileStream()
        {
            SurveyDocumentInfo info = Survey(true);
            string file = Path.GetTempFileName();
            Serializer serializer = new Serializer();

            // Writes XML and reads it back, then writes and reads that result through the other
            // Serializer pair, so a field dropped by either path shows up in the final comparison.
            serializer.XmlSerializeObject(file, info);
            SurveyDocumentInfo loaded = serializer.XmlDeSerializeObject(file);
            serializer.SerializeObject(file, loaded);
            SurveyDocumentInfo loadedAgain = serializer.DeSerializeObject(file);

            Assert.Equal(Serializer.XmlSerializeObject(info), Serializer.XmlSerializeObject(loadedAgain));
            SubHatch subHatch = loadedAgain.Survey.HoldList[0].HatchList[0].SubHatchList[0];
            // List order 3, 1, 2 must survive serialization unchanged, not sorted by Id.
            Assert.Equal(new[] { 3, 1, 2 }, subHatch.MeasurementList.Select(m => m.Id));
            Assert.Equal(MeasurementType.MeasurementTypes.OpenhatchIN, subHatch.MeasurementList[1].Type);
            Assert.Equal(BowDirection.Up, subHatch.BowDirection);
            Assert.Equal(DoorType.Sliding, loadedAgain.Survey.DoorList[0].SubDoorList[0].DoorType);
            Assert.Equal(WindowType.Oval, loadedAgain.Survey.WindowList[0].SubWindowList[0].WindowType);
            // ToXml needs only DocumentInfo set on the SurveyDocument to produce the vessel name
            // element.
            Assert.Contains("<VesselName>MV Testship</VesselName>", new SurveyDocument() { DocumentInfo = info }.ToXml().OuterXml);

            // The binary form keeps every part that the XML form keeps.
            MemoryStream binary = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(binary, info);
            // Rewinds the stream so Deserialize reads from the start.
            binary.Position = 0;
            Assert.Equal(Serializer.XmlSerializeObject(info), Serializer.XmlSerializeObject((SurveyDocumentInfo)formatter.Deserialize(binary)));
        }

        [Fact]
        public void HelperPassesTextThatDoesNotParseThroughAndReadsItAsZero()
        {
            // FormatDate and FormatFloat return their input unchanged when it does not parse.
            Assert.Equal("2024-03-05", Helper.FormatDate("2024-03-05 14:07", "yyyy-MM-dd"));
            Assert.Equal("not a date", Helper.FormatDate("not a date", "yyyy-MM-dd"));
            Assert.Equal("12.50", Helper.FormatFloat("12.5", "0.00"));
            Assert.Equal("n/a", Helper.FormatFloat("n/a", "0.00"));
            Assert.Equal(0f, Helper.StringToFloat(null));
            Assert.Equal(7, Helper.StringToInt("7"));
            // 99999999999 is beyond Int32.MaxValue (2147483647), so StringToInt falls back to 0
            // rather than throwing.
            Assert.Equal(0, Helper.StringToInt("99999999999"));
        }

        /// <summary>
        /// Takes the pixel at (8, 8) of an embedded icon of the document assembly as that symbol's
        /// colour; a wrong name gives a null stream.
        /// </summary>
        private static Color IconColor(string name)
        {
            using (Stream s = typeof(SurveyDocument).Assembly.GetManifestResourceStream("SherlogLite.Document.Resources.Icons." + name + ".ico"))
            {
                return new Icon(s).ToBitmap().GetPixel(8, 8);
            }
        }

        /// <summary>
        /// Scans every pixel and matches when the summed absolute R, G and B differences are below
        /// 60, ignoring alpha; for example (200, 30, 30) matches (180, 40, 50) because 20 + 10 + 20
        /// = 50. Returns at the first match, otherwise after Width × Height reads.
        /// </summary>
        internal static bool HasColor(Bitmap bitmap, Color color)
        {
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                {
                    Color p = bitmap.GetPixel(x, y);
                    if (Math.Abs(p.R - color.R) + Math.Abs(p.G - color.G) + Math.Abs(p.B - color.B) < 60)
                        return true;
                }
            return false;
        }

        [Fact]
        public void LegendShowsEightSymbolsForHatchAndTwoForDoor()
        {
            // Six symbols belong to the hatch legend only; with the two leak symbols the hatch
            // legend shows eight and the door legend two.
            string[] hatchOnly = { "OhvStartSymbol", "OhvEndSymbol", "DrainSymbol", "VentilatorSymbol", "LoadingPortSymbol", "Emmitter" };
            string[] leaks = { "LinearLeakSymbol", "SpotSymbol" };
            Bitmap hatch = new Bitmap(new SymbolPanelPictureLegend("Hatch").Image);
            Bitmap door = new Bitmap(new SymbolPanelPictureLegend("Door").Image);

            Assert.All(hatchOnly.Concat(leaks), name => Assert.True(HasColor(hatch, IconColor(name)), name));
            Assert.All(leaks, name => Assert.True(HasColor(door, IconColor(name)), name));
            // The door legend must contain none of the six hatch-only colours within the 60
            // threshold.
            Assert.All(hatchOnly, name => Assert.False(HasColor(door, IconColor(name)), name));
        }

        internal static string Template(string name)
        {
            // Templates are read from a Templates folder under the test run's base directory, so
            // the .docx files must be copied to the output.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", name);
        }

        private static SurveyDocument Report(SurveyDocumentInfo info, int bitmaps)
        {
            // First template is for the first page, the second for the rest; each blank 40 × 20
            // bitmap stands for one drawing, and the tests pass one per hold, door and window.
            return new SurveyDocument(info, Template("GARRALIA TemplateFirstPage.docx"), Template("GARRALIA Template.docx"), SurveyDocument.ImageLayout.Icons)
            {
                Title = "report",
                ListBitmap = Enumerable.Range(0, bitmaps).Select(i => new Bitmap(40, 20)).ToList()
            };
        }

        [Fact]
        public void ReportHasAPagePerItemWithPicturesAndMeasurementRowsInIdOrder()
        {
            string file = Path.GetTempFileName() + ".docx";
            SurveyDocument report = Report(Survey(true), 4);
            // Saving once to another file first checks that a second SaveAs on the same report
            // still yields a complete document.
            report.SaveAs(Path.GetTempFileName() + ".docx");
            report.SaveAs(file);

            using (WordprocessingDocument doc = WordprocessingDocument.Open(file, false))
            {
                W.Body body = doc.MainDocumentPart.Document.Body;
                string text = body.InnerText;
                // No "[[" may remain, so every template tag has been replaced.
                Assert.DoesNotContain("[[", text);
                foreach (string value in new[] { "MV Testship", "Antwerp", "9876543", "Jane Surveyor", "CERT-42", "SN-1234", "2024-01-02", "2025-01-02", "12.5", "Hold :", "Door ID :", "D-7", "Sliding", "Window ID :", "W-8", "Open Hatch", "Drain Valve", "Linear Leak" })
                    Assert.Contains(value, text);

                // Measurement tables are found by header text starting with "No."; there is one
                // per hold, door and window, four in all.
                List<W.Table> measurementTables = body.Descendants<W.Table>().Where(t => t.InnerText.StartsWith("No.")).ToList();
                Assert.Equal(4, measurementTables.Count);
                List<W.TableRow> rows = measurementTables[0].Elements<W.TableRow>().Skip(1).ToList();
                // Skips the header row and joins the first three cells (Id, type name, RMS);
                // readings added as 3, 1, 2 must come out as 1, 2, 3.
                Assert.Equal(new[] { "1Open Hatch10.5", "2Drain Valve20.5", "3Spot Leak30.5" }, rows.Select(r => string.Concat(r.Elements<W.TableCell>().Take(3).Select(c => c.InnerText))));
                Assert.Equal(new[] { 1, 1, 1 }, measurementTables.Skip(1).Select(t => t.Elements<W.TableRow>().Count() - 1));

                List<DW.Extent> extents = body.Descendants<DW.Extent>().ToList();
                // Extents are in EMU, 9525 per pixel at 96 DPI: each of the four items gets one
                // 510 × 230 pixel picture and one 510 × 46 pixel picture.
                Assert.Equal(4, extents.Count(e => e.Cx == 510 * 9525L && e.Cy == 230 * 9525L));
                Assert.Equal(4, extents.Count(e => e.Cx == 510 * 9525L && e.Cy == 46 * 9525L));
                Assert.Equal("report", doc.PackageProperties.Title);
            }
        }

        [Fact]
        public void ReportWithoutItemsGivesTheGeneralPageWithNoTagLeft()
        {
            string file = Path.GetTempFileName() + ".docx";
            // Zero bitmaps match zero items.
            Report(Survey(false), 0).SaveAs(file);

            using (WordprocessingDocument doc = WordprocessingDocument.Open(file, false))
            {
                string text = doc.MainDocumentPart.Document.Body.InnerText;
                Assert.DoesNotContain("[[", text);
                Assert.Contains("MV Testship", text);
                // Without items the general page has no drawing elements at all.
                Assert.Empty(doc.MainDocumentPart.Document.Body.Descendants<W.Drawing>());
            }
        }
    }
}
