/*
 * Fills the dialog's fields from the stored settings when it is built. On OK it writes each field
 * back, saves and closes with an OK result; Cancel closes through the designer's cancel button and
 * writes nothing.
 */
using System;
using System.Windows.Forms;
using SherlogLite.Properties;

namespace SherlogLite
{
	/// <summary>
	/// Edits the user settings. OK saves them, so the next save and report use them; Cancel leaves
	/// them as they were.
	/// </summary>
	public partial class frmOptions : Form
	{
		public frmOptions() {
			InitializeComponent();
			txtOperatorName.Text = Settings.Default.Operator_Name;
			txtCertificateNumber.Text = Settings.Default.Operator_CertificateNumber;
			txtDeviceSerialNumber.Text = Settings.Default.Device_SerialNumber;
			// A stored date outside the picker's MinDate to MaxDate range makes this assignment
			// throw.
			dtpLastCalibrationDate.Value = Settings.Default.Device_LastCalibrationDate;
			txtTemplateFirstPage.Text = Settings.Default.DocumentSurveyTemplateFirstPage;
			txtTemplate.Text = Settings.Default.DocumentSurveyTemplate;
			txtReportFolder.Text = Settings.Default.DocumentSurveyLocation;
		}

		private void btnOK_Click(object sender, EventArgs e) {
			Settings.Default.Operator_Name = txtOperatorName.Text;
			Settings.Default.Operator_CertificateNumber = txtCertificateNumber.Text;
			Settings.Default.Device_SerialNumber = txtDeviceSerialNumber.Text;
			// Only the day is kept: a date picked at 14:30 is stored as midnight of that day.
			Settings.Default.Device_LastCalibrationDate = dtpLastCalibrationDate.Value.Date;
			Settings.Default.DocumentSurveyTemplateFirstPage = txtTemplateFirstPage.Text;
			Settings.Default.DocumentSurveyTemplate = txtTemplate.Text;
			Settings.Default.DocumentSurveyLocation = txtReportFolder.Text;
			Settings.Default.Save();
			// Gives the caller's ShowDialog its OK result.
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
