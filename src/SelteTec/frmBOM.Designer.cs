namespace SelteTec
{
    partial class frmBOM
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBOM));
            this.cmdClose = new System.Windows.Forms.Button();
            this.grdBOM = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabJob = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtListArea = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtJobName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtJob = new System.Windows.Forms.TextBox();
            this.txtQDFileName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabBOM = new System.Windows.Forms.TabPage();
            this.lblHangerNote = new System.Windows.Forms.Label();
            this.tabHanger = new System.Windows.Forms.TabPage();
            this.grdHangerDetail = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.grdHanger = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.tabTrim = new System.Windows.Forms.TabPage();
            this.grdAssemblyPart = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.grdAssembly = new C1.Win.C1TrueDBGrid.C1TrueDBGrid();
            this.chkUpdatePartNumber = new System.Windows.Forms.CheckBox();
            this.cmdOpenMaterial = new System.Windows.Forms.Button();
            this.chkUpdateParts = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdBOM)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabJob.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabBOM.SuspendLayout();
            this.tabHanger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdHangerDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHanger)).BeginInit();
            this.tabTrim.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAssemblyPart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAssembly)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClose.Location = new System.Drawing.Point(558, 613);
            this.cmdClose.Margin = new System.Windows.Forms.Padding(2);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(80, 24);
            this.cmdClose.TabIndex = 6;
            this.cmdClose.Text = "Close";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // grdBOM
            // 
            this.grdBOM.AllowColSelect = false;
            this.grdBOM.AllowDelete = true;
            this.grdBOM.AllowDrop = true;
            this.grdBOM.AllowFilter = false;
            this.grdBOM.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.grdBOM.AlternatingRows = true;
            this.grdBOM.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grdBOM.GroupByCaption = "Drag a column header here to group by that column";
            this.grdBOM.Images.Add(((System.Drawing.Image)(resources.GetObject("grdBOM.Images"))));
            this.grdBOM.Images.Add(((System.Drawing.Image)(resources.GetObject("grdBOM.Images1"))));
            this.grdBOM.Location = new System.Drawing.Point(5, 5);
            this.grdBOM.Margin = new System.Windows.Forms.Padding(2);
            this.grdBOM.Name = "grdBOM";
            this.grdBOM.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grdBOM.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grdBOM.PreviewInfo.ZoomFactor = 75;
            this.grdBOM.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grdBOM.PrintInfo.PageSettings")));
            this.grdBOM.Size = new System.Drawing.Size(614, 537);
            this.grdBOM.TabIndex = 7;
            this.grdBOM.Text = "c1TrueDBGrid1";
            this.grdBOM.DoubleClick += new System.EventHandler(this.grdBOM_DoubleClick);
            this.grdBOM.DragOver += new System.Windows.Forms.DragEventHandler(this.grdBOM_DragOver);
            this.grdBOM.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdBOM_DragDrop);
            this.grdBOM.PropBag = resources.GetString("grdBOM.PropBag");
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.tabJob);
            this.tabMain.Controls.Add(this.tabBOM);
            this.tabMain.Controls.Add(this.tabHanger);
            this.tabMain.Controls.Add(this.tabTrim);
            this.tabMain.Location = new System.Drawing.Point(4, 6);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(632, 596);
            this.tabMain.TabIndex = 8;
            // 
            // tabJob
            // 
            this.tabJob.Controls.Add(this.groupBox1);
            this.tabJob.Location = new System.Drawing.Point(4, 22);
            this.tabJob.Name = "tabJob";
            this.tabJob.Padding = new System.Windows.Forms.Padding(3);
            this.tabJob.Size = new System.Drawing.Size(624, 570);
            this.tabJob.TabIndex = 0;
            this.tabJob.Text = "Job";
            this.tabJob.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtListArea);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtJobName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtJob);
            this.groupBox1.Controls.Add(this.txtQDFileName);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 142);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Job Information";
            // 
            // txtListArea
            // 
            this.txtListArea.Location = new System.Drawing.Point(68, 97);
            this.txtListArea.Name = "txtListArea";
            this.txtListArea.ReadOnly = true;
            this.txtListArea.Size = new System.Drawing.Size(336, 20);
            this.txtListArea.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "List Area:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Job Name:";
            // 
            // txtJobName
            // 
            this.txtJobName.Location = new System.Drawing.Point(68, 45);
            this.txtJobName.Name = "txtJobName";
            this.txtJobName.ReadOnly = true;
            this.txtJobName.Size = new System.Drawing.Size(228, 20);
            this.txtJobName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Job #:";
            // 
            // txtJob
            // 
            this.txtJob.Location = new System.Drawing.Point(68, 21);
            this.txtJob.Name = "txtJob";
            this.txtJob.ReadOnly = true;
            this.txtJob.Size = new System.Drawing.Size(119, 20);
            this.txtJob.TabIndex = 0;
            // 
            // txtQDFileName
            // 
            this.txtQDFileName.Location = new System.Drawing.Point(68, 71);
            this.txtQDFileName.Name = "txtQDFileName";
            this.txtQDFileName.ReadOnly = true;
            this.txtQDFileName.Size = new System.Drawing.Size(336, 20);
            this.txtQDFileName.TabIndex = 11;
            this.txtQDFileName.Text = "D:\\Source Code\\Misc CYVEVIACad\\CYVEVIAListing\\AS1083964369.mdb";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "CAD File:";
            // 
            // tabBOM
            // 
            this.tabBOM.Controls.Add(this.lblHangerNote);
            this.tabBOM.Controls.Add(this.grdBOM);
            this.tabBOM.Location = new System.Drawing.Point(4, 22);
            this.tabBOM.Name = "tabBOM";
            this.tabBOM.Padding = new System.Windows.Forms.Padding(3);
            this.tabBOM.Size = new System.Drawing.Size(624, 570);
            this.tabBOM.TabIndex = 1;
            this.tabBOM.Text = "Material List";
            this.tabBOM.UseVisualStyleBackColor = true;
            // 
            // lblHangerNote
            // 
            this.lblHangerNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblHangerNote.AutoSize = true;
            this.lblHangerNote.Location = new System.Drawing.Point(7, 548);
            this.lblHangerNote.Name = "lblHangerNote";
            this.lblHangerNote.Size = new System.Drawing.Size(354, 13);
            this.lblHangerNote.TabIndex = 8;
            this.lblHangerNote.Text = "Only Hanger Assemblies and Kits are shown (components are not shown).";
            // 
            // tabHanger
            // 
            this.tabHanger.Controls.Add(this.grdHangerDetail);
            this.tabHanger.Controls.Add(this.grdHanger);
            this.tabHanger.Location = new System.Drawing.Point(4, 22);
            this.tabHanger.Name = "tabHanger";
            this.tabHanger.Padding = new System.Windows.Forms.Padding(3);
            this.tabHanger.Size = new System.Drawing.Size(624, 570);
            this.tabHanger.TabIndex = 2;
            this.tabHanger.Text = "Hangers";
            this.tabHanger.UseVisualStyleBackColor = true;
            // 
            // grdHangerDetail
            // 
            this.grdHangerDetail.AllowColSelect = false;
            this.grdHangerDetail.AllowDelete = true;
            this.grdHangerDetail.AllowDrop = true;
            this.grdHangerDetail.AllowFilter = false;
            this.grdHangerDetail.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.grdHangerDetail.AlternatingRows = true;
            this.grdHangerDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdHangerDetail.Caption = "Hanger Parts";
            this.grdHangerDetail.GroupByCaption = "Drag a column header here to group by that column";
            this.grdHangerDetail.Images.Add(((System.Drawing.Image)(resources.GetObject("grdHangerDetail.Images"))));
            this.grdHangerDetail.Images.Add(((System.Drawing.Image)(resources.GetObject("grdHangerDetail.Images1"))));
            this.grdHangerDetail.Location = new System.Drawing.Point(5, 298);
            this.grdHangerDetail.Margin = new System.Windows.Forms.Padding(2);
            this.grdHangerDetail.Name = "grdHangerDetail";
            this.grdHangerDetail.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grdHangerDetail.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grdHangerDetail.PreviewInfo.ZoomFactor = 75;
            this.grdHangerDetail.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grdHangerDetail.PrintInfo.PageSettings")));
            this.grdHangerDetail.Size = new System.Drawing.Size(614, 168);
            this.grdHangerDetail.TabIndex = 9;
            this.grdHangerDetail.Text = "c1TrueDBGrid2";
            this.grdHangerDetail.DoubleClick += new System.EventHandler(this.grdBOM_DoubleClick);
            this.grdHangerDetail.DragOver += new System.Windows.Forms.DragEventHandler(this.grdBOM_DragOver);
            this.grdHangerDetail.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdBOM_DragDrop);
            this.grdHangerDetail.PropBag = resources.GetString("grdHangerDetail.PropBag");
            // 
            // grdHanger
            // 
            this.grdHanger.AllowColSelect = false;
            this.grdHanger.AllowDelete = true;
            this.grdHanger.AllowDrop = true;
            this.grdHanger.AllowFilter = false;
            this.grdHanger.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.grdHanger.AlternatingRows = true;
            this.grdHanger.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdHanger.Caption = "Hanger";
            this.grdHanger.GroupByCaption = "Drag a column header here to group by that column";
            this.grdHanger.Images.Add(((System.Drawing.Image)(resources.GetObject("grdHanger.Images"))));
            this.grdHanger.Images.Add(((System.Drawing.Image)(resources.GetObject("grdHanger.Images1"))));
            this.grdHanger.Location = new System.Drawing.Point(5, 5);
            this.grdHanger.Margin = new System.Windows.Forms.Padding(2);
            this.grdHanger.Name = "grdHanger";
            this.grdHanger.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grdHanger.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grdHanger.PreviewInfo.ZoomFactor = 75;
            this.grdHanger.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grdHanger.PrintInfo.PageSettings")));
            this.grdHanger.Size = new System.Drawing.Size(614, 289);
            this.grdHanger.TabIndex = 8;
            this.grdHanger.Text = "c1TrueDBGrid1";
            this.grdHanger.DoubleClick += new System.EventHandler(this.grdBOM_DoubleClick);
            this.grdHanger.DragOver += new System.Windows.Forms.DragEventHandler(this.grdBOM_DragOver);
            this.grdHanger.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdBOM_DragDrop);
            this.grdHanger.PropBag = resources.GetString("grdHanger.PropBag");
            // 
            // tabTrim
            // 
            this.tabTrim.Controls.Add(this.grdAssemblyPart);
            this.tabTrim.Controls.Add(this.grdAssembly);
            this.tabTrim.Location = new System.Drawing.Point(4, 22);
            this.tabTrim.Name = "tabTrim";
            this.tabTrim.Padding = new System.Windows.Forms.Padding(3);
            this.tabTrim.Size = new System.Drawing.Size(624, 570);
            this.tabTrim.TabIndex = 3;
            this.tabTrim.Text = "Trim Kits";
            this.tabTrim.UseVisualStyleBackColor = true;
            // 
            // grdAssemblyPart
            // 
            this.grdAssemblyPart.AllowColSelect = false;
            this.grdAssemblyPart.AllowDelete = true;
            this.grdAssemblyPart.AllowDrop = true;
            this.grdAssemblyPart.AllowFilter = false;
            this.grdAssemblyPart.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.grdAssemblyPart.AlternatingRows = true;
            this.grdAssemblyPart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdAssemblyPart.Caption = "Kit Parts";
            this.grdAssemblyPart.GroupByCaption = "Drag a column header here to group by that column";
            this.grdAssemblyPart.Images.Add(((System.Drawing.Image)(resources.GetObject("grdAssemblyPart.Images"))));
            this.grdAssemblyPart.Images.Add(((System.Drawing.Image)(resources.GetObject("grdAssemblyPart.Images1"))));
            this.grdAssemblyPart.Location = new System.Drawing.Point(5, 223);
            this.grdAssemblyPart.Margin = new System.Windows.Forms.Padding(2);
            this.grdAssemblyPart.Name = "grdAssemblyPart";
            this.grdAssemblyPart.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grdAssemblyPart.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grdAssemblyPart.PreviewInfo.ZoomFactor = 75;
            this.grdAssemblyPart.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grdAssemblyPart.PrintInfo.PageSettings")));
            this.grdAssemblyPart.Size = new System.Drawing.Size(614, 214);
            this.grdAssemblyPart.TabIndex = 10;
            this.grdAssemblyPart.Text = "c1TrueDBGrid2";
            this.grdAssemblyPart.DoubleClick += new System.EventHandler(this.grdBOM_DoubleClick);
            this.grdAssemblyPart.DragOver += new System.Windows.Forms.DragEventHandler(this.grdBOM_DragOver);
            this.grdAssemblyPart.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdBOM_DragDrop);
            this.grdAssemblyPart.PropBag = resources.GetString("grdAssemblyPart.PropBag");
            // 
            // grdAssembly
            // 
            this.grdAssembly.AllowColSelect = false;
            this.grdAssembly.AllowDelete = true;
            this.grdAssembly.AllowDrop = true;
            this.grdAssembly.AllowFilter = false;
            this.grdAssembly.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
            this.grdAssembly.AlternatingRows = true;
            this.grdAssembly.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdAssembly.Caption = "Kit";
            this.grdAssembly.GroupByCaption = "Drag a column header here to group by that column";
            this.grdAssembly.Images.Add(((System.Drawing.Image)(resources.GetObject("grdAssembly.Images"))));
            this.grdAssembly.Images.Add(((System.Drawing.Image)(resources.GetObject("grdAssembly.Images1"))));
            this.grdAssembly.Location = new System.Drawing.Point(5, 5);
            this.grdAssembly.Margin = new System.Windows.Forms.Padding(2);
            this.grdAssembly.Name = "grdAssembly";
            this.grdAssembly.PreviewInfo.Location = new System.Drawing.Point(0, 0);
            this.grdAssembly.PreviewInfo.Size = new System.Drawing.Size(0, 0);
            this.grdAssembly.PreviewInfo.ZoomFactor = 75;
            this.grdAssembly.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("grdAssembly.PrintInfo.PageSettings")));
            this.grdAssembly.Size = new System.Drawing.Size(614, 214);
            this.grdAssembly.TabIndex = 9;
            this.grdAssembly.Text = "c1TrueDBGrid1";
            this.grdAssembly.DragOver += new System.Windows.Forms.DragEventHandler(this.grdBOM_DragOver);
            this.grdAssembly.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdBOM_DragDrop);
            this.grdAssembly.PropBag = resources.GetString("grdAssembly.PropBag");
            // 
            // chkUpdatePartNumber
            // 
            this.chkUpdatePartNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkUpdatePartNumber.AutoSize = true;
            this.chkUpdatePartNumber.Checked = true;
            this.chkUpdatePartNumber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUpdatePartNumber.Location = new System.Drawing.Point(142, 618);
            this.chkUpdatePartNumber.Name = "chkUpdatePartNumber";
            this.chkUpdatePartNumber.Size = new System.Drawing.Size(121, 17);
            this.chkUpdatePartNumber.TabIndex = 10;
            this.chkUpdatePartNumber.Text = "Update Job Material";
            this.chkUpdatePartNumber.UseVisualStyleBackColor = true;
            // 
            // cmdOpenMaterial
            // 
            this.cmdOpenMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOpenMaterial.Location = new System.Drawing.Point(351, 613);
            this.cmdOpenMaterial.Margin = new System.Windows.Forms.Padding(2);
            this.cmdOpenMaterial.Name = "cmdOpenMaterial";
            this.cmdOpenMaterial.Size = new System.Drawing.Size(169, 24);
            this.cmdOpenMaterial.TabIndex = 9;
            this.cmdOpenMaterial.Text = "FireList Material Selector";
            this.cmdOpenMaterial.Click += new System.EventHandler(this.cmdOpenMaterial_Click);
            // 
            // chkUpdateParts
            // 
            this.chkUpdateParts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkUpdateParts.AutoSize = true;
            this.chkUpdateParts.Checked = true;
            this.chkUpdateParts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUpdateParts.Location = new System.Drawing.Point(7, 618);
            this.chkUpdateParts.Name = "chkUpdateParts";
            this.chkUpdateParts.Size = new System.Drawing.Size(116, 17);
            this.chkUpdateParts.TabIndex = 8;
            this.chkUpdateParts.Text = "Update Parts Book";
            this.chkUpdateParts.UseVisualStyleBackColor = true;
            this.chkUpdateParts.CheckedChanged += new System.EventHandler(this.chkUpdateParts_CheckedChanged);
            // 
            // frmBOM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 648);
            this.Controls.Add(this.chkUpdatePartNumber);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.cmdOpenMaterial);
            this.Controls.Add(this.chkUpdateParts);
            this.Controls.Add(this.cmdClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBOM";
            this.ShowInTaskbar = false;
            this.Text = "List Review & Edit";
            this.Load += new System.EventHandler(this.frmBOM_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBOM_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdBOM)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabJob.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabBOM.ResumeLayout(false);
            this.tabBOM.PerformLayout();
            this.tabHanger.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdHangerDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHanger)).EndInit();
            this.tabTrim.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAssemblyPart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAssembly)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdClose;
        private C1.Win.C1TrueDBGrid.C1TrueDBGrid grdBOM;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabJob;
        private System.Windows.Forms.TabPage tabBOM;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtJobName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtJob;
        private System.Windows.Forms.TextBox txtQDFileName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkUpdateParts;
        private System.Windows.Forms.Button cmdOpenMaterial;
        private System.Windows.Forms.CheckBox chkUpdatePartNumber;
        private System.Windows.Forms.TabPage tabHanger;
        private C1.Win.C1TrueDBGrid.C1TrueDBGrid grdHanger;
        private System.Windows.Forms.TabPage tabTrim;
        private C1.Win.C1TrueDBGrid.C1TrueDBGrid grdHangerDetail;
        private C1.Win.C1TrueDBGrid.C1TrueDBGrid grdAssemblyPart;
        private C1.Win.C1TrueDBGrid.C1TrueDBGrid grdAssembly;
        private System.Windows.Forms.TextBox txtListArea;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblHangerNote;



    }
}
