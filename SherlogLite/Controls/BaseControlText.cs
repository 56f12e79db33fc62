/*
 * A borderless text box that fills a small label control. SetText replaces its whole content. The
 * box is a public field, so other code can read its edits or hook its events.
 */
using System;
using System.Windows.Forms;

namespace SherlogLite.Controls
{
    /// <summary>
    /// The value label of a marker. BaseControl places it beside the marker, and edits in its text
    /// box flow back into the marker's Measure.
    /// </summary>
    public class BaseControlText : UserControl
    {
        public TextBox TextBox;

        public BaseControlText()
        {
            InitializeComponent();
        }

        public void SetText(string text)
        {
            this.TextBox.Text = text;
        }

        private void InitializeComponent()
        {
            this.TextBox = new TextBox();
            this.SuspendLayout();
            // 
            // TextBox
            // 
            this.TextBox.BorderStyle = BorderStyle.None;
            this.TextBox.Dock = DockStyle.Fill;
            this.TextBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBox.Location = new System.Drawing.Point(0, 0);
            this.TextBox.Name = "TextBox";
            this.TextBox.Size = new System.Drawing.Size(36, 13);
            this.TextBox.TabIndex = 0;
            // 
            // BaseControlText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.TextBox);
            this.Name = "BaseControlText";
            this.Size = new System.Drawing.Size(36, 14);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
