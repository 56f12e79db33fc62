/*
 * An open hatch marker: the constructor stretches its small symbol image over the control, then
 * sets its OpenhatchIN measurement type.
 */
using SherlogLite.Common;
using System.Windows.Forms;

namespace SherlogLite.Controls
{
    /// <summary>
    /// An open hatch reading.
    /// </summary>
    public class OpenHatchIn : BaseControl
    {
        public OpenHatchIn()
        {
            InitializeComponent();
            this.Type = MeasurementType.MeasurementTypes.OpenhatchIN;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OpenHatchIn
            // 
            this.BackgroundImage = global::SherlogLite.Properties.Resources.OpenHatchInSymbolSmall;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Name = "OpenHatchIn";
            this.ResumeLayout(false);
        }
    }
}
