/*
 * An open hatch end marker: the constructor stretches its small symbol image over the control,
 * then sets its OpenhatchEnd measurement type.
 */
using SherlogLite.Common;
using System.Windows.Forms;

namespace SherlogLite.Controls
{
    /// <summary>
    /// An open hatch end reading.
    /// </summary>
    public class OpenHatchEnd : BaseControl
    {
        public OpenHatchEnd()
        {
            InitializeComponent();
            this.Type = MeasurementType.MeasurementTypes.OpenhatchEnd;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OpenHatchEnd
            // 
            this.BackgroundImage = global::SherlogLite.Properties.Resources.OpenHatchEndSymbolSmall;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Name = "OpenHatchEnd";
            this.ResumeLayout(false);
        }
    }
}
