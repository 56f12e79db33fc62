/*
 * A spot leak marker: the constructor stretches its small symbol image over the control, then sets
 * its SpotLeak measurement type.
 */
using SherlogLite.Common;
using System.Windows.Forms;

namespace SherlogLite.Controls
{
    /// <summary>
    /// A spot leak.
    /// </summary>
    public class SpotLeak : BaseControl
    {
        public SpotLeak()
        {
            InitializeComponent();
            this.Type = MeasurementType.MeasurementTypes.SpotLeak;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SpotLeak
            // 
            this.BackgroundImage = global::SherlogLite.Properties.Resources.SpotSymbolSmall;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Name = "SpotLeak";
            this.ResumeLayout(false);
        }
    }
}
