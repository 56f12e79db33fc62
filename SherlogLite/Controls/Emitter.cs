/*
 * A marker drawn with the emitter symbol stretched to fill it and tagged with the Emitter
 * measurement kind.
 */
using SherlogLite.Common;
using System.Windows.Forms;

namespace SherlogLite.Controls
{
    /// <summary>
    /// The position of the ultrasonic emitter.
    /// </summary>
    public class Emitter : BaseControl
    {
        public Emitter()
        {
            InitializeComponent();
            this.Type = MeasurementType.MeasurementTypes.Emitter;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Emitter
            // 
            this.BackgroundImage = global::SherlogLite.Properties.Resources.EmmitterSymbolSmall;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Name = "Emitter";
            this.ResumeLayout(false);
        }
    }
}
