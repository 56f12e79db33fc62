// Stand-in for Infragistics.Win and Infragistics.Win.Misc (not served by any registry): the
// appearance of a tool, the Office 2010 colour scheme and UltraPanel, with the members this
// project calls.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum Office2010ColorScheme { Blue, Silver, Black }

    public static class Office2010ColorTable
    {
        public static Office2010ColorScheme ColorScheme { get; set; }
    }

    public class Appearance
    {
        /// <summary>An Image, or anything else, which is not shown.</summary>
        public object Image { get; set; }
    }
}

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// A panel whose child controls go into its ClientArea, which fills it.
    /// </summary>
    public class UltraPanel : Panel
    {
        public UltraPanel()
        {
            ClientArea = new Panel() { Dock = DockStyle.Fill };
            Controls.Add(ClientArea);
        }

        public Panel ClientArea { get; private set; }
    }
}
