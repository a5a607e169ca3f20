namespace SelteTec
{
	public partial class frmExportList : System.Windows.Forms.Form
	{
		
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportList));
			this.chkUpload = new System.Windows.Forms.CheckBox();
			this.grpJob = new System.Windows.Forms.GroupBox();
			this.dtePOJ = new System.Windows.Forms.DateTimePicker();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txtPO = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.cboListArea = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cboJob = new System.Windows.Forms.ComboBox();
			this.chkMetric = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtJobName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtJob = new System.Windows.Forms.TextBox();
			this.txtQDFileName = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.chkOnlyLoose = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtCYVEVIAFile = new System.Windows.Forms.TextBox();
			this.cmdClose = new System.Windows.Forms.Button();
			this.cmdExport = new System.Windows.Forms.Button();
			this.cmdReview = new System.Windows.Forms.Button();
			this.lblTargetCaption = new System.Windows.Forms.Label();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.filOpen = new System.Windows.Forms.OpenFileDialog();
			this.grpProgress = new System.Windows.Forms.GroupBox();
			this.pbProgress = new System.Windows.Forms.ProgressBar();
			this.lblProgress = new System.Windows.Forms.Label();
			this.cmdFile = new System.Windows.Forms.Button();
			this.cmdRefresh = new System.Windows.Forms.Button();
			this.chkIncludeNonParts = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.lblLastRefresh = new System.Windows.Forms.Label();
			this.chkExplodeHanger = new System.Windows.Forms.CheckBox();
			this.grpExport = new System.Windows.Forms.GroupBox();
			this.grpDistribution = new System.Windows.Forms.GroupBox();
			this.chkUploadParts = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rbSend = new System.Windows.Forms.RadioButton();
			this.rbPackage = new System.Windows.Forms.RadioButton();
			this.rbNoAction = new System.Windows.Forms.RadioButton();
			this.pnlAlert = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmdBOMExportFormat = new System.Windows.Forms.Button();
			this.grpJob.SuspendLayout();
			this.grpProgress.SuspendLayout();
			this.grpExport.SuspendLayout();
			this.grpDistribution.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			//
			//chkUpload
			//
			this.chkUpload.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkUpload.Enabled = false;
			this.chkUpload.Location = new System.Drawing.Point(153, 13);
			this.chkUpload.Name = "chkUpload";
			this.chkUpload.Size = new System.Drawing.Size(214, 37);
			this.chkUpload.TabIndex = 0;
			this.chkUpload.Text = "Include Listing Database with export (used for troubleshooting only)";
			this.chkUpload.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkUpload.UseVisualStyleBackColor = true;
			//
			//grpJob
			//
			this.grpJob.Controls.Add(this.dtePOJ);
			this.grpJob.Controls.Add(this.label10);
			this.grpJob.Controls.Add(this.label9);
			this.grpJob.Controls.Add(this.txtPO);
			this.grpJob.Controls.Add(this.label7);
			this.grpJob.Controls.Add(this.label6);
			this.grpJob.Controls.Add(this.cboListArea);
			this.grpJob.Controls.Add(this.label2);
			this.grpJob.Controls.Add(this.cboJob);
			this.grpJob.Controls.Add(this.chkMetric);
			this.grpJob.Controls.Add(this.label4);
			this.grpJob.Controls.Add(this.txtJobName);
			this.grpJob.Controls.Add(this.label3);
			this.grpJob.Controls.Add(this.txtJob);
			this.grpJob.Controls.Add(this.txtQDFileName);
			this.grpJob.Controls.Add(this.label5);
			this.grpJob.Location = new System.Drawing.Point(12, 97);
			this.grpJob.Name = "grpJob";
			this.grpJob.Size = new System.Drawing.Size(420, 195);
			this.grpJob.TabIndex = 2;
			this.grpJob.TabStop = false;
			this.grpJob.Text = "Job Information";
			//
			//dtePOJ
			//
			this.dtePOJ.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtePOJ.Location = new System.Drawing.Point(316, 164);
			this.dtePOJ.Name = "dtePOJ";
			this.dtePOJ.Size = new System.Drawing.Size(88, 20);
			this.dtePOJ.TabIndex = 15;
			//
			//label10
			//
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(236, 168);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(74, 13);
			this.label10.TabIndex = 14;
			this.label10.Text = "Date Needed:";
			//
			//label9
			//
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 167);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(35, 13);
			this.label9.TabIndex = 12;
			this.label9.Text = "PO #:";
			//
			//txtPO
			//
			this.txtPO.Location = new System.Drawing.Point(68, 164);
			this.txtPO.Name = "txtPO";
			this.txtPO.Size = new System.Drawing.Size(113, 20);
			this.txtPO.TabIndex = 13;
			//
			//label7
			//
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label7.Location = new System.Drawing.Point(9, 70);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(400, 2);
			this.label7.TabIndex = 19;
			//
			//label6
			//
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 49);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(51, 13);
			this.label6.TabIndex = 3;
			this.label6.Text = "List Area:";
			//
			//cboListArea
			//
			this.cboListArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboListArea.FormattingEnabled = true;
			this.cboListArea.Location = new System.Drawing.Point(68, 46);
			this.cboListArea.Name = "cboListArea";
			this.cboListArea.Size = new System.Drawing.Size(301, 21);
			this.cboListArea.TabIndex = 4;
			//
			//label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Select Job:";
			//
			//cboJob
			//
			this.cboJob.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboJob.FormattingEnabled = true;
			this.cboJob.Location = new System.Drawing.Point(68, 19);
			this.cboJob.Name = "cboJob";
			this.cboJob.Size = new System.Drawing.Size(301, 21);
			this.cboJob.TabIndex = 1;
			//
			//chkMetric
			//
			this.chkMetric.AutoSize = true;
			this.chkMetric.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkMetric.Location = new System.Drawing.Point(349, 88);
			this.chkMetric.Name = "chkMetric";
			this.chkMetric.Size = new System.Drawing.Size(55, 17);
			this.chkMetric.TabIndex = 7;
			this.chkMetric.Text = "Metric";
			this.chkMetric.UseVisualStyleBackColor = true;
			//
			//label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 115);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(58, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Job Name:";
			//
			//txtJobName
			//
			this.txtJobName.Location = new System.Drawing.Point(68, 111);
			this.txtJobName.Name = "txtJobName";
			this.txtJobName.Size = new System.Drawing.Size(336, 20);
			this.txtJobName.TabIndex = 9;
			//
			//label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 90);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(37, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Job #:";
			//
			//txtJob
			//
			this.txtJob.Location = new System.Drawing.Point(68, 87);
			this.txtJob.Name = "txtJob";
			this.txtJob.ReadOnly = true;
			this.txtJob.Size = new System.Drawing.Size(113, 20);
			this.txtJob.TabIndex = 6;
			//
			//txtQDFileName
			//
			this.txtQDFileName.Enabled = false;
			this.txtQDFileName.Location = new System.Drawing.Point(68, 138);
			this.txtQDFileName.Name = "txtQDFileName";
			this.txtQDFileName.ReadOnly = true;
			this.txtQDFileName.Size = new System.Drawing.Size(336, 20);
			this.txtQDFileName.TabIndex = 11;
			this.txtQDFileName.Text = "D:\\Source Code\\Misc CYVEVIACad\\CYVEVIAListing\\AS1083964369.mdb";
			//
			//label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 142);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(51, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "CAD File:";
			//
			//chkOnlyLoose
			//
			this.chkOnlyLoose.AutoSize = true;
			this.chkOnlyLoose.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.chkOnlyLoose.Location = new System.Drawing.Point(9, 42);
			this.chkOnlyLoose.Name = "chkOnlyLoose";
			this.chkOnlyLoose.Size = new System.Drawing.Size(119, 17);
			this.chkOnlyLoose.TabIndex = 2;
			this.chkOnlyLoose.Text = "Loose Material Only";
			this.chkOnlyLoose.UseVisualStyleBackColor = true;
			this.chkOnlyLoose.Visible = false;
			//
			//label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(126, 13);
			this.label1.TabIndex = 17;
			this.label1.Text = "Source Listing Database:";
			//
			//txtCYVEVIAFile
			//
			this.txtCYVEVIAFile.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtCYVEVIAFile.Enabled = false;
			this.txtCYVEVIAFile.Location = new System.Drawing.Point(22, 29);
			this.txtCYVEVIAFile.Name = "txtCYVEVIAFile";
			this.txtCYVEVIAFile.ReadOnly = true;
			this.txtCYVEVIAFile.Size = new System.Drawing.Size(272, 20);
			this.txtCYVEVIAFile.TabIndex = 16;
			//
			//cmdClose
			//
			this.cmdClose.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdClose.Location = new System.Drawing.Point(347, 530);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(80, 24);
			this.cmdClose.TabIndex = 7;
			this.cmdClose.Text = "Close";
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
			//
			//cmdExport
			//
			this.cmdExport.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdExport.Location = new System.Drawing.Point(263, 530);
			this.cmdExport.Name = "cmdExport";
			this.cmdExport.Size = new System.Drawing.Size(80, 24);
			this.cmdExport.TabIndex = 6;
			this.cmdExport.Text = "Export";
			this.cmdExport.Click += new System.EventHandler(this.cmdExport_Click);
			//
			//cmdReview
			//
			this.cmdReview.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cmdReview.Location = new System.Drawing.Point(162, 530);
			this.cmdReview.Name = "cmdReview";
			this.cmdReview.Size = new System.Drawing.Size(95, 24);
			this.cmdReview.TabIndex = 5;
			this.cmdReview.Text = "Review List";
			this.cmdReview.Click += new System.EventHandler(this.cmdReview_Click);
			//
			//lblTargetCaption
			//
			this.lblTargetCaption.AutoSize = true;
			this.lblTargetCaption.Location = new System.Drawing.Point(7, 54);
			this.lblTargetCaption.Name = "lblTargetCaption";
			this.lblTargetCaption.Size = new System.Drawing.Size(95, 13);
			this.lblTargetCaption.TabIndex = 0;
			this.lblTargetCaption.Text = "FireList Listing File:";
			//
			//txtFile
			//
			this.txtFile.Location = new System.Drawing.Point(23, 71);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(409, 20);
			this.txtFile.TabIndex = 1;
			//
			//grpProgress
			//
			this.grpProgress.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.grpProgress.Controls.Add(this.pbProgress);
			this.grpProgress.Controls.Add(this.lblProgress);
			this.grpProgress.Location = new System.Drawing.Point(12, 466);
			this.grpProgress.Name = "grpProgress";
			this.grpProgress.Size = new System.Drawing.Size(244, 58);
			this.grpProgress.TabIndex = 4;
			this.grpProgress.TabStop = false;
			this.grpProgress.Text = "Processing Info";
			this.grpProgress.Visible = false;
			//
			//pbProgress
			//
			this.pbProgress.Location = new System.Drawing.Point(6, 36);
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.Size = new System.Drawing.Size(232, 16);
			this.pbProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.pbProgress.TabIndex = 0;
			//
			//lblProgress
			//
			this.lblProgress.AutoSize = true;
			this.lblProgress.Location = new System.Drawing.Point(9, 20);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(37, 13);
			this.lblProgress.TabIndex = 11;
			this.lblProgress.Text = "Job #:";
			//
			//cmdFile
			//
			this.cmdFile.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cmdFile.Location = new System.Drawing.Point(300, 27);
			this.cmdFile.Name = "cmdFile";
			this.cmdFile.Size = new System.Drawing.Size(32, 23);
			this.cmdFile.TabIndex = 28;
			this.cmdFile.Text = "...";
			this.cmdFile.UseVisualStyleBackColor = true;
			this.cmdFile.Click += new System.EventHandler(this.cmdFile_Click);
			//
			//cmdRefresh
			//
			this.cmdRefresh.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.cmdRefresh.Location = new System.Drawing.Point(338, 26);
			this.cmdRefresh.Name = "cmdRefresh";
			this.cmdRefresh.Size = new System.Drawing.Size(95, 39);
			this.cmdRefresh.TabIndex = 29;
			this.cmdRefresh.Text = "Refresh Job Data";
			this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
			//
			//chkIncludeNonParts
			//
			this.chkIncludeNonParts.AutoSize = true;
			this.chkIncludeNonParts.Location = new System.Drawing.Point(9, 19);
			this.chkIncludeNonParts.Name = "chkIncludeNonParts";
			this.chkIncludeNonParts.Size = new System.Drawing.Size(185, 17);
			this.chkIncludeNonParts.TabIndex = 1;
			this.chkIncludeNonParts.Text = "Include Items with no part number";
			this.chkIncludeNonParts.UseVisualStyleBackColor = true;
			//
			//label8
			//
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(237, 8);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(96, 13);
			this.label8.TabIndex = 31;
			this.label8.Text = "Last Refresh Time:";
			//
			//lblLastRefresh
			//
			this.lblLastRefresh.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLastRefresh.Location = new System.Drawing.Point(338, 6);
			this.lblLastRefresh.Name = "lblLastRefresh";
			this.lblLastRefresh.Size = new System.Drawing.Size(95, 17);
			this.lblLastRefresh.TabIndex = 32;
			this.lblLastRefresh.Text = "N/A";
			//
			//chkExplodeHanger
			//
			this.chkExplodeHanger.AutoSize = true;
			this.chkExplodeHanger.Location = new System.Drawing.Point(237, 19);
			this.chkExplodeHanger.Name = "chkExplodeHanger";
			this.chkExplodeHanger.Size = new System.Drawing.Size(171, 17);
			this.chkExplodeHanger.TabIndex = 3;
			this.chkExplodeHanger.Text = "Explode Hanger && Kit Materials";
			this.chkExplodeHanger.UseVisualStyleBackColor = true;
			//
			//grpExport
			//
			this.grpExport.Controls.Add(this.chkOnlyLoose);
			this.grpExport.Controls.Add(this.chkExplodeHanger);
			this.grpExport.Controls.Add(this.chkIncludeNonParts);
			this.grpExport.Location = new System.Drawing.Point(12, 298);
			this.grpExport.Name = "grpExport";
			this.grpExport.Size = new System.Drawing.Size(421, 67);
			this.grpExport.TabIndex = 3;
			this.grpExport.TabStop = false;
			this.grpExport.Text = "Export Settings";
			//
			//grpDistribution
			//
			this.grpDistribution.Controls.Add(this.chkUploadParts);
			this.grpDistribution.Controls.Add(this.panel1);
			this.grpDistribution.Controls.Add(this.chkUpload);
			this.grpDistribution.Location = new System.Drawing.Point(12, 371);
			this.grpDistribution.Name = "grpDistribution";
			this.grpDistribution.Size = new System.Drawing.Size(418, 88);
			this.grpDistribution.TabIndex = 33;
			this.grpDistribution.TabStop = false;
			this.grpDistribution.Text = "Distribution Settings";
			//
			//chkUploadParts
			//
			this.chkUploadParts.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkUploadParts.Enabled = false;
			this.chkUploadParts.Location = new System.Drawing.Point(153, 49);
			this.chkUploadParts.Name = "chkUploadParts";
			this.chkUploadParts.Size = new System.Drawing.Size(214, 37);
			this.chkUploadParts.TabIndex = 1;
			this.chkUploadParts.Text = "Include Parts Database (used for troubleshooting only)";
			this.chkUploadParts.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkUploadParts.UseVisualStyleBackColor = true;
			//
			//panel1
			//
			this.panel1.Controls.Add(this.rbSend);
			this.panel1.Controls.Add(this.rbPackage);
			this.panel1.Controls.Add(this.rbNoAction);
			this.panel1.Location = new System.Drawing.Point(4, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(143, 64);
			this.panel1.TabIndex = 0;
			//
			//rbSend
			//
			this.rbSend.AutoSize = true;
			this.rbSend.Location = new System.Drawing.Point(1, 44);
			this.rbSend.Name = "rbSend";
			this.rbSend.Size = new System.Drawing.Size(105, 17);
			this.rbSend.TabIndex = 2;
			this.rbSend.Text = "Package && Send";
			this.rbSend.UseVisualStyleBackColor = true;
			this.rbSend.Click += new System.EventHandler(this.Distribution_Click);
			//
			//rbPackage
			//
			this.rbPackage.AutoSize = true;
			this.rbPackage.Location = new System.Drawing.Point(1, 22);
			this.rbPackage.Name = "rbPackage";
			this.rbPackage.Size = new System.Drawing.Size(131, 17);
			this.rbPackage.TabIndex = 1;
			this.rbPackage.Text = "Package Export File(s)";
			this.rbPackage.UseVisualStyleBackColor = true;
			this.rbPackage.Click += new System.EventHandler(this.Distribution_Click);
			//
			//rbNoAction
			//
			this.rbNoAction.AutoSize = true;
			this.rbNoAction.Checked = true;
			this.rbNoAction.Location = new System.Drawing.Point(1, 2);
			this.rbNoAction.Name = "rbNoAction";
			this.rbNoAction.Size = new System.Drawing.Size(72, 17);
			this.rbNoAction.TabIndex = 0;
			this.rbNoAction.TabStop = true;
			this.rbNoAction.Text = "No Action";
			this.rbNoAction.UseVisualStyleBackColor = true;
			this.rbNoAction.Click += new System.EventHandler(this.Distribution_Click);
			//
			//pnlAlert
			//
			this.pnlAlert.BackgroundImage = SelteTec.Properties.Resources.Alert;
			this.pnlAlert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnlAlert.Location = new System.Drawing.Point(266, 484);
			this.pnlAlert.Name = "pnlAlert";
			this.pnlAlert.Size = new System.Drawing.Size(46, 32);
			this.pnlAlert.TabIndex = 34;
			this.pnlAlert.Visible = false;
			this.pnlAlert.Click += new System.EventHandler(this.pnlAlert_Click);
			//
			//cmdBOMExportFormat
			//
			this.cmdBOMExportFormat.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.cmdBOMExportFormat.Location = new System.Drawing.Point(11, 531);
			this.cmdBOMExportFormat.Name = "cmdBOMExportFormat";
			this.cmdBOMExportFormat.Size = new System.Drawing.Size(144, 23);
			this.cmdBOMExportFormat.TabIndex = 29;
			this.cmdBOMExportFormat.TabStop = false;
			this.cmdBOMExportFormat.Text = "Set BOM Export Format";
			this.cmdBOMExportFormat.UseVisualStyleBackColor = true;
			this.cmdBOMExportFormat.Visible = false;
			this.cmdBOMExportFormat.Click += new System.EventHandler(this.cmdBOMExportFormat_Click);
			//
			//frmExportList
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(439, 560);
			this.Controls.Add(this.cmdBOMExportFormat);
			this.Controls.Add(this.pnlAlert);
			this.Controls.Add(this.grpDistribution);
			this.Controls.Add(this.grpExport);
			this.Controls.Add(this.lblLastRefresh);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.cmdRefresh);
			this.Controls.Add(this.cmdFile);
			this.Controls.Add(this.grpProgress);
			this.Controls.Add(this.lblTargetCaption);
			this.Controls.Add(this.txtFile);
			this.Controls.Add(this.cmdReview);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.cmdExport);
			this.Controls.Add(this.grpJob);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtCYVEVIAFile);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmExportList";
			this.Text = "Export Listing";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmExport_FormClosing);
			this.Load += new System.EventHandler(this.frmExportList_Load);
			this.Shown += new System.EventHandler(this.frmExportList_Shown);
			this.grpJob.ResumeLayout(false);
			this.grpJob.PerformLayout();
			this.grpProgress.ResumeLayout(false);
			this.grpProgress.PerformLayout();
			this.grpExport.ResumeLayout(false);
			this.grpExport.PerformLayout();
			this.grpDistribution.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.CheckBox chkUpload;
		private System.Windows.Forms.GroupBox grpJob;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtJobName;
		private System.Windows.Forms.TextBox txtQDFileName;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtCYVEVIAFile;
		private System.Windows.Forms.Button cmdClose;
		private System.Windows.Forms.Button cmdExport;
		private System.Windows.Forms.Button cmdReview;
		private System.Windows.Forms.Label lblTargetCaption;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.OpenFileDialog filOpen;
		private System.Windows.Forms.GroupBox grpProgress;
		private System.Windows.Forms.Label lblProgress;
		private System.Windows.Forms.ProgressBar pbProgress;
		private System.Windows.Forms.CheckBox chkMetric;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtJob;
		private System.Windows.Forms.Button cmdFile;
		private System.Windows.Forms.Button cmdRefresh;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cboListArea;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cboJob;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox chkIncludeNonParts;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblLastRefresh;
		private System.Windows.Forms.CheckBox chkExplodeHanger;
		private System.Windows.Forms.CheckBox chkOnlyLoose;
		private System.Windows.Forms.GroupBox grpExport;
		private System.Windows.Forms.DateTimePicker dtePOJ;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtPO;
		private System.Windows.Forms.GroupBox grpDistribution;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton rbPackage;
		private System.Windows.Forms.RadioButton rbNoAction;
		private System.Windows.Forms.CheckBox chkUploadParts;
		private System.Windows.Forms.RadioButton rbSend;
		private System.Windows.Forms.Panel pnlAlert;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button cmdBOMExportFormat;
	}
}
