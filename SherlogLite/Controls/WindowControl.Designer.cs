namespace SherlogLite.Controls
{
    partial class WindowControl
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
            this.panelDrawing = new System.Windows.Forms.Panel();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShapeExtern = new Microsoft.VisualBasic.PowerPacks.RectangleShape(275, 45, 300, 300);
            this.rectangleShapeIntern = new Microsoft.VisualBasic.PowerPacks.RectangleShape(290, 60, 270, 270);
            this.ovalShape = new Microsoft.VisualBasic.PowerPacks.OvalShape(295, 65, 260, 260);
            this.lblWindowID = new System.Windows.Forms.Label();
            this.txtWindowID = new System.Windows.Forms.TextBox();
            this.lblWindowType = new System.Windows.Forms.Label();
            this.cmbWindowType = new System.Windows.Forms.ComboBox();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.panelDrawing.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDrawing
            // 
            this.panelDrawing.BackgroundImage = global::SherlogLite.Properties.Resources.GARRALIABackground;
            this.panelDrawing.Controls.Add(this.shapeContainer1);
            this.panelDrawing.Location = new System.Drawing.Point(0, 0);
            this.panelDrawing.Name = "panelDrawing";
            this.panelDrawing.Size = new System.Drawing.Size(855, 390);
            this.panelDrawing.TabIndex = 0;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShapeExtern,
            this.rectangleShapeIntern,
            this.ovalShape});
            // 
            // rectangleShapeExtern
            // 
            this.rectangleShapeExtern.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rectangleShapeExtern.BorderWidth = 1;
            this.rectangleShapeExtern.Enabled = false;
            this.rectangleShapeExtern.Name = "rectangleShapeExtern";
            // 
            // rectangleShapeIntern
            // 
            this.rectangleShapeIntern.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rectangleShapeIntern.BorderWidth = 2;
            this.rectangleShapeIntern.Enabled = false;
            this.rectangleShapeIntern.Name = "rectangleShapeIntern";
            // 
            // ovalShape
            // 
            this.ovalShape.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ovalShape.BorderWidth = 2;
            this.ovalShape.Enabled = false;
            this.ovalShape.Name = "ovalShape";
            // 
            // lblWindowID
            // 
            this.lblWindowID.AutoSize = true;
            this.lblWindowID.Location = new System.Drawing.Point(862, 14);
            this.lblWindowID.Name = "lblWindowID";
            this.lblWindowID.Size = new System.Drawing.Size(60, 13);
            this.lblWindowID.TabIndex = 1;
            this.lblWindowID.Text = "Window ID";
            // 
            // txtWindowID
            // 
            this.txtWindowID.Text = "1";
            this.txtWindowID.TextChanged += new System.EventHandler(this.window_Changed);
            this.txtWindowID.Location = new System.Drawing.Point(940, 12);
            this.txtWindowID.Name = "txtWindowID";
            this.txtWindowID.Size = new System.Drawing.Size(100, 21);
            this.txtWindowID.TabIndex = 2;
            // 
            // lblWindowType
            // 
            this.lblWindowType.AutoSize = true;
            this.lblWindowType.Location = new System.Drawing.Point(862, 40);
            this.lblWindowType.Name = "lblWindowType";
            this.lblWindowType.Size = new System.Drawing.Size(60, 13);
            this.lblWindowType.TabIndex = 3;
            this.lblWindowType.Text = "Type";
            // 
            // cmbWindowType
            // 
            this.cmbWindowType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWindowType.Items.AddRange(new object[] {
            SherlogLite.Document.WindowType.Round,
            SherlogLite.Document.WindowType.Oval,
            SherlogLite.Document.WindowType.Vertical,
            SherlogLite.Document.WindowType.Horizontal});
            this.cmbWindowType.SelectedIndexChanged += new System.EventHandler(this.window_Changed);
            this.cmbWindowType.Location = new System.Drawing.Point(940, 38);
            this.cmbWindowType.Name = "cmbWindowType";
            this.cmbWindowType.Size = new System.Drawing.Size(100, 21);
            this.cmbWindowType.TabIndex = 4;
            // 
            // propertyGrid
            // 
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.Location = new System.Drawing.Point(862, 120);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(240, 268);
            this.propertyGrid.TabIndex = 5;
            this.propertyGrid.ToolbarVisible = false;
            // 
            // WindowControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.cmbWindowType);
            this.Controls.Add(this.lblWindowType);
            this.Controls.Add(this.txtWindowID);
            this.Controls.Add(this.lblWindowID);
            this.Controls.Add(this.panelDrawing);
            this.Name = "WindowControl";
            this.Size = new System.Drawing.Size(1105, 393);
            this.panelDrawing.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Panel panelDrawing;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        public Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShapeExtern;
        public Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShapeIntern;
        public Microsoft.VisualBasic.PowerPacks.OvalShape ovalShape;
        private System.Windows.Forms.Label lblWindowID;
        private System.Windows.Forms.TextBox txtWindowID;
        private System.Windows.Forms.Label lblWindowType;
        private System.Windows.Forms.ComboBox cmbWindowType;
        private System.Windows.Forms.PropertyGrid propertyGrid;
    }
}
