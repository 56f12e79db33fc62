namespace SherlogLite {
    partial class frmMain {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public System.Windows.Forms.TabControl panelMain;
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("Data");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAs");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ImportData");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("AddTab");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewHatch");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewDoor");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewWindow");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("AddObject");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewEmitter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewOpenHatch");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewOpenHatchEnd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewDrainValve");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewSpotLeak");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewLinearLeak");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewVentilator");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewLoadingPort");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup4 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Generate");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SherlogReport");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab2 = new Infragistics.Win.UltraWinToolbars.RibbonTab("file");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup5 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("file");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewSpotLeak");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewDrainValve");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SherlogReport");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewOpenHatch");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewOpenHatchEnd");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewVentilator");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewLoadingPort");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewLinearLeak");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewEmitter");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewHatch");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ImportData");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAs");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1111 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1112 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool222 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewDoor");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool123 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewWindow");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.Form1_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panelMain = new System.Windows.Forms.TabControl();
            this.lineBowDown1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowDown2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowDown3 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowUp2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowUp1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowUp3 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this._Form1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Form1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Form1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Form1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.saveReportFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openDataFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStripHatch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteHatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Form1_Fill_Panel.ClientArea.SuspendLayout();
            this.Form1_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.contextMenuStripHatch.SuspendLayout();
            this.SuspendLayout();
            // 
            // Form1_Fill_Panel
            // 
            // 
            // Form1_Fill_Panel.ClientArea
            // 
            this.Form1_Fill_Panel.ClientArea.Controls.Add(this.panelMain);
            this.Form1_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.Form1_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Form1_Fill_Panel.Location = new System.Drawing.Point(8, 162);
            this.Form1_Fill_Panel.Name = "Form1_Fill_Panel";
            this.Form1_Fill_Panel.Size = new System.Drawing.Size(1119, 425);
            this.Form1_Fill_Panel.TabIndex = 0;
            // 
            // panelMain
            // 
            this.panelMain.AllowDrop = true;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.SelectedIndex = 0;
            this.panelMain.Size = new System.Drawing.Size(1119, 425);
            this.panelMain.TabIndex = 6;
            this.panelMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.panelMain_Selected);
            this.panelMain.DragOver += new System.Windows.Forms.DragEventHandler(this.panelMain_DragOver);
            this.panelMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelMain_MouseClick);
            this.panelMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelMain_MouseDown);
            this.panelMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelMain_MouseMove);
            this.panelMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelMain_MouseUp);
            // 
            // lineBowDown1
            // 
            this.lineBowDown1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.lineBowDown1.Enabled = false;
            this.lineBowDown1.Name = "lineBowDown1";
            this.lineBowDown1.Visible = false;
            this.lineBowDown1.X1 = 414;
            this.lineBowDown1.X2 = 438;
            this.lineBowDown1.Y1 = 354;
            this.lineBowDown1.Y2 = 354;
            // 
            // lineBowDown2
            // 
            this.lineBowDown2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.lineBowDown2.Enabled = false;
            this.lineBowDown2.Name = "lineBowDown2";
            this.lineBowDown2.Visible = false;
            this.lineBowDown2.X1 = 414;
            this.lineBowDown2.X2 = 426;
            this.lineBowDown2.Y1 = 354;
            this.lineBowDown2.Y2 = 374;
            // 
            // lineBowDown3
            // 
            this.lineBowDown3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.lineBowDown3.Enabled = false;
            this.lineBowDown3.Name = "lineBowDown3";
            this.lineBowDown3.Visible = false;
            this.lineBowDown3.X1 = 438;
            this.lineBowDown3.X2 = 426;
            this.lineBowDown3.Y1 = 354;
            this.lineBowDown3.Y2 = 374;
            // 
            // lineBowUp2
            // 
            this.lineBowUp2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.lineBowUp2.Enabled = false;
            this.lineBowUp2.Name = "lineBowUp2";
            this.lineBowUp2.Visible = false;
            this.lineBowUp2.X1 = 426;
            this.lineBowUp2.X2 = 438;
            this.lineBowUp2.Y1 = 10;
            this.lineBowUp2.Y2 = 30;
            // 
            // lineBowUp1
            // 
            this.lineBowUp1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.lineBowUp1.Enabled = false;
            this.lineBowUp1.Name = "lineBowUp1";
            this.lineBowUp1.Visible = false;
            this.lineBowUp1.X1 = 414;
            this.lineBowUp1.X2 = 426;
            this.lineBowUp1.Y1 = 30;
            this.lineBowUp1.Y2 = 10;
            // 
            // lineBowUp3
            // 
            this.lineBowUp3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.lineBowUp3.Enabled = false;
            this.lineBowUp3.Name = "lineBowUp3";
            this.lineBowUp3.Visible = false;
            this.lineBowUp3.X1 = 414;
            this.lineBowUp3.X2 = 438;
            this.lineBowUp3.Y1 = 30;
            this.lineBowUp3.Y2 = 30;
            // 
            // _Form1_Toolbars_Dock_Area_Left
            // 
            this._Form1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Form1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Form1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Form1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 162);
            this._Form1_Toolbars_Dock_Area_Left.Name = "_Form1_Toolbars_Dock_Area_Left";
            this._Form1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 425);
            this._Form1_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.FileMenuStyle = Infragistics.Win.UltraWinToolbars.FileMenuStyle.ViewMenu;
            ribbonTab1.Caption = "Data";
            ribbonGroup1.Caption = "Document";
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
            ribbonGroup2.Caption = "Add tab";
            buttonTool22.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool23.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool24.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool22,
            buttonTool23,
            buttonTool24});
            ribbonGroup3.Caption = "Add object";
            buttonTool16.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool27.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool28.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool29.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool18.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool30.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool31.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool32.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool16,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool18,
            buttonTool30,
            buttonTool31,
            buttonTool32});
            ribbonGroup4.Caption = "Generate";
            buttonTool19.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool19});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2,
            ribbonGroup3,
            ribbonGroup4});
            ribbonTab2.Caption = "Extra";
            ribbonGroup5.Caption = "File";
            buttonTool6.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool8.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool9.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Normal;
            buttonTool9.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool8,
            buttonTool9});
            ribbonTab2.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup5});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1,
            ribbonTab2});
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
            appearance6.Image = global::SherlogLite.Properties.Resources.Exit1;
            buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            buttonTool10.SharedPropsInternal.Caption = "Exit";
            appearance9.Image = global::SherlogLite.Properties.Resources.Options1;
            buttonTool13.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            buttonTool13.SharedPropsInternal.Caption = "Options...";
            appearance11.Image = global::SherlogLite.Properties.Resources.SpotSymbol;
            buttonTool15.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            buttonTool15.SharedPropsInternal.Caption = "New Spot leak";
            appearance15.Image = global::SherlogLite.Properties.Resources.DrainSymbol;
            buttonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            buttonTool17.SharedPropsInternal.Caption = "New Drain Valve";
            appearance17.Image = global::SherlogLite.Properties.Resources.SherlogReport;
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            buttonTool20.SharedPropsInternal.Caption = "Sherlorg Report";
            appearance20.Image = global::SherlogLite.Properties.Resources.OpenHatchInSymbol;
            buttonTool25.SharedPropsInternal.AppearancesLarge.Appearance = appearance20;
            buttonTool25.SharedPropsInternal.Caption = "New Open Hatch";
            appearance22.Image = global::SherlogLite.Properties.Resources.OpenHatchEndSymbol;
            buttonTool26.SharedPropsInternal.AppearancesLarge.Appearance = appearance22;
            buttonTool26.SharedPropsInternal.Caption = "New Open Hatch End";
            appearance24.Image = global::SherlogLite.Properties.Resources.VentilatorSymbol;
            buttonTool33.SharedPropsInternal.AppearancesLarge.Appearance = appearance24;
            buttonTool33.SharedPropsInternal.Caption = "New Ventilator";
            appearance26.Image = global::SherlogLite.Properties.Resources.LoadingPortSymbol;
            buttonTool34.SharedPropsInternal.AppearancesLarge.Appearance = appearance26;
            buttonTool34.SharedPropsInternal.Caption = "New Loading Port";
            appearance28.Image = global::SherlogLite.Properties.Resources.LinearSymbol;
            buttonTool35.SharedPropsInternal.AppearancesLarge.Appearance = appearance28;
            buttonTool35.SharedPropsInternal.Caption = "New Linear Leak";
            appearance29.Image = global::SherlogLite.Properties.Resources.EmmitterSymbol;
            buttonTool14.SharedPropsInternal.AppearancesLarge.Appearance = appearance29;
            buttonTool14.SharedPropsInternal.Caption = "New Emitter";
            appearance32.Image = global::SherlogLite.Properties.Resources.NewHatch2;
            buttonTool21.SharedPropsInternal.AppearancesLarge.Appearance = appearance32;
            buttonTool21.SharedPropsInternal.Caption = "New Hatch";
            appearance34.Image = global::SherlogLite.Properties.Resources.FileImport;
            buttonTool36.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            buttonTool36.SharedPropsInternal.Caption = "Import Data File";
            appearance4.Image = global::SherlogLite.Properties.Resources.Save;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool7.SharedPropsInternal.Caption = "Save";
            appearance7.Image = global::SherlogLite.Properties.Resources.SaveAs;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool11.SharedPropsInternal.Caption = "Save as...";
            appearance8.Image = global::SherlogLite.Properties.Resources.Open;
            buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool12.SharedPropsInternal.Caption = "Open";
            appearance30.Image = global::SherlogLite.Properties.Resources.NewFile;
            buttonTool1111.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            buttonTool1111.SharedPropsInternal.Caption = "New";
            appearance31.Image = global::SherlogLite.Properties.Resources.About;
            buttonTool1112.SharedPropsInternal.AppearancesLarge.Appearance = appearance31;
            buttonTool1112.SharedPropsInternal.Caption = "About";
            appearance10.Image = ((object)(resources.GetObject("appearance19.Image")));
            buttonTool222.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            buttonTool222.SharedPropsInternal.Caption = "New Door";
            buttonTool222.SharedPropsInternal.CustomizerCaption = "Door";
            appearance35.Image = global::SherlogLite.Properties.Resources.Window;
            buttonTool123.SharedPropsInternal.AppearancesLarge.Appearance = appearance35;
            buttonTool123.SharedPropsInternal.Caption = "New Window";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool13,
            buttonTool15,
            buttonTool17,
            buttonTool20,
            buttonTool25,
            buttonTool26,
            buttonTool33,
            buttonTool34,
            buttonTool35,
            buttonTool14,
            buttonTool21,
            buttonTool36,
            buttonTool7,
            buttonTool11,
            buttonTool12,
            buttonTool1111,
            buttonTool1112,
            buttonTool222,
            buttonTool123});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _Form1_Toolbars_Dock_Area_Right
            // 
            this._Form1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Form1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Form1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Form1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1127, 162);
            this._Form1_Toolbars_Dock_Area_Right.Name = "_Form1_Toolbars_Dock_Area_Right";
            this._Form1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 425);
            this._Form1_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Form1_Toolbars_Dock_Area_Top
            // 
            this._Form1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Form1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Form1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Form1_Toolbars_Dock_Area_Top.Name = "_Form1_Toolbars_Dock_Area_Top";
            this._Form1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1135, 162);
            this._Form1_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Form1_Toolbars_Dock_Area_Bottom
            // 
            this._Form1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Form1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Form1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form1_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Form1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 587);
            this._Form1_Toolbars_Dock_Area_Bottom.Name = "_Form1_Toolbars_Dock_Area_Bottom";
            this._Form1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1135, 8);
            this._Form1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // saveReportFileDialog
            // 
            this.saveReportFileDialog.Filter = "Word document|*.docx|All files|*.*";
            this.saveReportFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveReportFileDialog_FileOk);
            // 
            // openDataFileDialog
            // 
            this.openDataFileDialog.Filter = "GARRALIA170 Sherlog text file|*.txt|All files|*.*";
            this.openDataFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openDataFileDialog_FileOk);
            // 
            // contextMenuStripHatch
            // 
            this.contextMenuStripHatch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteHatchToolStripMenuItem});
            this.contextMenuStripHatch.Name = "contextMenuStrip1";
            this.contextMenuStripHatch.Size = new System.Drawing.Size(174, 26);
            // 
            // deleteHatchToolStripMenuItem
            // 
            this.deleteHatchToolStripMenuItem.Name = "deleteHatchToolStripMenuItem";
            this.deleteHatchToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.deleteHatchToolStripMenuItem.Text = "&Delete Hold/Hatch";
            this.deleteHatchToolStripMenuItem.Click += new System.EventHandler(this.deleteHatchToolStripMenuItem_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1135, 595);
            this.Controls.Add(this.Form1_Fill_Panel);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Form1_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1135, 595);
            this.MinimumSize = new System.Drawing.Size(1135, 595);
            this.Name = "frmMain";
            this.Text = "Sherlog Report Creator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Form1_Fill_Panel.ClientArea.ResumeLayout(false);
            this.Form1_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.contextMenuStripHatch.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel Form1_Fill_Panel;                
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Form1_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.SaveFileDialog saveReportFileDialog;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowDown1;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowDown2;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowDown3;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowUp2;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowUp1;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowUp3;
        private System.Windows.Forms.OpenFileDialog openDataFileDialog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHatch;
        private System.Windows.Forms.ToolStripMenuItem deleteHatchToolStripMenuItem;
    }
}
