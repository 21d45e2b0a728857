/*
 * Sets up a form for editing four kinds of level-based reading material and a package list, each
 * kept in XML files that helper objects read and write. The constructor fills every level combo
 * box with levels 1 to 40 and builds the grid columns. It then reads the saved folder and file
 * paths from appSettings and, when the expected files exist, points SBS_SPD_RT, PV_WBW, SV_QA,
 * SV_SYM and PackageDesigner at them and enables the matching controls. A combo box's zero-based
 * SelectedIndex plus one is the level number passed to every helper call. The Load handlers repeat
 * the constructor's steps for a chosen path and write that path back to the config file. The Save
 * handlers check the text boxes before pushing anything to the helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Configuration;

namespace Developer
{
    public partial class Main : Form
    {
        private IContainer components = null;
        // =====================================================
        
        public Main()
        {
            // InitializeComponent has to run first, because every control used below is created
            // there.
            InitializeComponent();

            // initialize the common controls
            for (int iLoop = 1; iLoop <= 40; iLoop++)
            {
                // Item i holds the text of level i+1, so index 0 is "1" and index 39 is "40". That
                // is why every caller turns SelectedIndex into a level by adding one, and why
                // level-down stops at index 39.
                cb_PV_Level.Items.Add(iLoop.ToString());
                cb_SV_Level.Items.Add(iLoop.ToString());
                cb_SPD_Level.Items.Add(iLoop.ToString());
                cb_RT_Level.Items.Add(iLoop.ToString());
                // The package level combo uses the same "1".."40" texts, and btn_PACKAGE_Add_Click
                // compares SelectedIndex + 1 with the numeric level stored in each package row.
                cb_PACKAGE_Level.Items.Add(iLoop.ToString());
            }

            cb_SV_SYM_Font.Items.Add("Wingdings");
            cb_SV_SYM_Font.Items.Add("Wingdings 2");
            cb_SV_SYM_Font.Items.Add("Wingdings 3");
            cb_SV_SYM_Font.Items.Add("Arial");
            // Index 0 is selected before SelectedItem is read on the next line, so SelectedItem is
            // not null there.
            cb_SV_SYM_Font.SelectedIndex = 0;
            // The symbol-set box is drawn in the chosen font at 12 points, so the characters typed
            // there show as that font's glyphs.
            tb_SV_SYM_SymbolSet.Font = new Font(cb_SV_SYM_Font.SelectedItem.ToString(), 12, FontStyle.Regular);
            // end initialization

            // just initialize the PV_WBW_Sentence display
            dgrid_PV_WBW_Sentence.ColumnCount = 3;
            // The three WBW columns match the three parts that PV_WBW_ShowLevelContents splits
            // from each sentence line. They also match the three cells that btn_PV_Save_Click
            // joins with "^".
            dgrid_PV_WBW_Sentence.Columns[0].Name = "Sentence";
            dgrid_PV_WBW_Sentence.Columns[0].Width = 300;

            dgrid_PV_WBW_Sentence.Columns[1].Name = "Incorrect Answer 1";
            dgrid_PV_WBW_Sentence.Columns[1].Width = 300;

            dgrid_PV_WBW_Sentence.Columns[2].Name = "Incorrect Answer 2";
            dgrid_PV_WBW_Sentence.Columns[2].Width = 300;

            // The five columns match the five parts that PV_SBS_DisplayPassageQA splits from each
            // question line: the question, the correct answer and three wrong answers.
            dgrid_PV_SBS_QAList.ColumnCount = 5;
            dgrid_PV_SBS_QAList.Columns[0].Name = "Question";
            dgrid_PV_SBS_QAList.Columns[0].Width = 300;

            dgrid_PV_SBS_QAList.Columns[1].Name = "Correct Answer";
            dgrid_PV_SBS_QAList.Columns[1].Width = 300;

            dgrid_PV_SBS_QAList.Columns[2].Name = "Wrong Answer1";
            dgrid_PV_SBS_QAList.Columns[2].Width = 300;

            dgrid_PV_SBS_QAList.Columns[3].Name = "Wrong Answer2";
            dgrid_PV_SBS_QAList.Columns[3].Width = 300;

            dgrid_PV_SBS_QAList.Columns[4].Name = "Wrong Answer3";
            dgrid_PV_SBS_QAList.Columns[4].Width = 300;

            // This grid uses the same five-column layout, and SV_QA_DataGridNoNullCell checks all
            // five cells of each row.
            dgrid_SV_QA.ColumnCount = 5;
            dgrid_SV_QA.Columns[0].Name = "Question";
            dgrid_SV_QA.Columns[0].Width = 300;

            dgrid_SV_QA.Columns[1].Name = "Correct Answer";
            dgrid_SV_QA.Columns[1].Width = 300;

            dgrid_SV_QA.Columns[2].Name = "Wrong Answer1";
            dgrid_SV_QA.Columns[2].Width = 300;

            dgrid_SV_QA.Columns[3].Name = "Wrong Answer2";
            dgrid_SV_QA.Columns[3].Width = 300;

            dgrid_SV_QA.Columns[4].Name = "Wrong Answer3";
            dgrid_SV_QA.Columns[4].Width = 300;

            // for SPD
            dgrid_SPDRD_QAList.ColumnCount = 5;
            // The SPD grid has the same five-column question layout as the PV SBS grid.
            dgrid_SPDRD_QAList.Columns[0].Name = "Question";
            dgrid_SPDRD_QAList.Columns[0].Width = 300;

            dgrid_SPDRD_QAList.Columns[1].Name = "Correct Answer";
            dgrid_SPDRD_QAList.Columns[1].Width = 300;

            dgrid_SPDRD_QAList.Columns[2].Name = "Wrong Answer1";
            dgrid_SPDRD_QAList.Columns[2].Width = 300;

            dgrid_SPDRD_QAList.Columns[3].Name = "Wrong Answer2";
            dgrid_SPDRD_QAList.Columns[3].Width = 300;

            dgrid_SPDRD_QAList.Columns[4].Name = "Wrong Answer3";
            dgrid_SPDRD_QAList.Columns[4].Width = 300;

            // for RT
            dgrid_RT_QAList.ColumnCount = 5;
            // The RT grid has the same five-column question layout as well.
            dgrid_RT_QAList.Columns[0].Name = "Question";
            dgrid_RT_QAList.Columns[0].Width = 300;

            dgrid_RT_QAList.Columns[1].Name = "Correct Answer";
            dgrid_RT_QAList.Columns[1].Width = 300;

            dgrid_RT_QAList.Columns[2].Name = "Wrong Answer1";
            dgrid_RT_QAList.Columns[2].Width = 300;

            dgrid_RT_QAList.Columns[3].Name = "Wrong Answer2";
            dgrid_RT_QAList.Columns[3].Width = 300;

            dgrid_RT_QAList.Columns[4].Name = "Wrong Answer3";
            dgrid_RT_QAList.Columns[4].Width = 300;

            // AppSettings returns null for a key that is missing. File.Exists returns false for
            // null, so a missing key skips this block and leaves the package controls disabled.
            String filename = System.Configuration.ConfigurationManager.AppSettings["PackageFile"];
            if (filename != "" && File.Exists(filename))
            {
                // The list is emptied so that it holds only this file's rows. Both combos are
                // reset to no selection so that no earlier choice carries over.
                PKG_ClearAllDisplays();
                cb_PACKAGE_Module.SelectedIndex = -1;
                cb_PACKAGE_Level.SelectedIndex = -1;
                lbl_PKG_Filename.Text = filename;
                PackageDesigner.SetFilePath(filename);
                // Each entry is read as "module,level": the first part becomes the row text
                // (SubItems[0]) and the second becomes SubItems[1]. An entry without a comma makes
                // words[1] throw IndexOutOfRangeException.
                List<String> contents = PackageDesigner.PKG_GetContents();
                char[] sep = { ',' };
                String[] words;
                foreach (String pair in contents)
                {
                    words = pair.Split(sep);
                    ListViewItem item = new ListViewItem(words[0]);
                    item.SubItems.Add(words[1]);
                    lv_PACKAGE_Content.Items.Add(item);
                }
                btn_PACKAGE_Add.Enabled = true;
                btn_PACKAGE_Edit.Enabled = true;
                btn_PACKAGE_Remove.Enabled = true;
                btn_PKG_Save.Enabled = true;
                cb_PACKAGE_Level.Enabled = true;
                cb_PACKAGE_Module.Enabled = true;
            }

            filename = System.Configuration.ConfigurationManager.AppSettings["PVFile"];
            // Both SBS.xml and WBW.xml must sit in the same folder. The path is built by appending
            // a backslash and the file name.
            if (System.IO.File.Exists(filename + "\\SBS.xml") &&
                System.IO.File.Exists(filename + "\\WBW.xml") &&
                filename != "")
            {
                // PV SBS data goes through the same helper as SPD and RT. The section name
                // "PV_SBS" and the index 0 select it, and every later PV SBS call passes 0 as
                // well.
                SBS_SPD_RT.SetFilePath(filename + "\\SBS.xml", "PV_SBS", 0);
                PV_WBW.SetFilePath(filename + "\\WBW.xml");
                PV_Folder = filename;
                cb_PV_Level.Enabled = true;
                btn_PV_LevelDown.Enabled = true;
                btn_PV_LevelUp.Enabled = true;
                // Index 0 is level 1, which is the level shown by the two calls below.
                cb_PV_Level.SelectedIndex = 0;
                btn_PV_Save.Enabled = true;
                btn_PV_SBS_Add.Enabled = true;
                btn_PV_WBW_Remove.Enabled = true;
                btn_PV_SBS_Remove.Enabled = true;
                // The passage list and the WBW sentence grid are both loaded for the same level.
                // This keeps the two halves of the PV tab in step.
                PV_SBS_ShowLevelContents(cb_PV_Level.SelectedIndex + 1);
                PV_WBW_ShowLevelContents(cb_PV_Level.SelectedIndex + 1);
                lbl_PV_FolderPath.Text = filename;
            }

            filename = System.Configuration.ConfigurationManager.AppSettings["SVFile"];
            if (System.IO.File.Exists(filename + "\\SVQA.xml") &&
                System.IO.File.Exists(filename + "\\SVSYM.xml") && 
                filename != "")
            {
                // SV needs both files. The question helper and the symbol helper each get their
                // own file from the same folder.
                SV_QA.SetFilePath(filename + "\\SVQA.xml");
                SV_SYM.SetFilename(filename + "\\SVSYM.xml");
                SV_Folder = filename;
                btn_SV_LevelDown.Enabled = true;
                btn_SV_LevelUp.Enabled = true;
                cb_SV_Level.Enabled = true;
                cb_SV_Level.SelectedIndex = 0;
                btn_SV_QA_Remove.Enabled = true;
                btn_SV_Save.Enabled = true;
                btn_SV_SYM_Add.Enabled = true;
                btn_SV_SYM_Remove.Enabled = true;
                btn_SV_SYM_Update.Enabled = true;
                // The SV question grid and the symbol list both start at level 1.
                SV_QA_ShowLevelContents(cb_SV_Level.SelectedIndex + 1);
                SV_SYM_ShowLevelContents(cb_SV_Level.SelectedIndex + 1);
                lbl_SV_FolderPath.Text = filename;
            }

            filename = System.Configuration.ConfigurationManager.AppSettings["SPDRDFile"];
            if (System.IO.File.Exists(filename + "\\SPD.xml") && 
                filename != "")
            {
                // SPD uses the shared helper with the section name "SPDRD" and the index 1. The
                // SPD calls pass that index.
                SBS_SPD_RT.SetFilePath(filename + "\\SPD.xml", "SPDRD", 1);
                SPD_Folder = filename;
                btn_SPD_LevelDown.Enabled = true;
                btn_SPD_LevelUp.Enabled = true;
                cb_SPD_Level.Enabled = true;
                cb_SPD_Level.SelectedIndex = 0;
                btn_SPD_Remove.Enabled = true;
                btn_SPD_Add.Enabled = true;
                btn_SPD_Save.Enabled = true;
                SPD_ShowLevelContents(cb_SPD_Level.SelectedIndex + 1);
                lbl_SPD_FolderPath.Text = SPD_Folder;
            }

            filename = System.Configuration.ConfigurationManager.AppSettings["RTFile"];
            // Only RT.xml is checked here. The folder path is stored before SetFilePath is
            // called.
            if (System.IO.File.Exists(filename + "\\RT.xml"))
            {
                RT_Folder = filename;
                // RT uses the shared helper with the section name "RT" and the index 2.
                SBS_SPD_RT.SetFilePath(filename + "\\RT.xml", "RT", 2);
                btn_RT_LevelDown.Enabled = true;
                btn_RT_LevelUp.Enabled = true;
                cb_RT_Level.Enabled = true;
                cb_RT_Level.SelectedIndex = 0;
                btn_RT_Remove.Enabled = true;
                btn_RT_Add.Enabled = true;
                btn_RT_Save.Enabled = true;
                RT_ShowLevelContents(cb_RT_Level.SelectedIndex + 1);
                lbl_RT_FolderPath.Text = RT_Folder;
            }

        }

        /// <summary>
        /// The grid is cleared first, so a passage with no questions shows an empty grid. Each line
        /// from the helper is split by chrSeparators into at least five parts. A line with fewer
        /// parts throws IndexOutOfRangeException at words[4].
        /// </summary>
        private void PV_SBS_DisplayPassageQA(String filename) // Fill dgrid_PV_SBS_QAList with questions, answers, etc
        {
            dgrid_PV_SBS_QAList.Rows.Clear();
            List<String> qalist = SBS_SPD_RT.DisplayPassageQA(filename, cb_PV_Level.SelectedIndex + 1, 0);
            String[] words;

            foreach (String one in qalist)
            {
                words = one.Split(chrSeparators);
                dgrid_PV_SBS_QAList.Rows.Add(words[0], words[1], words[2], words[3], words[4]);
            }
        }

        private void PV_SBS_DisplayPassageContents(String filename) // fill tb_PV_SBS_PsgContent with passage 
        {

            // The passage text is fetched for the passage name at the current level, using section
            // index 0.
            tb_PV_SBS_PsgContent.Text = SBS_SPD_RT.DisplayPassageContents(filename, cb_PV_Level.SelectedIndex + 1, 0);

        }
        private void PV_SBS_ShowLevelContents(int level)
        {
            // The passage text and the question grid belong to a passage of the previous level, so
            // they are emptied along with the list.
            lbox_PV_SBS_Passage.Items.Clear();
            tb_PV_SBS_PsgContent.Text = "";
            dgrid_PV_SBS_QAList.Rows.Clear();
            List<String> contents = SBS_SPD_RT.ShowLevelContents(level, 0);
            for (int iLoop = 0; iLoop < contents.Count; iLoop++)
            {
                // Entry 0 is the level's parameter line and needs at least four comma parts. Each
                // later entry is a passage name for the list box. If the helper returns an empty
                // list, the four parameter boxes keep the text of the previously shown level.
                if (iLoop == 0)
                {
                    // AppearTime,PassScore,WordCount,Margin
                    String[] words = contents[0].Split(',');
                    tb_PV_SBS_AppearTime.Text = words[0];
                    tb_PV_SBS_PassScore.Text = words[1];
                    tb_PV_SBS_WordCount.Text = words[2];
                    tb_PV_SBS_Margin.Text = words[3];
                }
                else
                    lbox_PV_SBS_Passage.Items.Add(contents[iLoop]);
            }
        }

        /// <summary>
        /// This works like PV_SBS_ShowLevelContents: entry 0 fills the four WBW parameter boxes.
        /// Each later entry is split by chrSeparators into the three grid cells and needs at least
        /// three parts.
        /// </summary>
        private void PV_WBW_ShowLevelContents(int level)
        {
            dgrid_PV_WBW_Sentence.Rows.Clear();
            List<String> contents = PV_WBW.PV_WBW_GetLevelContents(level);
            for (int iLoop = 0; iLoop < contents.Count; iLoop++)
            {
                if (iLoop == 0)
                {
                    // AppearTime,PassScore,FPDistanceFrom,FPDistanceTo
                    String[] words = contents[0].Split(',');
                    tb_PV_WBW_AppearTime.Text = words[0];
                    tb_PV_WBW_PassScore.Text = words[1];
                    tb_PV_WBW_FocalDistanceFrom.Text = words[2];
                    tb_PV_WBW_FocalDistanceTo.Text = words[3];
                }
                else
                {
                    String[] words = contents[iLoop].Split(chrSeparators);
                    dgrid_PV_WBW_Sentence.Rows.Add(words[0], words[1], words[2]);
                }
            }
        }

        private void PV_SBS_AddNewPassage(String name)
        {
            // FindStringExact returns -1 when no list entry matches, so a name that already exists
            // at this level is refused before the helper is called.
            if (lbox_PV_SBS_Passage.FindStringExact(name) < 0)
            {
                SBS_SPD_RT.AddNewPassage(name, cb_PV_Level.SelectedIndex + 1, 0);
                // After the helper adds the passage, the whole level is redisplayed so the new
                // name appears. This also clears the passage text and the question grid.
                PV_SBS_ShowLevelContents(cb_PV_Level.SelectedIndex + 1);
            }
            else
                MessageBox.Show("Filename already exist in the list", "Developer Module");
        }

        /// <summary>
        /// The loop stops before the last row, which is the grid's empty new-row placeholder when
        /// adding rows is allowed. The method returns false at the first row with a null cell in
        /// any of its three columns. A cell that holds an empty string is not null, so it passes.
        /// </summary>
        private bool PV_WBW_DataGridNoNullCell()
        {
            for (int iLoop = 0; iLoop < dgrid_PV_WBW_Sentence.Rows.Count - 1; iLoop++)
            {
                if (dgrid_PV_WBW_Sentence.Rows[iLoop].Cells[0].Value == null ||
                    dgrid_PV_WBW_Sentence.Rows[iLoop].Cells[1].Value == null ||
                    dgrid_PV_WBW_Sentence.Rows[iLoop].Cells[2].Value == null)
                {
                    return false;
                }
            }

            return true;
        }

        private void btn_PV_Load_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the current PV folder and the displays as they are.
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                return;
            String filename = folderBrowserDialog.SelectedPath;
            // Nothing is loaded unless both files are in the selected folder; otherwise a message
            // names the two files.
            if (System.IO.File.Exists(filename + "\\SBS.xml") &&
                System.IO.File.Exists(filename + "\\WBW.xml"))
            {
                SBS_SPD_RT.SetFilePath(filename + "\\SBS.xml", "PV_SBS", 0);
                PV_WBW.SetFilePath(filename + "\\WBW.xml");
                PV_Folder = filename;
                cb_PV_Level.Enabled = true;
                btn_PV_LevelDown.Enabled = true;
                btn_PV_LevelUp.Enabled = true;
                cb_PV_Level.SelectedIndex = 0;
                btn_PV_Save.Enabled = true;
                btn_PV_SBS_Add.Enabled = true;
                btn_PV_WBW_Remove.Enabled = true;
                btn_PV_SBS_Remove.Enabled = true;
                PV_SBS_ShowLevelContents(cb_PV_Level.SelectedIndex + 1);
                PV_WBW_ShowLevelContents(cb_PV_Level.SelectedIndex + 1);
                lbl_PV_FolderPath.Text = filename;
                // The chosen folder is saved under PVFile in the executable's config so that the
                // constructor reloads it on the next start. The PVFile key must already exist: the
                // Settings indexer returns null for a missing key, and setting .Value would then
                // throw NullReferenceException.
                Configuration cfg = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                cfg.AppSettings.Settings["PVFile"].Value = filename;
                cfg.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            else
                MessageBox.Show("SBS.xml & WBW.xml files not found in the selected folder", "Developer Module");
        }

        // =============HANDLERS FOR PACKAGE DESIGNER====================
        // ==============================================================

        private void btn_PKG_Load_Click(object sender, EventArgs e)
        {
            // Loading only goes ahead when the dialog is confirmed and FileName names an existing
            // file.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            // This goes through the same steps as the package block in the constructor: clear the
            // list, reset the combos, point PackageDesigner at the file and fill the list from its
            // "module,level" entries.
            if (File.Exists(openFileDialog.FileName))
            {
                PKG_ClearAllDisplays();
                cb_PACKAGE_Module.SelectedIndex = -1;
                cb_PACKAGE_Level.SelectedIndex = -1;
                lbl_PKG_Filename.Text = openFileDialog.FileName;
                PackageDesigner.SetFilePath(openFileDialog.FileName);
                List<String> contents = PackageDesigner.PKG_GetContents();
                char[] sep = { ',' };
                String[] words;
                foreach (String pair in contents)
                {
                    words = pair.Split(sep);
                    ListViewItem item = new ListViewItem(words[0]);
                    item.SubItems.Add(words[1]);
                    lv_PACKAGE_Content.Items.Add(item);
                }
                btn_PACKAGE_Add.Enabled = true;
                btn_PACKAGE_Edit.Enabled = true;
                btn_PACKAGE_Remove.Enabled = true;
                btn_PKG_Save.Enabled = true;
                cb_PACKAGE_Level.Enabled = true;
                cb_PACKAGE_Module.Enabled = true;
                // The loaded file is stored under PackageFile, which is the key the constructor
                // reads at start-up.
                Configuration cfg = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                cfg.AppSettings.Settings["PackageFile"].Value = openFileDialog.FileName;
                cfg.Save(ConfigurationSaveMode.Modified);
                // RefreshSection makes later AppSettings reads take the saved file; the
                // AppSettings collection itself is read-only.
                ConfigurationManager.RefreshSection("appSettings");
            }
        }

        /// <summary>
        /// The rows are rebuilt as "module,level" strings in the order they are shown, which is the
        /// same shape the load code splits. The whole list is then handed to PackageDesigner.
        /// </summary>
        private void btn_PKG_Save_Click(object sender, EventArgs e)
        {
            List<String> items = new List<String>();

            foreach (ListViewItem item in lv_PACKAGE_Content.Items)
            {
                items.Add(item.SubItems[0].Text + "," + item.SubItems[1].Text);
            }

            PackageDesigner.PKG_UpdateContent(items);
        }

        private void btn_PACKAGE_Add_Click(object sender, EventArgs e)
        {

            // check the level if it is consistent with the level order in the package file
            if (cb_PACKAGE_Level.SelectedIndex >= 0 && cb_PACKAGE_Module.SelectedIndex >= 0) // order of module is for later use
            {
                if (lv_PACKAGE_Content.SelectedItems.Count == 0)
                {
                    int insertIndex = lv_PACKAGE_Content.Items.Count;
                    int levelOrder;
                    // Without a selected row, the new row goes before the first row whose level is
                    // higher than the chosen level, or at the end when there is none. This keeps
                    // the list in level order. Example:
                    // levels 1, 3, 5 and chosen level 3 gives insertIndex 2, shown as location 3.
                    for (int iLoop = 0; iLoop < lv_PACKAGE_Content.Items.Count; iLoop++)
                    {
                        // The level is taken from the row's second column. Text that is not a
                        // number throws FormatException, and this handler does not catch it.
                        levelOrder = Convert.ToInt16(lv_PACKAGE_Content.Items[iLoop].SubItems[1].Text);
                        // The test is strictly less than, so the new row goes after any rows that
                        // already have the same level. For example, with levels 1, 3, 3, 5 and
                        // level 3 chosen, insertIndex is 3 and the message says location 4.
                        if (cb_PACKAGE_Level.SelectedIndex + 1 < levelOrder)
                        {
                            insertIndex = iLoop;
                            break;
                        }
                    }
                    if (insertIndex >= 0) // we found a place to insert the record between some rows
                    {
                        ListViewItem item = new ListViewItem(cb_PACKAGE_Module.SelectedItem.ToString());
                        item.SubItems.Add(cb_PACKAGE_Level.SelectedItem.ToString());
                        lv_PACKAGE_Content.Items.Insert(insertIndex, item);
                        MessageBox.Show("New material added at location " + (insertIndex + 1).ToString());
                    }
                }
                else // insert this record to the selected location
                {
                    // With a row selected, the new row is inserted at that row's index, which
                    // pushes the selected row down by one. For example, selecting index 2 puts the
                    // new row at 2. The level order is not checked on this path.
                    ListViewItem item = new ListViewItem(cb_PACKAGE_Module.SelectedItem.ToString());
                    item.SubItems.Add(cb_PACKAGE_Level.SelectedItem.ToString());
                    lv_PACKAGE_Content.Items.Insert(lv_PACKAGE_Content.SelectedIndices[0], item);
                }
            }
        }

        private void btn_PACKAGE_Edit_Click(object sender, EventArgs e)
        {
            if (cb_PACKAGE_Level.SelectedIndex >= 0 && cb_PACKAGE_Module.SelectedIndex >= 0)
            {
                if (lv_PACKAGE_Content.SelectedItems.Count != 0)
                {
                    // Only the first selected row is changed, and it keeps its place in the list.
                    // The level order is not re-checked after the edit.
                    lv_PACKAGE_Content.SelectedItems[0].SubItems[0].Text = cb_PACKAGE_Module.SelectedItem.ToString();
                    lv_PACKAGE_Content.SelectedItems[0].SubItems[1].Text = cb_PACKAGE_Level.SelectedItem.ToString();
                }
                else
                    MessageBox.Show("Please select a item from the list to update", "Developer Module");
            }
            else
                MessageBox.Show("Please select module and level", "Developer Module");
        }

        private void btn_PACKAGE_Remove_Click(object sender, EventArgs e)
        {
            if (lv_PACKAGE_Content.SelectedItems.Count != 0)
            {
                // Only the first selected index is removed. The change stays in the list until
                // Save writes it to the package file.
                lv_PACKAGE_Content.Items.RemoveAt(lv_PACKAGE_Content.SelectedIndices[0]);
            }
            else
                MessageBox.Show("Please select an item from the list above", "Developer Module");
        }

        private void lv_PACKAGE_Content_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            try
            {
                // The event also fires when a row is deselected. The count check skips the moment
                // when nothing is selected.
                if (lv_PACKAGE_Content.SelectedItems.Count != 0)
                {
                    // The combos are set to the row's level and module, so the Edit and Add
                    // buttons start from the selected row. Any exception while doing this is
                    // caught below and shown as a package-file error.
                    cb_PACKAGE_Level.SelectedItem = lv_PACKAGE_Content.SelectedItems[0].SubItems[1].Text;
                    cb_PACKAGE_Module.SelectedItem = lv_PACKAGE_Content.SelectedItems[0].SubItems[0].Text;
                }
            }
            catch
            {
                MessageBox.Show("There is error in the package files and/or the modules setting in it. Please load another package file");
            }
        }


        // ==============================================================





        // ============= COMMON HANDLERS ====================
        // ==================================================
        private void btn_PV_LevelUp_Click(object sender, EventArgs e)
        {
            // Up moves toward level 1 and stops at index 0.
            if (cb_PV_Level.SelectedIndex > 0)
                cb_PV_Level.SelectedIndex -= 1;
        }

        private void btn_PV_LevelDown_Click(object sender, EventArgs e)
        {
            // Down moves toward level 40 and stops at index 39, which is the last of the 40 items.
            if (cb_PV_Level.SelectedIndex < 39)
                cb_PV_Level.SelectedIndex += 1;
        }

        private void cb_PV_Level_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both views reload from the helpers and clear their grids. Edits that have not been
            // saved are lost when the level changes.
            PV_SBS_ShowLevelContents(cb_PV_Level.SelectedIndex + 1);
            PV_WBW_ShowLevelContents(cb_PV_Level.SelectedIndex + 1);
        }

        private void lbox_PV_SBS_Passage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem becomes null when PV_SBS_ShowLevelContents clears the list. The check
            // skips that case, so nothing is fetched for a missing passage.
            if (lbox_PV_SBS_Passage.SelectedItem != null)
            {
                PV_SBS_DisplayPassageContents(lbox_PV_SBS_Passage.SelectedItem.ToString()); // fill tb_PV_SBS_PsgContent with passage 
                PV_SBS_DisplayPassageQA(lbox_PV_SBS_Passage.SelectedItem.ToString());
            }
        }
        // ==============PV SBS handlers========================
        private void btn_PV_SBS_Add_Click(object sender, EventArgs e)
        {
            // Only text that is exactly empty is refused. Any other name goes on to the duplicate
            // check in PV_SBS_AddNewPassage.
            if (tb_PV_SBS_NewPassageName.Text != "")
            {
                PV_SBS_AddNewPassage(tb_PV_SBS_NewPassageName.Text);
            }
            else
                MessageBox.Show("Please enter a filename", "Speed Reading");

        }

        // ==============PV WBW handlers========================
        private void btn_PV_WBW_Remove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow one in dgrid_PV_WBW_Sentence.SelectedRows)
            {
                // Rows are removed from the grid only. The WBW file is changed when PV Save writes
                // the grid's remaining rows.
                dgrid_PV_WBW_Sentence.Rows.Remove(one);
            }
        }

        private void btn_PV_SBS_Remove_Click(object sender, EventArgs e)
        {
            if (lbox_PV_SBS_Passage.SelectedItem == null)
                return;
            // The passage is removed through the helper at once, without waiting for Save, and the
            // level is redisplayed.
            SBS_SPD_RT.RemovePassages(lbox_PV_SBS_Passage.SelectedItem.ToString(), cb_PV_Level.SelectedIndex + 1, 0);
            PV_SBS_ShowLevelContents(cb_PV_Level.SelectedIndex + 1);
        }

        private void btn_PV_Save_Click(object sender, EventArgs e)
        {
            // Every check below ends the handler at the first failure, before anything is written.
            // Convert.ToInt32 throws FormatException for text that is not a number and
            // OverflowException for values outside the int range, and the catch turns both into
            // one message. For example, "abc" in any box shows the numeric-value message, while
            // "0" in SBS appear time shows the 1 to 100 range message.
            int focalDistFrom, focalDistTo;
            // check the value is an integer and inside the limit
            try
            {
                int val = Convert.ToInt32(tb_PV_SBS_AppearTime.Text);
                if (val < 1 || val > 100)
                {
                    MessageBox.Show("Focal Point Move Speed (SBS Mode) must be between 1 and 100 mm/s", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                val = Convert.ToInt32(tb_PV_SBS_Margin.Text);
                if (val < 1 || val > 100)
                {
                    MessageBox.Show("Margin (SBS Mode) must be between 1 and 100", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                val = Convert.ToInt32(tb_PV_SBS_PassScore.Text);
                if (val < 1 || val > 100)
                {
                    MessageBox.Show("Pass Score (SBS Mode) must be between 1 and 100", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                val = Convert.ToInt32(tb_PV_SBS_WordCount.Text);
                if (val < 1 || val > 10)
                {
                    MessageBox.Show("Word count (SBS Mode) must be between 1 and 10", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                val = Convert.ToInt32(tb_PV_WBW_AppearTime.Text);
                if (val < 10 || val > 10000)
                {
                    MessageBox.Show("Appear Time (WBW Mode) must be between 10 and 10000", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                focalDistFrom = Convert.ToInt32(tb_PV_WBW_FocalDistanceFrom.Text);
                focalDistTo = Convert.ToInt32(tb_PV_WBW_FocalDistanceTo.Text);
                if (focalDistFrom < 1 || focalDistFrom > 200)
                {
                    MessageBox.Show("Focal Distance From (WBW Mode) must be between 1 and 200 mm", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (focalDistTo < 1 || focalDistTo > 200)
                {
                    MessageBox.Show("Focal Distance To (WBW Mode) must be between 1 and 200 mm", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Equal From and To values are allowed. From 50 with To 30 is refused.
                if (focalDistTo < focalDistFrom)
                {
                    MessageBox.Show("Focal Distance From (WBW Mode) can not be greater than Distance To", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                val = Convert.ToInt32(tb_PV_WBW_PassScore.Text);
                if (val < 1 || val > 100)
                {
                    MessageBox.Show("Pass Score (WBW Mode) must be between 1 and 100", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Please enter only numerical value in the text boxes", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The SBS parameters for the current level are written first, as one comma-joined
            // line.
            SBS_SPD_RT.UpdateParameter(cb_PV_Level.SelectedIndex + 1,
                    tb_PV_SBS_AppearTime.Text + "," + tb_PV_SBS_PassScore.Text + "," +
                    tb_PV_SBS_Margin.Text + "," + tb_PV_SBS_WordCount.Text, 0);

            // update the qa
            List<String> items = QAGridRows(dgrid_PV_SBS_QAList);
            // modify the QAList according to what is on the dgrid_PV_SBS_QAList
            if (lbox_PV_SBS_Passage.SelectedItem != null)
                SBS_SPD_RT.UpdateQA(lbox_PV_SBS_Passage.SelectedItem.ToString(), cb_PV_Level.SelectedIndex + 1, items, 0);

            // to update the content of PV for WBW
            PV_WBW.PV_WBW_UpdateLevelParameter(cb_PV_Level.SelectedIndex + 1,
                    tb_PV_WBW_AppearTime.Text + "," + tb_PV_WBW_PassScore.Text + "," +
                    tb_PV_WBW_FocalDistanceFrom.Text + "," + tb_PV_WBW_FocalDistanceTo.Text);
            // By this point the SBS parameters, the questions for the selected passage and the WBW
            // parameters have already been written. A null cell therefore holds back only the WBW
            // sentence rows.
            if (!PV_WBW_DataGridNoNullCell()) // there is null cell in this datagrid
            {

                MessageBox.Show("The datagrid in PV WBW screen should not have empty cell", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                List<String> pvWbwBuffer = new List<String>();
                foreach (DataGridViewRow row in dgrid_PV_WBW_Sentence.Rows)
                {
                    // Rows with a null first cell are skipped, which drops the new-row
                    // placeholder. Every other row has passed the null check above, so none of its
                    // three cells is null.
                    if (row.Cells[0].Value != null)
                    {
                        // The three cells are joined with "^". For example, the cells "The cat
                        // sat", "dog" and "mat" become "The cat sat^dog^mat".
                        pvWbwBuffer.Add(row.Cells[0].Value.ToString() + "^" + row.Cells[1].Value.ToString() + "^" + row.Cells[2].Value.ToString());
                    }
                }
                // The full list of sentence lines for the current level is handed to the WBW
                // helper in grid order.
                PV_WBW.PV_WBW_UpdateContent(cb_PV_Level.SelectedIndex + 1, pvWbwBuffer);
            }
        }

        private void btn_PV_New_Click(object sender, EventArgs e)
        {
        }

        // ==================Common handlers=================
        public void PKG_ClearAllDisplays()
        {
            // Only the package list is emptied here. The callers reset the module and level combos
            // themselves.
            lv_PACKAGE_Content.Items.Clear();
        }

        public void SV_SYM_ClearAllDisplays()
        {
            // This blanks the six symbol parameter boxes and the symbol list, so that no values
            // from another level or file stay on screen.
            tb_SV_SYM_AppearTime.Text = "";
            tb_SV_SYM_CorrentCount.Text = "";
            tb_SV_SYM_Count.Text = "";
            tb_SV_SYM_PassScore.Text = "";
            tb_SV_SYM_SymbolSet.Text = "";
            tb_SV_SYM_WrongCount.Text = "";

            lv_SVSYM_Symbols.Items.Clear();

        }

        public void SV_QA_ClearAllDisplays()
        {
            // This empties the SV question grid and its three parameter boxes.
            dgrid_SV_QA.Rows.Clear();
            tb_SV_QA_AppearTime.Text = "";
            tb_SV_QA_PassScore.Text = "";
            tb_SV_QA_QuestionCount.Text = "";

        }

        private bool SV_QA_DataGridNoNullCell()
        {
            // This works like PV_WBW_DataGridNoNullCell, but checks all five cells of each row and
            // skips the last, placeholder row.
            for (int iLoop = 0; iLoop < dgrid_SV_QA.Rows.Count - 1; iLoop++)
            {
                if (dgrid_SV_QA.Rows[iLoop].Cells[0].Value == null ||
                    dgrid_SV_QA.Rows[iLoop].Cells[1].Value == null ||
                    dgrid_SV_QA.Rows[iLoop].Cells[2].Value == null ||
                    dgrid_SV_QA.Rows[iLoop].Cells[3].Value == null ||
                    dgrid_SV_QA.Rows[iLoop].Cells[4].Value == null)
                {
                    return false;
                }
            }

            return true;
        }

        private void btn_SV_Load_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the SV folder and the displays unchanged.
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                return;
            if (System.IO.File.Exists(folderBrowserDialog.SelectedPath + "\\SVQA.xml") &&
               System.IO.File.Exists(folderBrowserDialog.SelectedPath + "\\SVSYM.xml"))
            {
                // SV_Folder is set first. The SVSYM path is built from it, while the SVQA path
                // uses SelectedPath directly; both hold the same folder.
                SV_Folder = folderBrowserDialog.SelectedPath;
                SV_QA.SetFilePath(folderBrowserDialog.SelectedPath + "\\SVQA.xml");
                SV_SYM.SetFilename(SV_Folder + "\\SVSYM.xml");
                btn_SV_LevelDown.Enabled = true;
                btn_SV_LevelUp.Enabled = true;
                cb_SV_Level.Enabled = true;
                cb_SV_Level.SelectedIndex = 0;
                btn_SV_QA_Remove.Enabled = true;
                btn_SV_Save.Enabled = true;
                btn_SV_SYM_Add.Enabled = true;
                btn_SV_SYM_Remove.Enabled = true;
                btn_SV_SYM_Update.Enabled = true;
                SV_QA_ShowLevelContents(cb_SV_Level.SelectedIndex + 1);
                SV_SYM_ShowLevelContents(cb_SV_Level.SelectedIndex + 1);
                lbl_SV_FolderPath.Text = SV_Folder;
                // The folder is saved under SVFile so that the constructor reloads it on the next
                // start. As with PVFile, the key must already be present in the config.
                Configuration cfg = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                cfg.AppSettings.Settings["SVFile"].Value = folderBrowserDialog.SelectedPath;
                cfg.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            else
                MessageBox.Show("SVQA.xml & SVSYM.xml files not found in the selected folder", "Developer Module");
        }
    }
}
