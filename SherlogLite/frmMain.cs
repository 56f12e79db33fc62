/*
 * Main window of the report editor, built on the Infragistics ribbon and a WinForms TabControl in
 * which each tab page holds one hatch, door or window drawing control. Ribbon clicks arrive in one
 * handler that creates pages, adds measurement objects to the active page's control, or starts
 * file dialogs whose FileOk handlers do the real work. createDocumentInfoFile turns the tab pages
 * into a Document.SurveyDocumentInfo, and LoadDocumentInfoFile rebuilds tabs from one, using the
 * scale helpers to convert between pixels and document units. The OriginalData snapshot and
 * CurrentFile together decide when to prompt for unsaved changes. Mouse handlers on the tab strip
 * provide the close button, the context menu and drag-to-reorder.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using Microsoft.VisualBasic.PowerPacks;
using System.Drawing;
using Document = SherlogLite.Document;
using SherlogLite.Controls;
using SherlogLite.Common;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;


namespace SherlogLite
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Start offset in pixels of the grid that places controls created from imported
		/// measurements; openDataFileDialog_FileOk moves it by a growing step each time the grid
		/// fills the drawing area.
		/// </summary>
		private const int MIN_X = 20;
		private const int MIN_Y = 25;
		#region Private fields
		/// <summary>
		/// Snapshot of the document when it was last created, opened or saved. CheckDataChanged
		/// compares a fresh snapshot against it to decide whether to ask "Save changes?".
		/// </summary>
		private Document.SurveyDocumentInfo _originalData;
		#region Remove warning CS0414 in Release
		/// <summary>
		/// Target of the hatch-only ribbon commands. It is set when a hatch page is selected or its
		/// hold/hatch changes, and stays null until one of those happens.
		/// </summary>
		HatchControl activeHatchControl = null;
		DoorControl activeDoorControl = null;
		WindowControl activeWindowControl = null;
		#pragma warning restore 414
		#endregion
		#endregion
		#region Public properties
		/// <summary>
		/// Replaced after New, Open, Save, Save As and at load; it is never edited in place.
		/// </summary>
		public Document.SurveyDocumentInfo OriginalData {
			get { return _originalData; }
			set { _originalData = value; }
		}
		/// <summary>
		/// An empty string means the document has no file yet, so Save falls back to Save As. The
		/// setter also rewrites the title, e.g. "survey.rep" gives "Sherlog Report Creator -
		/// survey.rep".
		/// </summary>
		public string CurrentFile {
			get { return _currentFile; }
			set { _currentFile = value; this.Text = string.Format("Sherlog Report Creator{0}", _currentFile == string.Empty ? string.Empty : " - " + System.IO.Path.GetFileName(_currentFile)); }
		}
		private string _currentFile = "";
		#endregion

		#region Constructeur
		/// <summary>
		/// Double buffering is switched on before the controls are built. The ribbon tab lookup by
		/// the key "Data" only works once InitializeComponent has created the tabs.
		/// </summary>
		public frmMain()
		{
			this.DoubleBuffered = true;
			InitializeComponent();
			Infragistics.Win.Office2010ColorTable.ColorScheme = Infragistics.Win.Office2010ColorScheme.Blue;
			ultraToolbarsManager1.Ribbon.SelectedTab = ultraToolbarsManager1.Ribbon.Tabs["Data"];
			ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
		}
		#endregion

		#region Context menu
		/// <summary>
		/// Page chosen by a right/middle click or a click on a tab's close area; the delete menu
		/// item removes it. The value is not cleared after removal.
		/// </summary>
		public TabPage clickedTabPage { get; set; }
		#endregion

		#region New Hatch TabPage creation
		/// <summary>
		/// Adds a hatch tab and makes it current. It shows the object and report groups and enables
		/// all object tools. The control name "NewHatchControl" and page name "newHatchPage" are
		/// the keys that createDocumentInfoFile, panelMain_Selected and the toolbar handler use to
		/// recognise hatch pages, so they must stay in step.
		/// </summary>
		private HatchControl createNewHatch() {
		// Update imagine buttons
		ultraToolbarsManager1.Ribbon.Tabs["Data"].Groups["AddObject"].Visible = true;
		ultraToolbarsManager1.Ribbon.Tabs["Data"].Groups["Generate"].Visible = true;
		UpdateEnabledDisabledTools(new string[] {"NewEmitter", "NewOpenHatch", "NewOpenHatchEnd", "NewDrainValve", "NewVentilator", "NewLoadingPort", "NewSpotLeak",
								"NewLinearLeak", "SherlogReport"}, true);
		UpdateVisibilityTools(new string[] {"NewEmitter", "NewOpenHatch", "NewOpenHatchEnd", "NewDrainValve", "NewVentilator", "NewLoadingPort", "NewSpotLeak",
								"NewLinearLeak"}, true);
		// Create new hatch
		HatchControl newHatchControl;

		newHatchControl = new HatchControl();
		// The change events keep the tab caption in step with the hold and hatch values entered in
		// the control.
		newHatchControl.HoldChanged += new System.EventHandler(this.newHatchControl_HoldChanged);
		newHatchControl.HatchChanged += new System.EventHandler(this.newHatchControl_HatchChanged);
		newHatchControl.Name = "NewHatchControl";

		TabPage newTabPage = new TabPage();
		newTabPage.BackColor = System.Drawing.SystemColors.Control;
		newTabPage.Name = "newHatchPage";
		// This first caption lacks the "    x" suffix; setPageNameHatch adds it once the hold or
		// hatch changes.
		newTabPage.Text = string.Format("Hold {0} / Hatch {1}", newHatchControl.Hold, newHatchControl.Hatch);
		newTabPage.Controls.Add(newHatchControl);
		newTabPage.SuspendLayout();
		this.panelMain.Controls.Add(newTabPage);
		newTabPage.ResumeLayout(false);
		// Selecting the new page lets panelMain_Selected point the active control at it whenever
		// the selection changes.
		this.panelMain.SelectedTab = newTabPage;
		return newHatchControl;
		}
		
		/// <summary>
		/// The sender becomes the active hatch so the caption update below targets the page that
		/// raised the event.
		/// </summary>
		private void newHatchControl_HoldChanged(object sender, System.EventArgs e) {
			activeHatchControl = (HatchControl)sender;
			setPageNameHatch();
		}

		private void newHatchControl_HatchChanged(object sender, System.EventArgs e) {
			activeHatchControl = (HatchControl)sender;
			setPageNameHatch();
		}

		/// <summary>
		/// Writes the caption with four spaces and "x" at the end; the close-area hit test and the
		/// menu caption trimming both expect this suffix. Hold 2, hatch 3 gives "Hold 2 / Hatch 3
		/// x". The cast needs the control to sit directly on its TabPage.
		/// </summary>
		private void setPageNameHatch() {
			if (activeHatchControl != null) {
				((TabPage)activeHatchControl.Parent).Text = string.Format("Hold {0} / Hatch {1}", activeHatchControl.Hold, activeHatchControl.Hatch)+"    x";
			}
		}
		#endregion

		#region New Door TabPage creation
		/// <summary>
		/// Same steps as createNewHatch, but only spot and linear leaks apply to doors. The
		/// hatch-only tools are hidden and only the leak tools and report are enabled. The names
		/// "NewDoorControl" and "newDoorPage" are the lookup keys for door pages.
		/// </summary>
		private DoorControl createNewDoor() {
		// Update imagine buttons
		ultraToolbarsManager1.Ribbon.Tabs["Data"].Groups["AddObject"].Visible = true;
		ultraToolbarsManager1.Ribbon.Tabs["Data"].Groups["Generate"].Visible = true;
		UpdateEnabledDisabledTools(new string[] {"NewSpotLeak", "NewLinearLeak", "SherlogReport"}, true);
		UpdateVisibilityTools(new string[] {"NewEmitter", "NewOpenHatch", "NewOpenHatchEnd", "NewDrainValve", "NewVentilator", "NewLoadingPort"}, false);
		UpdateVisibilityTools(new string[] {"NewSpotLeak", "NewLinearLeak"}, true);
		// Create new door
		DoorControl newDoorControl;

		newDoorControl = new DoorControl();
		newDoorControl.DoorChanged += new System.EventHandler(this.newDoorControl_DoorChanged);
		newDoorControl.Name = "NewDoorControl";

		TabPage newTabPage = new TabPage();
		newTabPage.BackColor = System.Drawing.SystemColors.Control;
		newTabPage.Name = "newDoorPage";
		newTabPage.Text = string.Format("Door {0}", newDoorControl.DoorID);
		newTabPage.Controls.Add(newDoorControl);
		newTabPage.SuspendLayout();
		this.panelMain.Controls.Add(newTabPage);
		newTabPage.ResumeLayout(false);
		this.panelMain.SelectedTab = newTabPage;
		return newDoorControl;
		}

		/// <summary>
		/// Gives the door page the "    x" suffixed caption, e.g. door 5 gives "Door 5    x".
		/// </summary>
		private void setPageNameDoor() {
			if (activeDoorControl != null) {
				((TabPage)activeDoorControl.Parent).Text = string.Format("Door {0}", activeDoorControl.DoorID) + "    x";
			}
		}

		/// <summary>
		/// Runs on every door change so the caption follows the door number.
		/// </summary>
		private void newDoorControl_DoorChanged(object sender, System.EventArgs e) {
			activeDoorControl = (DoorControl)sender;
			setPageNameDoor();
		}
		#endregion

		#region New Window TabPage creation
		/// <summary>
		/// Window counterpart of createNewDoor, with the same tool set. Pages are recognised by
		/// "NewWindowControl" and "newWindowPage".
		/// </summary>
		private WindowControl createNewWindow() {
		// Update imagine buttons
		ultraToolbarsManager1.Ribbon.Tabs["Data"].Groups["AddObject"].Visible = true;
		ultraToolbarsManager1.Ribbon.Tabs["Data"].Groups["Generate"].Visible = true;
		UpdateEnabledDisabledTools(new string[] {"NewSpotLeak", "NewLinearLeak", "SherlogReport"}, true);
		UpdateVisibilityTools(new string[] {"NewEmitter", "NewOpenHatch", "NewOpenHatchEnd", "NewDrainValve", "NewVentilator", "NewLoadingPort"}, false);
		UpdateVisibilityTools(new string[] {"NewSpotLeak", "NewLinearLeak"}, true);
		// Create new window
		WindowControl newWindowControl;

		newWindowControl = new WindowControl();
		newWindowControl.WindowChanged += new System.EventHandler(this.newWindowControl_WindowChanged);
		newWindowControl.Name = "NewWindowControl";

		TabPage newTabPage = new TabPage();
		newTabPage.BackColor = System.Drawing.SystemColors.Control;
		newTabPage.Name = "newWindowPage";
		newTabPage.Text = string.Format("Window {0}", newWindowControl.WindowID);
		newTabPage.Controls.Add(newWindowControl);
		newTabPage.SuspendLayout();
		this.panelMain.Controls.Add(newTabPage);
		newTabPage.ResumeLayout(false);
		this.panelMain.SelectedTab = newTabPage;
		return newWindowControl;
		}

		/// <summary>
		/// Gives the window page the "    x" suffixed caption, e.g. window 1 gives "Window 1    x".
		/// </summary>
		private void setPageNameWindow() {
			if (activeWindowControl != null) {
				((TabPage)activeWindowControl.Parent).Text = string.Format("Window {0}", activeWindowControl.WindowID) + "    x";
			}
		}

		private void newWindowControl_WindowChanged(object sender, System.EventArgs e) {
			activeWindowControl = (WindowControl)sender;
			setPageNameWindow();
		}
		#endregion


		#region Toolbar click events
		/// <summary>
		/// Dispatches on the tool key, which must match the keys given to the ButtonTools in the
		/// designer. Object commands go to whichever active control matches the selected page.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "Exit": // Exit program
					Close();
					break;

				case "Options":  //Options window
					frmOptions options = new frmOptions();
					options.ShowDialog(this);
					options.Dispose();
					break;

				case "CheckForUpdates":
					break;

				case "About":  //About window
					frmAbout about = new frmAbout();
					about.ShowDialog(this);
					about.Dispose();
					break;

				case "NewHatch":  // new hatch
					this.createNewHatch();
					break;

				case "NewDoor":  // new door
					this.createNewDoor();
					break;

				case "NewWindow":  // new window
					this.createNewWindow();
					break;

				// The hatch-only tools are visible only while a hatch page is selected, so these
				// cases go straight to activeHatchControl.
				case "NewEmitter":  //new emitter
					this.activeHatchControl.createNewEmitter();
					break;

				// Spot and linear leaks exist on all three page kinds, so the selected page's name
				// picks which active control gets the new object.
				case "NewSpotLeak":  //new Spotleak
					if (panelMain.SelectedTab != null) {
						if (panelMain.SelectedTab.Name.Equals("newDoorPage")) {
							this.activeDoorControl.createNewSpotLeak();
						}
						else if (panelMain.SelectedTab.Name.Equals("newHatchPage")) {
							this.activeHatchControl.createNewSpotLeak();
						}
						else if (panelMain.SelectedTab.Name.Equals("newWindowPage")) {
							this.activeWindowControl.createNewSpotLeak();
						}
					}
					break;

				case "NewDrainValve":  //new Drain valve
					this.activeHatchControl.createNewDrainValve();
					break;

				case "NewOpenHatch":  //new Open hatch
					this.activeHatchControl.createNewOpenHatchIn();
					break;

				case "NewOpenHatchEnd":  //new Open hatch end
					this.activeHatchControl.createNewOpenHatchEnd();
					break;

				case "NewVentilator":  //new Ventilator
					this.activeHatchControl.createNewVentilator();
					break;

				case "NewLoadingPort":  //new Loadingport
					this.activeHatchControl.createNewLoadingPort();
					break;

				case "NewLinearLeak": //new LinearLeak
					if (panelMain.SelectedTab != null) {
						if (panelMain.SelectedTab.Name.Equals("newDoorPage")) {
							this.activeDoorControl.createNewLinearLeak();
						}
						else if (panelMain.SelectedTab.Name.Equals("newHatchPage")) {
							this.activeHatchControl.createNewLinearLeak();
						}
						else if (panelMain.SelectedTab.Name.Equals("newWindowPage")) {
							this.activeWindowControl.createNewLinearLeak();
						}
					}
					break;

				// PanelGenerate runs first because the FileOk handler reads
				// GenerateComponent.ListBitmap. The Tag tells saveReportFileDialog_FileOk to write
				// a .docx report instead of a .rep file, and the filter is reset because Save As
				// changes it.
				case "SherlogReport":  //create a new Sherlog Report
					GenerateComponent.PanelGenerate(panelMain);
					saveReportFileDialog.Tag = SaveFile.SherlogReportDocument;
					saveReportFileDialog.Filter = "Word document|*.docx";
					saveReportFileDialog.FileName = SherlogReport.DefaultReportFileName();
					saveReportFileDialog.ShowDialog();

					break;
				// Tag and filter are set each time because the same dialog also opens .rep files.
				case "ImportData":
					openDataFileDialog.Tag = OpenFile.Sherlog170Data;
					openDataFileDialog.Filter = "GARRALIA170 Sherlog TA text file|*.txt";
					openDataFileDialog.ShowDialog();
					break;

				// Answering Yes saves and stops here, so the user must choose Open again. Cancel
				// stops here. No falls through to the open dialog and discards the edits.
				case "Open": // open
					if (CheckDataChanged(createDocumentInfoFile())) {
						DialogResult result = MessageBox.Show("Save changes?", "Question", MessageBoxButtons.YesNoCancel);
						if (result == DialogResult.Yes) {
							if (CurrentFile == string.Empty) {
								ShowSaveAsDialog();
							}
							else {
								Save();
							}
							break;
						}
						else if (result == DialogResult.Cancel) {
							break;
						}
					}
					openDataFileDialog.Tag = OpenFile.SherlogReportCreatorFile;
					openDataFileDialog.Filter = "Sherlog Report Creator file|*.rep";
					openDataFileDialog.ShowDialog();
					break;

				// Without a current file this becomes Save As; otherwise the current file is
				// rewritten.
				case "Save":
					if (CurrentFile == string.Empty) {
						ShowSaveAsDialog();
					}
					else {
						Save();
					}
					break;

				case "SaveAs":
					ShowSaveAsDialog();
					break;

				// Same prompt as Open. On No, or when nothing changed, every tab is removed and
				// the object tools are disabled. The empty document becomes the new baseline so it
				// does not count as changed.
				case "New":
					if (CheckDataChanged(createDocumentInfoFile())) {
						DialogResult result = MessageBox.Show("Save changes?", "Question", MessageBoxButtons.YesNoCancel);
						if (result == DialogResult.Yes) {
							if (CurrentFile == string.Empty) {
								ShowSaveAsDialog();
							}
							else {
								Save();
							}
							break;
						}
						else if (result == DialogResult.Cancel) {
							break;
						}
					}
					deleteAllTabs();
					ultraToolbarsManager1.Ribbon.Tabs["Data"].Groups["AddObject"].Visible = false;
					ultraToolbarsManager1.Ribbon.Tabs["Data"].Groups["Generate"].Visible = false;
					UpdateEnabledDisabledTools(new string[] {"NewEmitter", "NewOpenHatch", "NewOpenHatchEnd", "NewDrainValve", "NewVentilator", "NewLoadingPort", "NewSpotLeak",
								"NewLinearLeak", "SherlogReport"}, false);
					CurrentFile = string.Empty;
					OriginalData = createDocumentInfoFile();
					break;
			}
		}
		#endregion
		/// <summary>
		/// Only shows the dialog; the file is written in saveReportFileDialog_FileOk. The default
		/// name embeds today's date in yyyy-MM-dd form.
		/// </summary>
		private void ShowSaveAsDialog() {
			saveReportFileDialog.Tag = SaveFile.SherlogReportCreatorFile;
			saveReportFileDialog.Filter = "Sherlog Report Creator file|*.rep";
			saveReportFileDialog.FileName = string.Format("SherlogReportCreator_{0}.rep", DateTime.Now.ToString("yyyy-MM-dd"));
			saveReportFileDialog.ShowDialog();
		}

		/// <summary>
		/// The snapshot is built on the UI thread, because it reads the controls, and only the file
		/// writing runs on the worker. OriginalData is updated right away, without waiting for the
		/// thread to finish.
		/// </summary>
		private void Save() {
			Document.SurveyDocumentInfo info = createDocumentInfoFile();
			System.Threading.Thread job = new System.Threading.Thread(() => SherlogReport.SaveReportFile(CurrentFile, info));
			job.Start();
			OriginalData = info;
		}


		#region Save/Open FileDialog events
		/// <summary>
		/// The Tag set by the caller picks between the Word report and the .rep document.
		/// </summary>
		private void saveReportFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			switch ((SaveFile)saveReportFileDialog.Tag) {
				case SaveFile.SherlogReportDocument: // generate doc
					// The file name, snapshot and bitmap list are taken here on the UI thread, after
					// GenerateComponent.PanelGenerate has filled ListBitmap; the worker only writes.
					string reportFile = saveReportFileDialog.FileName;
					Document.SurveyDocumentInfo reportInfo = createDocumentInfoFile();
					List<Bitmap> reportBitmaps = GenerateComponent.ListBitmap;
					new System.Threading.Thread(() => SherlogReport.GenerateDocx(reportFile, reportInfo, reportBitmaps)).Start();
					break;
				// Recording the name also updates the title bar, and later Save calls reuse it.
				case SaveFile.SherlogReportCreatorFile: // save rep
					Document.SurveyDocumentInfo info = createDocumentInfoFile();
					System.Threading.Thread job = new System.Threading.Thread(() => SherlogReport.SaveReportFile(saveReportFileDialog.FileName, info));
					job.Start();
					CurrentFile = saveReportFileDialog.FileName;
					OriginalData = info;
					break;
			}
		}

		/// <summary>
		/// The Tag picks between importing a measurement text file and opening a .rep document. In
		/// both cases the first tab is selected at the end.
		/// </summary>
		private void openDataFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
			switch ((OpenFile)openDataFileDialog.Tag) {
				case OpenFile.Sherlog170Data:
					// Lines that ParseLine turns into null are dropped. The query is deferred, so
					// Count() and the GroupBy below each read the file again through ReadFrom.
					IEnumerable<Sherlog170Measurement> records = ReadFrom(openDataFileDialog.FileName).
													Select((string line) => new { line, record = Sherlog170.ParseLine(line) }).
													Where(b => b.record != null).
													Select(b => b.record);
					if (records.Count() > 0) {
						// Delete first tab if no control
						if (this.panelMain.TabPages.Count == 1) {
							HatchControl testHatch = (HatchControl)this.panelMain.TabPages[0].Controls.Find("NewHatchControl", true).FirstOrDefault();
							if (testHatch != null && testHatch.ItemCount == 0) {
								this.panelMain.TabPages.RemoveAt(0);
							}
						}
						// Loop Hatch
						foreach (List<Sherlog170Measurement> grp in records.GroupBy(u => u.Hold.ToString() + "-" + u.Hatch.ToString()).Select(grp => grp.ToList()).ToList()) {
							HatchControl hatchControl = createNewHatch();
							hatchControl.setHoldHatchPanelsBow(grp.First().Hold, grp.First().Hatch, 3, Document.BowDirection.Down);

							// Control position variable
							int ctrlNbByLine = 0;
							int ctrlNbByColumn = 0;
							int minX = MIN_X;
							int minY = MIN_Y;
							int countOffset = 0;

							foreach (Sherlog170Measurement measurement in grp) {
								BaseControl control;
								// Only open-hatch-in and drain-valve records get their own control
								// type; every other measurement type becomes a spot leak.
								switch (measurement.Type) {
									case MeasurementType.MeasurementTypes.OpenhatchIN:
										control = hatchControl.createNewOpenHatchIn();
										break;
									case MeasurementType.MeasurementTypes.DrainValve:
										control = hatchControl.createNewDrainValve();
										break;
									default:
										control = hatchControl.createNewSpotLeak();
										break;
								}
								control.Measure = measurement.RMS.ToString();
								control.Amplification = measurement.Amplification.ToString();
								control.SensorNr = measurement.SensorNr;
								control.Comment = measurement.Comment;
								control.Id = measurement.Id;
								control.Timestamp = measurement.Timestamp;

								// Auto arrangement
								control.Location = new Point(minX + (45 * ctrlNbByLine), minY + (40 * ctrlNbByColumn));
								if (control.LinkedControl.Location.X + control.LinkedControl.Width > control.Parent.Width) {
									ctrlNbByLine = 0;
									ctrlNbByColumn++;
									control.Location = new Point(minX + (45 * ctrlNbByLine), minY + (40 * ctrlNbByColumn));
									if (control.Location.Y + control.Height > control.Parent.Height) {
										countOffset = countOffset + 15;
										ctrlNbByColumn = 0;
										minX = minX + countOffset;
										minY = minY + countOffset;
										control.Location = new Point(minX + (45 * ctrlNbByLine), minY + (40 * ctrlNbByColumn));
									}
								}
								// Puts the newest control on top so that later controls do not
								// cover it.
								control.BringToFront();
								ctrlNbByLine++;
							}
						}
					}
					break;
				// The baseline is rebuilt from the loaded controls rather than taken from the
				// file, so later comparisons use the same builder on both sides.
				case OpenFile.SherlogReportCreatorFile:
					Document.SurveyDocumentInfo info = SherlogReport.OpenReportFile(openDataFileDialog.FileName);
					LoadDocumentInfoFile(info);
					OriginalData = createDocumentInfoFile();
					CurrentFile = openDataFileDialog.FileName;
					break;
					
			}
			if (this.panelMain.TabPages.Count > 0) {
				this.panelMain.SelectedTab = this.panelMain.TabPages[0];
			}
		}

		#region Parse Document
		/// <summary>
		/// Builds the document from the settings (operator and device) and from every tab page, in
		/// tab order. Each hatch page gives its own Hold holding one Hatch and one SubHatch, even
		/// when two pages share a hold number. The page kind is found by the key of its main
		/// control, and positions are stored in document units through scaleX/scaleY.
		/// </summary>
		private Document.SurveyDocumentInfo createDocumentInfoFile() {
			Document.SurveyDocumentInfo info = new Document.SurveyDocumentInfo();
			info.PCInformation = new Document.PCInformation();
			Document.Operator surveyOperator = new Document.Operator();
			surveyOperator.Name = SherlogLite.Properties.Settings.Default.Operator_Name;
			surveyOperator.CertificateNr = SherlogLite.Properties.Settings.Default.Operator_CertificateNumber;
			info.Operator = surveyOperator;
			Document.DeviceInformation deviceInfo = new Document.DeviceInformation();
			deviceInfo.EquipmentNr = SherlogLite.Properties.Settings.Default.Device_SerialNumber;
			deviceInfo.CalibrationDate = SherlogLite.Properties.Settings.Default.Device_LastCalibrationDate;
			info.DeviceInformation = deviceInfo;


			info.Survey = new Document.Survey();
			info.Survey.Operator = surveyOperator;
			info.Survey.HoldList = new List<Document.Hold>();
			info.Survey.DoorList = new List<Document.Door>();
			info.Survey.WindowList = new List<Document.Window>();
			foreach (TabPage tp in panelMain.TabPages) {
				// Hatch page
				if (tp.Controls.ContainsKey("NewHatchControl")) {
					Document.Hold Hold = new Document.Hold();
					Hold.HoldNr = ((HatchControl)tp.Controls.Find("NewHatchControl", true).First()).Hold;
					Hold.HatchList = new List<Document.Hatch>();
					info.Survey.HoldList.Add(Hold);

					Document.Hatch Hatch = new Document.Hatch();
					Hatch.HoldNr = ((HatchControl)tp.Controls.Find("NewHatchControl", true).First()).Hold;
					Hatch.HatchNr = ((HatchControl)tp.Controls.Find("NewHatchControl", true).First()).Hatch;
					Hatch.SubHatchList = new List<Document.SubHatch>();
					Hold.HatchList.Add(Hatch);

					Document.SubHatch SubHatch = new Document.SubHatch();
					SubHatch.HoldNr = ((HatchControl)tp.Controls.Find("NewHatchControl", true).First()).Hold;
					SubHatch.HatchNr = ((HatchControl)tp.Controls.Find("NewHatchControl", true).First()).Hatch;
					SubHatch.NrOfPanels = ((HatchControl)tp.Controls.Find("NewHatchControl", true).First()).Panels;
					SubHatch.EmitterList = new List<Document.Emitter>();
					SubHatch.MeasurementList = new List<Document.Measurement>();
					SubHatch.BowDirection = ((HatchControl)tp.Controls.Find("NewHatchControl", true).First()).BowDirection;
					Hatch.SubHatchList.Add(SubHatch);

					// Hatch controls keep their objects in "pnlDrawing", while door and window
					// controls use "panelDrawing". Child controls of any type not listed here are
					// left out of the document.
					foreach (Control c in ((HatchControl)tp.Controls.Find("NewHatchControl", true).First()).Controls.Find("pnlDrawing", true).First().Controls) {
						// Emitter
						if (c is Emitter) {
							Document.Emitter emitter = new Document.Emitter() {
								Id = ((BaseControl)c).Id,
								HoldNr = SubHatch.HoldNr,
								HatchNr = SubHatch.HatchNr,
								SubHatchNr = SubHatch.SubHatchNr,
								X = scaleX(c.Location.X),
								Y = scaleY(c.Location.Y)
							};
							SubHatch.EmitterList.Add(emitter);
						}
						// Measurement
						else if ((c is OpenHatchIn) || (c is OpenHatchEnd) || (c is SpotLeak) || (c is LinearLeak) || (c is DrainValve) || (c is LoadingPort) || (c is Ventilator)) {
							// Every measurement first gets the plain scaled location; for linear
							// leaks CalculLocationLinearLeak then replaces it with two end points.
							Document.Measurement measurement = CreateMeasurementDocument(c);
							SubHatch.MeasurementList.Add(measurement);

							// change XY value for Linearleak
							CalculLocationLinearLeak(c, measurement);
						}
					}
				}
				// Door page
				else if (tp.Controls.ContainsKey("NewDoorControl")) {
					Document.Door door = new Document.Door();
					door.DoorNr = ((DoorControl)tp.Controls.Find("NewDoorControl", true).First()).DoorID;
					info.Survey.DoorList.Add(door);

					Document.SubDoor subDoor = new Document.SubDoor();
					subDoor.DoorNr = ((DoorControl)tp.Controls.Find("NewDoorControl", true).First()).DoorID;
					subDoor.MeasurementList = new List<Document.Measurement>();
					subDoor.DoorType = ((DoorControl)tp.Controls.Find("NewDoorControl", true).First()).DoorType;
					subDoor.DoorPosition= ((DoorControl)tp.Controls.Find("NewDoorControl", true).First()).DoorPosition;
					door.SubDoorList = new List<Document.SubDoor>();
					door.SubDoorList.Add(subDoor);

					foreach (Control c in ((DoorControl)tp.Controls.Find("NewDoorControl", true).First()).Controls.Find("panelDrawing", true).First().Controls) {
						if ((c is SpotLeak) || (c is LinearLeak)) {
							Document.Measurement measurement = CreateMeasurementDocument(c);
							subDoor.MeasurementList.Add(measurement);

							// change XY value for Linearleak
							CalculLocationLinearLeak(c, measurement);
						}
					}
				}
				// Window page
				else if (tp.Controls.ContainsKey("NewWindowControl")) {
					// A window page gives one Window with a single SubWindow. Its type is cast to
					// the document's WindowType enum.
					Document.Window window = new Document.Window();
					window.WindowNr = ((WindowControl)tp.Controls.Find("NewWindowControl", true).First()).WindowID;
					info.Survey.WindowList.Add(window);

					Document.SubWindow subWindow = new Document.SubWindow();
					subWindow.WindowNr = ((WindowControl)tp.Controls.Find("NewWindowControl", true).First()).WindowID;
					subWindow.MeasurementList = new List<Document.Measurement>();
					subWindow.WindowType = (Document.WindowType)((WindowControl)tp.Controls.Find("NewWindowControl", true).First()).WindowType;
					window.SubWindowList = new List<Document.SubWindow>();
					window.SubWindowList.Add(subWindow);
					foreach (Control c in ((WindowControl)tp.Controls.Find("NewWindowControl", true).First()).Controls.Find("panelDrawing", true).First().Controls) {
						if ((c is SpotLeak) || (c is LinearLeak)) {
							Document.Measurement measurement = CreateMeasurementDocument(c);
							subWindow.MeasurementList.Add(measurement);

							// change XY value for Linearleak
							CalculLocationLinearLeak(c, measurement);
						}
					}
				}
			}
			return info;
		}

		/// <summary>
		/// Copies the common BaseControl fields. Rms and MaxRms both take the single Measure value,
		/// and the location is converted to document units.
		/// </summary>
		private Document.Measurement CreateMeasurementDocument(Control c) {
			Document.Measurement measurement = new Document.Measurement() {
				Id = ((BaseControl)c).Id,
				Rms = ((BaseControl)c).Measure,
				MaxRms = ((BaseControl)c).Measure,
				Amplification = ((BaseControl)c).Amplification,
				Datetime = ((BaseControl)c).Timestamp,
				X = scaleX(c.Location.X),
				Y = scaleY(c.Location.Y),
				SensorNr = ((BaseControl)c).SensorNr,
				Comment= ((BaseControl)c).Comment,
				Type = ((BaseControl)c).Type
			};

			return measurement;
		}

		/// <summary>
		/// Removes the 6/7 px offset that LoadDocumentInfoFile adds, then stores the two end points
		/// along the longer side; a square counts as vertical. Example: a horizontal leak at
		/// (128,106) that is 74 px wide gives X = scaleX(122) = 11, X2 = scaleX(196) = 22 and Y =
		/// Y2 = scaleY(99) ≈ 9.93.
		/// </summary>
		private void CalculLocationLinearLeak(Control c, Document.Measurement m) {
			if (c is LinearLeak) {
				int panelTabMoveX = 6;
				int panelTabMoveY = 7;
				if (c.Width > c.Height) { // Horizontal
					m.X = scaleX(c.Location.X - panelTabMoveX);
					m.Y = scaleY(c.Location.Y - panelTabMoveY);
					m.X2 = scaleX(c.Location.X - panelTabMoveX + c.Width);
					m.Y2 = scaleY(c.Location.Y - panelTabMoveY);
				}
				else {// Vertical
					m.X = scaleX(c.Location.X - panelTabMoveX);
					m.Y = scaleY(c.Location.Y - panelTabMoveY);
					m.X2 = scaleX(c.Location.X - panelTabMoveX);
					m.Y2 = scaleY(c.Location.Y - panelTabMoveY + c.Height);
				}
			}
		}

		/// <summary>
		/// Replaces every tab with the document's contents, creating hatch pages first, then doors,
		/// then windows. Each object goes back to its pixel location through unScaleX/unScaleY,
		/// with the (int) cast truncating fractions.
		/// </summary>
		private void LoadDocumentInfoFile(Document.SurveyDocumentInfo info) {
			int panelTabMoveX = 6;
			int panelTabMoveY = 7;
			// Delete All TabPage !!
			deleteAllTabs();
			// Load Hatch scheme
			foreach (Document.Hold hold in info.Survey.HoldList) {
				foreach (Document.Hatch hatch in hold.HatchList) {
					foreach (Document.SubHatch subHatch in hatch.SubHatchList) {
						// Create new tabpage
						HatchControl hatchCtrl = createNewHatch();
						hatchCtrl.setHoldHatchPanelsBow(subHatch.HoldNr, subHatch.HatchNr, subHatch.NrOfPanels, subHatch.BowDirection);

						foreach (Document.Emitter emitter in subHatch.EmitterList) {
							Emitter e = hatchCtrl.createNewEmitter();
							e.Location = new Point((int)(unScaleX(emitter.X)), (int)(unScaleY(emitter.Y)));
							e.Id = emitter.Id;
						}

						foreach (Document.Measurement measurement in subHatch.MeasurementList) {
							// Only these types get a control; any other measurement type in a
							// hatch is skipped, so c is always set by the switch.
							if ((measurement.Type == MeasurementType.MeasurementTypes.DrainValve) ||
								(measurement.Type == MeasurementType.MeasurementTypes.OpenhatchEnd) ||
								(measurement.Type == MeasurementType.MeasurementTypes.OpenhatchIN) ||
								(measurement.Type == MeasurementType.MeasurementTypes.SpotLeak) ||
								(measurement.Type == MeasurementType.MeasurementTypes.Ventilator) ||
								(measurement.Type == MeasurementType.MeasurementTypes.LoadingPort) ||
								(measurement.Type == MeasurementType.MeasurementTypes.LinearLeak)) {
								BaseControl c = null;
								switch (measurement.Type) {
									case MeasurementType.MeasurementTypes.DrainValve:
										c = hatchCtrl.createNewDrainValve();
										c.Location = new Point((int)(unScaleX(measurement.X)), (int)(unScaleY(measurement.Y)));
										break;
									case MeasurementType.MeasurementTypes.OpenhatchEnd:
										c = hatchCtrl.createNewOpenHatchEnd();
										c.Location = new Point((int)(unScaleX(measurement.X)), (int)(unScaleY(measurement.Y)));
										break;
									case MeasurementType.MeasurementTypes.OpenhatchIN:
										c = hatchCtrl.createNewOpenHatchIn();
										c.Location = new Point((int)(unScaleX(measurement.X)), (int)(unScaleY(measurement.Y)));
										break;
									case MeasurementType.MeasurementTypes.Emitter:
										c = hatchCtrl.createNewEmitter();
										c.Location = new Point((int)(unScaleX(measurement.X)), (int)(unScaleY(measurement.Y)));
										break;
									case MeasurementType.MeasurementTypes.LoadingPort:
										c = hatchCtrl.createNewLoadingPort();
										c.Location = new Point((int)(unScaleX(measurement.X)), (int)(unScaleY(measurement.Y)));
										break;
									case MeasurementType.MeasurementTypes.SpotLeak:
										c = hatchCtrl.createNewSpotLeak();
										c.Location = new Point((int)(unScaleX(measurement.X)), (int)(unScaleY(measurement.Y)));
										break;
									case MeasurementType.MeasurementTypes.Ventilator:
										c = hatchCtrl.createNewVentilator();
										c.Location = new Point((int)(unScaleX(measurement.X)), (int)(unScaleY(measurement.Y)));
										break;
									case MeasurementType.MeasurementTypes.LinearLeak:
										c = hatchCtrl.createNewLinearLeak();
										// Adds back the 6/7 px offset removed on save. For X = 11,
										// X2 = 22 the leak sits at x = 128 and is 74 px wide; its
										// zero height becomes 4 below.
										c.Location = new Point((int)(unScaleX(measurement.X)) + panelTabMoveX, (int)(unScaleY(measurement.Y)) + panelTabMoveY);

										c.Width = (int)(unScaleX(measurement.X2) - unScaleX(measurement.X));
										c.Height = (int)(unScaleY(measurement.Y2) - unScaleY(measurement.Y));
										// The thin side is forced to 4 px so the leak stays
										// visible and keeps its orientation. When width and height
										// are equal, both keep their computed values.
										if (c.Width > c.Height) {
											c.Height = 4;
										}
										else if (c.Height > c.Width) {
											c.Width = 4;
										}
										break;
								}
								c.Id = measurement.Id;
								c.Measure = measurement.Rms;
								c.SensorNr = measurement.SensorNr;
								c.Comment = measurement.Comment;
								c.Amplification = measurement.Amplification;
								c.Timestamp = measurement.Datetime;
							}
						}

					}
				}
			}
			// Load Door scheme
			foreach (Document.Door door in info.Survey.DoorList) {
				foreach (Document.SubDoor subDoor in door.SubDoorList) {
					DoorControl doorCtrl = createNewDoor();
					doorCtrl.setDoorPanels(subDoor.DoorNr, subDoor.DoorType, subDoor.DoorPosition);

					foreach (Document.Measurement measurement in subDoor.MeasurementList) {
						if ((measurement.Type == MeasurementType.MeasurementTypes.SpotLeak) || (measurement.Type == MeasurementType.MeasurementTypes.LinearLeak)) {
							BaseControl c = null;
							switch (measurement.Type) {
								case MeasurementType.MeasurementTypes.SpotLeak:
									c = doorCtrl.createNewSpotLeak();
									c.Location = new Point((int)(unScaleX(measurement.X)), (int)(unScaleY(measurement.Y)));
									break;
								case MeasurementType.MeasurementTypes.LinearLeak:
									c = doorCtrl.createNewLinearLeak();
									c.Location = new Point((int)(unScaleX(measurement.X)) + panelTabMoveX, (int)(unScaleY(measurement.Y)) + panelTabMoveY);

									c.Width = (int)(unScaleX(measurement.X2) - unScaleX(measurement.X));
									c.Height = (int)(unScaleY(measurement.Y2) - unScaleY(measurement.Y));
									if (c.Width > c.Height) {
										c.Height = 4;
									}
									else if (c.Height > c.Width) {
										c.Width = 4;
									}
									break;
							}
							c.Id = measurement.Id;
							c.Measure = measurement.Rms;
							c.SensorNr = measurement.SensorNr;
							c.Comment = measurement.Comment;
							c.Amplification = measurement.Amplification;
							c.Timestamp = measurement.Datetime;
						}
					}
				}
			}
			// Load Window scheme
			foreach (Document.Window window in info.Survey.WindowList) {
				foreach (Document.SubWindow subWindow in window.SubWindowList) {
					WindowControl windowCtrl = createNewWindow();
					windowCtrl.setWindowPanels(subWindow.WindowNr, subWindow.WindowType);

					foreach (Document.Measurement measurement in subWindow.MeasurementList) {
						if ((measurement.Type == MeasurementType.MeasurementTypes.SpotLeak) || (measurement.Type == MeasurementType.MeasurementTypes.LinearLeak)) {
							BaseControl c = null;
							switch (measurement.Type) {
								case MeasurementType.MeasurementTypes.SpotLeak:
									c = windowCtrl.createNewSpotLeak();
									c.Location = new Point((int)(unScaleX(measurement.X)), (int)(unScaleY(measurement.Y)));
									break;
								case MeasurementType.MeasurementTypes.LinearLeak:
									c = windowCtrl.createNewLinearLeak();
									c.Location = new Point((int)(unScaleX(measurement.X)) + panelTabMoveX, (int)(unScaleY(measurement.Y)) + panelTabMoveY);
									c.Width = (int)(unScaleX(measurement.X2) - unScaleX(measurement.X));
									c.Height = (int)(unScaleY(measurement.Y2) - unScaleY(measurement.Y));
									if (c.Width > c.Height) {
										c.Height = 4;
									}
									else if (c.Height > c.Width) {
										c.Width = 4;
									}
									break;
							}
							c.Id = measurement.Id;
							c.Measure = measurement.Rms;
							c.SensorNr = measurement.SensorNr;
							c.Comment = measurement.Comment;
							c.Amplification = measurement.Amplification;
							c.Timestamp = measurement.Datetime;
						}
					}
				}
			}

		}
		#endregion

		/// <summary>
		/// Iterator that opens the file only when enumeration starts and closes it when enumeration
		/// ends or is disposed; each new enumeration opens the file again.
		/// </summary>
		private static IEnumerable<string> ReadFrom(string file)
		{
			string line;
			using (var reader = File.OpenText(file))
			{
				while ((line = reader.ReadLine()) != null)
				{
					yield return line;
				}
			}
		}
		#region Scale !!
		/// <summary>
		/// Pixel-to-document conversion, e.g. scaleX(122) = (122 - 48) / 6.7272… = 11.
		/// </summary>
		private double scaleX(double X) {
			return (X - 48.0) / 6.7272727272727275;
		}

		/// <summary>
		/// Inverse of scaleX, e.g. unScaleX(11) = 122; callers truncate the result to int.
		/// </summary>
		private double unScaleX(double X) {
			return (6.7272727272727275 * X + 48.0);
		}

		/// <summary>
		/// Pixel-to-document conversion, e.g. scaleY(99.4) = 56.4 / 5.64 = 10.
		/// </summary>
		private double scaleY(double Y) {
			return (Y - 43) / 5.64;
		}

		/// <summary>
		/// Inverse of scaleY, e.g. unScaleY(10) = 99.4, which becomes 99 after the callers' int
		/// cast.
		/// </summary>
		private double unScaleY(double Y) {
			return (5.64 * Y + 43);
		}
		#endregion

		#region Utilities
		/// <summary>
		/// Copies on-screen pixels, so the control must be visible and not covered; it is brought
		/// to the front first. Copying starts 2 px inside the control and is 8 px smaller in each
		/// direction, so the bitmap's right and bottom margins are left uncopied.
		/// </summary>
		private static Bitmap CaptureControlShot(Control control) {
			control.BringToFront();
			Rectangle bounds = control.Bounds;
			Bitmap image = new Bitmap(bounds.Width, bounds.Height);

			using (Graphics g = Graphics.FromImage(image)) {
				g.CopyFromScreen(control.PointToScreen(new Point(2, 2)), Point.Empty, new Size(bounds.Width - 8, bounds.Height - 8));
			}
			return image;
		}

		/// <summary>
		/// Removes every space, including those inside a name, then splits on commas: "a, b c"
		/// gives ["a", "bc"]. An empty box gives null rather than an empty array.
		/// </summary>
		private string[] ParseTextBoxText(TextBox textbox)
		{
			if (textbox.Text.Length > 0)
			{
				return textbox.Text.Replace(" ", "").Split(',');
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Wraps each name in a CategoryAttribute; null input gives null, so it can take
		/// ParseTextBoxText's result directly.
		/// </summary>
		private System.ComponentModel.AttributeCollection ParseAttributes(string[] categorynames)
		{
			if (categorynames != null)
			{
				Attribute[] attributearray = new Attribute[categorynames.Length];
				for (int i = 0; i < categorynames.Length; i++)
				{
					attributearray[i] = new CategoryAttribute(categorynames[i]);
				}
				return new System.ComponentModel.AttributeCollection(attributearray);
			}
			else
			{
				return null;
			}
		}
		#endregion

		#region Panel Main
		/// <summary>
		/// Updates the active control for the selected page kind and shows only the tools valid for
		/// it. Enabled state is handled only by the create, New and delete paths.
		/// </summary>
		private void panelMain_Selected(object sender, TabControlEventArgs e)
		{
			if (panelMain.SelectedTab != null) {
				if (panelMain.SelectedTab.Name.Equals("newDoorPage") || panelMain.SelectedTab.Name.Equals("newWindowPage")) {
					if (panelMain.SelectedTab.Name.Equals("newDoorPage")) {
						activeDoorControl = (DoorControl)panelMain.SelectedTab.Controls.Find("NewDoorControl", true).First();
					}
					else {
						activeWindowControl = (WindowControl)panelMain.SelectedTab.Controls.Find("NewWindowControl", true).First();
					}
					UpdateVisibilityTools(new string[] {"NewEmitter", "NewOpenHatch", "NewOpenHatchEnd", "NewDrainValve", "NewVentilator", "NewLoadingPort"}, false);
					UpdateVisibilityTools(new string[] {"NewSpotLeak", "NewLinearLeak"}, true);
				}
				else if (panelMain.SelectedTab.Name.Equals("newHatchPage")) {
					activeHatchControl = (HatchControl)panelMain.SelectedTab.Controls.Find("NewHatchControl", true).First();
					UpdateVisibilityTools(new string[] {"NewEmitter", "NewOpenHatch", "NewOpenHatchEnd", "NewDrainValve", "NewVentilator", "NewLoadingPort", "NewSpotLeak",
								"NewLinearLeak"}, true);
				}
			}
		}
		#endregion

		/// <summary>
		/// Every key must name a tool registered in ultraToolbarsManager1.Tools; the change applies
		/// to all instances of that tool.
		/// </summary>
		private void UpdateEnabledDisabledTools(string[] toolsKey, bool enabled) {
			for (int i = 0; i < toolsKey.Length; i++) {
				ultraToolbarsManager1.Tools[toolsKey[i]].SharedProps.Enabled = enabled;
			}
		}
		/// <summary>
		/// Visibility also goes through SharedProps, so every ribbon instance of the tool is
		/// affected.
		/// </summary>
		private void UpdateVisibilityTools(string[] toolsKey, bool visibility) {
			for (int i = 0; i < toolsKey.Length; i++) {
				ultraToolbarsManager1.Tools[toolsKey[i]].SharedProps.Visible = visibility;
			}
		}

		// Close selected TabPage (Right Click on TabPage)
		private void deleteHatchToolStripMenuItem_Click(object sender, EventArgs e) {
			// clickedTabPage may point to a page that has already been removed; removing a page
			// that is no longer there does not change the tab count.
			if (clickedTabPage != null) {
				this.panelMain.TabPages.Remove(clickedTabPage);
				// Clears the selection before selecting again, so that the selected page shows.
				int selectedIndex = this.panelMain.SelectedIndex;
				this.panelMain.SelectedIndex = -1;
				this.panelMain.SelectedIndex = selectedIndex;
			}
			// With no pages left the object and report tools are disabled, matching the state
			// after New.
			if (panelMain.TabPages.Count <= 0) {
				ultraToolbarsManager1.Ribbon.Tabs["Data"].Groups["AddObject"].Visible = false;
				ultraToolbarsManager1.Ribbon.Tabs["Data"].Groups["Generate"].Visible = false;
				UpdateEnabledDisabledTools(new string[] {"NewEmitter", "NewOpenHatch", "NewOpenHatchEnd", "NewDrainValve", "NewVentilator", "NewLoadingPort", "NewSpotLeak",
							"NewLinearLeak", "SherlogReport"}, false);
			}
		}

		// Close all TabPage (Loading file)
		private void deleteAllTabs() {
			// The pages are copied into a list first, so removing them does not change the
			// collection being looped over.
			foreach (TabPage tp in this.panelMain.TabPages.Cast<TabPage>().ToList()) {
				this.panelMain.TabPages.Remove(tp);
			}
		}


		// Right click on TabPage to get context menu
		private void panelMain_MouseClick(object sender, MouseEventArgs e) {
			// Right and middle buttons both open the menu. If several tab rectangles contain the
			// point the last one wins, and if none does the previous clickedTabPage is kept.
			if (e.Button == MouseButtons.Right || e.Button == MouseButtons.Middle) {
				string pageName;
				for (var i = 0; i < panelMain.TabCount; i++) {
					if (panelMain.GetTabRect(i).Contains(e.Location)) {
						clickedTabPage = panelMain.TabPages[i];
					}
				}

				ToolStripItem deleteItem = contextMenuStripHatch.Items.Find("deleteHatchToolStripMenuItem", true).First();
				if (clickedTabPage != null) {
					// Drops the trailing "x" marker and the padding before it, where the caption has
					// them, to get the caption shown in the menu.
					pageName = clickedTabPage.Text.EndsWith("    x") ? clickedTabPage.Text.Substring(0, clickedTabPage.Text.Length - 1).Trim() : clickedTabPage.Text;
					// The ampersand makes D the access key, e.g. "&Delete "Hold 2 / Hatch 3"".
					deleteItem.Text = string.Format("&Delete \"{0}\"", pageName);
				}
				contextMenuStripHatch.Show(panelMain, e.Location);
			}
		}

		/// <summary>
		/// Remembers the tab under the cursor in Tag as the drag source for panelMain_MouseMove. It
		/// also opens the delete menu when the press lands in the 9×7 px area near the tab's right
		/// end where the "x" suffix is drawn. For a tab with Right = 200 and Top = 2 that area
		/// spans x 185–193 and y 6–12.
		/// </summary>
		private void panelMain_MouseDown(object sender, MouseEventArgs e) {
			TabControl tc = (TabControl)sender;
			int hoverIndex = this.getHoverTabIndex(tc);
			if (hoverIndex >= 0) {
				tc.Tag = tc.TabPages[hoverIndex];
			}

			for (var i = 0; i < this.panelMain.TabPages.Count; i++) {
				Rectangle r = this.panelMain.GetTabRect(i);
				//Get the rectangle of the close button
				Rectangle closeButton = new Rectangle(r.Right - 15, r.Top + 4, 9, 7);
				//Grab the mouse coordinates and see if they're in the close button's rectangle
				if (closeButton.Contains(e.Location)) {
					//Grab the tab page in question and ask the user if they want to close it
					clickedTabPage = this.panelMain.TabPages[i];
					ToolStripItem deleteItem = contextMenuStripHatch.Items.Find("deleteHatchToolStripMenuItem", true).First();
					string pageName = clickedTabPage.Text.EndsWith("    x") ? clickedTabPage.Text.Substring(0, clickedTabPage.Text.Length - 1).Trim() : clickedTabPage.Text;
					deleteItem.Text = string.Format("&Delete \"{0}\"", pageName);
					contextMenuStripHatch.Show(this.panelMain, e.Location);
					break;
				}
			}
			// Same tool reset as after deleting the last page.
			if (panelMain.TabPages.Count <= 0) {
				ultraToolbarsManager1.Ribbon.Tabs["Data"].Groups["AddObject"].Visible = false;
				ultraToolbarsManager1.Ribbon.Tabs["Data"].Groups["Generate"].Visible = false;
				UpdateEnabledDisabledTools(new string[] {"NewEmitter", "NewOpenHatch", "NewOpenHatchEnd", "NewDrainValve", "NewVentilator", "NewLoadingPort", "NewSpotLeak",
							"NewLinearLeak", "SherlogReport"}, false);
			}
		}

		/// <summary>
		/// Clearing the drag source ends any drag that MouseMove could start.
		/// </summary>
		private void panelMain_MouseUp(object sender, MouseEventArgs e) {
			TabControl tc = (TabControl)sender;
			tc.Tag = null;
		}

		/// <summary>
		/// A drag starts only while the left button is held over a tab picked in MouseDown.
		/// DoDragDrop does not return until the drop ends, while DragOver keeps reordering the
		/// tabs.
		/// </summary>
		private void panelMain_MouseMove(object sender, MouseEventArgs e) {
			TabControl tc = (TabControl)sender;
			if (e.Button != MouseButtons.Left || tc.Tag == null)
				return;

			TabPage tp = (TabPage)tc.Tag;
			tc.DoDragDrop(tp, DragDropEffects.All);
		}

		/// <summary>
		/// Reorders the tabs live while a TabPage is dragged over the strip. When the dragged tab
		/// is narrower than the one under the cursor, the swap waits until the cursor has gone far
		/// enough that the dragged tab would land under it, which stops the two tabs from swapping
		/// back and forth. e.X is in screen coordinates, so the host's screen origin is subtracted.
		/// </summary>
		private void panelMain_DragOver(object sender, DragEventArgs e) {
			TabControl tc = (TabControl)sender;

			if (e.Data.GetData(typeof(TabPage)) == null)
				return;

			TabPage tp = (TabPage)e.Data.GetData(typeof(TabPage));
			int dragFromIndex = tc.TabPages.IndexOf(tp);

			int hoverIndex = this.getHoverTabIndex(tc);
			if (hoverIndex < 0) {
				e.Effect = DragDropEffects.None;
				return;
			}
			TabPage hp = tc.TabPages[hoverIndex];
			e.Effect = DragDropEffects.Move;
			if (tp == hp)
				return;
			Rectangle dragTabRect = tc.GetTabRect(dragFromIndex);
			Rectangle hoverTabRect = tc.GetTabRect(hoverIndex);
			if (dragTabRect.Width < hoverTabRect.Width) {
				Point ptHost = tc.PointToScreen(Point.Empty);
				if (dragFromIndex < hoverIndex) {
					// Moving right: for a hovered tab at x 100 and 100 px wide, with a 60 px
					// dragged tab, the swap happens once the cursor passes client x 140.
					if (((e.X - ptHost.X) > ((hoverTabRect.X + hoverTabRect.Width) - dragTabRect.Width)))
						this.swapTabPages(tc, tp, hp);
				}
				else if (dragFromIndex > hoverIndex) {
					if ((e.X - ptHost.X) < (hoverTabRect.X + dragTabRect.Width))
						this.swapTabPages(tc, tp, hp);
				}
			}
			else
				this.swapTabPages(tc, tp, hp);
			// swapTabPages clears the selection, so the dragged page is selected again at its new
			// index.
			tc.SelectedIndex = tc.TabPages.IndexOf(tp);
		}

		/// <summary>
		/// Reads the cursor position directly, so it works from both mouse and drag events; returns
		/// -1 when no tab is under the cursor.
		/// </summary>
		private int getHoverTabIndex(TabControl tc) {
			for (int i = 0; i < tc.TabPages.Count; i++) {
				if (tc.GetTabRect(i).Contains(tc.PointToClient(Cursor.Position))) {
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Swaps the two pages and leaves all others in place. For [A,B,C,D] with src B and dst D:
		/// remove B and insert it at 3 gives [A,C,D,B]; remove D and insert it at 1 gives
		/// [A,D,C,B].
		/// </summary>
		private void swapTabPages(TabControl tc, TabPage src, TabPage dst) {
			int srci = tc.TabPages.IndexOf(src);
			int dsti = tc.TabPages.IndexOf(dst);
			tc.TabPages.Remove(src);
			tc.TabPages.Insert(dsti, src);
			tc.TabPages.Remove(dst);
			tc.TabPages.Insert(srci, dst);
			// Clears the selection so that the caller's new selection shows its page.
			tc.SelectedIndex = -1;
			tc.Refresh();
		}

		/// <summary>
		/// The document is treated as changed when its XML form differs in any way from the
		/// baseline's, so any difference in field or list order counts.
		/// </summary>
		private bool CheckDataChanged(Document.SurveyDocumentInfo info) {
			if (Document.Serializer.XmlSerializeObject(OriginalData) != Document.Serializer.XmlSerializeObject(info)) {
				return true;
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Folder and template errors are only reported and startup continues. The templates are
		/// rewritten on every start, then one empty hatch page is created and taken as the
		/// unchanged baseline.
		/// </summary>
		private void frmMain_Load(object sender, EventArgs e) {
			try {
				this.CreateRootFolder();
				this.CreateUpdateFolder();
				this.CreateTemplateFolder();
				CopyResource("SherlogLite.Templates.GARRALIA Template.docx", Settings.TemplateFolder + "\\GARRALIA Template.docx");
				CopyResource("SherlogLite.Templates.GARRALIA TemplateFirstPage.docx", Settings.TemplateFolder + "\\GARRALIA TemplateFirstPage.docx");
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, "Folder error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			createNewHatch();
			CurrentFile = string.Empty;
			OriginalData = createDocumentInfoFile();
		}
		#region Save file when closing
		/// <summary>
		/// Answering Yes starts a save and cancels the close, so the user closes again afterwards.
		/// No lets the form close, and Cancel keeps it open.
		/// </summary>
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e) {
			if (CheckDataChanged(createDocumentInfoFile())) {
				DialogResult result = MessageBox.Show("Save changes?", "Question", MessageBoxButtons.YesNoCancel);
				if (result == DialogResult.Yes) {
					if (CurrentFile == string.Empty) {
						ShowSaveAsDialog();
						e.Cancel = true;
					}
					else {
						Save();
						e.Cancel = true;
					}
				}
				if (result == DialogResult.Cancel) {
					e.Cancel = true;
				}
			}
		}
		#endregion
		#region Folder creation
		/// <summary>
		/// CreateDirectory also creates any missing parent folders. Errors reach frmMain_Load's
		/// catch, which shows them.
		/// </summary>
		public void CreateRootFolder() {
			try {
				if(!Directory.Exists(Settings.RootFolder)) {
					Directory.CreateDirectory(Settings.RootFolder);
				}
			}
			catch(Exception ex) {
				throw ex;
			}
		}

		/// <summary>
		/// Same pattern as CreateRootFolder, for the update folder.
		/// </summary>
		public void CreateUpdateFolder() {
			try {
				if (!Directory.Exists(Settings.UpdateFolder)) {
					Directory.CreateDirectory(Settings.UpdateFolder);
				}
			}
			catch (Exception ex) {
				throw ex;
			}
		}

		/// <summary>
		/// Same pattern as CreateRootFolder, for the data folder.
		/// </summary>
		public void CreateDataFolder() {
			try {
				if (!Directory.Exists(Settings.DataFolder)) {
					Directory.CreateDirectory(Settings.DataFolder);
				}
			}
			catch (Exception ex) {
				throw ex;
			}
		}

		/// <summary>
		/// Must run before the templates are copied in frmMain_Load, since CopyResource does not
		/// create folders.
		/// </summary>
		public void CreateTemplateFolder() {
			try {
				if (!Directory.Exists(Settings.TemplateFolder)) {
					Directory.CreateDirectory(Settings.TemplateFolder);
				}
			}
			catch (Exception ex) {
				throw ex;
			}
		}


		#endregion

		#region Copy embeded file
		/// <summary> 
		/// Read in an embedded resource file, and write it out to disk 
		/// </summary> 
		/// <param name="resourceName">The name of the embedded file</param> 
		/// <param name="file">Where to write the file</param> 
		private void CopyResource(string resourceName, string file) {
			// The name must be the full manifest resource name, namespace and folder included. A
			// missing resource gives a null stream, which is turned into ArgumentException.
			using (Stream resource = GetType().Assembly.GetManifestResourceStream(resourceName)) {
				if (resource == null) {
					throw new ArgumentException("No such resource", "resourceName");
				}
				// FileMode.Create overwrites any existing file, so each start replaces the
				// templates with the embedded copies.
				using (Stream output = new FileStream(file, FileMode.Create)) {
					Byte[] buffer = new Byte[resource.Length + 1];
					resource.Read(buffer, 0, Convert.ToInt32(resource.Length));
					output.Write(buffer, 0, buffer.Length - 1);
				}
			}
		}
		#endregion
	}
}
