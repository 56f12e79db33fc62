using SherlogLite.Common;
using System.Windows.Forms;

namespace SherlogLite.Controls
{
    /// <summary>
    /// A linear leak: a thin bar, wide by default, that is resized by dragging its end.
    /// </summary>
    public class LinearLeak : BaseControl
    {
        public LinearLeak()
        {
            InitializeComponent();
            this.Type = MeasurementType.MeasurementTypes.LinearLeak;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LinearLeak
            // 
            this.BackgroundImage = global::SherlogLite.Properties.Resources.LinearSymbolBg;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Name = "LinearLeak";
            this.Size = new System.Drawing.Size(40, 4);
            this.ResumeLayout(false);
        }
    }
}
