namespace CallaNo
{
    partial class PV
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PV));
            this.lbl_ModuleType = new System.Windows.Forms.Label();
            this.lbl_FocalPoint = new System.Windows.Forms.Label();
            this.lbl_Word = new System.Windows.Forms.Label();
            this.lbl_Sentence1 = new System.Windows.Forms.Label();
            this.lbl_Sentence2 = new System.Windows.Forms.Label();
            this.lbl_CountDown = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbl_InfoLevel = new System.Windows.Forms.Label();
            this.lbl_Continue = new System.Windows.Forms.Label();
            this.lbl_Retry = new System.Windows.Forms.Label();
            this.lbl_InfoScore = new System.Windows.Forms.Label();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.rb_Answer1 = new System.Windows.Forms.RadioButton();
            this.lbl_SelectAnswer = new System.Windows.Forms.Label();
            this.lbl_Explanation = new System.Windows.Forms.Label();
            this.rb_Answer2 = new System.Windows.Forms.RadioButton();
            this.rb_Answer3 = new System.Windows.Forms.RadioButton();
            this.rb_Answer4 = new System.Windows.Forms.RadioButton();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.lbl_Question = new System.Windows.Forms.Label();
            this.lbl_SV_Question = new System.Windows.Forms.Label();
            this.lbl_SubModuleType = new System.Windows.Forms.Label();
            this.cb_AutoAdvance = new System.Windows.Forms.CheckBox();
            this.lv_SV = new System.Windows.Forms.ListView();
            this.tb_SPDRD = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_ProgramIndex = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_Select = new System.Windows.Forms.Button();
            this.btn_Deselect = new System.Windows.Forms.Button();
            this.lv_SV_Correct = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lbl_SV_Backgound1 = new System.Windows.Forms.Label();
            this.lbl_SV_Backgound2 = new System.Windows.Forms.Label();
            this.gbtn_Report = new GraphicControls.GraphicButton();
            this.gbtn_Retry = new GraphicControls.GraphicButton();
            this.gbtn_Continue = new GraphicControls.GraphicButton();
            this.label3 = new System.Windows.Forms.Label();
            this.gbtn_Help = new GraphicControls.GraphicButton();
            this.lbl_RightMargin = new System.Windows.Forms.Label();
            this.lbl_LeftMargin = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_ModuleType
            // 
            this.lbl_ModuleType.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ModuleType.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ModuleType.ForeColor = System.Drawing.Color.AliceBlue;
            this.lbl_ModuleType.Location = new System.Drawing.Point(90, 12);
            this.lbl_ModuleType.Name = "lbl_ModuleType";
            this.lbl_ModuleType.Size = new System.Drawing.Size(182, 19);
            this.lbl_ModuleType.TabIndex = 0;
            this.lbl_ModuleType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_FocalPoint
            // 
            this.lbl_FocalPoint.AutoSize = true;
            this.lbl_FocalPoint.BackColor = System.Drawing.Color.Transparent;
            this.lbl_FocalPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_FocalPoint.ForeColor = System.Drawing.Color.Red;
            this.lbl_FocalPoint.Location = new System.Drawing.Point(383, 300);
            this.lbl_FocalPoint.Name = "lbl_FocalPoint";
            this.lbl_FocalPoint.Size = new System.Drawing.Size(25, 25);
            this.lbl_FocalPoint.TabIndex = 1;
            this.lbl_FocalPoint.Text = "+";
            // 
            // lbl_Word
            // 
            this.lbl_Word.AutoSize = true;
            this.lbl_Word.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Word.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Word.Location = new System.Drawing.Point(450, 240);
            this.lbl_Word.Name = "lbl_Word";
            this.lbl_Word.Size = new System.Drawing.Size(0, 19);
            this.lbl_Word.TabIndex = 3;
            // 
            // lbl_Sentence1
            // 
            this.lbl_Sentence1.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Sentence1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Sentence1.Location = new System.Drawing.Point(51, 277);
            this.lbl_Sentence1.Name = "lbl_Sentence1";
            this.lbl_Sentence1.Size = new System.Drawing.Size(0, 19);
            this.lbl_Sentence1.TabIndex = 3;
            this.lbl_Sentence1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_Sentence2
            // 
            this.lbl_Sentence2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Sentence2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Sentence2.Location = new System.Drawing.Point(38, 312);
            this.lbl_Sentence2.Name = "lbl_Sentence2";
            this.lbl_Sentence2.Size = new System.Drawing.Size(0, 19);
            this.lbl_Sentence2.TabIndex = 3;
            // 
            // lbl_CountDown
            // 
            this.lbl_CountDown.AutoSize = true;
            this.lbl_CountDown.BackColor = System.Drawing.Color.Transparent;
            this.lbl_CountDown.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CountDown.ForeColor = System.Drawing.Color.Red;
            this.lbl_CountDown.Location = new System.Drawing.Point(12, 23);
            this.lbl_CountDown.Name = "lbl_CountDown";
            this.lbl_CountDown.Size = new System.Drawing.Size(41, 44);
            this.lbl_CountDown.TabIndex = 3;
            this.lbl_CountDown.Text = "3";
            this.lbl_CountDown.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbl_InfoLevel
            // 
            this.lbl_InfoLevel.AutoSize = true;
            this.lbl_InfoLevel.BackColor = System.Drawing.Color.Transparent;
            this.lbl_InfoLevel.Font = new System.Drawing.Font("Times New Roman", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_InfoLevel.ForeColor = System.Drawing.Color.White;
            this.lbl_InfoLevel.Location = new System.Drawing.Point(242, 542);
            this.lbl_InfoLevel.Name = "lbl_InfoLevel";
            this.lbl_InfoLevel.Size = new System.Drawing.Size(26, 36);
            this.lbl_InfoLevel.TabIndex = 3;
            this.lbl_InfoLevel.Text = "-";
            this.lbl_InfoLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Continue
            // 
            this.lbl_Continue.AutoSize = true;
            this.lbl_Continue.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Continue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Continue.ForeColor = System.Drawing.Color.White;
            this.lbl_Continue.Location = new System.Drawing.Point(743, 588);
            this.lbl_Continue.Name = "lbl_Continue";
            this.lbl_Continue.Size = new System.Drawing.Size(49, 14);
            this.lbl_Continue.TabIndex = 3;
            this.lbl_Continue.Text = "Continue";
            // 
            // lbl_Retry
            // 
            this.lbl_Retry.AutoSize = true;
            this.lbl_Retry.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Retry.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Retry.ForeColor = System.Drawing.Color.White;
            this.lbl_Retry.Location = new System.Drawing.Point(696, 588);
            this.lbl_Retry.Name = "lbl_Retry";
            this.lbl_Retry.Size = new System.Drawing.Size(33, 14);
            this.lbl_Retry.TabIndex = 3;
            this.lbl_Retry.Text = "Retry";
            // 
            // lbl_InfoScore
            // 
            this.lbl_InfoScore.AutoSize = true;
            this.lbl_InfoScore.BackColor = System.Drawing.Color.Transparent;
            this.lbl_InfoScore.Font = new System.Drawing.Font("Times New Roman", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_InfoScore.ForeColor = System.Drawing.Color.White;
            this.lbl_InfoScore.Location = new System.Drawing.Point(379, 542);
            this.lbl_InfoScore.Name = "lbl_InfoScore";
            this.lbl_InfoScore.Size = new System.Drawing.Size(26, 36);
            this.lbl_InfoScore.TabIndex = 3;
            this.lbl_InfoScore.Text = "-";
            this.lbl_InfoScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.AutoSize = true;
            this.lbl_UserName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_UserName.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_UserName.ForeColor = System.Drawing.Color.White;
            this.lbl_UserName.Location = new System.Drawing.Point(11, 552);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(23, 31);
            this.lbl_UserName.TabIndex = 3;
            this.lbl_UserName.Text = "-";
            // 
            // rb_Answer1
            // 
            this.rb_Answer1.BackColor = System.Drawing.Color.Transparent;
            this.rb_Answer1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_Answer1.Location = new System.Drawing.Point(112, 182);
            this.rb_Answer1.Name = "rb_Answer1";
            this.rb_Answer1.Size = new System.Drawing.Size(648, 73);
            this.rb_Answer1.TabIndex = 7;
            this.rb_Answer1.TabStop = true;
            this.rb_Answer1.UseVisualStyleBackColor = false;
            this.rb_Answer1.Visible = false;
            // 
            // lbl_SelectAnswer
            // 
            this.lbl_SelectAnswer.AutoSize = true;
            this.lbl_SelectAnswer.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SelectAnswer.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SelectAnswer.Location = new System.Drawing.Point(271, 31);
            this.lbl_SelectAnswer.Name = "lbl_SelectAnswer";
            this.lbl_SelectAnswer.Size = new System.Drawing.Size(0, 19);
            this.lbl_SelectAnswer.TabIndex = 3;
            this.lbl_SelectAnswer.Visible = false;
            // 
            // lbl_Explanation
            // 
            this.lbl_Explanation.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Explanation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Explanation.Location = new System.Drawing.Point(24, 126);
            this.lbl_Explanation.Name = "lbl_Explanation";
            this.lbl_Explanation.Size = new System.Drawing.Size(18, 26);
            this.lbl_Explanation.TabIndex = 3;
            this.lbl_Explanation.Visible = false;
            // 
            // rb_Answer2
            // 
            this.rb_Answer2.BackColor = System.Drawing.Color.Transparent;
            this.rb_Answer2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_Answer2.Location = new System.Drawing.Point(112, 258);
            this.rb_Answer2.Name = "rb_Answer2";
            this.rb_Answer2.Size = new System.Drawing.Size(648, 73);
            this.rb_Answer2.TabIndex = 7;
            this.rb_Answer2.TabStop = true;
            this.rb_Answer2.UseVisualStyleBackColor = false;
            this.rb_Answer2.Visible = false;
            // 
            // rb_Answer3
            // 
            this.rb_Answer3.BackColor = System.Drawing.Color.Transparent;
            this.rb_Answer3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_Answer3.Location = new System.Drawing.Point(112, 334);
            this.rb_Answer3.Name = "rb_Answer3";
            this.rb_Answer3.Size = new System.Drawing.Size(648, 73);
            this.rb_Answer3.TabIndex = 7;
            this.rb_Answer3.TabStop = true;
            this.rb_Answer3.UseVisualStyleBackColor = false;
            this.rb_Answer3.Visible = false;
            // 
            // rb_Answer4
            // 
            this.rb_Answer4.BackColor = System.Drawing.Color.Transparent;
            this.rb_Answer4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_Answer4.Location = new System.Drawing.Point(113, 410);
            this.rb_Answer4.Name = "rb_Answer4";
            this.rb_Answer4.Size = new System.Drawing.Size(648, 73);
            this.rb_Answer4.TabIndex = 7;
            this.rb_Answer4.TabStop = true;
            this.rb_Answer4.UseVisualStyleBackColor = false;
            this.rb_Answer4.Visible = false;
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Interval = 500;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // lbl_Question
            // 
            this.lbl_Question.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Question.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Question.Location = new System.Drawing.Point(116, 88);
            this.lbl_Question.MaximumSize = new System.Drawing.Size(650, 80);
            this.lbl_Question.Name = "lbl_Question";
            this.lbl_Question.Size = new System.Drawing.Size(617, 80);
            this.lbl_Question.TabIndex = 3;
            this.lbl_Question.Text = "\r\n";
            this.lbl_Question.Visible = false;
            // 
            // lbl_SV_Question
            // 
            this.lbl_SV_Question.BackColor = System.Drawing.Color.Azure;
            this.lbl_SV_Question.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SV_Question.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SV_Question.ForeColor = System.Drawing.Color.Black;
            this.lbl_SV_Question.Location = new System.Drawing.Point(27, 174);
            this.lbl_SV_Question.Name = "lbl_SV_Question";
            this.lbl_SV_Question.Padding = new System.Windows.Forms.Padding(30);
            this.lbl_SV_Question.Size = new System.Drawing.Size(24, 21);
            this.lbl_SV_Question.TabIndex = 1;
            this.lbl_SV_Question.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_SV_Question.UseCompatibleTextRendering = true;
            // 
            // lbl_SubModuleType
            // 
            this.lbl_SubModuleType.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SubModuleType.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SubModuleType.ForeColor = System.Drawing.Color.AliceBlue;
            this.lbl_SubModuleType.Location = new System.Drawing.Point(518, 12);
            this.lbl_SubModuleType.Name = "lbl_SubModuleType";
            this.lbl_SubModuleType.Size = new System.Drawing.Size(193, 19);
            this.lbl_SubModuleType.TabIndex = 0;
            this.lbl_SubModuleType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb_AutoAdvance
            // 
            this.cb_AutoAdvance.AutoSize = true;
            this.cb_AutoAdvance.BackColor = System.Drawing.Color.Transparent;
            this.cb_AutoAdvance.Checked = true;
            this.cb_AutoAdvance.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_AutoAdvance.Location = new System.Drawing.Point(683, 515);
            this.cb_AutoAdvance.Name = "cb_AutoAdvance";
            this.cb_AutoAdvance.Size = new System.Drawing.Size(94, 17);
            this.cb_AutoAdvance.TabIndex = 8;
            this.cb_AutoAdvance.Text = "Auto Advance";
            this.cb_AutoAdvance.UseVisualStyleBackColor = false;
            // 
            // lv_SV
            // 
            this.lv_SV.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lv_SV.AutoArrange = false;
            this.lv_SV.BackColor = System.Drawing.Color.Azure;
            this.lv_SV.Font = new System.Drawing.Font("Wingdings", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lv_SV.FullRowSelect = true;
            this.lv_SV.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lv_SV.LabelWrap = false;
            this.lv_SV.Location = new System.Drawing.Point(149, 70);
            this.lv_SV.MultiSelect = false;
            this.lv_SV.Name = "lv_SV";
            this.lv_SV.ShowGroups = false;
            this.lv_SV.Size = new System.Drawing.Size(23, 28);
            this.lv_SV.TabIndex = 11;
            this.lv_SV.TileSize = new System.Drawing.Size(30, 30);
            this.lv_SV.UseCompatibleStateImageBehavior = false;
            this.lv_SV.View = System.Windows.Forms.View.SmallIcon;
            this.lv_SV.Visible = false;
            // 
            // tb_SPDRD
            // 
            this.tb_SPDRD.BackColor = System.Drawing.Color.Azure;
            this.tb_SPDRD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_SPDRD.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_SPDRD.Location = new System.Drawing.Point(68, 70);
            this.tb_SPDRD.Name = "tb_SPDRD";
            this.tb_SPDRD.ReadOnly = true;
            this.tb_SPDRD.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.tb_SPDRD.Size = new System.Drawing.Size(26, 28);
            this.tb_SPDRD.TabIndex = 15;
            this.tb_SPDRD.Text = "";
            this.tb_SPDRD.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.label1.Location = new System.Drawing.Point(235, 581);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Level";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.label2.Location = new System.Drawing.Point(302, 581);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Test #";
            // 
            // lbl_ProgramIndex
            // 
            this.lbl_ProgramIndex.AutoSize = true;
            this.lbl_ProgramIndex.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ProgramIndex.Font = new System.Drawing.Font("Times New Roman", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ProgramIndex.ForeColor = System.Drawing.Color.White;
            this.lbl_ProgramIndex.Location = new System.Drawing.Point(310, 542);
            this.lbl_ProgramIndex.Name = "lbl_ProgramIndex";
            this.lbl_ProgramIndex.Size = new System.Drawing.Size(26, 36);
            this.lbl_ProgramIndex.TabIndex = 3;
            this.lbl_ProgramIndex.Text = "-";
            this.lbl_ProgramIndex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.label4.Location = new System.Drawing.Point(376, 581);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "Score (%)";
            // 
            // btn_Select
            // 
            this.btn_Select.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Select.BackgroundImage")));
            this.btn_Select.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Select.Location = new System.Drawing.Point(472, 224);
            this.btn_Select.Name = "btn_Select";
            this.btn_Select.Size = new System.Drawing.Size(41, 41);
            this.btn_Select.TabIndex = 17;
            this.btn_Select.UseVisualStyleBackColor = true;
            this.btn_Select.Visible = false;
            this.btn_Select.Click += new System.EventHandler(this.btn_Select_Click);
            // 
            // btn_Deselect
            // 
            this.btn_Deselect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Deselect.BackgroundImage")));
            this.btn_Deselect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Deselect.Location = new System.Drawing.Point(472, 280);
            this.btn_Deselect.Name = "btn_Deselect";
            this.btn_Deselect.Size = new System.Drawing.Size(41, 41);
            this.btn_Deselect.TabIndex = 17;
            this.btn_Deselect.UseVisualStyleBackColor = true;
            this.btn_Deselect.Visible = false;
            this.btn_Deselect.Click += new System.EventHandler(this.btn_Deselect_Click);
            // 
            // lv_SV_Correct
            // 
            this.lv_SV_Correct.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lv_SV_Correct.AutoArrange = false;
            this.lv_SV_Correct.BackColor = System.Drawing.Color.Azure;
            this.lv_SV_Correct.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lv_SV_Correct.Font = new System.Drawing.Font("Wingdings", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lv_SV_Correct.FullRowSelect = true;
            this.lv_SV_Correct.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lv_SV_Correct.LabelWrap = false;
            this.lv_SV_Correct.Location = new System.Drawing.Point(752, 109);
            this.lv_SV_Correct.MultiSelect = false;
            this.lv_SV_Correct.Name = "lv_SV_Correct";
            this.lv_SV_Correct.ShowGroups = false;
            this.lv_SV_Correct.Size = new System.Drawing.Size(19, 23);
            this.lv_SV_Correct.TabIndex = 11;
            this.lv_SV_Correct.TileSize = new System.Drawing.Size(30, 30);
            this.lv_SV_Correct.UseCompatibleStateImageBehavior = false;
            this.lv_SV_Correct.View = System.Windows.Forms.View.SmallIcon;
            this.lv_SV_Correct.Visible = false;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Pick all correct answers";
            this.columnHeader2.Width = 200;
            // 
            // lbl_SV_Backgound1
            // 
            this.lbl_SV_Backgound1.BackColor = System.Drawing.SystemColors.Desktop;
            this.lbl_SV_Backgound1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SV_Backgound1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lbl_SV_Backgound1.Location = new System.Drawing.Point(27, 336);
            this.lbl_SV_Backgound1.Name = "lbl_SV_Backgound1";
            this.lbl_SV_Backgound1.Size = new System.Drawing.Size(24, 26);
            this.lbl_SV_Backgound1.TabIndex = 18;
            this.lbl_SV_Backgound1.Visible = false;
            // 
            // lbl_SV_Backgound2
            // 
            this.lbl_SV_Backgound2.BackColor = System.Drawing.Color.Green;
            this.lbl_SV_Backgound2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_SV_Backgound2.ForeColor = System.Drawing.SystemColors.Desktop;
            this.lbl_SV_Backgound2.Location = new System.Drawing.Point(27, 377);
            this.lbl_SV_Backgound2.Name = "lbl_SV_Backgound2";
            this.lbl_SV_Backgound2.Size = new System.Drawing.Size(24, 26);
            this.lbl_SV_Backgound2.TabIndex = 18;
            this.lbl_SV_Backgound2.Visible = false;
            // 
            // gbtn_Report
            // 
            this.gbtn_Report.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbtn_Report.FlatAppearance.BorderSize = 0;
            this.gbtn_Report.Location = new System.Drawing.Point(589, 541);
            this.gbtn_Report.Name = "gbtn_Report";
            this.gbtn_Report.NormalImage = ((System.Drawing.Image)(resources.GetObject("gbtn_Report.NormalImage")));
            this.gbtn_Report.OverImage = ((System.Drawing.Image)(resources.GetObject("gbtn_Report.OverImage")));
            this.gbtn_Report.PressedImage = ((System.Drawing.Image)(resources.GetObject("gbtn_Report.PressedImage")));
            this.gbtn_Report.Size = new System.Drawing.Size(51, 50);
            this.gbtn_Report.TabIndex = 19;
            this.gbtn_Report.UseVisualStyleBackColor = true;
            this.gbtn_Report.Click += new System.EventHandler(this.gbtn_Report_Click);
            // 
            // gbtn_Retry
            // 
            this.gbtn_Retry.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbtn_Retry.FlatAppearance.BorderSize = 0;
            this.gbtn_Retry.Location = new System.Drawing.Point(683, 541);
            this.gbtn_Retry.Name = "gbtn_Retry";
            this.gbtn_Retry.NormalImage = ((System.Drawing.Image)(resources.GetObject("gbtn_Retry.NormalImage")));
            this.gbtn_Retry.OverImage = ((System.Drawing.Image)(resources.GetObject("gbtn_Retry.OverImage")));
            this.gbtn_Retry.PressedImage = ((System.Drawing.Image)(resources.GetObject("gbtn_Retry.PressedImage")));
            this.gbtn_Retry.Size = new System.Drawing.Size(51, 50);
            this.gbtn_Retry.TabIndex = 19;
            this.gbtn_Retry.UseVisualStyleBackColor = true;
            this.gbtn_Retry.Click += new System.EventHandler(this.gbtn_Retry_Click);
            // 
            // gbtn_Continue
            // 
            this.gbtn_Continue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbtn_Continue.FlatAppearance.BorderSize = 0;
            this.gbtn_Continue.Location = new System.Drawing.Point(738, 541);
            this.gbtn_Continue.Name = "gbtn_Continue";
            this.gbtn_Continue.NormalImage = ((System.Drawing.Image)(resources.GetObject("gbtn_Continue.NormalImage")));
            this.gbtn_Continue.OverImage = ((System.Drawing.Image)(resources.GetObject("gbtn_Continue.OverImage")));
            this.gbtn_Continue.PressedImage = ((System.Drawing.Image)(resources.GetObject("gbtn_Continue.PressedImage")));
            this.gbtn_Continue.Size = new System.Drawing.Size(51, 50);
            this.gbtn_Continue.TabIndex = 19;
            this.gbtn_Continue.UseVisualStyleBackColor = true;
            this.gbtn_Continue.Click += new System.EventHandler(this.gbtn_Continue_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(593, 588);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "Reports";
            // 
            // gbtn_Help
            // 
            this.gbtn_Help.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbtn_Help.FlatAppearance.BorderSize = 0;
            this.gbtn_Help.Location = new System.Drawing.Point(768, 2);
            this.gbtn_Help.Name = "gbtn_Help";
            this.gbtn_Help.NormalImage = ((System.Drawing.Image)(resources.GetObject("gbtn_Help.NormalImage")));
            this.gbtn_Help.OverImage = ((System.Drawing.Image)(resources.GetObject("gbtn_Help.OverImage")));
            this.gbtn_Help.PressedImage = ((System.Drawing.Image)(resources.GetObject("gbtn_Help.PressedImage")));
            this.gbtn_Help.Size = new System.Drawing.Size(31, 32);
            this.gbtn_Help.TabIndex = 19;
            this.gbtn_Help.UseVisualStyleBackColor = true;
            this.gbtn_Help.Click += new System.EventHandler(this.gbtn_Help_Click);
            // 
            // lbl_RightMargin
            // 
            this.lbl_RightMargin.BackColor = System.Drawing.Color.Orange;
            this.lbl_RightMargin.Location = new System.Drawing.Point(48, 146);
            this.lbl_RightMargin.Name = "lbl_RightMargin";
            this.lbl_RightMargin.Size = new System.Drawing.Size(10, 6);
            this.lbl_RightMargin.TabIndex = 20;
            this.lbl_RightMargin.Visible = false;
            // 
            // lbl_LeftMargin
            // 
            this.lbl_LeftMargin.BackColor = System.Drawing.Color.Orange;
            this.lbl_LeftMargin.Location = new System.Drawing.Point(48, 128);
            this.lbl_LeftMargin.Name = "lbl_LeftMargin";
            this.lbl_LeftMargin.Size = new System.Drawing.Size(10, 6);
            this.lbl_LeftMargin.TabIndex = 20;
            this.lbl_LeftMargin.Visible = false;
            // 
            // PV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // PV places its lists, labels and answers in pixels (PV.cs), so its layout is not
            // scaled by font: a wider system font would move the controls under them.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(799, 600);
            this.Controls.Add(this.lbl_LeftMargin);
            this.Controls.Add(this.lbl_RightMargin);
            this.Controls.Add(this.gbtn_Help);
            this.Controls.Add(this.gbtn_Continue);
            this.Controls.Add(this.gbtn_Retry);
            this.Controls.Add(this.gbtn_Report);
            this.Controls.Add(this.lv_SV);
            this.Controls.Add(this.lv_SV_Correct);
            this.Controls.Add(this.lbl_SV_Question);
            this.Controls.Add(this.lbl_SV_Backgound2);
            this.Controls.Add(this.btn_Deselect);
            this.Controls.Add(this.btn_Select);
            this.Controls.Add(this.cb_AutoAdvance);
            this.Controls.Add(this.rb_Answer4);
            this.Controls.Add(this.rb_Answer3);
            this.Controls.Add(this.rb_Answer2);
            this.Controls.Add(this.rb_Answer1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbl_Retry);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_ProgramIndex);
            this.Controls.Add(this.lbl_InfoLevel);
            this.Controls.Add(this.lbl_Continue);
            this.Controls.Add(this.lbl_UserName);
            this.Controls.Add(this.lbl_InfoScore);
            this.Controls.Add(this.lbl_Sentence2);
            this.Controls.Add(this.lbl_Question);
            this.Controls.Add(this.lbl_Explanation);
            this.Controls.Add(this.lbl_SelectAnswer);
            this.Controls.Add(this.lbl_Sentence1);
            this.Controls.Add(this.lbl_CountDown);
            this.Controls.Add(this.lbl_Word);
            this.Controls.Add(this.lbl_FocalPoint);
            this.Controls.Add(this.lbl_SubModuleType);
            this.Controls.Add(this.lbl_ModuleType);
            this.Controls.Add(this.tb_SPDRD);
            this.Controls.Add(this.lbl_SV_Backgound1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "PV";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "   Evoreader";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PV_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_ModuleType;
        private System.Windows.Forms.Label lbl_FocalPoint;
        private System.Windows.Forms.Label lbl_Word;
        private System.Windows.Forms.Label lbl_Sentence1;
        private System.Windows.Forms.Label lbl_Sentence2;
        private System.Windows.Forms.Label lbl_CountDown;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbl_InfoLevel;
        private System.Windows.Forms.Label lbl_Continue;
        private System.Windows.Forms.Label lbl_Retry;
        private System.Windows.Forms.Label lbl_InfoScore;
        private System.Windows.Forms.Label lbl_UserName;
        private System.Windows.Forms.RadioButton rb_Answer1;
        private System.Windows.Forms.Label lbl_SelectAnswer;
        private System.Windows.Forms.Label lbl_Explanation;
        private System.Windows.Forms.RadioButton rb_Answer2;
        private System.Windows.Forms.RadioButton rb_Answer3;
        private System.Windows.Forms.RadioButton rb_Answer4;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Label lbl_Question;
        private System.Windows.Forms.Label lbl_SV_Question;
        private System.Windows.Forms.Label lbl_SubModuleType;
        private System.Windows.Forms.CheckBox cb_AutoAdvance;
        private System.Windows.Forms.ListView lv_SV;
        private System.Windows.Forms.RichTextBox tb_SPDRD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_ProgramIndex;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_Select;
        private System.Windows.Forms.Button btn_Deselect;
        private System.Windows.Forms.ListView lv_SV_Correct;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label lbl_SV_Backgound1;
        private System.Windows.Forms.Label lbl_SV_Backgound2;
        private GraphicControls.GraphicButton gbtn_Report;
        private GraphicControls.GraphicButton gbtn_Retry;
        private GraphicControls.GraphicButton gbtn_Continue;
        private System.Windows.Forms.Label label3;
        private GraphicControls.GraphicButton gbtn_Help;
        private System.Windows.Forms.Label lbl_RightMargin;
        private System.Windows.Forms.Label lbl_LeftMargin;
    }
}
