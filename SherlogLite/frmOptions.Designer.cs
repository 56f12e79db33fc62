namespace SherlogLite {
    partial class frmOptions {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblOperatorName = new System.Windows.Forms.Label();
            this.txtOperatorName = new System.Windows.Forms.TextBox();
            this.lblCertificateNumber = new System.Windows.Forms.Label();
            this.txtCertificateNumber = new System.Windows.Forms.TextBox();
            this.lblDeviceSerialNumber = new System.Windows.Forms.Label();
            this.txtDeviceSerialNumber = new System.Windows.Forms.TextBox();
            this.lblLastCalibrationDate = new System.Windows.Forms.Label();
            this.dtpLastCalibrationDate = new System.Windows.Forms.DateTimePicker();
            this.lblTemplateFirstPage = new System.Windows.Forms.Label();
            this.txtTemplateFirstPage = new System.Windows.Forms.TextBox();
            this.lblTemplate = new System.Windows.Forms.Label();
            this.txtTemplate = new System.Windows.Forms.TextBox();
            this.lblReportFolder = new System.Windows.Forms.Label();
            this.txtReportFolder = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOperatorName
            // 
            this.lblOperatorName.AutoSize = true;
            this.lblOperatorName.Location = new System.Drawing.Point(12, 18);
            this.lblOperatorName.Name = "lblOperatorName";
            this.lblOperatorName.Size = new System.Drawing.Size(130, 13);
            this.lblOperatorName.TabIndex = 0;
            this.lblOperatorName.Text = "Operator name";
            // 
            // txtOperatorName
            // 
            this.txtOperatorName.Location = new System.Drawing.Point(150, 15);
            this.txtOperatorName.Name = "txtOperatorName";
            this.txtOperatorName.Size = new System.Drawing.Size(250, 20);
            this.txtOperatorName.TabIndex = 1;
            // 
            // lblCertificateNumber
            // 
            this.lblCertificateNumber.AutoSize = true;
            this.lblCertificateNumber.Location = new System.Drawing.Point(12, 46);
            this.lblCertificateNumber.Name = "lblCertificateNumber";
            this.lblCertificateNumber.Size = new System.Drawing.Size(130, 13);
            this.lblCertificateNumber.TabIndex = 2;
            this.lblCertificateNumber.Text = "Certificate number";
            // 
            // txtCertificateNumber
            // 
            this.txtCertificateNumber.Location = new System.Drawing.Point(150, 43);
            this.txtCertificateNumber.Name = "txtCertificateNumber";
            this.txtCertificateNumber.Size = new System.Drawing.Size(250, 20);
            this.txtCertificateNumber.TabIndex = 3;
            // 
            // lblDeviceSerialNumber
            // 
            this.lblDeviceSerialNumber.AutoSize = true;
            this.lblDeviceSerialNumber.Location = new System.Drawing.Point(12, 74);
            this.lblDeviceSerialNumber.Name = "lblDeviceSerialNumber";
            this.lblDeviceSerialNumber.Size = new System.Drawing.Size(130, 13);
            this.lblDeviceSerialNumber.TabIndex = 4;
            this.lblDeviceSerialNumber.Text = "Device serial number";
            // 
            // txtDeviceSerialNumber
            // 
            this.txtDeviceSerialNumber.Location = new System.Drawing.Point(150, 71);
            this.txtDeviceSerialNumber.Name = "txtDeviceSerialNumber";
            this.txtDeviceSerialNumber.Size = new System.Drawing.Size(250, 20);
            this.txtDeviceSerialNumber.TabIndex = 5;
            // 
            // lblLastCalibrationDate
            // 
            this.lblLastCalibrationDate.AutoSize = true;
            this.lblLastCalibrationDate.Location = new System.Drawing.Point(12, 102);
            this.lblLastCalibrationDate.Name = "lblLastCalibrationDate";
            this.lblLastCalibrationDate.Size = new System.Drawing.Size(130, 13);
            this.lblLastCalibrationDate.TabIndex = 6;
            this.lblLastCalibrationDate.Text = "Last calibration date";
            // 
            // dtpLastCalibrationDate
            // 
            this.dtpLastCalibrationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpLastCalibrationDate.Location = new System.Drawing.Point(150, 99);
            this.dtpLastCalibrationDate.Name = "dtpLastCalibrationDate";
            this.dtpLastCalibrationDate.Size = new System.Drawing.Size(250, 20);
            this.dtpLastCalibrationDate.TabIndex = 7;
            // 
            // lblTemplateFirstPage
            // 
            this.lblTemplateFirstPage.AutoSize = true;
            this.lblTemplateFirstPage.Location = new System.Drawing.Point(12, 130);
            this.lblTemplateFirstPage.Name = "lblTemplateFirstPage";
            this.lblTemplateFirstPage.Size = new System.Drawing.Size(130, 13);
            this.lblTemplateFirstPage.TabIndex = 8;
            this.lblTemplateFirstPage.Text = "First page template";
            // 
            // txtTemplateFirstPage
            // 
            this.txtTemplateFirstPage.Location = new System.Drawing.Point(150, 127);
            this.txtTemplateFirstPage.Name = "txtTemplateFirstPage";
            this.txtTemplateFirstPage.Size = new System.Drawing.Size(250, 20);
            this.txtTemplateFirstPage.TabIndex = 9;
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new System.Drawing.Point(12, 158);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(130, 13);
            this.lblTemplate.TabIndex = 10;
            this.lblTemplate.Text = "Page template";
            // 
            // txtTemplate
            // 
            this.txtTemplate.Location = new System.Drawing.Point(150, 155);
            this.txtTemplate.Name = "txtTemplate";
            this.txtTemplate.Size = new System.Drawing.Size(250, 20);
            this.txtTemplate.TabIndex = 11;
            // 
            // lblReportFolder
            // 
            this.lblReportFolder.AutoSize = true;
            this.lblReportFolder.Location = new System.Drawing.Point(12, 186);
            this.lblReportFolder.Name = "lblReportFolder";
            this.lblReportFolder.Size = new System.Drawing.Size(130, 13);
            this.lblReportFolder.TabIndex = 12;
            this.lblReportFolder.Text = "Report folder";
            // 
            // txtReportFolder
            // 
            this.txtReportFolder.Location = new System.Drawing.Point(150, 183);
            this.txtReportFolder.Name = "txtReportFolder";
            this.txtReportFolder.Size = new System.Drawing.Size(250, 20);
            this.txtReportFolder.TabIndex = 13;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(244, 219);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 219);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(414, 253);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtReportFolder);
            this.Controls.Add(this.lblReportFolder);
            this.Controls.Add(this.txtTemplate);
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.txtTemplateFirstPage);
            this.Controls.Add(this.lblTemplateFirstPage);
            this.Controls.Add(this.dtpLastCalibrationDate);
            this.Controls.Add(this.lblLastCalibrationDate);
            this.Controls.Add(this.txtDeviceSerialNumber);
            this.Controls.Add(this.lblDeviceSerialNumber);
            this.Controls.Add(this.txtCertificateNumber);
            this.Controls.Add(this.lblCertificateNumber);
            this.Controls.Add(this.txtOperatorName);
            this.Controls.Add(this.lblOperatorName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblOperatorName;
        private System.Windows.Forms.TextBox txtOperatorName;
        private System.Windows.Forms.Label lblCertificateNumber;
        private System.Windows.Forms.TextBox txtCertificateNumber;
        private System.Windows.Forms.Label lblDeviceSerialNumber;
        private System.Windows.Forms.TextBox txtDeviceSerialNumber;
        private System.Windows.Forms.Label lblLastCalibrationDate;
        private System.Windows.Forms.DateTimePicker dtpLastCalibrationDate;
        private System.Windows.Forms.Label lblTemplateFirstPage;
        private System.Windows.Forms.TextBox txtTemplateFirstPage;
        private System.Windows.Forms.Label lblTemplate;
        private System.Windows.Forms.TextBox txtTemplate;
        private System.Windows.Forms.Label lblReportFolder;
        private System.Windows.Forms.TextBox txtReportFolder;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
