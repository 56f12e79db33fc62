/*
 * A marker drawn with the drain symbol stretched to its size and tagged with the DrainValve
 * measurement kind.
 */
using SherlogLite.Common;
using System.Windows.Forms;

namespace SherlogLite.Controls
{
    /// <summary>
    /// A drain valve.
    /// </summary>
    public class DrainValve : BaseControl
    {
        public DrainValve()
        {
            InitializeComponent();
            this.Type = MeasurementType.MeasurementTypes.DrainValve;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DrainValve
            // 
            this.BackgroundImage = global::SherlogLite.Properties.Resources.DrainSymbolSmall;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Name = "DrainValve";
            this.ResumeLayout(false);
        }
    }
}
