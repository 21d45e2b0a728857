namespace CallaNo
{
    partial class Report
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Detail Test Progress Report", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Report));
            this.lv_Overall = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.m_Chart = new AxMSChart20Lib.AxMSChart();
            this.lbl_TotalTest = new System.Windows.Forms.Label();
            this.lbl_Level = new System.Windows.Forms.Label();
            this.lbl_Score = new System.Windows.Forms.Label();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.lbl_FastReadSpeed = new System.Windows.Forms.Label();
            this.lbl_AveReadSpeed = new System.Windows.Forms.Label();
            this.btn_Chart = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_ReportProgram = new System.Windows.Forms.ComboBox();
            this.btn_Generate = new System.Windows.Forms.Button();
            this.nm_Level = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.pb_Legend = new System.Windows.Forms.PictureBox();
            this.btn_Prev = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btn_Next = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbl_CurSet = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_Chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_Level)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Legend)).BeginInit();
            this.SuspendLayout();
            // 
            // lv_Overall
            // 
            this.lv_Overall.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lv_Overall.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader5,
            this.columnHeader3,
            this.columnHeader4});
            this.lv_Overall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Overall.ForeColor = System.Drawing.Color.DarkBlue;
            this.lv_Overall.GridLines = true;
            listViewGroup1.Header = "Detail Test Progress Report";
            listViewGroup1.Name = "DetailTestProgress";
            this.lv_Overall.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1});
            this.lv_Overall.Location = new System.Drawing.Point(9, 91);
            this.lv_Overall.Name = "lv_Overall";
            this.lv_Overall.Size = new System.Drawing.Size(374, 281);
            this.lv_Overall.TabIndex = 0;
            this.lv_Overall.UseCompatibleStateImageBehavior = false;
            this.lv_Overall.View = System.Windows.Forms.View.Details;
            this.lv_Overall.SelectedIndexChanged += new System.EventHandler(this.lv_Overall_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "No";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Date";
            this.columnHeader2.Width = 74;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Level";
            this.columnHeader5.Width = 43;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Module";
            this.columnHeader3.Width = 101;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Score";
            this.columnHeader4.Width = 86;
            // 
            // m_Chart
            // 
            this.m_Chart.DataSource = null;
            this.m_Chart.Location = new System.Drawing.Point(402, 65);
            this.m_Chart.Name = "m_Chart";
            this.m_Chart.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_Chart.OcxState")));
            this.m_Chart.Size = new System.Drawing.Size(664, 365);
            this.m_Chart.TabIndex = 0;
            // 
            // lbl_TotalTest
            // 
            this.lbl_TotalTest.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TotalTest.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TotalTest.ForeColor = System.Drawing.Color.Black;
            this.lbl_TotalTest.Location = new System.Drawing.Point(4, 390);
            this.lbl_TotalTest.Name = "lbl_TotalTest";
            this.lbl_TotalTest.Size = new System.Drawing.Size(154, 20);
            this.lbl_TotalTest.TabIndex = 1;
            this.lbl_TotalTest.Text = "Total Test: -";
            // 
            // lbl_Level
            // 
            this.lbl_Level.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Level.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Level.ForeColor = System.Drawing.Color.Black;
            this.lbl_Level.Location = new System.Drawing.Point(4, 416);
            this.lbl_Level.Name = "lbl_Level";
            this.lbl_Level.Size = new System.Drawing.Size(154, 20);
            this.lbl_Level.TabIndex = 1;
            this.lbl_Level.Text = "Current Level: -";
            // 
            // lbl_Score
            // 
            this.lbl_Score.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Score.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Score.ForeColor = System.Drawing.Color.Black;
            this.lbl_Score.Location = new System.Drawing.Point(4, 444);
            this.lbl_Score.Name = "lbl_Score";
            this.lbl_Score.Size = new System.Drawing.Size(178, 20);
            this.lbl_Score.TabIndex = 1;
            this.lbl_Score.Text = "Average Score: -";
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_UserName.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_UserName.ForeColor = System.Drawing.Color.Navy;
            this.lbl_UserName.Location = new System.Drawing.Point(10, 60);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(372, 29);
            this.lbl_UserName.TabIndex = 1;
            this.lbl_UserName.Text = "-";
            // 
            // lbl_FastReadSpeed
            // 
            this.lbl_FastReadSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lbl_FastReadSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_FastReadSpeed.ForeColor = System.Drawing.Color.Black;
            this.lbl_FastReadSpeed.Location = new System.Drawing.Point(156, 390);
            this.lbl_FastReadSpeed.Name = "lbl_FastReadSpeed";
            this.lbl_FastReadSpeed.Size = new System.Drawing.Size(237, 20);
            this.lbl_FastReadSpeed.TabIndex = 1;
            this.lbl_FastReadSpeed.Text = "Fastest Reading Speed:";
            // 
            // lbl_AveReadSpeed
            // 
            this.lbl_AveReadSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lbl_AveReadSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_AveReadSpeed.ForeColor = System.Drawing.Color.Black;
            this.lbl_AveReadSpeed.Location = new System.Drawing.Point(156, 416);
            this.lbl_AveReadSpeed.Name = "lbl_AveReadSpeed";
            this.lbl_AveReadSpeed.Size = new System.Drawing.Size(237, 20);
            this.lbl_AveReadSpeed.TabIndex = 1;
            this.lbl_AveReadSpeed.Text = "Average Reading Speed:";
            // 
            // btn_Chart
            // 
            this.btn_Chart.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Chart.ImageKey = "Right.png";
            this.btn_Chart.Location = new System.Drawing.Point(329, 443);
            this.btn_Chart.Name = "btn_Chart";
            this.btn_Chart.Size = new System.Drawing.Size(64, 25);
            this.btn_Chart.TabIndex = 3;
            this.btn_Chart.Text = "More >";
            this.btn_Chart.UseVisualStyleBackColor = true;
            this.btn_Chart.Click += new System.EventHandler(this.btn_Chart_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(401, 447);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Program Type";
            // 
            // cb_ReportProgram
            // 
            this.cb_ReportProgram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ReportProgram.FormattingEnabled = true;
            this.cb_ReportProgram.Items.AddRange(new object[] {
            "Reading Test - Speed + Score",
            "Peripheral Vision - Sentence Mode",
            "Peripheral Vision - Passage Mode",
            "Subvocalization - Question/Answer Mode",
            "Subvocalization - Symbol Mode",
            "Speed Reading - Highlight Mode",
            "Speed Reading - Margin Mode"});
            this.cb_ReportProgram.Location = new System.Drawing.Point(458, 445);
            this.cb_ReportProgram.Name = "cb_ReportProgram";
            this.cb_ReportProgram.Size = new System.Drawing.Size(211, 21);
            this.cb_ReportProgram.TabIndex = 4;
            // 
            // btn_Generate
            // 
            this.btn_Generate.Location = new System.Drawing.Point(991, 442);
            this.btn_Generate.Name = "btn_Generate";
            this.btn_Generate.Size = new System.Drawing.Size(61, 25);
            this.btn_Generate.TabIndex = 3;
            this.btn_Generate.Text = "Generate";
            this.btn_Generate.UseVisualStyleBackColor = true;
            this.btn_Generate.Click += new System.EventHandler(this.btn_Generate_Click);
            // 
            // nm_Level
            // 
            this.nm_Level.Location = new System.Drawing.Point(736, 445);
            this.nm_Level.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nm_Level.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nm_Level.Name = "nm_Level";
            this.nm_Level.Size = new System.Drawing.Size(42, 20);
            this.nm_Level.TabIndex = 5;
            this.nm_Level.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nm_Level.Visible = false;
            this.nm_Level.ValueChanged += new System.EventHandler(this.nm_Level_ValueChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(692, 446);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Level";
            this.label2.Visible = false;
            // 
            // pb_Legend
            // 
            this.pb_Legend.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pb_Legend.BackgroundImage")));
            this.pb_Legend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pb_Legend.Location = new System.Drawing.Point(418, 389);
            this.pb_Legend.Name = "pb_Legend";
            this.pb_Legend.Size = new System.Drawing.Size(186, 41);
            this.pb_Legend.TabIndex = 6;
            this.pb_Legend.TabStop = false;
            this.pb_Legend.Visible = false;
            // 
            // btn_Prev
            // 
            this.btn_Prev.ImageKey = "Left2.png";
            this.btn_Prev.ImageList = this.imageList1;
            this.btn_Prev.Location = new System.Drawing.Point(990, 392);
            this.btn_Prev.Name = "btn_Prev";
            this.btn_Prev.Size = new System.Drawing.Size(29, 29);
            this.btn_Prev.TabIndex = 7;
            this.btn_Prev.UseVisualStyleBackColor = true;
            this.btn_Prev.Click += new System.EventHandler(this.btn_Prev_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // The key names need the images of the stream, and the art is missing from Report.resx.
            if (this.imageList1.Images.Count == 4)
            {
                this.imageList1.Images.SetKeyName(0, "Left.png");
                this.imageList1.Images.SetKeyName(1, "Right.png");
                this.imageList1.Images.SetKeyName(2, "Left2.png");
                this.imageList1.Images.SetKeyName(3, "Right2.png");
            }
            // 
            // btn_Next
            // 
            this.btn_Next.ImageKey = "Right2.png";
            this.btn_Next.ImageList = this.imageList1;
            this.btn_Next.Location = new System.Drawing.Point(1022, 392);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(29, 29);
            this.btn_Next.TabIndex = 7;
            this.btn_Next.UseVisualStyleBackColor = true;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbl_CurSet
            // 
            this.lbl_CurSet.BackColor = System.Drawing.Color.Transparent;
            this.lbl_CurSet.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CurSet.ForeColor = System.Drawing.Color.Yellow;
            this.lbl_CurSet.Location = new System.Drawing.Point(796, 442);
            this.lbl_CurSet.Name = "lbl_CurSet";
            this.lbl_CurSet.Size = new System.Drawing.Size(192, 26);
            this.lbl_CurSet.TabIndex = 1;
            this.lbl_CurSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Report
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // Report sets its width and height in pixels (402 or 1074 by 495), so its layout is not
            // scaled by font: a wider system font would push the bottom row out of the form.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1070, 471);
            this.Controls.Add(this.lv_Overall);
            this.Controls.Add(this.btn_Next);
            this.Controls.Add(this.btn_Prev);
            this.Controls.Add(this.pb_Legend);
            this.Controls.Add(this.m_Chart);
            this.Controls.Add(this.lbl_CurSet);
            this.Controls.Add(this.nm_Level);
            this.Controls.Add(this.cb_ReportProgram);
            this.Controls.Add(this.btn_Generate);
            this.Controls.Add(this.btn_Chart);
            this.Controls.Add(this.lbl_Score);
            this.Controls.Add(this.lbl_Level);
            this.Controls.Add(this.lbl_AveReadSpeed);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_FastReadSpeed);
            this.Controls.Add(this.lbl_TotalTest);
            this.Controls.Add(this.lbl_UserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Report";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  Reports";
            ((System.ComponentModel.ISupportInitialize)(this.m_Chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nm_Level)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Legend)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_TotalTest;
        private System.Windows.Forms.Label lbl_Level;
        private System.Windows.Forms.Label lbl_Score;
        private System.Windows.Forms.Label lbl_UserName;
        private System.Windows.Forms.ListView lv_Overall;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label lbl_FastReadSpeed;
        private System.Windows.Forms.Label lbl_AveReadSpeed;
        private AxMSChart20Lib.AxMSChart m_Chart;
        private System.Windows.Forms.Button btn_Chart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_ReportProgram;
        private System.Windows.Forms.Button btn_Generate;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.NumericUpDown nm_Level;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pb_Legend;
        private System.Windows.Forms.Button btn_Prev;
        private System.Windows.Forms.Button btn_Next;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbl_CurSet;
        private System.Windows.Forms.ImageList imageList1;
    }
}
