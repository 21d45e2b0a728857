using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Configuration;

namespace Developer
{
    public partial class Main : Form
    {
        #region Methods in SV

        /// <summary>
        /// Checks the SV QA and SYM fields in turn and stops at the first failure. Any text that is
        /// not a whole number in Int32 range lands in the catch with one generic message. Ranges:
        /// appear times 10–10000, pass scores 1–100, question count 1–20, symbol count 1–100.
        /// </summary>
        private void btn_SV_Save_Click(object sender, EventArgs e)
        {
            int val, correctCount, wrongCount;

            try
            {
                #region ValidationRules for SEE QA Mode

                // Convert.ToInt32 throws on empty or non-numeric text and on overflow; leading and
                // trailing spaces are accepted.
                val = Convert.ToInt32(tb_SV_QA_AppearTime.Text);
                if (!(val >= 10 && val <= 10000))
                {
                    MessageBox.Show("Appear Time (SV QA Mode) must be between 10 and 10000", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return; 
                }

                val = Convert.ToInt32(tb_SV_QA_PassScore.Text);
                if (!(val >= 1 && val <= 100))
                {
                    MessageBox.Show("Pass Score (SV QA Mode) must be between 1 and 100", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                val = Convert.ToInt32(tb_SV_QA_QuestionCount.Text);
                if (!(val >= 1 && val <= 20))
                {
                    MessageBox.Show("Question Count (SV QA Mode) must be between 1 and 20", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion
                #region ValidationRules for SEE SYM Mode
                val = Convert.ToInt32(tb_SV_SYM_AppearTime.Text);
                if (!(val >= 10 && val <= 10000))
                {
                    MessageBox.Show("Appear Time (SV SYM Mode) must be between 10 and 10000", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                val = Convert.ToInt32(tb_SV_SYM_Count.Text);
                // Both are parsed before the symbol count is range-checked, so a non-number here
                // reports the numeric message first.
                correctCount = Convert.ToInt32(tb_SV_SYM_CorrentCount.Text);
                wrongCount = Convert.ToInt32(tb_SV_SYM_WrongCount.Text);
                if (!(val >= 1 && val <= 100))
                {
                    MessageBox.Show("Symbol Count (SV SYM Mode) must be between 1 and 100", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // For example, symbol count 10 with 6 correct and 4 wrong passes; 6 and 5 is
                // rejected.
                if (!(correctCount + wrongCount <= val))
                {
                    MessageBox.Show("Sum of Correct Count & Wrong Count can not be greater than Symbol Count (SV SYM Mode)", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                val = Convert.ToInt32(tb_SV_SYM_PassScore.Text);
                if (!(val >= 1 && val <= 100))
                {
                    MessageBox.Show("Pass Score (SV SYM Mode) must be between 1 and 100", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion
            }
            catch
            {
                MessageBox.Show("Please enter only numerical value in the text boxes", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

           
            // Combo index 0 is level 1. This write happens before the grid check, so these QA
            // parameters are stored even when the save stops there.
            Developer.SV_QA.SV_QA_UpdateLevelParameter(cb_SV_Level.SelectedIndex + 1, tb_SV_QA_AppearTime.Text + "," + tb_SV_QA_PassScore.Text + "," + tb_SV_QA_QuestionCount.Text);

            // A failed check returns before any QA rows, SYM parameters or symbol sets are
            // written.
            if (!SV_QA_DataGridNoNullCell())
            {
                MessageBox.Show("The datagrid in SV QA screen should not have empty cell", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return; 
            }

            else
            {
                List<string> content = new List<string>();
                foreach (DataGridViewRow dr in dgrid_SV_QA.Rows)
                {
                   
                    // Rows with an empty first cell, including the grid's trailing new row, are
                    // skipped.
                    if (dr.Cells[0].Value != null)
                    {
                        // Joined with '^', the separator SV_QA_ShowLevelContents splits on; a '^'
                        // typed inside a cell shifts the columns when read back.
                        string lineitem = dr.Cells[0].Value.ToString() + "^" + dr.Cells[1].Value.ToString() + "^" +
                                             dr.Cells[2].Value.ToString() + "^" + dr.Cells[3].Value.ToString() +
                                             "^" + dr.Cells[4].Value.ToString();
                        // Every double quote in the row becomes a single quote before storing.
                        lineitem = lineitem.Replace('"', '\'');
                        content.Add(lineitem);
                    }
                }

                SV_QA.SV_QA_UpdateContent(cb_SV_Level.SelectedIndex + 1, content);
                SV_QA.SV_QA_UpdateLevelParameter(cb_SV_Level.SelectedIndex + 1,tb_SV_QA_AppearTime.Text + "," + tb_SV_QA_PassScore.Text + "," +tb_SV_QA_QuestionCount.Text);
                     

                // The order appear, pass, count, correct, wrong must match the indexes
                // SV_SYM_ShowLevelContents reads back.
                SV_SYM.UpdateLevelParameter(cb_SV_Level.SelectedIndex + 1, tb_SV_SYM_AppearTime.Text + "," + tb_SV_SYM_PassScore.Text + "," +
                                                      tb_SV_SYM_Count.Text + "," + tb_SV_SYM_CorrentCount.Text + "," +
                                                      tb_SV_SYM_WrongCount.Text);

                List<string> symbolContent = new List<string>();

               

                foreach (ListViewItem liItem in lv_SVSYM_Symbols.Items)
                {
                    // Stored as "font,symbols". The reload splits on commas and reads only the
                    // first two pieces, so a comma within a symbol set cuts it there.
                    symbolContent.Add(liItem.SubItems[0].Text + "," + liItem.SubItems[1].Text);
                }

                SV_SYM.UpdateContent(cb_SV_Level.SelectedIndex + 1, symbolContent);
                

            }
            
            

            


        }

        /// <summary>
        /// Up means a lower index, that is, a lower level number; nothing happens at the first
        /// level.
        /// </summary>
        private void btn_SV_LevelUp_Click(object sender, EventArgs e)
        {
            if (cb_SV_Level.SelectedIndex > 0) cb_SV_Level.SelectedIndex -= 1;
        }

        private void btn_SV_LevelDown_Click(object sender, EventArgs e)
        {
            // Index 39 is level 40, the last level this button moves to.
            if (cb_SV_Level.SelectedIndex < 39) cb_SV_Level.SelectedIndex += 1;                 
        }

        private void btn_SV_QA_Remove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in dgrid_SV_QA.SelectedRows)
            {
               dgrid_SV_QA.Rows.Remove(dr);
            }

        }

        #region SV QA Methods

        /// <summary>
        /// Both SV panels follow this one combo, so a level change reloads the QA grid and the
        /// symbol list together.
        /// </summary>
        private void cb_SV_Level_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            SV_QA_ShowLevelContents(cb_SV_Level.SelectedIndex + 1);
            SV_SYM_ShowLevelContents(cb_SV_Level.SelectedIndex +1);
        }

        /// <summary>
        /// The first entry is the "appear,pass,count" line; every later entry is one question row
        /// of five '^'-separated fields.
        /// </summary>
        public void SV_QA_ShowLevelContents(int level)
        {

            SV_QA_ClearAllDisplays();

            var contents = SV_QA.SV_QA_GetLevelContents(cb_SV_Level.SelectedIndex + 1);

            char[] commaSeparators = { ',' };
            string[] strSentence;
            int counter = 0;
            foreach (string content in contents)
            {
                strSentence = content.Split(commaSeparators);


                if (counter == 0)
                {
                    // RemoveEmptyEntries drops empty fields, so an empty value shifts later ones
                    // left; fewer than three non-empty fields throws.
                    strSentence = content.Split(commaSeparators, StringSplitOptions.RemoveEmptyEntries);
                    tb_SV_QA_AppearTime.Text = strSentence[0];
                    tb_SV_QA_PassScore.Text = strSentence[1];
                    tb_SV_QA_QuestionCount.Text = strSentence[2];
                }
                else
                {
                    // Needs five non-empty fields, e.g. "Q^A^B^C^D"; an empty one shifts the rest
                    // left and a missing fifth throws.
                    strSentence = content.Split(Main.chrSeparators, StringSplitOptions.RemoveEmptyEntries);
                    dgrid_SV_QA.Rows.Add(strSentence[0], strSentence[1], strSentence[2], strSentence[3], strSentence[4]
                        
                        );

                    
                }
                counter++;
            }

        }
        #endregion

        private void cb_SV_SYM_Font_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Previews the typed symbols in the chosen font at 12 points.
            tb_SV_SYM_SymbolSet.Font = new Font(cb_SV_SYM_Font.SelectedItem.ToString(), 12, FontStyle.Regular);
        }

        private void btn_SV_SYM_Add_Click(object sender, EventArgs e)
        {
            int symbolCount;
            // TryParse reports a bad count without throwing.
            if (!int.TryParse(tb_SV_SYM_Count.Text, out symbolCount))
            {
                MessageBox.Show("Please enter only numerical value in the text boxes", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if(tb_SV_SYM_SymbolSet.Text == "")
                MessageBox.Show("Symbol list can not be empty.", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if(symbolCount > tb_SV_SYM_SymbolSet.Text.Length)
                MessageBox.Show("Symbol Count can not be greater than the number of symbols entered (SV SYM Mode)", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                if (tb_SV_SYM_SymbolSet.Text != "")
                {
                    // The set is tagged with the font selected in the combo, which must have a
                    // selection.
                    ListViewItem theItem = new ListViewItem(cb_SV_SYM_Font.SelectedItem.ToString());
                    theItem.SubItems.Add(tb_SV_SYM_SymbolSet.Text);
                    lv_SVSYM_Symbols.Items.Add(theItem);
                }
                else
                    MessageBox.Show("Please enter some symbols in the text box", "Developer's Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void btn_SV_SYM_Update_Click(object sender, EventArgs e)
        {
            int symbolCount;
            if (!int.TryParse(tb_SV_SYM_Count.Text, out symbolCount))
            {
                MessageBox.Show("Please enter only numerical value in the text boxes", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (symbolCount > tb_SV_SYM_SymbolSet.Text.Length)
                MessageBox.Show("Symbol Count can not be greater than the number of symbols entered (SV SYM Mode)", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                // Edits the selected row in place; nothing is stored until Save.
                if (lv_SVSYM_Symbols.SelectedItems.Count > 0 && lv_SVSYM_Symbols.SelectedIndices[0] > -1)
                {
                    lv_SVSYM_Symbols.SelectedItems[0].SubItems[0].Text = cb_SV_SYM_Font.SelectedItem.ToString();
                    lv_SVSYM_Symbols.SelectedItems[0].SubItems[1].Text = tb_SV_SYM_SymbolSet.Text;
                }
                else
                    MessageBox.Show("Please select a symbol set from the list", "Developer's Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_SV_SYM_Remove_Click(object sender, EventArgs e)
        {
            if(lv_SVSYM_Symbols.SelectedItems != null && lv_SVSYM_Symbols.SelectedItems.Count>0)
            {
                // The text box is cleared too, so the removed set is not left showing.
                tb_SV_SYM_SymbolSet.Text = "";
                lv_SVSYM_Symbols.SelectedItems[0].Remove();
            }
            else
                MessageBox.Show("Please select a symbol set from the list", "Developer's Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void lv_SVSYM_Symbols_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(lv_SVSYM_Symbols.SelectedItems.Count > 0)
            {
                tb_SV_SYM_SymbolSet.Text = lv_SVSYM_Symbols.SelectedItems[0].SubItems[1].Text;
                // When this changes the combo selection it also fires
                // cb_SV_SYM_Font_SelectedIndexChanged, which switches the text box to that font.
                cb_SV_SYM_Font.SelectedItem = lv_SVSYM_Symbols.SelectedItems[0].SubItems[0].Text;
            }
        }

        #region SV SYM Methods

        /// <summary>
        /// The first entry is "appear,pass,count,correct,wrong"; each later entry is one
        /// "font,symbols" set.
        /// </summary>
        public void SV_SYM_ShowLevelContents(int level)
        {
            SV_SYM_ClearAllDisplays();

            var contents = Developer.SV_SYM.GetLevelContents(cb_SV_Level.SelectedIndex + 1);

            char[] commaSeparators = { ',' };
            string[] strSentence;
            int counter = 0;
            foreach (string content in contents)
            {
                strSentence = content.Split(commaSeparators);


                if (counter == 0)
                {
                    // Needs five non-empty fields, in the order btn_SV_Save_Click writes them.
                    strSentence = content.Split(commaSeparators, StringSplitOptions.RemoveEmptyEntries);
                    tb_SV_SYM_AppearTime.Text = strSentence[0];
                    tb_SV_SYM_PassScore.Text = strSentence[1];
                    tb_SV_SYM_Count.Text = strSentence[2];
                    tb_SV_SYM_CorrentCount.Text = strSentence[3];
                    tb_SV_SYM_WrongCount.Text = strSentence[4];
                }
                else
                {
                    // Only the first two comma pieces are used; an entry with no symbol text after
                    // the font throws here.
                    strSentence = content.Split(commaSeparators, StringSplitOptions.RemoveEmptyEntries);

                    ListViewItem theItem = new ListViewItem(strSentence[0]);
                    theItem.SubItems.Add(strSentence[1]);

                    lv_SVSYM_Symbols.Items.Add(theItem);
                   
                }
                counter++;
            }
        }
        #endregion
        #endregion

        #region Methods in SPD

        /// <summary>
        /// Accepts a folder only if it holds SPD.xml; otherwise the tab is left as it was.
        /// </summary>
        private void btn_SPD_Load_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK) return;

            if (System.IO.File.Exists(folderBrowserDialog.SelectedPath + "\\SPD.xml"))
            {
                this.SPD_Folder = folderBrowserDialog.SelectedPath;
                // The path is set before the level index, since setting SelectedIndex fires
                // cb_SPD_Level_SelectedIndexChanged, which reads through SBS_SPD_RT. The last
                // argument is 1 in every SPD call here and 2 in every RT call.
                SBS_SPD_RT.SetFilePath(folderBrowserDialog.SelectedPath + "\\SPD.xml", "SPDRD", 1);

                this.btn_SPD_LevelDown.Enabled = true;
                this.btn_SPD_LevelUp.Enabled = true;
                this.cb_SPD_Level.Enabled = true;
                this.cb_SPD_Level.SelectedIndex = 0;
                this.btn_SPD_Remove.Enabled = true;
                this.btn_SPD_Add.Enabled = true;
                this.btn_SPD_Save.Enabled = true;

                // Setting SelectedIndex to 0 raises no event when it is already 0, as on a second
                // load, so the display is refreshed explicitly.
                SPD_ShowLevelContents(cb_SPD_Level.SelectedIndex + 1);

                lbl_SPD_FolderPath.Text = this.SPD_Folder;

                // Remembers the folder in the exe's config file. The SPDRDFile key must already
                // exist in appSettings, since the indexer gives null for a missing key.
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                config.AppSettings.Settings["SPDRDFile"].Value = folderBrowserDialog.SelectedPath;

                config.Save(ConfigurationSaveMode.Modified);

                // Makes later ConfigurationManager.AppSettings reads see the saved value instead
                // of the cached one.
                ConfigurationManager.RefreshSection("appSettings");
            }
            else
            {
                MessageBox.Show("SPD.xml file not found in the selected folder", "Developer Module");
            }
        }

        /// <summary>
        /// The first five fields only have to be integers; question count must be 1–10. The parsed
        /// values are discarded and the text is stored as typed, surrounding spaces included.
        /// </summary>
        private void btn_SPD_Save_Click(object sender, EventArgs e)
        {
            try
            {
                Convert.ToInt32(tb_SPD_HighlightWord.Text);
                Convert.ToInt32(tb_SPD_HighlightTime.Text);
                Convert.ToInt32(tb_SPD_HighlightSpeed.Text);
                Convert.ToInt32(tb_SPD_Margin.Text);
                Convert.ToInt32(tb_SPD_HighlightWidth.Text);
                var val = Convert.ToInt32(tb_SPD_QuestionCount.Text);
                if (!(val >= 1 && val <= 10))
                {
                    MessageBox.Show("Question Count (SPD Mode) must be between 1 and 10", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Please enter only numerical value in the text boxes", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Six comma-separated fields, in the order SPD_ShowLevelContents reads them back.
            SBS_SPD_RT.UpdateParameter(cb_SPD_Level.SelectedIndex + 1, tb_SPD_HighlightWord.Text + "," + tb_SPD_HighlightTime.Text + "," +
                tb_SPD_HighlightSpeed.Text + "," + tb_SPD_Margin.Text + "," + tb_SPD_HighlightWidth.Text + "," + tb_SPD_QuestionCount.Text, 1);

            List<string> content = QAGridRows(dgrid_SPDRD_QAList);

            // Parameters are saved for the level regardless; questions only for the selected
            // passage, though QAGridRows has already run and may have shown its message.
            if (lbox_SPD_PassageList.SelectedItem != null)
                SBS_SPD_RT.UpdateQA(lbox_SPD_PassageList.SelectedItem.ToString(), cb_SPD_Level.SelectedIndex + 1, content, 1);
        }

        private void btn_SPD_LevelDown_Click(object sender, EventArgs e)
        {
            if (cb_SPD_Level.SelectedIndex < 39) cb_SPD_Level.SelectedIndex += 1;
        }

        private void btn_SPD_LevelUp_Click(object sender, EventArgs e)
        {
            if (cb_SPD_Level.SelectedIndex > 0) cb_SPD_Level.SelectedIndex -= 1;
        }

        private void cb_SPD_Level_SelectedIndexChanged(object sender, EventArgs e)
        {
            SPD_ShowLevelContents(cb_SPD_Level.SelectedIndex + 1);
        }

        /// <summary>
        /// The first entry holds the six parameters; every later entry is a passage name.
        /// </summary>
        public void SPD_ShowLevelContents(int level)
        {
            // Clears the passage, name box and question grid so nothing from the previous level
            // stays visible.
            lbox_SPD_PassageList.Items.Clear();
            tb_SPD_PassageContent.Clear();
            tb_SPD_NewFileName.Text = "";
            dgrid_SPDRD_QAList.Rows.Clear();

            var contents = SBS_SPD_RT.ShowLevelContents(level, 1);

            char[] commaSeparators = { ',' };
            int counter = 0;
            foreach (string content in contents)
            {
                if (counter == 0)
                {
                    // Needs six non-empty fields; an empty one shifts the rest left and a missing
                    // sixth throws.
                    string[] strSentence = content.Split(commaSeparators, StringSplitOptions.RemoveEmptyEntries);
                    tb_SPD_HighlightWord.Text = strSentence[0];
                    tb_SPD_HighlightTime.Text = strSentence[1];
                    tb_SPD_HighlightSpeed.Text = strSentence[2];
                    tb_SPD_Margin.Text = strSentence[3];
                    tb_SPD_HighlightWidth.Text = strSentence[4];
                    tb_SPD_QuestionCount.Text = strSentence[5];
                }
                else
                {
                    lbox_SPD_PassageList.Items.Add(content);
                }
                counter++;
            }
        }

        private void btn_SPD_Add_Click(object sender, EventArgs e)
        {
            if (tb_SPD_NewFileName.Text != "")
            {
                // FindStringExact ignores case, so a name differing only in case counts as a
                // duplicate.
                if (lbox_SPD_PassageList.FindStringExact(tb_SPD_NewFileName.Text) < 0)
                {
                    SBS_SPD_RT.AddNewPassage(tb_SPD_NewFileName.Text, cb_SPD_Level.SelectedIndex + 1, 1);

                    // Reloads the level so the new passage appears in the list.
                    SPD_ShowLevelContents(cb_SPD_Level.SelectedIndex + 1);
                }
                else
                {
                    MessageBox.Show("Filename already exist in the list", "Developer Module");
                }
            }
            else
            {
                MessageBox.Show("Please enter a filename", "Developer Module");
            }
        }

        private void btn_SPD_Remove_Click(object sender, EventArgs e)
        {
            if (lbox_SPD_PassageList.SelectedItem != null)
            {
                SBS_SPD_RT.RemovePassages(lbox_SPD_PassageList.SelectedItem.ToString(), cb_SPD_Level.SelectedIndex + 1, 1);
                SPD_ShowLevelContents(cb_SPD_Level.SelectedIndex + 1);
            }
            else
            {
                MessageBox.Show("Please select an item from the list", "Developer Module");
            }
        }

        private void lbox_SPD_PassageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbox_SPD_PassageList.SelectedItem != null)
            {
                tb_SPD_PassageContent.Text = SBS_SPD_RT.DisplayPassageContents(lbox_SPD_PassageList.SelectedItem.ToString(), cb_SPD_Level.SelectedIndex + 1, 1);

                // Copying the name here means pressing Add right away reports it as a duplicate.
                tb_SPD_NewFileName.Text = lbox_SPD_PassageList.SelectedItem.ToString();

                dgrid_SPDRD_QAList.Rows.Clear();
                foreach (string content in SBS_SPD_RT.DisplayPassageQA(tb_SPD_NewFileName.Text, cb_SPD_Level.SelectedIndex + 1, 1))
                {
                    // No RemoveEmptyEntries here, so empty fields keep their column; each entry
                    // needs at least five pieces.
                    string[] strSentence = content.Split(chrSeparators);
                    dgrid_SPDRD_QAList.Rows.Add(strSentence[0], strSentence[1], strSentence[2], strSentence[3], strSentence[4]);
                }
            }
        }

        #endregion

        #region Methods in RT

        public void RT_ClearAllDisplays()
        {
            tb_RT_QuestionCount.Text = "";
            lbox_RT_PassageList.Items.Clear();
            tb_RT_PassageContent.Clear();
            tb_RT_NewFileName.Text = "";
            dgrid_RT_QAList.Rows.Clear();
        }


        /// <summary>
        /// Same flow as the SPD load, with RT.xml, the RTFile key and 2 as the last argument.
        /// </summary>
        private void btn_RT_Load_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK) return;

            if (System.IO.File.Exists(folderBrowserDialog.SelectedPath + "\\RT.xml"))
            {
                this.RT_Folder = folderBrowserDialog.SelectedPath;
                // Set before the level index for the same reason as in the SPD load.
                SBS_SPD_RT.SetFilePath(folderBrowserDialog.SelectedPath + "\\RT.xml", "RT", 2);

                this.btn_RT_LevelDown.Enabled = true;
                this.btn_RT_LevelUp.Enabled = true;
                this.cb_RT_Level.Enabled = true;
                this.cb_RT_Level.SelectedIndex = 0;
                this.btn_RT_Remove.Enabled = true;
                this.btn_RT_Add.Enabled = true;
                this.btn_RT_Save.Enabled = true;

                RT_ShowLevelContents(cb_RT_Level.SelectedIndex + 1);

                lbl_RT_FolderPath.Text = this.RT_Folder;

                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                config.AppSettings.Settings["RTFile"].Value = folderBrowserDialog.SelectedPath;

                config.Save(ConfigurationSaveMode.Modified);

                ConfigurationManager.RefreshSection("appSettings");
            }
            else
            {
                MessageBox.Show("RT.xml file not found in the selected folder", "Developer Module");
            }

        }

        /// <summary>
        /// Only the question count is checked here, 1–10.
        /// </summary>
        private void btn_RT_Save_Click(object sender, EventArgs e)
        {

            List<string> passageQACollection = new List<string>();

            try
            {
                var val = Convert.ToInt32(tb_RT_QuestionCount.Text);
                if (!(val >= 1 && val <= 10))
                {
                    MessageBox.Show("Question Count (RT Mode) must be between 1 and 10", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch
            {
                MessageBox.Show("Please enter only numerical value in the text boxes", "Developer Module", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The RT parameter is the question count alone.
            SBS_SPD_RT.UpdateParameter(cb_RT_Level.SelectedIndex + 1, tb_RT_QuestionCount.Text, 2);

            List<string> content = QAGridRows(dgrid_RT_QAList);

            // Questions are saved only for the selected passage; the count is saved regardless.
            if(lbox_RT_PassageList.SelectedItem != null)
                SBS_SPD_RT.UpdateQA(lbox_RT_PassageList.SelectedItem.ToString(), cb_RT_Level.SelectedIndex + 1, content, 2);
        }

        // The question rows of an SBS, SPD or RT grid as "Q^A1^A2^A3^A4", with double quotes made
        // single; rows with an empty cell are left out, with a message.
        private List<string> QAGridRows(DataGridView grid)
        {
            List<string> content = new List<string>();

            bool saveStatus = true;
            foreach (DataGridViewRow dr in grid.Rows)
            {
                // The trailing new row and rows with no question are skipped without a message.
                if (dr.Cells[0].Value != null)
                {
                    // A row with a question but a missing answer is dropped while the others are
                    // still returned.
                    if (dr.Cells[1].Value != null && dr.Cells[2].Value != null && dr.Cells[3].Value != null && dr.Cells[4].Value != null)
                    {
                        string lineitem = dr.Cells[0].Value.ToString() + "^" + dr.Cells[1].Value.ToString() + "^" +
                                             dr.Cells[2].Value.ToString() + "^" + dr.Cells[3].Value.ToString() +
                                             "^" + dr.Cells[4].Value.ToString();
                        lineitem = lineitem.Replace('"', '\'');
                        content.Add(lineitem);
                    }
                    else
                        saveStatus = false;
                }
            }

            // One message for the whole grid, however many rows were dropped.
            if(!saveStatus)
                MessageBox.Show("At least one row of data was not saved because some cells are empty");

            return content;
        }

        private void btn_RT_LevelDown_Click(object sender, EventArgs e)
        {
            if (cb_RT_Level.SelectedIndex < 39) cb_RT_Level.SelectedIndex += 1;   
        }

        private void btn_RT_LevelUp_Click(object sender, EventArgs e)
        {
            if (cb_RT_Level.SelectedIndex > 0) cb_RT_Level.SelectedIndex -= 1;
        }

        private void cb_RT_Level_SelectedIndexChanged(object sender, EventArgs e)
        {
            RT_ShowLevelContents(cb_RT_Level.SelectedIndex + 1);
        }

        #region RT Methods
        /// <summary>
        /// The first entry holds the question count; every later entry is a passage name.
        /// </summary>
        public void RT_ShowLevelContents(int level)
        {
            RT_ClearAllDisplays();

            var contents = SBS_SPD_RT.ShowLevelContents(cb_RT_Level.SelectedIndex +1, 2);

            char[] commaSeparators = { ',' };
            string[] strSentence;
            int counter = 0;
            foreach (string content in contents)
            {
                strSentence = content.Split(commaSeparators);


                if (counter == 0)
                {
                    strSentence = content.Split(commaSeparators, StringSplitOptions.RemoveEmptyEntries);
                    // An empty parameter line leaves the count box blank instead of throwing.
                    if (strSentence.Length >= 1)
                    {
                        tb_RT_QuestionCount.Text = strSentence[0];
                    }
                }
                else
                {
                    strSentence = content.Split(Main.chrSeparators, StringSplitOptions.RemoveEmptyEntries);
                    // The whole entry is listed as the passage name.
                    lbox_RT_PassageList.Items.Add(content);
                }
                counter++;
            }

        }

        #endregion
        #endregion

        private void btn_RT_Add_Click(object sender, EventArgs e)
        {
            if (tb_RT_NewFileName.Text != "")
            {
                if (lbox_RT_PassageList.FindStringExact(tb_RT_NewFileName.Text) < 0)
                {
                    SBS_SPD_RT.AddNewPassage(tb_RT_NewFileName.Text, cb_RT_Level.SelectedIndex + 1, 2);

                    RT_ShowLevelContents(cb_RT_Level.SelectedIndex + 1);
                }
                else
                {
                    MessageBox.Show("Filename already exist in the list", "Developer Module");
                }
            }
            else
            {
                MessageBox.Show("Please enter a filename", "Developer Module");
            }
        }

        private void btn_RT_Remove_Click(object sender, EventArgs e)
        {            
                     
            if (lbox_RT_PassageList.SelectedItem != null)
            {
                SBS_SPD_RT.RemovePassages(lbox_RT_PassageList.SelectedItem.ToString(), cb_RT_Level.SelectedIndex + 1, 2);
                RT_ShowLevelContents(cb_SPD_Level.SelectedIndex + 1);
            }
            else
            {
                MessageBox.Show("Please select an item from the list", "Developer Module");
            }
            
        }

        private void lbox_RT_PassageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(lbox_RT_PassageList.SelectedItem != null)
            {
                tb_RT_PassageContent.Text = SBS_SPD_RT.DisplayPassageContents(lbox_RT_PassageList.SelectedItem.ToString(), cb_RT_Level.SelectedIndex + 1, 2);

                // The name box takes the selection so the QA lookup below uses the same name.
                tb_RT_NewFileName.Text = lbox_RT_PassageList.SelectedItem.ToString();

                RT_DisplayPassageQA(tb_RT_NewFileName.Text);
            }
        }

        private void RT_DisplayPassageQA(string filename)
        {
            dgrid_RT_QAList.Rows.Clear();

            var contents  = SBS_SPD_RT.DisplayPassageQA(filename, cb_RT_Level.SelectedIndex +1, 2);

            foreach(string content in contents)
            {
                // Split keeps empty fields, so each entry needs at least five pieces.
                string[] strSentence = content.Split(chrSeparators);
                dgrid_RT_QAList.Rows.Add(strSentence[0], strSentence[1], strSentence[2], strSentence[3], strSentence[4]);
            }
        }

        /// <summary>
        /// components is created in InitializeComponent and disposed only on the disposing path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }


}
