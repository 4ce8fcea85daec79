  using System;
namespace MergeSplit
{
	partial class FrmMain
	{
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be
		/// disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.panel2 = new System.Windows.Forms.Panel();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.CheatSheetPanel = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnInitiate = new System.Windows.Forms.Button();
            this.BottomTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.MainToolStrip = new System.Windows.Forms.ToolStrip();
            this.OpentoolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ReportToolStrip = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ActivatetoolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.ExittoolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SelectPSTFileLabel = new System.Windows.Forms.Label();
            this.CenterDataTopPanel = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkOnlyMerge = new System.Windows.Forms.CheckBox();
            this.SplitCheckBox = new System.Windows.Forms.CheckBox();
            this.llbInitialPST = new System.Windows.Forms.Label();
            this.SplitPanel = new System.Windows.Forms.Panel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.cbxInitialMaxYear = new System.Windows.Forms.ComboBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.cbxInitialMinYear = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxMaxYear = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbxMinYear = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.userGrid = new System.Windows.Forms.DataGridView();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtBrowse = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.topHeaderPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.loadPST = new System.ComponentModel.BackgroundWorker();
            this.calculateTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.registerPreRequisiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContents = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.leftPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.BottomTableLayoutPanel.SuspendLayout();
            this.MainToolStrip.SuspendLayout();
            this.MainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.CenterDataTopPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SplitPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userGrid)).BeginInit();
            this.topHeaderPanel.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.CenterDataTopPanel);
            this.panel2.Controls.Add(this.BottomTableLayoutPanel);
            this.panel2.Controls.Add(this.TopPanel);
            this.panel2.Controls.Add(this.leftPanel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 82);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(815, 492);
            this.panel2.TabIndex = 0;
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.White;
            this.TopPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TopPanel.Controls.Add(this.SelectPSTFileLabel);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.TopPanel.Location = new System.Drawing.Point(182, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(633, 28);
            this.TopPanel.TabIndex = 0;
            // 
            // leftPanel
            // 
            this.leftPanel.Controls.Add(this.CheatSheetPanel);
            this.leftPanel.Controls.Add(this.panel3);
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftPanel.Location = new System.Drawing.Point(0, 0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(182, 492);
            this.leftPanel.TabIndex = 1;
            // 
            // CheatSheetPanel
            // 
            this.CheatSheetPanel.AutoScroll = true;
            this.CheatSheetPanel.BackColor = System.Drawing.Color.White;
            this.CheatSheetPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CheatSheetPanel.Location = new System.Drawing.Point(0, 0);
            this.CheatSheetPanel.Name = "CheatSheetPanel";
            this.CheatSheetPanel.Size = new System.Drawing.Size(182, 450);
            this.CheatSheetPanel.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Controls.Add(this.btnInitiate);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 450);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(182, 42);
            this.panel3.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.CausesValidation = false;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 7.8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Blue;
            this.btnClose.Location = new System.Drawing.Point(113, 14);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 21);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnInitiate
            // 
            this.btnInitiate.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnInitiate.BackColor = System.Drawing.Color.White;
            this.btnInitiate.CausesValidation = false;
            this.btnInitiate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInitiate.Font = new System.Drawing.Font("Verdana", 7.8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInitiate.ForeColor = System.Drawing.Color.Blue;
            this.btnInitiate.Location = new System.Drawing.Point(5, 14);
            this.btnInitiate.Name = "btnInitiate";
            this.btnInitiate.Size = new System.Drawing.Size(65, 21);
            this.btnInitiate.TabIndex = 9;
            this.btnInitiate.Text = "Start";
            this.btnInitiate.UseVisualStyleBackColor = false;
            this.btnInitiate.Click += new System.EventHandler(this.btnInitiate_Click);
            // 
            // BottomTableLayoutPanel
            // 
            this.BottomTableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.BottomTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.BottomTableLayoutPanel.ColumnCount = 1;
            this.BottomTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.BottomTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.BottomTableLayoutPanel.Controls.Add(this.MainToolStrip, 0, 0);
            this.BottomTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomTableLayoutPanel.Location = new System.Drawing.Point(182, 453);
            this.BottomTableLayoutPanel.Name = "BottomTableLayoutPanel";
            this.BottomTableLayoutPanel.RowCount = 2;
            this.BottomTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.BottomTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.BottomTableLayoutPanel.Size = new System.Drawing.Size(633, 39);
            this.BottomTableLayoutPanel.TabIndex = 28;
            // 
            // MainToolStrip
            // 
            this.MainToolStrip.BackColor = System.Drawing.Color.White;
            this.MainToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpentoolStripBtn,
            this.toolStripSeparator2,
            this.ReportToolStrip,
            this.toolStripSeparator4,
            this.ActivatetoolStripBtn,
            this.ExittoolStripBtn,
            this.toolStripSeparator1});
            this.MainToolStrip.Location = new System.Drawing.Point(4, 4);
            this.MainToolStrip.Name = "MainToolStrip";
            this.MainToolStrip.Padding = new System.Windows.Forms.Padding(10, 5, 0, 5);
            this.MainToolStrip.Stretch = true;
            this.MainToolStrip.Size = new System.Drawing.Size(625, 31);
            this.MainToolStrip.TabIndex = 10;
            // 
            // OpentoolStripBtn
            // 
            this.OpentoolStripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.OpentoolStripBtn.ForeColor = System.Drawing.Color.Blue;
            this.OpentoolStripBtn.Image = ((System.Drawing.Image)(resources.GetObject("OpentoolStripBtn.Image")));
            this.OpentoolStripBtn.ImageTransparentColor = System.Drawing.Color.Red;
            this.OpentoolStripBtn.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.OpentoolStripBtn.Name = "OpentoolStripBtn";
            this.OpentoolStripBtn.Size = new System.Drawing.Size(84, 23);
            this.OpentoolStripBtn.Text = "Select PST";
            this.OpentoolStripBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.OpentoolStripBtn.ToolTipText = "Select PST file from source mount point.";
            this.OpentoolStripBtn.Click += new System.EventHandler(this.OpentoolStripBtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(10, 35);
            // 
            // ReportToolStrip
            // 
            this.ReportToolStrip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ReportToolStrip.Enabled = false;
            this.ReportToolStrip.ForeColor = System.Drawing.Color.Blue;
            this.ReportToolStrip.Image = ((System.Drawing.Image)(resources.GetObject("ReportToolStrip.Image")));
            this.ReportToolStrip.ImageTransparentColor = System.Drawing.Color.Red;
            this.ReportToolStrip.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.ReportToolStrip.Name = "ReportToolStrip";
            this.ReportToolStrip.Size = new System.Drawing.Size(72, 23);
            this.ReportToolStrip.Text = "Report";
            this.ReportToolStrip.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ReportToolStrip.ToolTipText = "Displays the updation details of the jobs performed along with date and time.";
            this.ReportToolStrip.Click += new System.EventHandler(this.ReportToolStrip_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Margin = new System.Windows.Forms.Padding(0);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(10, 35);
            // 
            // ActivatetoolStripBtn
            // 
            this.ActivatetoolStripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ActivatetoolStripBtn.ForeColor = System.Drawing.Color.Blue;
            this.ActivatetoolStripBtn.Image = ((System.Drawing.Image)(resources.GetObject("ActivatetoolStripBtn.Image")));
            this.ActivatetoolStripBtn.ImageTransparentColor = System.Drawing.Color.Red;
            this.ActivatetoolStripBtn.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.ActivatetoolStripBtn.Name = "ActivatetoolStripBtn";
            this.ActivatetoolStripBtn.Size = new System.Drawing.Size(77, 23);
            this.ActivatetoolStripBtn.Text = "Activate";
            this.ActivatetoolStripBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ActivatetoolStripBtn.ToolTipText = "Activate purchased(Demo) Version";
            this.ActivatetoolStripBtn.Click += new System.EventHandler(this.ActivatetoolStripBtn_Click);
            // 
            // ExittoolStripBtn
            // 
            this.ExittoolStripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ExittoolStripBtn.ForeColor = System.Drawing.Color.Blue;
            this.ExittoolStripBtn.Image = ((System.Drawing.Image)(resources.GetObject("ExittoolStripBtn.Image")));
            this.ExittoolStripBtn.ImageTransparentColor = System.Drawing.Color.Red;
            this.ExittoolStripBtn.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.ExittoolStripBtn.Name = "ExittoolStripBtn";
            this.ExittoolStripBtn.Size = new System.Drawing.Size(48, 23);
            this.ExittoolStripBtn.Text = "Exit";
            this.ExittoolStripBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ExittoolStripBtn.ToolTipText = "Exit this application.";
            this.ExittoolStripBtn.Click += new System.EventHandler(this.ExittoolStripBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // MainTableLayoutPanel
            // 
            this.MainTableLayoutPanel.AutoSize = true;
            this.MainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.MainTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.MainTableLayoutPanel.ColumnCount = 1;
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MainTableLayoutPanel.Controls.Add(this.pictureBox1, 0, 0);
            this.MainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.MainTableLayoutPanel.Location = new System.Drawing.Point(3, 0);
            this.MainTableLayoutPanel.Name = "MainTableLayoutPanel";
            this.MainTableLayoutPanel.RowCount = 1;
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MainTableLayoutPanel.Size = new System.Drawing.Size(815, 77);
            this.MainTableLayoutPanel.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(807, 31);
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // SelectPSTFileLabel
            // 
            this.SelectPSTFileLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectPSTFileLabel.Location = new System.Drawing.Point(8, 1);
            this.SelectPSTFileLabel.Name = "SelectPSTFileLabel";
            this.SelectPSTFileLabel.Size = new System.Drawing.Size(622, 27);
            this.SelectPSTFileLabel.TabIndex = 1;
            this.SelectPSTFileLabel.Text = "Search and Select PST";
            this.SelectPSTFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CenterDataTopPanel
            // 
            this.CenterDataTopPanel.AutoScroll = true;
            this.CenterDataTopPanel.BackColor = System.Drawing.Color.Transparent;
            this.CenterDataTopPanel.Controls.Add(this.panel4);
            this.CenterDataTopPanel.Controls.Add(this.panel1);
            this.CenterDataTopPanel.Controls.Add(this.topHeaderPanel);
            this.CenterDataTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CenterDataTopPanel.Location = new System.Drawing.Point(182, 28);
            this.CenterDataTopPanel.Name = "CenterDataTopPanel";
            this.CenterDataTopPanel.Size = new System.Drawing.Size(633, 425);
            this.CenterDataTopPanel.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chkOnlyMerge);
            this.panel4.Controls.Add(this.SplitCheckBox);
            this.panel4.Controls.Add(this.llbInitialPST);
            this.panel4.Controls.Add(this.SplitPanel);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 182);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(13, 7, 0, 0);
            this.panel4.Size = new System.Drawing.Size(633, 102);
            this.panel4.TabIndex = 36;
            // 
            // chkOnlyMerge
            // 
            this.chkOnlyMerge.AutoSize = true;
            this.chkOnlyMerge.Enabled = false;
            this.chkOnlyMerge.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.chkOnlyMerge.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.chkOnlyMerge.Location = new System.Drawing.Point(232, 30);
            this.chkOnlyMerge.Name = "chkOnlyMerge";
            this.chkOnlyMerge.Size = new System.Drawing.Size(86, 17);
            this.chkOnlyMerge.TabIndex = 41;
            this.chkOnlyMerge.Text = "Only Merge";
            this.chkOnlyMerge.UseVisualStyleBackColor = true;
            this.chkOnlyMerge.CheckedChanged += new System.EventHandler(this.chkOnlyMerge_CheckedChanged);
            // 
            // SplitCheckBox
            // 
            this.SplitCheckBox.AutoSize = true;
            this.SplitCheckBox.Checked = true;
            this.SplitCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SplitCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.SplitCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.SplitCheckBox.Location = new System.Drawing.Point(15, 30);
            this.SplitCheckBox.Name = "SplitCheckBox";
            this.SplitCheckBox.Size = new System.Drawing.Size(57, 17);
            this.SplitCheckBox.TabIndex = 40;
            this.SplitCheckBox.Text = "Split";
            this.SplitCheckBox.UseVisualStyleBackColor = true;
            this.SplitCheckBox.CheckedChanged += new System.EventHandler(this.SplitCheckBox_CheckedChanged);
            // 
            // llbInitialPST
            // 
            this.llbInitialPST.AutoSize = true;
            this.llbInitialPST.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llbInitialPST.ForeColor = System.Drawing.Color.Blue;
            this.llbInitialPST.Location = new System.Drawing.Point(334, 30);
            this.llbInitialPST.Name = "llbInitialPST";
            this.llbInitialPST.Size = new System.Drawing.Size(150, 13);
            this.llbInitialPST.TabIndex = 33;
            this.llbInitialPST.Text = "Select Initial Max mail Year";
            // 
            // SplitPanel
            // 
            this.SplitPanel.Controls.Add(this.lblFrom);
            this.SplitPanel.Controls.Add(this.cbxInitialMaxYear);
            this.SplitPanel.Controls.Add(this.lblTo);
            this.SplitPanel.Controls.Add(this.cbxInitialMinYear);
            this.SplitPanel.Controls.Add(this.label5);
            this.SplitPanel.Controls.Add(this.cbxMaxYear);
            this.SplitPanel.Controls.Add(this.label7);
            this.SplitPanel.Controls.Add(this.cbxMinYear);
            this.SplitPanel.Controls.Add(this.label8);
            this.SplitPanel.Location = new System.Drawing.Point(14, 53);
            this.SplitPanel.Name = "SplitPanel";
            this.SplitPanel.Size = new System.Drawing.Size(610, 47);
            this.SplitPanel.TabIndex = 42;
            this.SplitPanel.Visible = false;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblFrom.ForeColor = System.Drawing.Color.Black;
            this.lblFrom.Location = new System.Drawing.Point(225, 23);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(34, 13);
            this.lblFrom.TabIndex = 35;
            this.lblFrom.Text = "From";
            this.lblFrom.Visible = false;
            // 
            // cbxInitialMaxYear
            // 
            this.cbxInitialMaxYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxInitialMaxYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInitialMaxYear.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cbxInitialMaxYear.ForeColor = System.Drawing.Color.Black;
            this.cbxInitialMaxYear.FormattingEnabled = true;
            this.cbxInitialMaxYear.Items.AddRange(new object[] {
            "1980",
            "1981",
            "1982",
            "1983",
            "1984",
            "1985",
            "1986",
            "1987",
            "1988",
            "1989",
            "1990",
            "1991",
            "1992",
            "1993",
            "1994",
            "1995",
            "1996",
            "1997",
            "1998",
            "1999",
            "2000",
            "2001",
            "2002",
            "2003",
            "2004",
            "2005",
            "2006",
            "2007",
            "2008",
            "2009",
            "2010",
            "2011",
            "2012",
            "2013",
            "2014",
            "2015",
            "2016",
            "2017",
            "2018",
            "2019",
            "2020",
            "2021",
            "2022",
            "2023",
            "2024"});
            this.cbxInitialMaxYear.Location = new System.Drawing.Point(313, 20);
            this.cbxInitialMaxYear.Name = "cbxInitialMaxYear";
            this.cbxInitialMaxYear.Size = new System.Drawing.Size(59, 21);
            this.cbxInitialMaxYear.TabIndex = 17;
            this.cbxInitialMaxYear.SelectedIndexChanged += new System.EventHandler(this.cbxInitialMaxYear_SelectedIndexChanged);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblTo.ForeColor = System.Drawing.Color.Black;
            this.lblTo.Location = new System.Drawing.Point(308, 23);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(24, 13);
            this.lblTo.TabIndex = 34;
            this.lblTo.Text = " To";
            this.lblTo.Visible = false;
            // 
            // cbxInitialMinYear
            // 
            this.cbxInitialMinYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxInitialMinYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInitialMinYear.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cbxInitialMinYear.ForeColor = System.Drawing.Color.Black;
            this.cbxInitialMinYear.FormattingEnabled = true;
            this.cbxInitialMinYear.Items.AddRange(new object[] {
            "1980",
            "1981",
            "1982",
            "1983",
            "1984",
            "1985",
            "1986",
            "1987",
            "1988",
            "1989",
            "1990",
            "1991",
            "1992",
            "1993",
            "1994",
            "1995",
            "1996",
            "1997",
            "1998",
            "1999",
            "2000",
            "2001",
            "2002",
            "2003",
            "2004",
            "2005",
            "2006",
            "2007",
            "2008",
            "2009",
            "2010",
            "2011",
            "2012",
            "2013",
            "2014",
            "2015",
            "2016",
            "2017",
            "2018",
            "2019",
            "2020",
            "2021",
            "2022",
            "2023",
            "2024"});
            this.cbxInitialMinYear.Location = new System.Drawing.Point(219, 20);
            this.cbxInitialMinYear.Name = "cbxInitialMinYear";
            this.cbxInitialMinYear.Size = new System.Drawing.Size(59, 21);
            this.cbxInitialMinYear.TabIndex = 16;
            this.cbxInitialMinYear.SelectedIndexChanged += new System.EventHandler(this.cbxInitialMaxYear_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 8F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(81, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(143, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Initial Mail Date Range   :";
            // 
            // cbxMaxYear
            // 
            this.cbxMaxYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxMaxYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMaxYear.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cbxMaxYear.ForeColor = System.Drawing.Color.Black;
            this.cbxMaxYear.FormattingEnabled = true;
            this.cbxMaxYear.Items.AddRange(new object[] {
            "1980",
            "1981",
            "1982",
            "1983",
            "1984",
            "1985",
            "1986",
            "1987",
            "1988",
            "1989",
            "1990",
            "1991",
            "1992",
            "1993",
            "1994",
            "1995",
            "1996",
            "1997",
            "1998",
            "1999",
            "2000",
            "2001",
            "2002",
            "2003",
            "2004",
            "2005",
            "2006",
            "2007",
            "2008",
            "2009",
            "2010",
            "2011",
            "2012",
            "2013",
            "2014",
            "2015",
            "2016",
            "2017",
            "2018",
            "2019",
            "2020",
            "2021",
            "2022",
            "2023",
            "2024"});
            this.cbxMaxYear.Location = new System.Drawing.Point(527, 20);
            this.cbxMaxYear.Name = "cbxMaxYear";
            this.cbxMaxYear.Size = new System.Drawing.Size(59, 21);
            this.cbxMaxYear.TabIndex = 19;
            this.cbxMaxYear.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("Verdana", 8F);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Location = new System.Drawing.Point(466, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "     To    :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Visible = false;
            // 
            // cbxMinYear
            // 
            this.cbxMinYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxMinYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMinYear.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cbxMinYear.ForeColor = System.Drawing.Color.Black;
            this.cbxMinYear.FormattingEnabled = true;
            this.cbxMinYear.Items.AddRange(new object[] {
            "1980",
            "1981",
            "1982",
            "1983",
            "1984",
            "1985",
            "1986",
            "1987",
            "1988",
            "1989",
            "1990",
            "1991",
            "1992",
            "1993",
            "1994",
            "1995",
            "1996",
            "1997",
            "1998",
            "1999",
            "2000",
            "2001",
            "2002",
            "2003",
            "2004",
            "2005",
            "2006",
            "2007",
            "2008",
            "2009",
            "2010",
            "2011",
            "2012",
            "2013",
            "2014",
            "2015",
            "2016",
            "2017",
            "2018",
            "2019",
            "2020",
            "2021",
            "2022",
            "2023",
            "2024"});
            this.cbxMinYear.Location = new System.Drawing.Point(405, 20);
            this.cbxMinYear.Name = "cbxMinYear";
            this.cbxMinYear.Size = new System.Drawing.Size(59, 21);
            this.cbxMinYear.TabIndex = 18;
            this.cbxMinYear.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("Verdana", 8F);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Location = new System.Drawing.Point(344, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "   From :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Visible = false;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Verdana", 8F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                        | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Location = new System.Drawing.Point(11, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(343, 23);
            this.label4.TabIndex = 0;
            this.label4.Text = "Settings";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.panel1.Location = new System.Drawing.Point(0, 163);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(633, 19);
            this.panel1.TabIndex = 35;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(7, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(358, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "User Mail box Status.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // userGrid
            // 
            this.userGrid.AllowDrop = true;
            this.userGrid.AllowUserToAddRows = false;
            this.userGrid.AllowUserToDeleteRows = false;
            this.userGrid.AllowUserToResizeRows = false;
            this.userGrid.AllowUserToOrderColumns = true;
            this.userGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.userGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.userGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.userGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.userGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.userGrid.ColumnHeadersHeight = 24;
            this.userGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.userGrid.GridColor = System.Drawing.SystemColors.Window;
            this.userGrid.Location = new System.Drawing.Point(0, 66);
            this.userGrid.Name = "userGrid";
            this.userGrid.ReadOnly = true;
            this.userGrid.RowHeadersVisible = false;
            this.userGrid.RowTemplate.Height = 20;
            this.userGrid.RowTemplate.ReadOnly = true;
            this.userGrid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.userGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.userGrid.Size = new System.Drawing.Size(633, 100);
            this.userGrid.TabIndex = 28;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.SystemColors.Control;
            this.btnBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Font = new System.Drawing.Font("Verdana", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.ForeColor = System.Drawing.Color.Black;
            this.btnBrowse.Location = new System.Drawing.Point(530, 35);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 26);
            this.btnBrowse.TabIndex = 18;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtBrowse
            // 
            this.txtBrowse.BackColor = System.Drawing.SystemColors.Window;
            this.txtBrowse.CausesValidation = false;
            this.txtBrowse.Enabled = false;
            this.txtBrowse.Location = new System.Drawing.Point(17, 39);
            this.txtBrowse.Name = "txtBrowse";
            this.txtBrowse.ReadOnly = true;
            this.txtBrowse.Size = new System.Drawing.Size(509, 20);
            this.txtBrowse.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 8F);
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(16, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(291, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Select Source Mount Point.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // topHeaderPanel
            // 
            this.topHeaderPanel.BackColor = System.Drawing.Color.White;
            this.topHeaderPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.topHeaderPanel.Controls.Add(this.userGrid);
            this.topHeaderPanel.Controls.Add(this.label2);
            this.topHeaderPanel.Controls.Add(this.btnBrowse);
            this.topHeaderPanel.Controls.Add(this.label6);
            this.topHeaderPanel.Controls.Add(this.label1);
            this.topHeaderPanel.Controls.Add(this.txtBrowse);
            this.topHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topHeaderPanel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.topHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.topHeaderPanel.Name = "topHeaderPanel";
            this.topHeaderPanel.Size = new System.Drawing.Size(633, 163);
            this.topHeaderPanel.TabIndex = 27;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(358, 15);
            this.label2.TabIndex = 19;
            this.label2.Text = "Merge and Split Options.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 7.8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(474, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Browse";
            this.label6.Visible = false;
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 1000;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // loadPST
            // 
            this.loadPST.DoWork += new System.ComponentModel.DoWorkEventHandler(this.loadPST_DoWork);
            // 
            // calculateTimer
            // 
            this.calculateTimer.Interval = 1000;
            this.calculateTimer.Tick += new System.EventHandler(this.calculateTimer_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.White;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileOpen,
            this.toolStripMenuItem10,
            this.mnuContents});
            this.menuStrip1.Location = new System.Drawing.Point(3, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(815, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuFileOpen
            // 
            this.mnuFileOpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMenuItem,
            this.exitMenuItem});
            this.mnuFileOpen.ForeColor = System.Drawing.Color.Blue;
            this.mnuFileOpen.Name = "mnuFileOpen";
            this.mnuFileOpen.Size = new System.Drawing.Size(37, 20);
            this.mnuFileOpen.Text = "File";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.ForeColor = System.Drawing.Color.Blue;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(107, 22);
            this.toolStripMenuItem7.Text = "Open";
            // 
            // mnuExit
            // 
            this.mnuExit.ForeColor = System.Drawing.Color.Blue;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(107, 22);
            this.mnuExit.Text = "Exit";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registerPreRequisiteToolStripMenuItem});
            this.toolStripMenuItem10.ForeColor = System.Drawing.Color.Blue;
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(92, 20);
            this.toolStripMenuItem10.Text = "Tools";
            // 
            // registerPreRequisiteToolStripMenuItem
            // 
            this.registerPreRequisiteToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.registerPreRequisiteToolStripMenuItem.Name = "registerPreRequisiteToolStripMenuItem";
            this.registerPreRequisiteToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.registerPreRequisiteToolStripMenuItem.Text = "Register Prerequisite";
            this.registerPreRequisiteToolStripMenuItem.Click += new System.EventHandler(this.registerPreRequisiteToolStripMenuItem_Click);
            // 
            // mnuContents
            // 
            this.mnuContents.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMenuItem});
            this.mnuContents.ForeColor = System.Drawing.Color.Blue;
            this.mnuContents.Name = "mnuContents";
            this.mnuContents.Size = new System.Drawing.Size(49, 20);
            this.mnuContents.Text = "Help";
            // 
            // mnuAbout
            // 
            this.mnuAbout.ForeColor = System.Drawing.Color.Blue;
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(115, 22);
            this.mnuAbout.Text = "About";
            // 
            // openMenuItem
            // 
            this.openMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Size = new System.Drawing.Size(107, 22);
            this.openMenuItem.Text = "&Open";
            this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Size = new System.Drawing.Size(107, 22);
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.ForeColor = System.Drawing.Color.Blue;
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Size = new System.Drawing.Size(115, 22);
            this.aboutMenuItem.Text = "&About";
            this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(821, 577);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.MainTableLayoutPanel);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QUARENOR - PST Magic v2.2 - Demo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.panel2.ResumeLayout(false);
            this.TopPanel.ResumeLayout(false);
            this.leftPanel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.BottomTableLayoutPanel.ResumeLayout(false);
            this.BottomTableLayoutPanel.PerformLayout();
            this.MainToolStrip.ResumeLayout(false);
            this.MainToolStrip.PerformLayout();
            this.MainTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.CenterDataTopPanel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.SplitPanel.ResumeLayout(false);
            this.SplitPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userGrid)).EndInit();
            this.topHeaderPanel.ResumeLayout(false);
            this.topHeaderPanel.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
		
		internal System.Windows.Forms.Panel CheatSheetPanel;
        private System.Windows.Forms.TableLayoutPanel MainTableLayoutPanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        internal System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnInitiate;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.DataGridView userGrid;
        private System.Windows.Forms.Label SelectPSTFileLabel;
        private System.Windows.Forms.Panel topHeaderPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtBrowse;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel CenterDataTopPanel;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.BackgroundWorker loadPST;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.Timer calculateTimer;
        private System.Windows.Forms.ToolStrip MainToolStrip;
        private System.Windows.Forms.ToolStripButton OpentoolStripBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton ActivatetoolStripBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton ExittoolStripBtn;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox cbxMaxYear;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox cbxMinYear;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        public System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        public System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        public System.Windows.Forms.ToolStripMenuItem openMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        public System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem mnuContents;
        public System.Windows.Forms.ToolStripMenuItem mnuAbout;
        public System.Windows.Forms.ToolStripMenuItem mnuExit;
        public System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
        private System.Windows.Forms.CheckBox chkOnlyMerge;
        private System.Windows.Forms.ToolStripButton ReportToolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel SplitPanel;
        private System.Windows.Forms.Label llbInitialPST;
        public System.Windows.Forms.Label lblFrom;
        public System.Windows.Forms.ComboBox cbxInitialMaxYear;
        public System.Windows.Forms.Label lblTo;
        public System.Windows.Forms.ComboBox cbxInitialMinYear;
        private System.Windows.Forms.ToolStripMenuItem registerPreRequisiteToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel BottomTableLayoutPanel;
        private System.Windows.Forms.CheckBox SplitCheckBox;
	}
}
