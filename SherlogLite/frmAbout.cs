using System.Windows.Forms;

namespace SherlogLite
{
	/// <summary>
	/// The program's name and version.
	/// </summary>
	public partial class frmAbout : Form
	{
		public frmAbout() {
			InitializeComponent();
			lblVersion.Text = string.Format("Version {0}", GetType().Assembly.GetName().Version);
		}
	}
}
