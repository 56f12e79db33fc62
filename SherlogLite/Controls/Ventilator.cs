/*
 * A ventilator marker: the constructor stretches its small symbol image over the control, then
 * sets its Ventilator measurement type.
 */
using SherlogLite.Common;
using System.Windows.Forms;

namespace SherlogLite.Controls
{
    /// <summary>
    /// A ventilator.
    /// </summary>
    public class Ventilator : BaseControl
    {
        public Ventilator()
        {
            InitializeComponent();
            this.Type = MeasurementType.MeasurementTypes.Ventilator;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Ventilator
            // 
            this.BackgroundImage = global::SherlogLite.Properties.Resources.VentilatorSymbolSmall;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Name = "Ventilator";
            this.ResumeLayout(false);
        }
    }
}
