/*
 * A loading port marker: the constructor stretches its small symbol image over the control, then
 * sets its LoadingPort measurement type.
 */
using SherlogLite.Common;
using System.Windows.Forms;

namespace SherlogLite.Controls
{
    /// <summary>
    /// A loading port.
    /// </summary>
    public class LoadingPort : BaseControl
    {
        public LoadingPort()
        {
            InitializeComponent();
            this.Type = MeasurementType.MeasurementTypes.LoadingPort;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LoadingPort
            // 
            this.BackgroundImage = global::SherlogLite.Properties.Resources.LoadingPortSymbolSmall;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Name = "LoadingPort";
            this.ResumeLayout(false);
        }
    }
}
