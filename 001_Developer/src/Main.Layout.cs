/*
 * Builds the Developer window as a docked TabControl with Package, PV, SV, SPD and RT pages.
 * Static factory helpers create each control at fixed pixel coordinates, add it to its page and
 * attach the handler passed in. Every field is assigned once in InitializeComponent, so none may
 * be used before it runs. Each page's Load button starts enabled, while its other buttons and its
 * combo boxes start disabled; the SV font list is the one combo box switched on at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Developer
{
    public partial class Main : Form
    {
        private TabControl tabControl;
        private OpenFileDialog openFileDialog;
        private FolderBrowserDialog folderBrowserDialog;

        private Button btn_PKG_Load, btn_PKG_Save, btn_PACKAGE_Add, btn_PACKAGE_Edit, btn_PACKAGE_Remove;
        private Label lbl_PKG_Filename;
        private ListView lv_PACKAGE_Content;
        private ComboBox cb_PACKAGE_Module, cb_PACKAGE_Level;

        private Button btn_PV_Load, btn_PV_LevelUp, btn_PV_LevelDown, btn_PV_Save, btn_PV_SBS_Add, btn_PV_SBS_Remove, btn_PV_WBW_Remove;
        private Label lbl_PV_FolderPath;
        private ComboBox cb_PV_Level;
        private TextBox tb_PV_SBS_AppearTime, tb_PV_SBS_PassScore, tb_PV_SBS_WordCount, tb_PV_SBS_Margin, tb_PV_SBS_NewPassageName, tb_PV_SBS_PsgContent;
        private TextBox tb_PV_WBW_AppearTime, tb_PV_WBW_PassScore, tb_PV_WBW_FocalDistanceFrom, tb_PV_WBW_FocalDistanceTo;
        private ListBox lbox_PV_SBS_Passage;
        private DataGridView dgrid_PV_SBS_QAList, dgrid_PV_WBW_Sentence;

        private Button btn_SV_Load, btn_SV_LevelUp, btn_SV_LevelDown, btn_SV_Save, btn_SV_QA_Remove, btn_SV_SYM_Add, btn_SV_SYM_Update, btn_SV_SYM_Remove;
        private Label lbl_SV_FolderPath;
        private ComboBox cb_SV_Level, cb_SV_SYM_Font;
        private TextBox tb_SV_QA_AppearTime, tb_SV_QA_PassScore, tb_SV_QA_QuestionCount;
        private TextBox tb_SV_SYM_AppearTime, tb_SV_SYM_PassScore, tb_SV_SYM_Count, tb_SV_SYM_CorrentCount, tb_SV_SYM_WrongCount, tb_SV_SYM_SymbolSet;
        private DataGridView dgrid_SV_QA;
        private ListView lv_SVSYM_Symbols;

        private Button btn_SPD_Load, btn_SPD_LevelUp, btn_SPD_LevelDown, btn_SPD_Save, btn_SPD_Add, btn_SPD_Remove;
        private Label lbl_SPD_FolderPath;
        private ComboBox cb_SPD_Level;
        private TextBox tb_SPD_HighlightWord, tb_SPD_HighlightTime, tb_SPD_HighlightSpeed, tb_SPD_Margin, tb_SPD_HighlightWidth, tb_SPD_QuestionCount;
        private TextBox tb_SPD_NewFileName, tb_SPD_PassageContent;
        private ListBox lbox_SPD_PassageList;
        private DataGridView dgrid_SPDRD_QAList;

        private Button btn_RT_Load, btn_RT_LevelUp, btn_RT_LevelDown, btn_RT_Save, btn_RT_Add, btn_RT_Remove;
        private Label lbl_RT_FolderPath;
        private ComboBox cb_RT_Level;
        private TextBox tb_RT_QuestionCount, tb_RT_NewFileName, tb_RT_PassageContent;
        private ListBox lbox_RT_PassageList;
        private DataGridView dgrid_RT_QAList;

        /// <summary>
        /// All five pages are added first and filled afterwards, at absolute positions in a 1040 by
        /// 700 client area. PV, SPD and RT share one column plan: the list at x 10 from y 110, with
        /// the name box and Add/Remove under it, then the passage text at x 220 from y 110 and a
        /// grid at x 220 from y 235.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog = new OpenFileDialog { Filter = "Package file (*.xml)|*.xml" };
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.tabControl = new TabControl { Dock = DockStyle.Fill };
            TabPage tp_Package = new TabPage("Package");
            TabPage tp_PV = new TabPage("PV");
            TabPage tp_SV = new TabPage("SV");
            TabPage tp_SPD = new TabPage("SPD");
            TabPage tp_RT = new TabPage("RT");
            this.tabControl.TabPages.AddRange(new TabPage[] { tp_Package, tp_PV, tp_SV, tp_SPD, tp_RT });

            // Package
            this.btn_PKG_Load = NewButton(tp_Package, "Load", 10, 10, true, this.btn_PKG_Load_Click);
            this.lbl_PKG_Filename = NewLabel(tp_Package, "", 100, 15);
            this.lv_PACKAGE_Content = NewListView(tp_Package, 10, 45, 420, 560, "Module", "Level");
            this.lv_PACKAGE_Content.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.lv_PACKAGE_Content_ItemSelectionChanged);
            NewLabel(tp_Package, "Module", 450, 45);
            this.cb_PACKAGE_Module = NewComboBox(tp_Package, 450, 65, 200, null);
            this.cb_PACKAGE_Module.Items.AddRange(new object[] { "PV - WBW", "PV - SBS", "SV - QA", "SV - SYMBOL", "SPDRD - HIGHLIGHT", "SPDRD - MARGIN", "READING TEST" });
            NewLabel(tp_Package, "Level", 450, 100);
            this.cb_PACKAGE_Level = NewComboBox(tp_Package, 450, 120, 200, null);
            this.btn_PACKAGE_Add = NewButton(tp_Package, "Add", 450, 160, false, this.btn_PACKAGE_Add_Click);
            this.btn_PACKAGE_Edit = NewButton(tp_Package, "Edit", 450, 195, false, this.btn_PACKAGE_Edit_Click);
            this.btn_PACKAGE_Remove = NewButton(tp_Package, "Remove", 450, 230, false, this.btn_PACKAGE_Remove_Click);
            this.btn_PKG_Save = NewButton(tp_Package, "Save", 450, 280, false, this.btn_PKG_Save_Click);

            // PV: SBS above, WBW below
            this.btn_PV_Load = NewButton(tp_PV, "Load", 10, 10, true, this.btn_PV_Load_Click);
            this.lbl_PV_FolderPath = NewLabel(tp_PV, "", 100, 15);
            this.cb_PV_Level = NewComboBox(tp_PV, 60, 42, 60, this.cb_PV_Level_SelectedIndexChanged);
            this.btn_PV_LevelUp = NewButton(tp_PV, "Up", 130, 40, false, this.btn_PV_LevelUp_Click);
            this.btn_PV_LevelDown = NewButton(tp_PV, "Down", 210, 40, false, this.btn_PV_LevelDown_Click);
            this.btn_PV_Save = NewButton(tp_PV, "Save", 300, 40, false, this.btn_PV_Save_Click);
            NewLabel(tp_PV, "Level", 10, 45);
            this.tb_PV_SBS_AppearTime = NewParameter(tp_PV, "SBS Speed", 10, 80);
            this.tb_PV_SBS_PassScore = NewParameter(tp_PV, "Pass Score", 180, 80);
            this.tb_PV_SBS_WordCount = NewParameter(tp_PV, "Word Count", 350, 80);
            this.tb_PV_SBS_Margin = NewParameter(tp_PV, "Margin", 520, 80);
            this.lbox_PV_SBS_Passage = NewListBox(tp_PV, 110, this.lbox_PV_SBS_Passage_SelectedIndexChanged);
            this.tb_PV_SBS_NewPassageName = NewTextBox(tp_PV, 10, 315, 200);
            this.btn_PV_SBS_Add = NewButton(tp_PV, "Add", 10, 345, false, this.btn_PV_SBS_Add_Click);
            this.btn_PV_SBS_Remove = NewButton(tp_PV, "Remove", 100, 345, false, this.btn_PV_SBS_Remove_Click);
            this.tb_PV_SBS_PsgContent = NewPassageText(tp_PV, 110);
            this.dgrid_PV_SBS_QAList = NewGrid(tp_PV, 220, 235, 770, 140);
            this.tb_PV_WBW_AppearTime = NewParameter(tp_PV, "WBW Appear Time", 10, 395);
            this.tb_PV_WBW_PassScore = NewParameter(tp_PV, "Pass Score", 180, 395);
            this.tb_PV_WBW_FocalDistanceFrom = NewParameter(tp_PV, "Distance From", 350, 395);
            this.tb_PV_WBW_FocalDistanceTo = NewParameter(tp_PV, "Distance To", 520, 395);
            this.dgrid_PV_WBW_Sentence = NewGrid(tp_PV, 10, 425, 980, 200);
            this.btn_PV_WBW_Remove = NewButton(tp_PV, "Remove", 10, 630, false, this.btn_PV_WBW_Remove_Click);

            // SV: QA above, symbols below
            this.btn_SV_Load = NewButton(tp_SV, "Load", 10, 10, true, this.btn_SV_Load_Click);
            this.lbl_SV_FolderPath = NewLabel(tp_SV, "", 100, 15);
            this.cb_SV_Level = NewComboBox(tp_SV, 60, 42, 60, this.cb_SV_Level_SelectedIndexChanged);
            this.btn_SV_LevelUp = NewButton(tp_SV, "Up", 130, 40, false, this.btn_SV_LevelUp_Click);
            this.btn_SV_LevelDown = NewButton(tp_SV, "Down", 210, 40, false, this.btn_SV_LevelDown_Click);
            this.btn_SV_Save = NewButton(tp_SV, "Save", 300, 40, false, this.btn_SV_Save_Click);
            NewLabel(tp_SV, "Level", 10, 45);
            this.tb_SV_QA_AppearTime = NewParameter(tp_SV, "QA Appear Time", 10, 80);
            this.tb_SV_QA_PassScore = NewParameter(tp_SV, "Pass Score", 180, 80);
            this.tb_SV_QA_QuestionCount = NewParameter(tp_SV, "Question Count", 350, 80);
            this.dgrid_SV_QA = NewGrid(tp_SV, 10, 110, 980, 250);
            this.btn_SV_QA_Remove = NewButton(tp_SV, "Remove", 10, 365, false, this.btn_SV_QA_Remove_Click);
            this.tb_SV_SYM_AppearTime = NewParameter(tp_SV, "SYM Appear Time", 10, 400);
            this.tb_SV_SYM_PassScore = NewParameter(tp_SV, "Pass Score", 180, 400);
            this.tb_SV_SYM_Count = NewParameter(tp_SV, "Symbol Count", 350, 400);
            this.tb_SV_SYM_CorrentCount = NewParameter(tp_SV, "Correct Count", 520, 400);
            this.tb_SV_SYM_WrongCount = NewParameter(tp_SV, "Wrong Count", 690, 400);
            this.lv_SVSYM_Symbols = NewListView(tp_SV, 10, 430, 500, 200, "Font", "Symbols");
            this.lv_SVSYM_Symbols.SelectedIndexChanged += new EventHandler(this.lv_SVSYM_Symbols_SelectedIndexChanged);
            this.cb_SV_SYM_Font = NewComboBox(tp_SV, 520, 430, 200, this.cb_SV_SYM_Font_SelectedIndexChanged);
            this.cb_SV_SYM_Font.Enabled = true;
            this.tb_SV_SYM_SymbolSet = NewTextBox(tp_SV, 520, 460, 470);
            this.btn_SV_SYM_Add = NewButton(tp_SV, "Add", 520, 495, false, this.btn_SV_SYM_Add_Click);
            this.btn_SV_SYM_Update = NewButton(tp_SV, "Update", 610, 495, false, this.btn_SV_SYM_Update_Click);
            this.btn_SV_SYM_Remove = NewButton(tp_SV, "Remove", 700, 495, false, this.btn_SV_SYM_Remove_Click);

            // SPD
            this.btn_SPD_Load = NewButton(tp_SPD, "Load", 10, 10, true, this.btn_SPD_Load_Click);
            this.lbl_SPD_FolderPath = NewLabel(tp_SPD, "", 100, 15);
            this.cb_SPD_Level = NewComboBox(tp_SPD, 60, 42, 60, this.cb_SPD_Level_SelectedIndexChanged);
            this.btn_SPD_LevelUp = NewButton(tp_SPD, "Up", 130, 40, false, this.btn_SPD_LevelUp_Click);
            this.btn_SPD_LevelDown = NewButton(tp_SPD, "Down", 210, 40, false, this.btn_SPD_LevelDown_Click);
            this.btn_SPD_Save = NewButton(tp_SPD, "Save", 300, 40, false, this.btn_SPD_Save_Click);
            NewLabel(tp_SPD, "Level", 10, 45);
            this.tb_SPD_HighlightWord = NewParameter(tp_SPD, "Highlight Word", 10, 80);
            this.tb_SPD_HighlightTime = NewParameter(tp_SPD, "Highlight Time", 180, 80);
            this.tb_SPD_HighlightSpeed = NewParameter(tp_SPD, "Highlight Speed", 350, 80);
            this.tb_SPD_Margin = NewParameter(tp_SPD, "Margin", 520, 80);
            this.tb_SPD_HighlightWidth = NewParameter(tp_SPD, "Highlight Width", 690, 80);
            this.tb_SPD_QuestionCount = NewParameter(tp_SPD, "Question Count", 860, 80);
            this.lbox_SPD_PassageList = NewListBox(tp_SPD, 110, this.lbox_SPD_PassageList_SelectedIndexChanged);
            this.tb_SPD_NewFileName = NewTextBox(tp_SPD, 10, 315, 200);
            this.btn_SPD_Add = NewButton(tp_SPD, "Add", 10, 345, false, this.btn_SPD_Add_Click);
            this.btn_SPD_Remove = NewButton(tp_SPD, "Remove", 100, 345, false, this.btn_SPD_Remove_Click);
            this.tb_SPD_PassageContent = NewPassageText(tp_SPD, 110);
            this.dgrid_SPDRD_QAList = NewGrid(tp_SPD, 220, 235, 770, 390);

            // RT
            this.btn_RT_Load = NewButton(tp_RT, "Load", 10, 10, true, this.btn_RT_Load_Click);
            this.lbl_RT_FolderPath = NewLabel(tp_RT, "", 100, 15);
            this.cb_RT_Level = NewComboBox(tp_RT, 60, 42, 60, this.cb_RT_Level_SelectedIndexChanged);
            this.btn_RT_LevelUp = NewButton(tp_RT, "Up", 130, 40, false, this.btn_RT_LevelUp_Click);
            this.btn_RT_LevelDown = NewButton(tp_RT, "Down", 210, 40, false, this.btn_RT_LevelDown_Click);
            this.btn_RT_Save = NewButton(tp_RT, "Save", 300, 40, false, this.btn_RT_Save_Click);
            NewLabel(tp_RT, "Level", 10, 45);
            this.tb_RT_QuestionCount = NewParameter(tp_RT, "Question Count", 10, 80);
            this.lbox_RT_PassageList = NewListBox(tp_RT, 110, this.lbox_RT_PassageList_SelectedIndexChanged);
            this.tb_RT_NewFileName = NewTextBox(tp_RT, 10, 315, 200);
            this.btn_RT_Add = NewButton(tp_RT, "Add", 10, 345, false, this.btn_RT_Add_Click);
            this.btn_RT_Remove = NewButton(tp_RT, "Remove", 100, 345, false, this.btn_RT_Remove_Click);
            this.tb_RT_PassageContent = NewPassageText(tp_RT, 110);
            this.dgrid_RT_QAList = NewGrid(tp_RT, 220, 235, 770, 390);

            this.ClientSize = new Size(1040, 700);
            this.Controls.Add(this.tabControl);
            this.Text = "Developer Module";
        }

        private static Label NewLabel(TabPage page, string text, int x, int y)
        {
            // AutoSize makes the width follow the text, so labels created empty grow when text is
            // set on them later.
            Label label = new Label { Text = text, Location = new Point(x, y), AutoSize = true };
            page.Controls.Add(label);
            return label;
        }

        private static Button NewButton(TabPage page, string text, int x, int y, bool enabled, EventHandler click)
        {
            // Every button is 80 wide. Callers space neighbours 90 apart on a row (Add at 10,
            // Remove at 100) or 35 apart in a column (Package buttons at 160, 195, 230).
            Button button = new Button { Text = text, Location = new Point(x, y), Width = 80, Enabled = enabled };
            button.Click += click;
            page.Controls.Add(button);
            return button;
        }

        private static TextBox NewTextBox(TabPage page, int x, int y, int width)
        {
            TextBox textBox = new TextBox { Location = new Point(x, y), Width = width };
            page.Controls.Add(textBox);
            return textBox;
        }

        // A caption with its value box to the right of it
        private static TextBox NewParameter(TabPage page, string caption, int x, int y)
        {
            // The caption sits 3 px lower than its box. Callers step parameters 170 apart, and the
            // box starts at x + 115 and is 50 wide, so it ends 5 px before the next caption: at x
            // 10 the box spans 125 to 175, and the next caption begins at 180.
            NewLabel(page, caption, x, y + 3);
            return NewTextBox(page, x + 115, y, 50);
        }

        private static TextBox NewPassageText(TabPage page, int y)
        {
            // This box is fixed at x 220 and is 770 by 120. Placed at y 110 it ends at 230, just
            // above the grids at y 235.
            TextBox textBox = new TextBox { Location = new Point(220, y), Size = new Size(770, 120), Multiline = true, ScrollBars = ScrollBars.Vertical };
            page.Controls.Add(textBox);
            return textBox;
        }

        private static ComboBox NewComboBox(TabPage page, int x, int y, int width, EventHandler changed)
        {
            // DropDownList allows only listed items, never typed text. Every combo box starts
            // disabled, and a null handler leaves it without one, as on the Package page.
            ComboBox comboBox = new ComboBox { Location = new Point(x, y), Width = width, DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false };
            if (changed != null) comboBox.SelectedIndexChanged += changed;
            page.Controls.Add(comboBox);
            return comboBox;
        }

        private static ListBox NewListBox(TabPage page, int y, EventHandler changed)
        {
            // The list is always at x 10 and 200 square. From y 110 it reaches 310, just above the
            // name box at y 315.
            ListBox listBox = new ListBox { Location = new Point(10, y), Size = new Size(200, 200) };
            listBox.SelectedIndexChanged += changed;
            page.Controls.Add(listBox);
            return listBox;
        }

        private static ListView NewListView(TabPage page, int x, int y, int width, int height, string column1, string column2)
        {
            // HideSelection off keeps the single selected row highlighted while focus is in the
            // controls beside the list.
            ListView listView = new ListView { Location = new Point(x, y), Size = new Size(width, height), View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
            listView.Columns.Add(column1, 150);
            // The second column takes the rest of the width less 10 px: the 420-wide Package list
            // gives 260, and the 500-wide symbol list gives 340.
            listView.Columns.Add(column2, width - 160);
            page.Controls.Add(listView);
            return listView;
        }

        // Editable, with the trailing new row, and whole rows selected
        private static DataGridView NewGrid(TabPage page, int x, int y, int width, int height)
        {
            // No columns are defined here, so the grid shows none until columns are added or a
            // data source is bound.
            DataGridView grid = new DataGridView { Location = new Point(x, y), Size = new Size(width, height), SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            page.Controls.Add(grid);
            return grid;
        }
    }
}
