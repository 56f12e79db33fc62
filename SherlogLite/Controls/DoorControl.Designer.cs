namespace SherlogLite.Controls
{
    partial class DoorControl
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
            this.rectangleShapeExtern = new Microsoft.VisualBasic.PowerPacks.RectangleShape(300, 30, 250, 330);
            this.rectangleShapeIntern = new Microsoft.VisualBasic.PowerPacks.RectangleShape(315, 45, 220, 300);
            this.lblDoorID = new System.Windows.Forms.Label();
            this.txtDoorID = new System.Windows.Forms.TextBox();
            this.lblDoorType = new System.Windows.Forms.Label();
            this.cmbDoorType = new System.Windows.Forms.ComboBox();
            this.lblDoorPosition = new System.Windows.Forms.Label();
            this.cmbDoorPosition = new System.Windows.Forms.ComboBox();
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
            this.rectangleShapeIntern});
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
            // lblDoorID
            // 
            this.lblDoorID.AutoSize = true;
            this.lblDoorID.Location = new System.Drawing.Point(862, 14);
            this.lblDoorID.Name = "lblDoorID";
            this.lblDoorID.Size = new System.Drawing.Size(60, 13);
            this.lblDoorID.TabIndex = 1;
            this.lblDoorID.Text = "Door ID";
            // 
            // txtDoorID
            // 
            this.txtDoorID.Text = "1";
            this.txtDoorID.TextChanged += new System.EventHandler(this.door_Changed);
            this.txtDoorID.Location = new System.Drawing.Point(940, 12);
            this.txtDoorID.Name = "txtDoorID";
            this.txtDoorID.Size = new System.Drawing.Size(100, 21);
            this.txtDoorID.TabIndex = 2;
            // 
            // lblDoorType
            // 
            this.lblDoorType.AutoSize = true;
            this.lblDoorType.Location = new System.Drawing.Point(862, 40);
            this.lblDoorType.Name = "lblDoorType";
            this.lblDoorType.Size = new System.Drawing.Size(60, 13);
            this.lblDoorType.TabIndex = 3;
            this.lblDoorType.Text = "Type";
            // 
            // cmbDoorType
            // 
            this.cmbDoorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDoorType.Items.AddRange(new object[] {
            SherlogLite.Document.DoorType.Hinged,
            SherlogLite.Document.DoorType.Sliding});
            this.cmbDoorType.SelectedIndexChanged += new System.EventHandler(this.door_Changed);
            this.cmbDoorType.Location = new System.Drawing.Point(940, 38);
            this.cmbDoorType.Name = "cmbDoorType";
            this.cmbDoorType.Size = new System.Drawing.Size(100, 21);
            this.cmbDoorType.TabIndex = 4;
            // 
            // lblDoorPosition
            // 
            this.lblDoorPosition.AutoSize = true;
            this.lblDoorPosition.Location = new System.Drawing.Point(862, 66);
            this.lblDoorPosition.Name = "lblDoorPosition";
            this.lblDoorPosition.Size = new System.Drawing.Size(60, 13);
            this.lblDoorPosition.TabIndex = 5;
            this.lblDoorPosition.Text = "Position";
            // 
            // cmbDoorPosition
            // 
            this.cmbDoorPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDoorPosition.Items.AddRange(new object[] {
            SherlogLite.Document.DoorPosition.Vertical,
            SherlogLite.Document.DoorPosition.Horizontal});
            this.cmbDoorPosition.SelectedIndexChanged += new System.EventHandler(this.door_Changed);
            this.cmbDoorPosition.Location = new System.Drawing.Point(940, 64);
            this.cmbDoorPosition.Name = "cmbDoorPosition";
            this.cmbDoorPosition.Size = new System.Drawing.Size(100, 21);
            this.cmbDoorPosition.TabIndex = 6;
            // 
            // propertyGrid
            // 
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.Location = new System.Drawing.Point(862, 120);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(240, 268);
            this.propertyGrid.TabIndex = 7;
            this.propertyGrid.ToolbarVisible = false;
            // 
            // DoorControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.cmbDoorPosition);
            this.Controls.Add(this.lblDoorPosition);
            this.Controls.Add(this.cmbDoorType);
            this.Controls.Add(this.lblDoorType);
            this.Controls.Add(this.txtDoorID);
            this.Controls.Add(this.lblDoorID);
            this.Controls.Add(this.panelDrawing);
            this.Name = "DoorControl";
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
        private System.Windows.Forms.Label lblDoorID;
        private System.Windows.Forms.TextBox txtDoorID;
        private System.Windows.Forms.Label lblDoorType;
        private System.Windows.Forms.ComboBox cmbDoorType;
        private System.Windows.Forms.Label lblDoorPosition;
        private System.Windows.Forms.ComboBox cmbDoorPosition;
        private System.Windows.Forms.PropertyGrid propertyGrid;
    }
}
