namespace SelteTec {
   partial class frmOptions {

      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         this.label1 = new System.Windows.Forms.Label();
         this.txtFireListDir = new System.Windows.Forms.TextBox();
         this.cmdFolderApp = new System.Windows.Forms.Button();
         this.fldFolder = new System.Windows.Forms.FolderBrowserDialog();
         this.cmdOk = new System.Windows.Forms.Button();
         this.cmdClose = new System.Windows.Forms.Button();
         this.cmdFolderJob = new System.Windows.Forms.Button();
         this.txtFireListJobFolder = new System.Windows.Forms.TextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.txtParts = new System.Windows.Forms.TextBox();
         this.label3 = new System.Windows.Forms.Label();
         this.filOpen = new System.Windows.Forms.OpenFileDialog();
         this.tabMain = new System.Windows.Forms.TabControl();
         this.tabSystem = new System.Windows.Forms.TabPage();
         this.chkExplodeHanger = new System.Windows.Forms.CheckBox();
         this.chkRequirePO = new System.Windows.Forms.CheckBox();
         this.grpDefaultExport = new System.Windows.Forms.GroupBox();
         this.rbBOMExport = new System.Windows.Forms.RadioButton();
         this.rbJalneniaExport = new System.Windows.Forms.RadioButton();
         this.rbCYVEVIAExport = new System.Windows.Forms.RadioButton();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.label11 = new System.Windows.Forms.Label();
         this.txtShopCustomerCode = new System.Windows.Forms.TextBox();
         this.label8 = new System.Windows.Forms.Label();
         this.txtFabEmail = new System.Windows.Forms.TextBox();
         this.cboFabricator = new System.Windows.Forms.ComboBox();
         this.cmdInitializeFLPN = new System.Windows.Forms.Button();
         this.label9 = new System.Windows.Forms.Label();
         this.chkFireListPart = new System.Windows.Forms.CheckBox();
         this.chkUpdates = new System.Windows.Forms.CheckBox();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.rbAdmin = new System.Windows.Forms.RadioButton();
         this.rbStandalone = new System.Windows.Forms.RadioButton();
         this.rbPurchasing = new System.Windows.Forms.RadioButton();
         this.tabJalnenia = new System.Windows.Forms.TabPage();
         this.label10 = new System.Windows.Forms.Label();
         this.txtDefaultPipe = new System.Windows.Forms.TextBox();
         this.tabCYVEVIA = new System.Windows.Forms.TabPage();
         this.pnlMQ = new System.Windows.Forms.Panel();
         this.cmdAdminQueue = new System.Windows.Forms.Button();
         this.cmdPurchasingQueue = new System.Windows.Forms.Button();
         this.label6 = new System.Windows.Forms.Label();
         this.txtAdminQueue = new System.Windows.Forms.TextBox();
         this.txtPurchasingQueue = new System.Windows.Forms.TextBox();
         this.label7 = new System.Windows.Forms.Label();
         this.pnlTransferFTP = new System.Windows.Forms.Panel();
         this.cmdTestFTP = new System.Windows.Forms.Button();
         this.lblFTPDirectory = new System.Windows.Forms.Label();
         this.txtFTPDirectory = new System.Windows.Forms.TextBox();
         this.txtFTPPassword = new System.Windows.Forms.TextBox();
         this.lblFTPPassword = new System.Windows.Forms.Label();
         this.txtFTPUser = new System.Windows.Forms.TextBox();
         this.lblFTPUser = new System.Windows.Forms.Label();
         this.txtFTPServer = new System.Windows.Forms.TextBox();
         this.lblFTPServer = new System.Windows.Forms.Label();
         this.pnlTransferFile = new System.Windows.Forms.Panel();
         this.label5 = new System.Windows.Forms.Label();
         this.txtAdminTransferFolder = new System.Windows.Forms.TextBox();
         this.cmdAdminTransfer = new System.Windows.Forms.Button();
         this.txtCYVEVIAListingFolder = new System.Windows.Forms.TextBox();
         this.cmdCYVEVIATransfer = new System.Windows.Forms.Button();
         this.label4 = new System.Windows.Forms.Label();
         this.grpTransferType = new System.Windows.Forms.GroupBox();
         this.rbMQ = new System.Windows.Forms.RadioButton();
         this.rbTransferFTP = new System.Windows.Forms.RadioButton();
         this.rbTransferFile = new System.Windows.Forms.RadioButton();
         this.tabBOM = new System.Windows.Forms.TabPage();
         this.cmdBOMFolder = new System.Windows.Forms.Button();
         this.txtBOMExportFolder = new System.Windows.Forms.TextBox();
         this.label12 = new System.Windows.Forms.Label();
         this.cmdBOMExportFormat = new System.Windows.Forms.Button();
         this.chkTranslateSizes = new System.Windows.Forms.CheckBox();
         this.panel1 = new System.Windows.Forms.Panel();
         this.rbVR8 = new System.Windows.Forms.RadioButton();
         this.rbVR7 = new System.Windows.Forms.RadioButton();
         this.rbVR5 = new System.Windows.Forms.RadioButton();
         this.cmdFile = new System.Windows.Forms.Button();
         this.lblVersion = new System.Windows.Forms.Label();
         this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
         this.tabMain.SuspendLayout();
         this.tabSystem.SuspendLayout();
         this.grpDefaultExport.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.groupBox1.SuspendLayout();
         this.tabJalnenia.SuspendLayout();
         this.tabCYVEVIA.SuspendLayout();
         this.pnlMQ.SuspendLayout();
         this.pnlTransferFTP.SuspendLayout();
         this.pnlTransferFile.SuspendLayout();
         this.grpTransferType.SuspendLayout();
         this.tabBOM.SuspendLayout();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(21, 23);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(130, 13);
         this.label1.TabIndex = 0;
         this.label1.Text = "FireList Application Folder:";
         // 
         // txtFireListDir
         // 
         this.txtFireListDir.Location = new System.Drawing.Point(38, 39);
         this.txtFireListDir.Name = "txtFireListDir";
         this.txtFireListDir.Size = new System.Drawing.Size(362, 20);
         this.txtFireListDir.TabIndex = 1;
         // 
         // cmdFolderApp
         // 
         this.cmdFolderApp.Location = new System.Drawing.Point(406, 36);
         this.cmdFolderApp.Name = "cmdFolderApp";
         this.cmdFolderApp.Size = new System.Drawing.Size(31, 23);
         this.cmdFolderApp.TabIndex = 2;
         this.cmdFolderApp.Text = "...";
         this.cmdFolderApp.UseVisualStyleBackColor = true;
         this.cmdFolderApp.Click += new System.EventHandler(this.Folder_Click);
         // 
         // cmdOk
         // 
         this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.cmdOk.Location = new System.Drawing.Point(310, 422);
         this.cmdOk.Name = "cmdOk";
         this.cmdOk.Size = new System.Drawing.Size(80, 25);
         this.cmdOk.TabIndex = 4;
         this.cmdOk.Text = "Ok";
         this.cmdOk.UseVisualStyleBackColor = true;
         this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
         // 
         // cmdClose
         // 
         this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.cmdClose.Location = new System.Drawing.Point(399, 422);
         this.cmdClose.Name = "cmdClose";
         this.cmdClose.Size = new System.Drawing.Size(80, 25);
         this.cmdClose.TabIndex = 5;
         this.cmdClose.Text = "Close";
         this.cmdClose.UseVisualStyleBackColor = true;
         this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
         // 
         // cmdFolderJob
         // 
         this.cmdFolderJob.Location = new System.Drawing.Point(406, 86);
         this.cmdFolderJob.Name = "cmdFolderJob";
         this.cmdFolderJob.Size = new System.Drawing.Size(31, 23);
         this.cmdFolderJob.TabIndex = 5;
         this.cmdFolderJob.Text = "...";
         this.cmdFolderJob.UseVisualStyleBackColor = true;
         this.cmdFolderJob.Click += new System.EventHandler(this.Folder_Click);
         // 
         // txtFireListJobFolder
         // 
         this.txtFireListJobFolder.Location = new System.Drawing.Point(38, 90);
         this.txtFireListJobFolder.Name = "txtFireListJobFolder";
         this.txtFireListJobFolder.Size = new System.Drawing.Size(362, 20);
         this.txtFireListJobFolder.TabIndex = 4;
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(21, 74);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(96, 13);
         this.label2.TabIndex = 3;
         this.label2.Text = "Default Job Folder:";
         // 
         // txtParts
         // 
         this.txtParts.BackColor = System.Drawing.SystemColors.Control;
         this.txtParts.ForeColor = System.Drawing.Color.Black;
         this.txtParts.Location = new System.Drawing.Point(13, 27);
         this.txtParts.Name = "txtParts";
         this.txtParts.ReadOnly = true;
         this.txtParts.Size = new System.Drawing.Size(379, 20);
         this.txtParts.TabIndex = 9;
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(9, 11);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(83, 13);
         this.label3.TabIndex = 8;
         this.label3.Text = "Parts Database:";
         // 
         // tabMain
         // 
         this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tabMain.Controls.Add(this.tabSystem);
         this.tabMain.Controls.Add(this.tabJalnenia);
         this.tabMain.Controls.Add(this.tabCYVEVIA);
         this.tabMain.Controls.Add(this.tabBOM);
         this.tabMain.Location = new System.Drawing.Point(7, 59);
         this.tabMain.Name = "tabMain";
         this.tabMain.SelectedIndex = 0;
         this.tabMain.Size = new System.Drawing.Size(470, 357);
         this.tabMain.TabIndex = 0;
         // 
         // tabSystem
         // 
         this.tabSystem.Controls.Add(this.chkExplodeHanger);
         this.tabSystem.Controls.Add(this.chkRequirePO);
         this.tabSystem.Controls.Add(this.grpDefaultExport);
         this.tabSystem.Controls.Add(this.groupBox2);
         this.tabSystem.Controls.Add(this.chkUpdates);
         this.tabSystem.Controls.Add(this.groupBox1);
         this.tabSystem.Location = new System.Drawing.Point(4, 22);
         this.tabSystem.Name = "tabSystem";
         this.tabSystem.Padding = new System.Windows.Forms.Padding(3);
         this.tabSystem.Size = new System.Drawing.Size(462, 331);
         this.tabSystem.TabIndex = 2;
         this.tabSystem.Text = "System Setup";
         this.tabSystem.UseVisualStyleBackColor = true;
         // 
         // chkExplodeHanger
         // 
         this.chkExplodeHanger.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkExplodeHanger.Location = new System.Drawing.Point(5, 280);
         this.chkExplodeHanger.Name = "chkExplodeHanger";
         this.chkExplodeHanger.Size = new System.Drawing.Size(141, 17);
         this.chkExplodeHanger.TabIndex = 9;
         this.chkExplodeHanger.Text = "Explode Hangers && Kits:";
         this.chkExplodeHanger.UseVisualStyleBackColor = true;
         // 
         // chkRequirePO
         // 
         this.chkRequirePO.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkRequirePO.Location = new System.Drawing.Point(6, 257);
         this.chkRequirePO.Name = "chkRequirePO";
         this.chkRequirePO.Size = new System.Drawing.Size(140, 17);
         this.chkRequirePO.TabIndex = 8;
         this.chkRequirePO.Text = "Require PO Number";
         this.chkRequirePO.UseVisualStyleBackColor = true;
         // 
         // grpDefaultExport
         // 
         this.grpDefaultExport.Controls.Add(this.rbBOMExport);
         this.grpDefaultExport.Controls.Add(this.rbJalneniaExport);
         this.grpDefaultExport.Controls.Add(this.rbCYVEVIAExport);
         this.grpDefaultExport.Location = new System.Drawing.Point(310, 6);
         this.grpDefaultExport.Name = "grpDefaultExport";
         this.grpDefaultExport.Size = new System.Drawing.Size(143, 97);
         this.grpDefaultExport.TabIndex = 7;
         this.grpDefaultExport.TabStop = false;
         this.grpDefaultExport.Text = "Default Export Format";
         // 
         // rbBOMExport
         // 
         this.rbBOMExport.AutoSize = true;
         this.rbBOMExport.Location = new System.Drawing.Point(5, 62);
         this.rbBOMExport.Name = "rbBOMExport";
         this.rbBOMExport.Size = new System.Drawing.Size(82, 17);
         this.rbBOMExport.TabIndex = 5;
         this.rbBOMExport.Tag = "4";
         this.rbBOMExport.Text = "BOM Export";
         this.rbBOMExport.UseVisualStyleBackColor = true;
         this.rbBOMExport.Click += new System.EventHandler(this.Export_Click);
         // 
         // rbJalneniaExport
         // 
         this.rbJalneniaExport.AutoSize = true;
         this.rbJalneniaExport.Checked = true;
         this.rbJalneniaExport.Location = new System.Drawing.Point(5, 17);
         this.rbJalneniaExport.Name = "rbJalneniaExport";
         this.rbJalneniaExport.Size = new System.Drawing.Size(105, 17);
         this.rbJalneniaExport.TabIndex = 3;
         this.rbJalneniaExport.TabStop = true;
         this.rbJalneniaExport.Tag = "1";
         this.rbJalneniaExport.Text = "Jalnenia FireList";
         this.rbJalneniaExport.UseVisualStyleBackColor = true;
         this.rbJalneniaExport.Click += new System.EventHandler(this.Export_Click);
         // 
         // rbCYVEVIAExport
         // 
         this.rbCYVEVIAExport.AutoSize = true;
         this.rbCYVEVIAExport.Location = new System.Drawing.Point(5, 40);
         this.rbCYVEVIAExport.Name = "rbCYVEVIAExport";
         this.rbCYVEVIAExport.Size = new System.Drawing.Size(114, 17);
         this.rbCYVEVIAExport.TabIndex = 4;
         this.rbCYVEVIAExport.Tag = "2";
         this.rbCYVEVIAExport.Text = "CYVEVIA Listing Export";
         this.rbCYVEVIAExport.UseVisualStyleBackColor = true;
         this.rbCYVEVIAExport.Click += new System.EventHandler(this.Export_Click);
         // 
         // groupBox2
         // 
         this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.groupBox2.Controls.Add(this.label11);
         this.groupBox2.Controls.Add(this.txtShopCustomerCode);
         this.groupBox2.Controls.Add(this.label8);
         this.groupBox2.Controls.Add(this.txtFabEmail);
         this.groupBox2.Controls.Add(this.cboFabricator);
         this.groupBox2.Controls.Add(this.cmdInitializeFLPN);
         this.groupBox2.Controls.Add(this.label9);
         this.groupBox2.Controls.Add(this.chkFireListPart);
         this.groupBox2.Location = new System.Drawing.Point(6, 104);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Size = new System.Drawing.Size(450, 145);
         this.groupBox2.TabIndex = 6;
         this.groupBox2.TabStop = false;
         this.groupBox2.Text = "Fabricator";
         this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
         // 
         // label11
         // 
         this.label11.AutoSize = true;
         this.label11.Location = new System.Drawing.Point(214, 24);
         this.label11.Name = "label11";
         this.label11.Size = new System.Drawing.Size(82, 13);
         this.label11.TabIndex = 10;
         this.label11.Text = "Customer Code:";
         // 
         // txtShopCustomerCode
         // 
         this.txtShopCustomerCode.Location = new System.Drawing.Point(301, 21);
         this.txtShopCustomerCode.Name = "txtShopCustomerCode";
         this.txtShopCustomerCode.Size = new System.Drawing.Size(105, 20);
         this.txtShopCustomerCode.TabIndex = 11;
         // 
         // label8
         // 
         this.label8.AutoSize = true;
         this.label8.Location = new System.Drawing.Point(4, 76);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(56, 13);
         this.label8.TabIndex = 8;
         this.label8.Text = "Fab Email:";
         // 
         // txtFabEmail
         // 
         this.txtFabEmail.Location = new System.Drawing.Point(66, 73);
         this.txtFabEmail.Name = "txtFabEmail";
         this.txtFabEmail.Size = new System.Drawing.Size(252, 20);
         this.txtFabEmail.TabIndex = 9;
         this.toolTip1.SetToolTip(this.txtFabEmail, "Used when packaging and sending listing data");
         // 
         // cboFabricator
         // 
         this.cboFabricator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboFabricator.FormattingEnabled = true;
         this.cboFabricator.Location = new System.Drawing.Point(65, 19);
         this.cboFabricator.Name = "cboFabricator";
         this.cboFabricator.Size = new System.Drawing.Size(131, 21);
         this.cboFabricator.TabIndex = 2;
         // 
         // cmdInitializeFLPN
         // 
         this.cmdInitializeFLPN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.cmdInitializeFLPN.Location = new System.Drawing.Point(11, 108);
         this.cmdInitializeFLPN.Name = "cmdInitializeFLPN";
         this.cmdInitializeFLPN.Size = new System.Drawing.Size(307, 28);
         this.cmdInitializeFLPN.TabIndex = 4;
         this.cmdInitializeFLPN.Text = "Initialize Parts Book with Default fabricator\'s Part Numbers";
         this.cmdInitializeFLPN.UseVisualStyleBackColor = true;
         this.cmdInitializeFLPN.Click += new System.EventHandler(this.cmdInitializeFLPN_Click);
         // 
         // label9
         // 
         this.label9.AutoSize = true;
         this.label9.Location = new System.Drawing.Point(2, 22);
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size(57, 13);
         this.label9.TabIndex = 1;
         this.label9.Text = "Fabricator:";
         // 
         // chkFireListPart
         // 
         this.chkFireListPart.AutoSize = true;
         this.chkFireListPart.Location = new System.Drawing.Point(7, 46);
         this.chkFireListPart.Name = "chkFireListPart";
         this.chkFireListPart.Size = new System.Drawing.Size(310, 17);
         this.chkFireListPart.TabIndex = 3;
         this.chkFireListPart.Text = "Part Numbers in the Parts Book are fabricator\'s part numbers";
         this.chkFireListPart.UseVisualStyleBackColor = true;
         this.chkFireListPart.CheckedChanged += new System.EventHandler(this.chkFireListPart_CheckedChanged);
         // 
         // chkUpdates
         // 
         this.chkUpdates.AutoSize = true;
         this.chkUpdates.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.chkUpdates.Location = new System.Drawing.Point(272, 260);
         this.chkUpdates.Name = "chkUpdates";
         this.chkUpdates.Size = new System.Drawing.Size(167, 17);
         this.chkUpdates.TabIndex = 5;
         this.chkUpdates.Text = "Check for Updates on Startup";
         this.chkUpdates.UseVisualStyleBackColor = true;
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.rbAdmin);
         this.groupBox1.Controls.Add(this.rbStandalone);
         this.groupBox1.Controls.Add(this.rbPurchasing);
         this.groupBox1.Location = new System.Drawing.Point(6, 6);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(216, 96);
         this.groupBox1.TabIndex = 0;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "List Link Environment";
         // 
         // rbAdmin
         // 
         this.rbAdmin.AutoSize = true;
         this.rbAdmin.Location = new System.Drawing.Point(6, 64);
         this.rbAdmin.Name = "rbAdmin";
         this.rbAdmin.Size = new System.Drawing.Size(191, 17);
         this.rbAdmin.TabIndex = 2;
         this.rbAdmin.Text = "Design - Listing Admin - Purchasing";
         this.rbAdmin.UseVisualStyleBackColor = true;
         this.rbAdmin.CheckedChanged += new System.EventHandler(this.Environment_Changed);
         // 
         // rbStandalone
         // 
         this.rbStandalone.AutoSize = true;
         this.rbStandalone.Checked = true;
         this.rbStandalone.Location = new System.Drawing.Point(6, 19);
         this.rbStandalone.Name = "rbStandalone";
         this.rbStandalone.Size = new System.Drawing.Size(79, 17);
         this.rbStandalone.TabIndex = 0;
         this.rbStandalone.TabStop = true;
         this.rbStandalone.Text = "Standalone";
         this.rbStandalone.UseVisualStyleBackColor = true;
         this.rbStandalone.CheckedChanged += new System.EventHandler(this.Environment_Changed);
         // 
         // rbPurchasing
         // 
         this.rbPurchasing.AutoSize = true;
         this.rbPurchasing.Location = new System.Drawing.Point(6, 42);
         this.rbPurchasing.Name = "rbPurchasing";
         this.rbPurchasing.Size = new System.Drawing.Size(120, 17);
         this.rbPurchasing.TabIndex = 1;
         this.rbPurchasing.Text = "Design - Purchasing";
         this.rbPurchasing.UseVisualStyleBackColor = true;
         this.rbPurchasing.CheckedChanged += new System.EventHandler(this.Environment_Changed);
         // 
         // tabJalnenia
         // 
         this.tabJalnenia.Controls.Add(this.label10);
         this.tabJalnenia.Controls.Add(this.txtDefaultPipe);
         this.tabJalnenia.Controls.Add(this.txtFireListDir);
         this.tabJalnenia.Controls.Add(this.label1);
         this.tabJalnenia.Controls.Add(this.cmdFolderApp);
         this.tabJalnenia.Controls.Add(this.label2);
         this.tabJalnenia.Controls.Add(this.cmdFolderJob);
         this.tabJalnenia.Controls.Add(this.txtFireListJobFolder);
         this.tabJalnenia.Location = new System.Drawing.Point(4, 22);
         this.tabJalnenia.Name = "tabJalnenia";
         this.tabJalnenia.Padding = new System.Windows.Forms.Padding(3);
         this.tabJalnenia.Size = new System.Drawing.Size(462, 331);
         this.tabJalnenia.TabIndex = 0;
         this.tabJalnenia.Text = "Jalnenia Export";
         this.tabJalnenia.UseVisualStyleBackColor = true;
         // 
         // label10
         // 
         this.label10.AutoSize = true;
         this.label10.Location = new System.Drawing.Point(21, 174);
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size(130, 13);
         this.label10.TabIndex = 8;
         this.label10.Text = "Default Pipe Abbreviation:";
         // 
         // txtDefaultPipe
         // 
         this.txtDefaultPipe.Location = new System.Drawing.Point(157, 171);
         this.txtDefaultPipe.Name = "txtDefaultPipe";
         this.txtDefaultPipe.Size = new System.Drawing.Size(105, 20);
         this.txtDefaultPipe.TabIndex = 9;
         // 
         // tabCYVEVIA
         // 
         this.tabCYVEVIA.Controls.Add(this.pnlMQ);
         this.tabCYVEVIA.Controls.Add(this.pnlTransferFTP);
         this.tabCYVEVIA.Controls.Add(this.pnlTransferFile);
         this.tabCYVEVIA.Controls.Add(this.grpTransferType);
         this.tabCYVEVIA.Location = new System.Drawing.Point(4, 22);
         this.tabCYVEVIA.Name = "tabCYVEVIA";
         this.tabCYVEVIA.Padding = new System.Windows.Forms.Padding(3);
         this.tabCYVEVIA.Size = new System.Drawing.Size(462, 331);
         this.tabCYVEVIA.TabIndex = 1;
         this.tabCYVEVIA.Text = "CYVEVIA Listing Export";
         this.tabCYVEVIA.UseVisualStyleBackColor = true;
         // 
         // pnlMQ
         // 
         this.pnlMQ.Controls.Add(this.cmdAdminQueue);
         this.pnlMQ.Controls.Add(this.cmdPurchasingQueue);
         this.pnlMQ.Controls.Add(this.label6);
         this.pnlMQ.Controls.Add(this.txtAdminQueue);
         this.pnlMQ.Controls.Add(this.txtPurchasingQueue);
         this.pnlMQ.Controls.Add(this.label7);
         this.pnlMQ.Location = new System.Drawing.Point(14, 143);
         this.pnlMQ.Name = "pnlMQ";
         this.pnlMQ.Size = new System.Drawing.Size(435, 89);
         this.pnlMQ.TabIndex = 9;
         // 
         // cmdAdminQueue
         // 
         this.cmdAdminQueue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.cmdAdminQueue.Location = new System.Drawing.Point(315, 56);
         this.cmdAdminQueue.Name = "cmdAdminQueue";
         this.cmdAdminQueue.Size = new System.Drawing.Size(85, 25);
         this.cmdAdminQueue.TabIndex = 22;
         this.cmdAdminQueue.Text = "Test Queue";
         this.cmdAdminQueue.UseVisualStyleBackColor = true;
         this.cmdAdminQueue.Click += new System.EventHandler(this.cmdAdminQueue_Click);
         // 
         // cmdPurchasingQueue
         // 
         this.cmdPurchasingQueue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.cmdPurchasingQueue.Location = new System.Drawing.Point(315, 15);
         this.cmdPurchasingQueue.Name = "cmdPurchasingQueue";
         this.cmdPurchasingQueue.Size = new System.Drawing.Size(85, 25);
         this.cmdPurchasingQueue.TabIndex = 21;
         this.cmdPurchasingQueue.Text = "Test Queue";
         this.cmdPurchasingQueue.UseVisualStyleBackColor = true;
         this.cmdPurchasingQueue.Click += new System.EventHandler(this.cmdPurchasingQueue_Click);
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Location = new System.Drawing.Point(7, 2);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(137, 13);
         this.label6.TabIndex = 8;
         this.label6.Text = "Design - Purchasing Queue";
         // 
         // txtAdminQueue
         // 
         this.txtAdminQueue.Location = new System.Drawing.Point(24, 59);
         this.txtAdminQueue.Name = "txtAdminQueue";
         this.txtAdminQueue.Size = new System.Drawing.Size(283, 20);
         this.txtAdminQueue.TabIndex = 6;
         // 
         // txtPurchasingQueue
         // 
         this.txtPurchasingQueue.Location = new System.Drawing.Point(24, 18);
         this.txtPurchasingQueue.Name = "txtPurchasingQueue";
         this.txtPurchasingQueue.Size = new System.Drawing.Size(283, 20);
         this.txtPurchasingQueue.TabIndex = 4;
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Location = new System.Drawing.Point(7, 41);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(146, 13);
         this.label7.TabIndex = 3;
         this.label7.Text = "Design - Listing Admin Queue";
         // 
         // pnlTransferFTP
         // 
         this.pnlTransferFTP.Controls.Add(this.cmdTestFTP);
         this.pnlTransferFTP.Controls.Add(this.lblFTPDirectory);
         this.pnlTransferFTP.Controls.Add(this.txtFTPDirectory);
         this.pnlTransferFTP.Controls.Add(this.txtFTPPassword);
         this.pnlTransferFTP.Controls.Add(this.lblFTPPassword);
         this.pnlTransferFTP.Controls.Add(this.txtFTPUser);
         this.pnlTransferFTP.Controls.Add(this.lblFTPUser);
         this.pnlTransferFTP.Controls.Add(this.txtFTPServer);
         this.pnlTransferFTP.Controls.Add(this.lblFTPServer);
         this.pnlTransferFTP.Location = new System.Drawing.Point(14, 157);
         this.pnlTransferFTP.Name = "pnlTransferFTP";
         this.pnlTransferFTP.Size = new System.Drawing.Size(443, 114);
         this.pnlTransferFTP.TabIndex = 2;
         // 
         // cmdTestFTP
         // 
         this.cmdTestFTP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.cmdTestFTP.Location = new System.Drawing.Point(280, 81);
         this.cmdTestFTP.Name = "cmdTestFTP";
         this.cmdTestFTP.Size = new System.Drawing.Size(120, 25);
         this.cmdTestFTP.TabIndex = 20;
         this.cmdTestFTP.Text = "Test Connection";
         this.cmdTestFTP.UseVisualStyleBackColor = true;
         this.cmdTestFTP.Click += new System.EventHandler(this.cmdTestFTP_Click);
         // 
         // lblFTPDirectory
         // 
         this.lblFTPDirectory.AutoSize = true;
         this.lblFTPDirectory.Location = new System.Drawing.Point(7, 32);
         this.lblFTPDirectory.Name = "lblFTPDirectory";
         this.lblFTPDirectory.Size = new System.Drawing.Size(52, 13);
         this.lblFTPDirectory.TabIndex = 2;
         this.lblFTPDirectory.Text = "Directory:";
         // 
         // txtFTPDirectory
         // 
         this.txtFTPDirectory.Location = new System.Drawing.Point(86, 29);
         this.txtFTPDirectory.Name = "txtFTPDirectory";
         this.txtFTPDirectory.Size = new System.Drawing.Size(314, 20);
         this.txtFTPDirectory.TabIndex = 3;
         // 
         // txtFTPPassword
         // 
         this.txtFTPPassword.Location = new System.Drawing.Point(86, 84);
         this.txtFTPPassword.Name = "txtFTPPassword";
         this.txtFTPPassword.Size = new System.Drawing.Size(112, 20);
         this.txtFTPPassword.TabIndex = 7;
         this.txtFTPPassword.UseSystemPasswordChar = true;
         // 
         // lblFTPPassword
         // 
         this.lblFTPPassword.AutoSize = true;
         this.lblFTPPassword.Location = new System.Drawing.Point(7, 87);
         this.lblFTPPassword.Name = "lblFTPPassword";
         this.lblFTPPassword.Size = new System.Drawing.Size(79, 13);
         this.lblFTPPassword.TabIndex = 6;
         this.lblFTPPassword.Text = "FTP Password:";
         // 
         // txtFTPUser
         // 
         this.txtFTPUser.Location = new System.Drawing.Point(86, 56);
         this.txtFTPUser.Name = "txtFTPUser";
         this.txtFTPUser.Size = new System.Drawing.Size(112, 20);
         this.txtFTPUser.TabIndex = 5;
         // 
         // lblFTPUser
         // 
         this.lblFTPUser.AutoSize = true;
         this.lblFTPUser.Location = new System.Drawing.Point(7, 59);
         this.lblFTPUser.Name = "lblFTPUser";
         this.lblFTPUser.Size = new System.Drawing.Size(55, 13);
         this.lblFTPUser.TabIndex = 4;
         this.lblFTPUser.Text = "FTP User:";
         // 
         // txtFTPServer
         // 
         this.txtFTPServer.Location = new System.Drawing.Point(86, 3);
         this.txtFTPServer.Name = "txtFTPServer";
         this.txtFTPServer.Size = new System.Drawing.Size(112, 20);
         this.txtFTPServer.TabIndex = 1;
         // 
         // lblFTPServer
         // 
         this.lblFTPServer.AutoSize = true;
         this.lblFTPServer.Location = new System.Drawing.Point(7, 6);
         this.lblFTPServer.Name = "lblFTPServer";
         this.lblFTPServer.Size = new System.Drawing.Size(64, 13);
         this.lblFTPServer.TabIndex = 0;
         this.lblFTPServer.Text = "FTP Server:";
         // 
         // pnlTransferFile
         // 
         this.pnlTransferFile.Controls.Add(this.label5);
         this.pnlTransferFile.Controls.Add(this.txtAdminTransferFolder);
         this.pnlTransferFile.Controls.Add(this.cmdAdminTransfer);
         this.pnlTransferFile.Controls.Add(this.txtCYVEVIAListingFolder);
         this.pnlTransferFile.Controls.Add(this.cmdCYVEVIATransfer);
         this.pnlTransferFile.Controls.Add(this.label4);
         this.pnlTransferFile.Location = new System.Drawing.Point(14, 47);
         this.pnlTransferFile.Name = "pnlTransferFile";
         this.pnlTransferFile.Size = new System.Drawing.Size(435, 89);
         this.pnlTransferFile.TabIndex = 1;
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(7, 41);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(185, 13);
         this.label5.TabIndex = 8;
         this.label5.Text = "Design - Listing Admin Transfer Folder";
         // 
         // txtAdminTransferFolder
         // 
         this.txtAdminTransferFolder.Location = new System.Drawing.Point(24, 59);
         this.txtAdminTransferFolder.Name = "txtAdminTransferFolder";
         this.txtAdminTransferFolder.Size = new System.Drawing.Size(362, 20);
         this.txtAdminTransferFolder.TabIndex = 6;
         // 
         // cmdAdminTransfer
         // 
         this.cmdAdminTransfer.Location = new System.Drawing.Point(392, 56);
         this.cmdAdminTransfer.Name = "cmdAdminTransfer";
         this.cmdAdminTransfer.Size = new System.Drawing.Size(29, 23);
         this.cmdAdminTransfer.TabIndex = 7;
         this.cmdAdminTransfer.Text = "...";
         this.cmdAdminTransfer.UseVisualStyleBackColor = true;
         this.cmdAdminTransfer.Click += new System.EventHandler(this.Folder_Click);
         // 
         // txtCYVEVIAListingFolder
         // 
         this.txtCYVEVIAListingFolder.Location = new System.Drawing.Point(24, 18);
         this.txtCYVEVIAListingFolder.Name = "txtCYVEVIAListingFolder";
         this.txtCYVEVIAListingFolder.Size = new System.Drawing.Size(362, 20);
         this.txtCYVEVIAListingFolder.TabIndex = 4;
         // 
         // cmdCYVEVIATransfer
         // 
         this.cmdCYVEVIATransfer.Location = new System.Drawing.Point(392, 15);
         this.cmdCYVEVIATransfer.Name = "cmdCYVEVIATransfer";
         this.cmdCYVEVIATransfer.Size = new System.Drawing.Size(29, 23);
         this.cmdCYVEVIATransfer.TabIndex = 5;
         this.cmdCYVEVIATransfer.Text = "...";
         this.cmdCYVEVIATransfer.UseVisualStyleBackColor = true;
         this.cmdCYVEVIATransfer.Click += new System.EventHandler(this.Folder_Click);
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(7, 2);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(176, 13);
         this.label4.TabIndex = 3;
         this.label4.Text = "Design - Purchasing Transfer Folder";
         // 
         // grpTransferType
         // 
         this.grpTransferType.Controls.Add(this.rbMQ);
         this.grpTransferType.Controls.Add(this.rbTransferFTP);
         this.grpTransferType.Controls.Add(this.rbTransferFile);
         this.grpTransferType.Location = new System.Drawing.Point(14, 6);
         this.grpTransferType.Name = "grpTransferType";
         this.grpTransferType.Size = new System.Drawing.Size(435, 35);
         this.grpTransferType.TabIndex = 0;
         this.grpTransferType.TabStop = false;
         this.grpTransferType.Text = "Transfer Target";
         // 
         // rbMQ
         // 
         this.rbMQ.AutoSize = true;
         this.rbMQ.Location = new System.Drawing.Point(306, 14);
         this.rbMQ.Name = "rbMQ";
         this.rbMQ.Size = new System.Drawing.Size(103, 17);
         this.rbMQ.TabIndex = 2;
         this.rbMQ.Text = "Message Queue";
         this.rbMQ.UseVisualStyleBackColor = true;
         this.rbMQ.CheckedChanged += new System.EventHandler(this.Transfer_CheckedChanged);
         // 
         // rbTransferFTP
         // 
         this.rbTransferFTP.AutoSize = true;
         this.rbTransferFTP.Location = new System.Drawing.Point(189, 14);
         this.rbTransferFTP.Name = "rbTransferFTP";
         this.rbTransferFTP.Size = new System.Drawing.Size(77, 17);
         this.rbTransferFTP.TabIndex = 1;
         this.rbTransferFTP.Text = "FTP Folder";
         this.rbTransferFTP.UseVisualStyleBackColor = true;
         this.rbTransferFTP.CheckedChanged += new System.EventHandler(this.Transfer_CheckedChanged);
         // 
         // rbTransferFile
         // 
         this.rbTransferFile.AutoSize = true;
         this.rbTransferFile.Checked = true;
         this.rbTransferFile.Location = new System.Drawing.Point(22, 14);
         this.rbTransferFile.Name = "rbTransferFile";
         this.rbTransferFile.Size = new System.Drawing.Size(138, 17);
         this.rbTransferFile.TabIndex = 0;
         this.rbTransferFile.TabStop = true;
         this.rbTransferFile.Text = "Local or Network Folder";
         this.rbTransferFile.UseVisualStyleBackColor = true;
         this.rbTransferFile.CheckedChanged += new System.EventHandler(this.Transfer_CheckedChanged);
         // 
         // tabBOM
         // 
         this.tabBOM.Controls.Add(this.cmdBOMFolder);
         this.tabBOM.Controls.Add(this.txtBOMExportFolder);
         this.tabBOM.Controls.Add(this.label12);
         this.tabBOM.Controls.Add(this.cmdBOMExportFormat);
         this.tabBOM.Controls.Add(this.chkTranslateSizes);
         this.tabBOM.Location = new System.Drawing.Point(4, 22);
         this.tabBOM.Name = "tabBOM";
         this.tabBOM.Padding = new System.Windows.Forms.Padding(3);
         this.tabBOM.Size = new System.Drawing.Size(462, 331);
         this.tabBOM.TabIndex = 3;
         this.tabBOM.Text = "BOM Export";
         this.tabBOM.UseVisualStyleBackColor = true;
         // 
         // cmdBOMFolder
         // 
         this.cmdBOMFolder.Location = new System.Drawing.Point(402, 65);
         this.cmdBOMFolder.Name = "cmdBOMFolder";
         this.cmdBOMFolder.Size = new System.Drawing.Size(29, 23);
         this.cmdBOMFolder.TabIndex = 33;
         this.cmdBOMFolder.Text = "...";
         this.cmdBOMFolder.UseVisualStyleBackColor = true;
         this.cmdBOMFolder.Click += new System.EventHandler(this.Folder_Click);
         // 
         // txtBOMExportFolder
         // 
         this.txtBOMExportFolder.Location = new System.Drawing.Point(95, 67);
         this.txtBOMExportFolder.Name = "txtBOMExportFolder";
         this.txtBOMExportFolder.Size = new System.Drawing.Size(301, 20);
         this.txtBOMExportFolder.TabIndex = 32;
         // 
         // label12
         // 
         this.label12.AutoSize = true;
         this.label12.Location = new System.Drawing.Point(17, 70);
         this.label12.Name = "label12";
         this.label12.Size = new System.Drawing.Size(72, 13);
         this.label12.TabIndex = 31;
         this.label12.Text = "Export Folder:";
         // 
         // cmdBOMExportFormat
         // 
         this.cmdBOMExportFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.cmdBOMExportFormat.Location = new System.Drawing.Point(20, 181);
         this.cmdBOMExportFormat.Name = "cmdBOMExportFormat";
         this.cmdBOMExportFormat.Size = new System.Drawing.Size(144, 23);
         this.cmdBOMExportFormat.TabIndex = 30;
         this.cmdBOMExportFormat.TabStop = false;
         this.cmdBOMExportFormat.Text = "Set BOM Export Format";
         this.cmdBOMExportFormat.UseVisualStyleBackColor = true;
         this.cmdBOMExportFormat.Click += new System.EventHandler(this.cmdBOMExportFormat_Click);
         // 
         // chkTranslateSizes
         // 
         this.chkTranslateSizes.AutoSize = true;
         this.chkTranslateSizes.Location = new System.Drawing.Point(34, 35);
         this.chkTranslateSizes.Name = "chkTranslateSizes";
         this.chkTranslateSizes.Size = new System.Drawing.Size(98, 17);
         this.chkTranslateSizes.TabIndex = 6;
         this.chkTranslateSizes.Text = "Translate Sizes";
         this.chkTranslateSizes.UseVisualStyleBackColor = true;
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.rbVR8);
         this.panel1.Controls.Add(this.rbVR7);
         this.panel1.Controls.Add(this.rbVR5);
         this.panel1.Location = new System.Drawing.Point(431, 4);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(58, 71);
         this.panel1.TabIndex = 1;
         // 
         // rbVR8
         // 
         this.rbVR8.AutoSize = true;
         this.rbVR8.Location = new System.Drawing.Point(3, 51);
         this.rbVR8.Name = "rbVR8";
         this.rbVR8.Size = new System.Drawing.Size(46, 17);
         this.rbVR8.TabIndex = 2;
         this.rbVR8.Text = "VR8";
         this.rbVR8.UseVisualStyleBackColor = true;
         // 
         // rbVR7
         // 
         this.rbVR7.AutoSize = true;
         this.rbVR7.Location = new System.Drawing.Point(3, 29);
         this.rbVR7.Name = "rbVR7";
         this.rbVR7.Size = new System.Drawing.Size(46, 17);
         this.rbVR7.TabIndex = 1;
         this.rbVR7.Text = "VR7";
         this.rbVR7.UseVisualStyleBackColor = true;
         this.rbVR7.CheckedChanged += new System.EventHandler(this.Parts_Source);
         // 
         // rbVR5
         // 
         this.rbVR5.AutoSize = true;
         this.rbVR5.Checked = true;
         this.rbVR5.Location = new System.Drawing.Point(3, 6);
         this.rbVR5.Name = "rbVR5";
         this.rbVR5.Size = new System.Drawing.Size(46, 17);
         this.rbVR5.TabIndex = 0;
         this.rbVR5.TabStop = true;
         this.rbVR5.Text = "VR5";
         this.rbVR5.UseVisualStyleBackColor = true;
         this.rbVR5.CheckedChanged += new System.EventHandler(this.Parts_Source);
         // 
         // cmdFile
         // 
         this.cmdFile.Location = new System.Drawing.Point(398, 26);
         this.cmdFile.Name = "cmdFile";
         this.cmdFile.Size = new System.Drawing.Size(28, 23);
         this.cmdFile.TabIndex = 10;
         this.cmdFile.Text = "...";
         this.cmdFile.UseVisualStyleBackColor = true;
         this.cmdFile.Click += new System.EventHandler(this.cmdFile_Click);
         // 
         // lblVersion
         // 
         this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.lblVersion.AutoSize = true;
         this.lblVersion.Location = new System.Drawing.Point(10, 428);
         this.lblVersion.Name = "lblVersion";
         this.lblVersion.Size = new System.Drawing.Size(41, 13);
         this.lblVersion.TabIndex = 11;
         this.lblVersion.Text = "label11";
         // 
         // frmOptions
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(486, 459);
         this.Controls.Add(this.lblVersion);
         this.Controls.Add(this.cmdFile);
         this.Controls.Add(this.panel1);
         this.Controls.Add(this.tabMain);
         this.Controls.Add(this.txtParts);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.cmdClose);
         this.Controls.Add(this.cmdOk);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "frmOptions";
         this.ShowInTaskbar = false;
         this.Text = "Options";
         this.Load += new System.EventHandler(this.frmOptions_Load);
         this.tabMain.ResumeLayout(false);
         this.tabSystem.ResumeLayout(false);
         this.tabSystem.PerformLayout();
         this.grpDefaultExport.ResumeLayout(false);
         this.grpDefaultExport.PerformLayout();
         this.groupBox2.ResumeLayout(false);
         this.groupBox2.PerformLayout();
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.tabJalnenia.ResumeLayout(false);
         this.tabJalnenia.PerformLayout();
         this.tabCYVEVIA.ResumeLayout(false);
         this.pnlMQ.ResumeLayout(false);
         this.pnlMQ.PerformLayout();
         this.pnlTransferFTP.ResumeLayout(false);
         this.pnlTransferFTP.PerformLayout();
         this.pnlTransferFile.ResumeLayout(false);
         this.pnlTransferFile.PerformLayout();
         this.grpTransferType.ResumeLayout(false);
         this.grpTransferType.PerformLayout();
         this.tabBOM.ResumeLayout(false);
         this.tabBOM.PerformLayout();
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.TextBox txtFireListDir;
      private System.Windows.Forms.Button cmdFolderApp;
      private System.Windows.Forms.FolderBrowserDialog fldFolder;
      private System.Windows.Forms.Button cmdOk;
      private System.Windows.Forms.Button cmdClose;
      private System.Windows.Forms.Button cmdFolderJob;
      private System.Windows.Forms.TextBox txtFireListJobFolder;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.TextBox txtParts;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.OpenFileDialog filOpen;
      private System.Windows.Forms.TabControl tabMain;
      private System.Windows.Forms.TabPage tabJalnenia;
      private System.Windows.Forms.TabPage tabCYVEVIA;
      private System.Windows.Forms.TextBox txtCYVEVIAListingFolder;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Button cmdCYVEVIATransfer;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.RadioButton rbVR5;
      private System.Windows.Forms.RadioButton rbVR7;
      private System.Windows.Forms.RadioButton rbTransferFTP;
      private System.Windows.Forms.RadioButton rbTransferFile;
      private System.Windows.Forms.Panel pnlTransferFile;
      private System.Windows.Forms.GroupBox grpTransferType;
      private System.Windows.Forms.Panel pnlTransferFTP;
      private System.Windows.Forms.Label lblFTPDirectory;
      private System.Windows.Forms.TextBox txtFTPDirectory;
      private System.Windows.Forms.TextBox txtFTPPassword;
      private System.Windows.Forms.Label lblFTPPassword;
      private System.Windows.Forms.TextBox txtFTPUser;
      private System.Windows.Forms.Label lblFTPUser;
      private System.Windows.Forms.TextBox txtFTPServer;
      private System.Windows.Forms.Label lblFTPServer;
      private System.Windows.Forms.Button cmdTestFTP;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.TextBox txtAdminTransferFolder;
      private System.Windows.Forms.Button cmdAdminTransfer;
      private System.Windows.Forms.Panel pnlMQ;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.TextBox txtAdminQueue;
      private System.Windows.Forms.TextBox txtPurchasingQueue;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.RadioButton rbMQ;
      private System.Windows.Forms.RadioButton rbVR8;
      private System.Windows.Forms.Button cmdAdminQueue;
      private System.Windows.Forms.Button cmdPurchasingQueue;
      private System.Windows.Forms.TabPage tabSystem;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.RadioButton rbAdmin;
      private System.Windows.Forms.RadioButton rbStandalone;
      private System.Windows.Forms.RadioButton rbPurchasing;
      private System.Windows.Forms.CheckBox chkUpdates;
      private System.Windows.Forms.Label label9;
      private System.Windows.Forms.Button cmdInitializeFLPN;
      private System.Windows.Forms.CheckBox chkFireListPart;
      private System.Windows.Forms.ComboBox cboFabricator;
      private System.Windows.Forms.GroupBox groupBox2;
      private System.Windows.Forms.Label label10;
      private System.Windows.Forms.TextBox txtDefaultPipe;
      private System.Windows.Forms.Button cmdFile;
      private System.Windows.Forms.Label lblVersion;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.TextBox txtFabEmail;
      private System.Windows.Forms.ToolTip toolTip1;
      private System.Windows.Forms.Label label11;
      private System.Windows.Forms.TextBox txtShopCustomerCode;
      private System.Windows.Forms.TabPage tabBOM;
      private System.Windows.Forms.CheckBox chkTranslateSizes;
      private System.Windows.Forms.Button cmdBOMExportFormat;
      private System.Windows.Forms.CheckBox chkRequirePO;
      private System.Windows.Forms.GroupBox grpDefaultExport;
      private System.Windows.Forms.RadioButton rbBOMExport;
      private System.Windows.Forms.RadioButton rbJalneniaExport;
      private System.Windows.Forms.RadioButton rbCYVEVIAExport;
      private System.Windows.Forms.Button cmdBOMFolder;
      private System.Windows.Forms.TextBox txtBOMExportFolder;
      private System.Windows.Forms.Label label12;
      private System.Windows.Forms.CheckBox chkExplodeHanger;
   }
}
