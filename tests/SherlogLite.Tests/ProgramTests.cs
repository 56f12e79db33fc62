/*
 * Drives the main window end to end. Each test gets a fresh frmMain, shown and pumped once, and
 * disposed afterwards; tests run one at a time because they share the UI thread, the static
 * GenerateComponent state and the application settings. Helpers reach private fields and handlers
 * by reflection, click ribbon buttons by key name, and skip the file dialogs by setting a dialog's
 * Tag and FileName and calling its FileOk handler directly. Markers lists a tab's markers sorted
 * by Id, and Info asks the form for the document info it would save, so state before and after
 * save, open or import can be compared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Infragistics.Win.UltraWinToolbars;
using SherlogLite.Common;
using SherlogLite.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SherlogLite.Tests
{
    /// <summary>
    /// The main window as Program builds it, shown on the Xvfb display and driven through its
    /// ribbon buttons and its own handlers; no modal dialog is shown.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        private readonly frmMain form;

        /// <summary>
        /// Show followed by DoEvents lets handle creation and load handlers run before a test
        /// touches the form.
        /// </summary>
        public ProgramTests()
        {
            form = new frmMain();
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// A wrong name makes GetField return null, so the call ends in a NullReferenceException.
        /// </summary>
        private T Field<T>(string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Exceptions thrown by the invoked handler arrive wrapped in TargetInvocationException.
        /// </summary>
        private object Call(string name, params object[] args)
        {
            return typeof(frmMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Single throws if the key names no button or several; DoEvents then runs the messages
        /// queued by the click.
        /// </summary>
        private void Click(string key)
        {
            ((Button)form.Controls.Find(key, true).Single(c => c is Button)).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// The handler reads the file kind from the dialog's Tag, so setting Tag and FileName and
        /// calling it opens the file without a dialog on screen.
        /// </summary>
        private void OpenFile(string file, OpenFile kind)
        {
            OpenFileDialog dialog = Field<OpenFileDialog>("openDataFileDialog");
            dialog.Tag = kind;
            dialog.FileName = file;
            Call("openDataFileDialog_FileOk", dialog, new CancelEventArgs());
        }

        private void SaveRep(string file)
        {
            SaveFileDialog dialog = Field<SaveFileDialog>("saveReportFileDialog");
            dialog.Tag = SaveFile.SherlogReportCreatorFile;
            dialog.FileName = file;
            Call("saveReportFileDialog_FileOk", dialog, new CancelEventArgs());
            // The file is written on a thread of its own.
            for (int i = 0; i < 100 && !TryOpen(file); i++)
                Thread.Sleep(100);
        }

        private static bool TryOpen(string file)
        {
            // Any exception, such as from a partly written file, counts as not ready yet.
            try { SherlogReport.OpenReportFile(file); return true; }
            catch (Exception) { return false; }
        }

        private Document.SurveyDocumentInfo Info()
        {
            return (Document.SurveyDocumentInfo)Call("createDocumentInfoFile");
        }

        private static Control Drawing(TabPage page)
        {
            // Hatch controls and the other tab controls name their drawing panel differently, so
            // both names are searched; First throws if neither exists.
            return page.Controls[0].Controls.Find("pnlDrawing", true).Concat(page.Controls[0].Controls.Find("panelDrawing", true)).First();
        }

        private List<BaseControl> Markers(int tab)
        {
            // Sorting by Id lets marker lists from before and after an action be compared position
            // by position.
            return Drawing(form.panelMain.TabPages[tab]).Controls.OfType<BaseControl>().OrderBy(c => c.Id).ToList();
        }

        private bool GroupVisible(string group)
        {
            // Reads group visibility on the ribbon's Data tab.
            return Field<UltraToolbarsManager>("ultraToolbarsManager1").Ribbon.Tabs["Data"].Groups[group].Visible;
        }

        [Fact]
        public void StartShowsRibbonAndOneHatchTabAndWritesTheTemplates()
        {
            Assert.Equal("Sherlog Report Creator", form.Text);
            // The ribbon is the TabControl that holds the page named Data.
            TabControl ribbon = (TabControl)form.Controls.Find("Data", true).Single().Parent;
            Assert.Equal(new[] { "Data", "Extra" }, ribbon.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal(new[] { "Hold 1 / Hatch 1" }, form.panelMain.TabPages.Cast<TabPage>().Select(p => p.Text));
            // Start-up creates the update folder and copies both templates byte for byte into the
            // template folder.
            Assert.True(Directory.Exists(Settings.UpdateFolder));
            foreach (string template in new[] { "GARRALIA Template.docx", "GARRALIA TemplateFirstPage.docx" })
                Assert.Equal(File.ReadAllBytes(DocumentTests.Template(template)), File.ReadAllBytes(Path.Combine(Settings.TemplateFolder, template)));
        }

        [Fact]
        public void NewTabsFollowTheirSettings()
        {
            HatchControl hatch = (HatchControl)form.panelMain.TabPages[0].Controls[0];
            // Arguments are hold 3, hatch 4, 4 panels and bow Up; the title gains the "    x"
            // suffix, four panel shapes appear, and exactly the three lineBowUp lines are visible.
            hatch.setHoldHatchPanelsBow(3, 4, 5, Document.BowDirection.Up);
            Assert.Equal("Hold 3 / Hatch 4    x", form.panelMain.TabPages[0].Text);
            Assert.Equal(4, hatch.shapeContainer2.Shapes.Count());
            Assert.Equal(new[] { "lineBowUp1", "lineBowUp2", "lineBowUp3" }, hatch.shapeContainer1.Shapes.Where(s => s.Visible && s.Name.StartsWith("lineBow")).Select(s => s.Name));

            Click("NewDoor");
            DoorControl door = (DoorControl)form.panelMain.SelectedTab.Controls[0];
            door.setDoorPanels("D-7", Document.DoorType.Hinged, Document.DoorPosition.Horizontal);
            // Hinged width is saved first so that switching to Sliding can be shown to narrow the
            // inner rectangle.
            int hingedWidth = door.rectangleShapeIntern.Width;
            door.setDoorPanels("D-7", Document.DoorType.Sliding, Document.DoorPosition.Horizontal);
            Assert.Equal("Door D-7    x", form.panelMain.SelectedTab.Text);
            Assert.True(door.rectangleShapeExtern.Width > door.rectangleShapeExtern.Height);
            Assert.True(door.rectangleShapeIntern.Width < hingedWidth);

            Click("NewWindow");
            WindowControl window = (WindowControl)form.panelMain.SelectedTab.Controls[0];
            // Oval shows the oval shape and hides the inner rectangle; Horizontal reverses both.
            window.setWindowPanels("W-8", Document.WindowType.Oval);
            Assert.Equal("Window W-8    x", form.panelMain.SelectedTab.Text);
            Assert.True(window.ovalShape.Visible);
            Assert.False(window.rectangleShapeIntern.Visible);
            window.setWindowPanels("W-8", Document.WindowType.Horizontal);
            Assert.False(window.ovalShape.Visible);
            Assert.True(window.rectangleShapeIntern.Visible);
        }

        [Fact]
        public void AddObjectPutsMarkersWithLabelsThatEditAndDelete()
        {
            // Each click adds one marker to the selected first tab, with Ids 1 to 8 in click
            // order.
            foreach (string key in new[] { "NewEmitter", "NewOpenHatch", "NewOpenHatchEnd", "NewDrainValve", "NewSpotLeak", "NewLinearLeak", "NewVentilator", "NewLoadingPort" })
                Click(key);
            List<BaseControl> markers = Markers(0);
            Assert.Equal(new[] { typeof(Emitter), typeof(OpenHatchIn), typeof(OpenHatchEnd), typeof(DrainValve), typeof(SpotLeak), typeof(LinearLeak), typeof(Ventilator), typeof(LoadingPort) }, markers.Select(m => m.GetType()));
            Assert.Equal(Enumerable.Range(1, 8), markers.Select(m => m.Id));

            BaseControl spot = markers[4];
            BaseControlText label = (BaseControlText)spot.LinkedControl;
            // Editing the linked label's text box writes through to the marker's Measure.
            label.TextBox.Text = "42.5";
            Assert.Equal("42.5", spot.Measure);
            // Marker properties fall into exactly two distinct categories.
            Assert.Equal(new[] { "Identification", "Object Data" }, TypeDescriptor.GetProperties(spot).Cast<PropertyDescriptor>().Select(p => p.Category).Distinct().OrderBy(c => c));

            // Calls the context-menu delete handler directly; it must remove both the marker and
            // its label from the drawing panel.
            typeof(BaseControl).GetMethod("deleteToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(spot, new object[] { spot, EventArgs.Empty });
            Assert.Equal(7, Markers(0).Count);
            Assert.DoesNotContain(label, Drawing(form.panelMain.TabPages[0]).Controls.Cast<Control>());

            Click("NewDoor");
            // A door tab hides hatch-only buttons such as the emitter, but a spot leak still goes
            // to the new door tab at index 1.
            Assert.False(form.Controls.Find("NewEmitter", true).Single().Visible);
            Click("NewSpotLeak");
            Assert.IsType<SpotLeak>(Markers(1).Single());
        }

        [Fact]
        public void DeletingATabShowsTheNextAndTheLastHidesAddObjectAndGenerate()
        {
            Click("NewDoor");
            Click("NewWindow");
            form.panelMain.SelectedIndex = 1;
            // The delete handler acts on clickedTabPage, not the selected tab, so both are set;
            // deleting the selected door must leave the window selected and visible.
            form.clickedTabPage = form.panelMain.TabPages[1];
            Call("deleteHatchToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("Window 1", form.panelMain.SelectedTab.Text);
            Assert.True(form.panelMain.SelectedTab.Visible);

            form.clickedTabPage = form.panelMain.TabPages[0];
            Call("deleteHatchToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Window 1" }, form.panelMain.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.True(GroupVisible("AddObject"));

            form.clickedTabPage = form.panelMain.TabPages[0];
            // Removing the last tab hides both the AddObject and Generate groups.
            Call("deleteHatchToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Empty(form.panelMain.TabPages);
            Assert.False(GroupVisible("AddObject"));
            Assert.False(GroupVisible("Generate"));
        }

        internal static string TesterFile()
        {
            string file = Path.GetTempFileName();
            // A header line that is not a reading, then three readings: the second has no
            // amplification field and an underscore sensor field so defaults apply, and the third
            // is in another hold and hatch. Each call returns a new temp path.
            File.WriteAllLines(file, new[]
            {
                "Sherlog data export",
                "1\thold 1\thatch 2\tDRAIN VALV\t45.5\tdBuV\tA=3\tMon Jan 15, 2024\t10:30\tserial number sensor 7\tNear the corner",
                "2\thold 1\thatch 2\tO.H. VALUE\t38.0\tdBuV\tMon Jan 15, 2024\t10:32\t____________",
                "3\thold 2\thatch 1\tLEAK\t61.2\tdBuV\tA=5\tMon Jan 15, 2024\t10:35\tserial number sensor 8\tBehind the coaming"
            });
            return file;
        }

        [Fact]
        public void ImportGivesATabPerHoldAndHatchWithAMarkerPerReading()
        {
            OpenFile(TesterFile(), SherlogLite.OpenFile.Sherlog170Data);

            // One tab per distinct hold and hatch pair, in file order.
            Assert.Equal(new[] { "Hold 1 / Hatch 2    x", "Hold 2 / Hatch 1    x" }, form.panelMain.TabPages.Cast<TabPage>().Select(p => p.Text));
            List<BaseControl> first = Markers(0);
            Assert.Equal(new[] { typeof(DrainValve), typeof(OpenHatchIn) }, first.Select(m => m.GetType()));
            // "A=3" gives amplification "3", "serial number sensor 7" gives 7, and the Id comes
            // from the first field.
            Assert.Equal(new object[] { "45.5", "3", 7, "Near the corner", 1 }, new object[] { first[0].Measure, first[0].Amplification, first[0].SensorNr, first[0].Comment, first[0].Id });
            Assert.Equal("45.5", ((BaseControlText)first[0].LinkedControl).TextBox.Text);
            // Missing amplification, sensor and comment become "0", 0 and "".
            Assert.Equal(new object[] { "38.0", "0", 0, "" }, new object[] { first[1].Measure, first[1].Amplification, first[1].SensorNr, first[1].Comment });
            BaseControl leak = Markers(1).Single();
            // A LEAK reading becomes a SpotLeak marker.
            Assert.IsType<SpotLeak>(leak);
            Assert.Equal(new object[] { "61.2", "5", 8, "Behind the coaming", 3, new DateTime(2024, 1, 15, 10, 35, 0) }, new object[] { leak.Measure, leak.Amplification, leak.SensorNr, leak.Comment, leak.Id, leak.Timestamp });

            // With a door as the only tab, the import keeps it and adds its hatch tabs.
            Call("deleteAllTabs");
            // With a door as the only tab, the import keeps the door and appends the hatch tabs
            // after it.
            Click("NewDoor");
            OpenFile(TesterFile(), SherlogLite.OpenFile.Sherlog170Data);
            Assert.Equal(new[] { "Door 1", "Hold 1 / Hatch 2    x", "Hold 2 / Hatch 1    x" }, form.panelMain.TabPages.Cast<TabPage>().Select(p => p.Text));
        }

        [Fact]
        public void SaveThenOpenGivesBackTheTabsAndMarkersAndNewClearsThem()
        {
            OpenFile(TesterFile(), SherlogLite.OpenFile.Sherlog170Data);
            Click("NewWindow");
            Click("NewLinearLeak");
            form.panelMain.SelectedIndex = 0;
            Click("NewEmitter");
            // Titles are compared without the "    x" suffix, so the check holds whether or not it
            // is shown.
            List<string> before = form.panelMain.TabPages.Cast<TabPage>().Select(p => p.Text.Replace("    x", "")).ToList();
            // Markers of all three tabs, each tab sorted by Id, joined in tab order.
            List<BaseControl> markersBefore = Enumerable.Range(0, 3).SelectMany(Markers).ToList();
            // Data counts as changed before the save and as unchanged after it; the window title
            // then ends with the file name.
            Assert.True((bool)Call("CheckDataChanged", Info()));
            string file = Path.GetTempFileName() + ".rep";
            SaveRep(file);
            Assert.False((bool)Call("CheckDataChanged", Info()));
            Assert.EndsWith(Path.GetFileName(file), form.Text);

            // An extra hatch is added before opening, so opening must replace the tabs rather than
            // add to them.
            Click("NewHatch");
            OpenFile(file, SherlogLite.OpenFile.SherlogReportCreatorFile);

            Assert.Equal(before, form.panelMain.TabPages.Cast<TabPage>().Select(p => p.Text.Replace("    x", "")));
            List<BaseControl> markersAfter = Enumerable.Range(0, 3).SelectMany(Markers).ToList();
            Assert.Equal(markersBefore.Select(m => new { Type = m.GetType(), m.Id, m.Measure, m.Comment, m.SensorNr, m.Amplification, m.Size }), markersAfter.Select(m => new { Type = m.GetType(), m.Id, m.Measure, m.Comment, m.SensorNr, m.Amplification, m.Size }));
            // Emitters are left out of the timestamp comparison.
            Assert.Equal(markersBefore.Where(m => !(m is Emitter)).Select(m => m.Timestamp), markersAfter.Where(m => !(m is Emitter)).Select(m => m.Timestamp));
            Assert.Contains(new DateTime(2024, 1, 15, 10, 30, 0), markersAfter.Select(m => m.Timestamp));
            // Each marker may move by at most 2 pixels in total (x plus y) after the save and
            // reload.
            Assert.All(markersBefore.Zip(markersAfter, (b, a) => Math.Abs(b.Left - a.Left) + Math.Abs(b.Top - a.Top)), d => Assert.True(d <= 2));
            // A freshly opened file counts as unchanged.
            Assert.False((bool)Call("CheckDataChanged", Info()));

            // New clears every tab and restores the plain title.
            Click("New");
            Assert.Empty(form.panelMain.TabPages);
            Assert.Equal("Sherlog Report Creator", form.Text);
        }

        [Fact]
        public void LinearLeakKeepsItsEndPointThroughSaveAndOpen()
        {
            HatchControl hatch = (HatchControl)form.panelMain.TabPages[0].Controls[0];
            LinearLeak wide = hatch.createNewLinearLeak();
            wide.Location = new Point(100, 100);
            wide.Width = 60;
            LinearLeak tall = hatch.createNewLinearLeak();
            tall.Location = new Point(200, 150);
            tall.Size = new Size(4, 50);

            List<Document.Measurement> saved = Info().Survey.HoldList[0].HatchList[0].SubHatchList[0].MeasurementList.OrderBy(m => m.Id).ToList();
            // The stored span X2 − X equals the pixel width divided by the horizontal factor, 60 /
            // 6.7272… ≈ 8.919, and a wide leak keeps Y2 = Y; a tall leak keeps X2 = X and spans 50
            // / 5.64 ≈ 8.865 in Y.
            Assert.Equal(60 / 6.7272727272727275, saved[0].X2 - saved[0].X, 6);
            Assert.Equal(saved[0].Y, saved[0].Y2);
            Assert.Equal(saved[1].X, saved[1].X2);
            Assert.Equal(50 / 5.64, saved[1].Y2 - saved[1].Y, 6);

            string file = Path.GetTempFileName() + ".rep";
            SaveRep(file);
            OpenFile(file, SherlogLite.OpenFile.SherlogReportCreatorFile);
            List<BaseControl> markers = Markers(0);
            // Rounding on the way back may lose a pixel, so the long side comes back as 59 or 60
            // while the thin side stays 4.
            Assert.InRange(markers[0].Width, 59, 60);
            Assert.Equal(4, markers[0].Height);
            Assert.Equal(4, markers[1].Width);
            Assert.InRange(markers[1].Height, 49, 50);
            Assert.InRange(markers[0].Left, 99, 100);
        }

        private static bool HasColorNear(Bitmap bitmap, Control marker, Color color)
        {
            // Only the centre pixel of the marker's bounds is checked, against a tighter threshold
            // of 30.
            Color p = bitmap.GetPixel(marker.Left + marker.Width / 2, marker.Top + marker.Height / 2);
            return Math.Abs(p.R - color.R) + Math.Abs(p.G - color.G) + Math.Abs(p.B - color.B) < 30;
        }

        [Fact]
        public void ReportPicturesComeOnePerTabHatchesFirstWithTheirMarkers()
        {
            Click("NewDoor");
            Click("NewSpotLeak");
            Click("NewWindow");
            Click("NewLinearLeak");
            Click("NewHatch");
            Click("NewEmitter");
            // Tab 1 is the door, 2 the window and 3 the second hatch; all three markers are moved
            // to one point so each picture is probed at the same centre.
            BaseControl door = Markers(1).Single(), window = Markers(2).Single(), emitter = Markers(3).Single();
            door.Location = new Point(400, 200);
            window.Location = new Point(400, 200);
            emitter.Location = new Point(400, 200);

            GenerateComponent.PanelGenerate(form.panelMain);

            List<Bitmap> bitmaps = GenerateComponent.ListBitmap;
            // Four tabs give four bitmaps with the hatches first: the starting hatch, the new
            // hatch, then the door and the window.
            Assert.Equal(4, bitmaps.Count);
            Color red = Properties.Resources.SpotSymbolSmall.GetPixel(4, 4), orange = Properties.Resources.LinearSymbolBg.GetPixel(4, 4), blue = Properties.Resources.EmmitterSymbolSmall.GetPixel(4, 4);
            Assert.False(HasColorNear(bitmaps[0], emitter, blue));
            Assert.True(HasColorNear(bitmaps[1], emitter, blue));
            Assert.True(HasColorNear(bitmaps[2], door, red));
            Assert.True(HasColorNear(bitmaps[3], window, orange));
            // The second hatch picture must contain the dark grey (64, 64, 64) within the 60
            // threshold.
            Assert.True(DocumentTests.HasColor(bitmaps[1], Color.FromArgb(64, 64, 64)));
            // The static panel used for rendering must be disposed once generation ends.
            Assert.True(((Panel)typeof(GenerateComponent).GetField("panel", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).IsDisposed);
        }

        /// <summary>
        /// The report is written on a thread of its own, which then says (Mono opens no document)
        /// that it could not open it; that message box is closed here.
        /// </summary>
        private static void WaitAndCloseMessageBox()
        {
            // Polls up to 300 times at 100 ms for a visible form other than the main one and
            // closes it through Invoke on the thread that owns it; after about 30 seconds it
            // returns without failing.
            for (int i = 0; i < 300; i++)
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is frmMain) && f.Visible);
                if (box != null)
                {
                    box.Invoke((MethodInvoker)box.Close);
                    return;
                }
                Thread.Sleep(100);
            }
        }

        [Fact]
        public void SherlogReportIsWrittenFromTheDrawingsAsTheyWereWhenItsNameWasConfirmed()
        {
            Click("NewSpotLeak");
            Markers(0).Single().Measure = "42.5";
            GenerateComponent.PanelGenerate(form.panelMain);
            SaveFileDialog dialog = Field<SaveFileDialog>("saveReportFileDialog");
            dialog.Tag = SaveFile.SherlogReportDocument;
            string file = Path.GetTempFileName() + ".docx";
            dialog.FileName = file;
            // The settings are read under their lock, so the report thread waits here while the
            // surveyor goes on with the drawing.
            lock (Properties.Settings.Default)
            {
                // The marker value and the file name are changed only after the handler starts the
                // report thread; the document must still hold 42.5 and sit under the first name,
                // so both were taken when the handler ran.
                Call("saveReportFileDialog_FileOk", dialog, new CancelEventArgs());
                Markers(0).Single().Measure = "99.9";
                dialog.FileName = file + ".docx";
            }
            WaitAndCloseMessageBox();
            using (WordprocessingDocument doc = WordprocessingDocument.Open(file, false))
                Assert.Contains("42.5", doc.MainDocumentPart.Document.Body.InnerText);

            // With no name the report goes to the report folder of the settings, under the dated name.
            string location = Properties.Settings.Default.DocumentSurveyLocation;
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            try
            {
                // Points the report folder at a new, unique temp path so only this run's file can
                // be found there; finally restores the old value.
                Properties.Settings.Default.DocumentSurveyLocation = folder;
                Document.SurveyDocumentInfo info = Info();
                // Runs on a background thread so this thread can close the message box the report
                // shows when done.
                new Thread(() => SherlogReport.GenerateDocx("", info, GenerateComponent.ListBitmap)) { IsBackground = true }.Start();
                WaitAndCloseMessageBox();
                Assert.True(File.Exists(Path.Combine(folder, string.Format("SherlogReportCreator_{0}.docx", DateTime.Now.ToString("yyyy-MM-dd")))));
            }
            finally
            {
                Properties.Settings.Default.DocumentSurveyLocation = location;
            }
        }

        [Fact]
        public void OptionsSavesTheSettingsThatTheNextSaveUses()
        {
            // Saves the stored operator name so finally can write it back.
            string old = Properties.Settings.Default.Operator_Name;
            try
            {
                using (frmOptions options = new frmOptions())
                {
                    options.Show();
                    options.Controls.Find("txtOperatorName", true).Single().Text = "Jane Surveyor";
                    ((Button)options.Controls.Find("btnOK", true).Single()).PerformClick();
                }
                // Reload rereads the stored settings, so the check sees what OK saved rather than
                // in-memory values.
                Properties.Settings.Default.Reload();
                Assert.Equal("Jane Surveyor", Properties.Settings.Default.Operator_Name);
                // The next document info takes the operator name from the settings.
                Assert.Equal("Jane Surveyor", Info().Operator.Name);
            }
            finally
            {
                Properties.Settings.Default.Operator_Name = old;
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void ExitClosesTheWindowWhenNothingChanged()
        {
            TabControl ribbon = (TabControl)form.Controls.Find("Data", true).Single().Parent;
            // Selects the second ribbon tab before clicking Exit.
            ribbon.SelectedIndex = 1;
            Application.DoEvents();
            Click("Exit");
            // Nothing was changed, so Exit hides the window without asking to save.
            Assert.False(form.Visible);
        }
    }
}
