namespace SherlogLite.Controls
{
    partial class HatchControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlDrawing = new System.Windows.Forms.Panel();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineHatchTop = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineHatchRight = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineHatchBottom = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineHatchLeft = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowUp1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowUp2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowUp3 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowDown1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowDown2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowDown3 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowLeft1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowLeft2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowLeft3 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowRight1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowRight2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineBowRight3 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer2 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblHold = new System.Windows.Forms.Label();
            this.nudHold = new System.Windows.Forms.NumericUpDown();
            this.lblHatch = new System.Windows.Forms.Label();
            this.nudHatch = new System.Windows.Forms.NumericUpDown();
            this.lblPanels = new System.Windows.Forms.Label();
            this.nudPanels = new System.Windows.Forms.NumericUpDown();
            this.lblBowDirection = new System.Windows.Forms.Label();
            this.cmbBowDirection = new System.Windows.Forms.ComboBox();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.pnlDrawing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPanels)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDrawing
            // 
            this.pnlDrawing.BackgroundImage = global::SherlogLite.Properties.Resources.GARRALIABackground;
            this.pnlDrawing.Controls.Add(this.shapeContainer2);
            this.pnlDrawing.Controls.Add(this.shapeContainer1);
            this.pnlDrawing.Location = new System.Drawing.Point(0, 0);
            this.pnlDrawing.Name = "pnlDrawing";
            this.pnlDrawing.Size = new System.Drawing.Size(855, 390);
            this.pnlDrawing.TabIndex = 0;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineHatchTop,
            this.lineHatchRight,
            this.lineHatchBottom,
            this.lineHatchLeft,
            this.lineBowUp1,
            this.lineBowUp2,
            this.lineBowUp3,
            this.lineBowDown1,
            this.lineBowDown2,
            this.lineBowDown3,
            this.lineBowLeft1,
            this.lineBowLeft2,
            this.lineBowLeft3,
            this.lineBowRight1,
            this.lineBowRight2,
            this.lineBowRight3});
            // 
            // lineHatchTop
            // 
            this.lineHatchTop.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lineHatchTop.Enabled = false;
            this.lineHatchTop.Name = "lineHatchTop";
            this.lineHatchTop.X1 = 48;
            this.lineHatchTop.X2 = 804;
            this.lineHatchTop.Y1 = 43;
            this.lineHatchTop.Y2 = 43;
            // 
            // lineHatchRight
            // 
            this.lineHatchRight.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lineHatchRight.Enabled = false;
            this.lineHatchRight.Name = "lineHatchRight";
            this.lineHatchRight.X1 = 804;
            this.lineHatchRight.X2 = 804;
            this.lineHatchRight.Y1 = 43;
            this.lineHatchRight.Y2 = 341;
            // 
            // lineHatchBottom
            // 
            this.lineHatchBottom.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lineHatchBottom.Enabled = false;
            this.lineHatchBottom.Name = "lineHatchBottom";
            this.lineHatchBottom.X1 = 48;
            this.lineHatchBottom.X2 = 804;
            this.lineHatchBottom.Y1 = 341;
            this.lineHatchBottom.Y2 = 341;
            // 
            // lineHatchLeft
            // 
            this.lineHatchLeft.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lineHatchLeft.Enabled = false;
            this.lineHatchLeft.Name = "lineHatchLeft";
            this.lineHatchLeft.X1 = 48;
            this.lineHatchLeft.X2 = 48;
            this.lineHatchLeft.Y1 = 43;
            this.lineHatchLeft.Y2 = 341;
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
            // lineBowLeft1
            // 
            this.lineBowLeft1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.lineBowLeft1.Enabled = false;
            this.lineBowLeft1.Name = "lineBowLeft1";
            this.lineBowLeft1.Visible = false;
            this.lineBowLeft1.X1 = 30;
            this.lineBowLeft1.X2 = 10;
            this.lineBowLeft1.Y1 = 180;
            this.lineBowLeft1.Y2 = 192;
            // 
            // lineBowLeft2
            // 
            this.lineBowLeft2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.lineBowLeft2.Enabled = false;
            this.lineBowLeft2.Name = "lineBowLeft2";
            this.lineBowLeft2.Visible = false;
            this.lineBowLeft2.X1 = 10;
            this.lineBowLeft2.X2 = 30;
            this.lineBowLeft2.Y1 = 192;
            this.lineBowLeft2.Y2 = 204;
            // 
            // lineBowLeft3
            // 
            this.lineBowLeft3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.lineBowLeft3.Enabled = false;
            this.lineBowLeft3.Name = "lineBowLeft3";
            this.lineBowLeft3.Visible = false;
            this.lineBowLeft3.X1 = 30;
            this.lineBowLeft3.X2 = 30;
            this.lineBowLeft3.Y1 = 180;
            this.lineBowLeft3.Y2 = 204;
            // 
            // lineBowRight1
            // 
            this.lineBowRight1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.lineBowRight1.Enabled = false;
            this.lineBowRight1.Name = "lineBowRight1";
            this.lineBowRight1.Visible = false;
            this.lineBowRight1.X1 = 822;
            this.lineBowRight1.X2 = 842;
            this.lineBowRight1.Y1 = 180;
            this.lineBowRight1.Y2 = 192;
            // 
            // lineBowRight2
            // 
            this.lineBowRight2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.lineBowRight2.Enabled = false;
            this.lineBowRight2.Name = "lineBowRight2";
            this.lineBowRight2.Visible = false;
            this.lineBowRight2.X1 = 842;
            this.lineBowRight2.X2 = 822;
            this.lineBowRight2.Y1 = 192;
            this.lineBowRight2.Y2 = 204;
            // 
            // lineBowRight3
            // 
            this.lineBowRight3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            this.lineBowRight3.Enabled = false;
            this.lineBowRight3.Name = "lineBowRight3";
            this.lineBowRight3.Visible = false;
            this.lineBowRight3.X1 = 822;
            this.lineBowRight3.X2 = 822;
            this.lineBowRight3.Y1 = 180;
            this.lineBowRight3.Y2 = 204;
            // 
            // shapeContainer2
            // 
            this.shapeContainer2.Name = "shapeContainer2";
            // 
            // lblHold
            // 
            this.lblHold.AutoSize = true;
            this.lblHold.Location = new System.Drawing.Point(862, 14);
            this.lblHold.Name = "lblHold";
            this.lblHold.Size = new System.Drawing.Size(60, 13);
            this.lblHold.TabIndex = 1;
            this.lblHold.Text = "Hold";
            // 
            // nudHold
            // 
            this.nudHold.Location = new System.Drawing.Point(940, 12);
            this.nudHold.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudHold.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudHold.Name = "nudHold";
            this.nudHold.Size = new System.Drawing.Size(60, 20);
            this.nudHold.TabIndex = 2;
            this.nudHold.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudHold.ValueChanged += new System.EventHandler(this.nudHold_ValueChanged);
            // 
            // lblHatch
            // 
            this.lblHatch.AutoSize = true;
            this.lblHatch.Location = new System.Drawing.Point(862, 40);
            this.lblHatch.Name = "lblHatch";
            this.lblHatch.Size = new System.Drawing.Size(60, 13);
            this.lblHatch.TabIndex = 3;
            this.lblHatch.Text = "Hatch";
            // 
            // nudHatch
            // 
            this.nudHatch.Location = new System.Drawing.Point(940, 38);
            this.nudHatch.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudHatch.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudHatch.Name = "nudHatch";
            this.nudHatch.Size = new System.Drawing.Size(60, 20);
            this.nudHatch.TabIndex = 4;
            this.nudHatch.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudHatch.ValueChanged += new System.EventHandler(this.nudHatch_ValueChanged);
            // 
            // lblPanels
            // 
            this.lblPanels.AutoSize = true;
            this.lblPanels.Location = new System.Drawing.Point(862, 66);
            this.lblPanels.Name = "lblPanels";
            this.lblPanels.Size = new System.Drawing.Size(60, 13);
            this.lblPanels.TabIndex = 5;
            this.lblPanels.Text = "Panels";
            // 
            // nudPanels
            // 
            this.nudPanels.Location = new System.Drawing.Point(940, 64);
            this.nudPanels.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudPanels.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPanels.Name = "nudPanels";
            this.nudPanels.Size = new System.Drawing.Size(60, 20);
            this.nudPanels.TabIndex = 6;
            this.nudPanels.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudPanels.ValueChanged += new System.EventHandler(this.nudPanels_ValueChanged);
            // 
            // lblBowDirection
            // 
            this.lblBowDirection.AutoSize = true;
            this.lblBowDirection.Location = new System.Drawing.Point(862, 92);
            this.lblBowDirection.Name = "lblBowDirection";
            this.lblBowDirection.Size = new System.Drawing.Size(60, 13);
            this.lblBowDirection.TabIndex = 7;
            this.lblBowDirection.Text = "Bow";
            // 
            // cmbBowDirection
            // 
            this.cmbBowDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBowDirection.Items.AddRange(new object[] {
            SherlogLite.Document.BowDirection.Right,
            SherlogLite.Document.BowDirection.Left,
            SherlogLite.Document.BowDirection.Up,
            SherlogLite.Document.BowDirection.Down});
            this.cmbBowDirection.Location = new System.Drawing.Point(940, 89);
            this.cmbBowDirection.Name = "cmbBowDirection";
            this.cmbBowDirection.Size = new System.Drawing.Size(100, 21);
            this.cmbBowDirection.TabIndex = 8;
            this.cmbBowDirection.SelectedIndexChanged += new System.EventHandler(this.cmbBowDirection_SelectedIndexChanged);
            // 
            // propertyGrid
            // 
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.Location = new System.Drawing.Point(862, 120);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(240, 268);
            this.propertyGrid.TabIndex = 9;
            this.propertyGrid.ToolbarVisible = false;
            // 
            // HatchControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.cmbBowDirection);
            this.Controls.Add(this.lblBowDirection);
            this.Controls.Add(this.nudPanels);
            this.Controls.Add(this.lblPanels);
            this.Controls.Add(this.nudHatch);
            this.Controls.Add(this.lblHatch);
            this.Controls.Add(this.nudHold);
            this.Controls.Add(this.lblHold);
            this.Controls.Add(this.pnlDrawing);
            this.Name = "HatchControl";
            this.Size = new System.Drawing.Size(1105, 393);
            this.pnlDrawing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudHold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPanels)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Panel pnlDrawing;
        public Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        public Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer2;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineHatchTop;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineHatchRight;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineHatchBottom;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineHatchLeft;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowUp1;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowUp2;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowUp3;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowDown1;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowDown2;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowDown3;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowLeft1;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowLeft2;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowLeft3;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowRight1;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowRight2;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineBowRight3;
        private System.Windows.Forms.Label lblHold;
        private System.Windows.Forms.NumericUpDown nudHold;
        private System.Windows.Forms.Label lblHatch;
        private System.Windows.Forms.NumericUpDown nudHatch;
        private System.Windows.Forms.Label lblPanels;
        private System.Windows.Forms.NumericUpDown nudPanels;
        private System.Windows.Forms.Label lblBowDirection;
        private System.Windows.Forms.ComboBox cmbBowDirection;
        private System.Windows.Forms.PropertyGrid propertyGrid;
    }
}
