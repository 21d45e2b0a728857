/*
 * Exercises the editor's tabs against the material folder given by Ui.CopyMaterial. Each test
 * opens Main and loads a tab's files through its Load button or openFileDialog. It then edits
 * grids, text boxes and lists, saves, and reads the XML back through the editor classes' static
 * getters. Refusal tests keep the raw XML text from before a save and compare it afterwards, and
 * they count the entries in Ui.Shown. StartProbe reads what a newly built Main fills in from
 * remembered settings. The last test calls the static update methods directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Developer;
using Xunit;

namespace Tests
{
    public class DeveloperTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder path. All the XML files read and written below
        /// are taken from it.
        /// </summary>
        readonly string material = Ui.CopyMaterial();
        Main main;

        public DeveloperTests()
        {
            Ui.Start();
        }

        public void Dispose()
        {
            // main is set only when a test calls Open. Tests that build their own Main, or none,
            // leave it null.
            if (main != null) main.Dispose();
        }

        Main Open()
        {
            main = new Main();
            main.Show();
            return main;
        }

        // Chooses the material folder in the folder dialog that the tab's Load handler opens
        void Load(string handler)
        {
            // The button name is the handler name without "_Click". For example, btn_PV_Load_Click
            // gives btn_PV_Load.
            Button load = Get<Button>(handler.Replace("_Click", ""));
            // The button's Parent is cast to TabPage, so the button must sit directly on its tab.
            Get<TabControl>("tabControl").SelectedTab = (TabPage)load.Parent;
            // The dialog's path is set before the click, so the handler loads from the material
            // folder.
            Get<FolderBrowserDialog>("folderBrowserDialog").SelectedPath = material;
            load.PerformClick();
        }

        T Get<T>(string name) { return Ui.Get<T>(main, name); }
        string Xml(string file) { return File.ReadAllText(Path.Combine(material, file)); }

        /// <summary>
        /// Each item's ToString text, so lists can be compared with string arrays.
        /// </summary>
        static List<string> Items(ListBox box) { return box.Items.Cast<object>().Select(o => o.ToString()).ToList(); }

        /// <summary>
        /// Deriving from MarshalByRefObject lets an instance made in another AppDomain be called
        /// through a proxy and return its string array. Run builds a Main and returns seven control
        /// readings, taken before the form is disposed.
        /// </summary>
        public class StartProbe : MarshalByRefObject
        {
            public string[] Run()
            {
                using (Main main = new Main())
                {
                    return new[] {
                        Ui.Get<ListView>(main, "lv_PACKAGE_Content").Items.Count.ToString(),
                        string.Join(",", Items(Ui.Get<ListBox>(main, "lbox_PV_SBS_Passage"))),
                        Ui.Get<TextBox>(main, "tb_PV_WBW_AppearTime").Text,
                        Ui.Get<DataGridView>(main, "dgrid_SV_QA").Rows.Count.ToString(),
                        string.Join(",", Items(Ui.Get<ListBox>(main, "lbox_SPD_PassageList"))),
                        Ui.Get<TextBox>(main, "tb_RT_QuestionCount").Text,
                        Ui.Get<Button>(main, "btn_RT_Save").Enabled.ToString() };
                }
            }
        }

        [Fact]
        public void Start_ReopensEachRememberedFileAndFolder()
        {
            // The arguments are setting names paired with values. Every remembered file and folder
            // points at the material.
            string[] shown = Ui.InDomain<StartProbe>("PackageFile", Path.Combine(material, "Package.xml"), "PVFile", material,
                "SVFile", material, "SPDRDFile", material, "RTFile", material).Run();

            // The expected readings: 14 package rows, the two level-1 SBS passages, 500, 6 QA
            // rows, the two level-1 speed-reading passages, 2, and RT Save enabled.
            Assert.Equal(new[] { "14", "sbs_1_river,sbs_1_market", "500", "6", "spd_1_lighthouse,spd_1_garden", "2", "True" }, shown);
            // With every setting empty, no package rows are loaded.
            Assert.Equal("0", Ui.InDomain<StartProbe>("PackageFile", "", "PVFile", "", "SVFile", "", "SPDRDFile", "", "RTFile", "").Run()[0]);
        }

        [Fact]
        public void Package_AddEditRemoveAndSave()
        {
            Open();
            Get<OpenFileDialog>("openFileDialog").FileName = Path.Combine(material, "Package.xml");
            Ui.Call(main, "btn_PKG_Load_Click");
            ListView list = Get<ListView>("lv_PACKAGE_Content");
            ComboBox module = Get<ComboBox>("cb_PACKAGE_Module"), level = Get<ComboBox>("cb_PACKAGE_Level");

            list.Items[2].Selected = true;          // add at the selected row
            module.SelectedItem = "READING TEST";
            // The new row is inserted at the selected index 2, which is where READING TEST sits in
            // the saved list.
            Ui.Call(main, "btn_PACKAGE_Add_Click");
            list.Items[0].Selected = true;          // edit the first row
            module.SelectedItem = "SV - QA";
            level.SelectedItem = "2";
            Ui.Call(main, "btn_PACKAGE_Edit_Click");
            // After the add there are 15 rows, so index 14 is the last one.
            list.Items[14].Selected = true;         // remove the last row
            Ui.Call(main, "btn_PACKAGE_Remove_Click");
            Ui.Start();                             // the file dialog is answered anew
            Ui.Fill = form => form.Close();        // a cancelled Load keeps the edits
            Ui.Call(main, "btn_PKG_Load_Click");
            Ui.Call(main, "btn_PKG_Save_Click");

            List<string> saved = PackageDesigner.PKG_GetContents();
            // 14 original rows, plus one added, minus one removed, gives 14.
            Assert.Equal(14, saved.Count);
            Assert.Equal(new[] { "SV - QA,2", "PV - SBS,1", "READING TEST,1", "SV - QA,1" }, saved.Take(4));
            Assert.Equal("SPDRD - MARGIN,2", saved[13]);
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(material, "Package.xml"));
            // On save, the Idx attributes are numbered again from 1 to 14 in list order.
            Assert.Equal(Enumerable.Range(1, 14).Select(i => i.ToString()),
                doc.SelectNodes("//Module").Cast<XmlElement>().Select(e => e.GetAttribute("Idx")));
        }

        [Fact]
        public void Package_AddWithoutSelectionKeepsLevelOrder()
        {
            Open();
            Get<OpenFileDialog>("openFileDialog").FileName = Path.Combine(material, "Package.xml");
            Ui.Call(main, "btn_PKG_Load_Click");
            ListView list = Get<ListView>("lv_PACKAGE_Content");
            Get<ComboBox>("cb_PACKAGE_Module").SelectedItem = "PV - SBS";
            Get<ComboBox>("cb_PACKAGE_Level").SelectedItem = "1";

            // With no row selected, the new row goes after the last row of its level.
            Ui.Call(main, "btn_PACKAGE_Add_Click");

            Assert.Equal(15, list.Items.Count);
            // Location 8 is one-based, so it is index 7, straight after the seven level-1 rows.
            Assert.Equal("PV - SBS", list.Items[7].Text);       // after the seven level 1 rows
            Assert.Equal("PV - WBW", list.Items[8].Text);
            Assert.Contains("New material added at location 8", Ui.Shown);

            Get<ComboBox>("cb_PACKAGE_Module").SelectedItem = "READING TEST";
            Get<ComboBox>("cb_PACKAGE_Level").SelectedItem = "3";   // above every row: at the end
            Ui.Call(main, "btn_PACKAGE_Add_Click");
            Assert.Equal("READING TEST", list.Items[15].Text);
            // Level 3 is above every row, so the row goes at the end, which is location 16 of 16.
            Assert.Contains("New material added at location 16", Ui.Shown);
        }

        [Fact]
        public void PV_LoadChangeLevelEditAndSave()
        {
            Open();
            Load("btn_PV_Load_Click");
            Assert.Equal(new[] { "sbs_1_river", "sbs_1_market" }, Items(Get<ListBox>("lbox_PV_SBS_Passage")));

            // After LevelDown the list shows the level-2 passages.
            Ui.Call(main, "btn_PV_LevelDown_Click");
            ListBox passages = Get<ListBox>("lbox_PV_SBS_Passage");
            Assert.Equal(new[] { "sbs_2_bees", "sbs_2_bridge" }, Items(passages));
            Get<TextBox>("tb_PV_SBS_NewPassageName").Text = "sbs_2_bee";     // begins sbs_2_bees
            Ui.Call(main, "btn_PV_SBS_Add_Click");
            Assert.Equal(3, passages.Items.Count);
            passages.SelectedItem = "sbs_2_bee";
            // The remove takes out the selected short name, and sbs_2_bees stays.
            Ui.Call(main, "btn_PV_SBS_Remove_Click");
            Assert.Equal(2, passages.Items.Count);

            passages.SelectedItem = "sbs_2_bees";
            Assert.StartsWith("Honey bees live together", Get<TextBox>("tb_PV_SBS_PsgContent").Text);
            PV_SBS.SetFilePath(Path.Combine(material, "SBS.xml"));
            // The same text comes back from the file through the static reader.
            Assert.StartsWith("Honey bees live together", PV_SBS.PV_SBS_DisplayPassageContents("sbs_2_bees", 2));
            DataGridView qa = Get<DataGridView>("dgrid_PV_SBS_QAList");
            Assert.Equal(4, qa.Rows.Count);
            // The double quotes here come back as single quotes after the save (see the last
            // assert).
            qa.Rows[0].Cells[0].Value = "Who lays the \"eggs\"?";
            // Removing a row leaves 3 rows, which is the count checked after the reload.
            qa.Rows.RemoveAt(2);
            Get<DataGridView>("dgrid_PV_WBW_Sentence").Rows[1].Cells[2].Value = "A changed answer";
            Get<TextBox>("tb_PV_SBS_WordCount").Text = "4";
            Get<TextBox>("tb_PV_WBW_FocalDistanceTo").Text = "80";
            Ui.Call(main, "btn_PV_Save_Click");

            // No message means the save went through.
            Assert.Empty(Ui.Shown);
            passages.SelectedItem = "sbs_2_bridge";
            Ui.Call(main, "btn_PV_LevelUp_Click");
            // Going up a level and back down reloads level 2, so the checks below read what was
            // saved and not what is still on screen.
            Ui.Call(main, "btn_PV_LevelDown_Click");
            Assert.Equal("4", Get<TextBox>("tb_PV_SBS_WordCount").Text);
            Assert.Equal("80", Get<TextBox>("tb_PV_WBW_FocalDistanceTo").Text);
            Assert.Equal("A changed answer", Get<DataGridView>("dgrid_PV_WBW_Sentence").Rows[1].Cells[2].Value);
            passages.SelectedItem = "sbs_2_bees";
            Assert.Equal(3, qa.Rows.Count);
            Assert.Equal("Who lays the 'eggs'?", qa.Rows[0].Cells[0].Value);
        }

        [Theory]
        [InlineData("tb_PV_SBS_AppearTime", "101", "Focal Point Move Speed (SBS Mode) must be between 1 and 100 mm/s")]
        [InlineData("tb_PV_SBS_Margin", "101")]
        [InlineData("tb_PV_SBS_PassScore", "0")]
        [InlineData("tb_PV_SBS_WordCount", "11")]
        [InlineData("tb_PV_WBW_AppearTime", "9")]
        [InlineData("tb_PV_WBW_FocalDistanceFrom", "201")]
        [InlineData("tb_PV_WBW_FocalDistanceTo", "0")]
        [InlineData("tb_PV_WBW_FocalDistanceFrom", "61")]
        [InlineData("tb_PV_WBW_PassScore", "101")]
        [InlineData("tb_PV_SBS_WordCount", "three")]
        public void PV_SaveRefusesAValueOutOfRange(string box, string value, string message = null)
        {
            Open();
            Load("btn_PV_Load_Click");
            string sbs = Xml("SBS.xml"), wbw = Xml("WBW.xml");
            Get<TextBox>(box).Text = value;
            // A change is made so that a save that went through would alter WBW.xml. The unchanged
            // file then shows the save was refused.
            Get<DataGridView>("dgrid_PV_WBW_Sentence").Rows[0].Cells[0].Value = "changed";

            Ui.Call(main, "btn_PV_Save_Click");

            Assert.Single(Ui.Shown);
            // Only the first case gives the text of the message. The others check just that a
            // single message appears.
            if (message != null) Assert.Equal(message, Ui.Shown[0]);
            Assert.Equal(sbs, Xml("SBS.xml"));
            Assert.Equal(wbw, Xml("WBW.xml"));
        }

        [Fact]
        public void PV_SaveKeepsTheSentencesWhenACellIsEmpty()
        {
            Open();
            Load("btn_PV_Load_Click");
            DataGridView sentences = Get<DataGridView>("dgrid_PV_WBW_Sentence");
            // The WBW row 0 and the river row 0 each have one cell emptied before the save.
            sentences.Rows[0].Cells[1].Value = null;
            Get<ListBox>("lbox_PV_SBS_Passage").SelectedItem = "sbs_1_river";
            Get<DataGridView>("dgrid_PV_SBS_QAList").Rows[0].Cells[2].Value = null;

            Ui.Call(main, "btn_PV_Save_Click");

            // The save shows two messages.
            Assert.Equal(2, Ui.Shown.Count);
            // Level 1 of WBW still holds four entries.
            Assert.Equal(4, PV_WBW.PV_WBW_GetLevelContents(1).Count);
            Assert.Equal(new[] { "What hides in the quiet pools?", "Where does the river end?" },
                SBS_SPD_RT.DisplayPassageQA("sbs_1_river", 1, 0).Select(qa => qa.Split('^')[0]));
        }

        [Fact]
        public void SV_LoadEditSymbolsAndSave()
        {
            Open();
            Load("btn_SV_Load_Click");
            Ui.Call(main, "btn_SV_LevelDown_Click");
            DataGridView qa = Get<DataGridView>("dgrid_SV_QA");
            Assert.Equal("What is frozen water called?", qa.Rows[0].Cells[0].Value);
            qa.Rows[1].Cells[1].Value = "Seven days";
            qa.ClearSelection();
            qa.Rows[4].Selected = true;
            // Only row 4 is selected, so only that row is removed.
            Ui.Call(main, "btn_SV_QA_Remove_Click");

            ListView symbols = Get<ListView>("lv_SVSYM_Symbols");
            TextBox set = Get<TextBox>("tb_SV_SYM_SymbolSet");
            set.Text = "abcdefgh";
            Ui.Call(main, "btn_SV_SYM_Add_Click");
            symbols.Items[0].Selected = true;
            Get<ComboBox>("cb_SV_SYM_Font").SelectedItem = "Wingdings";
            set.Text = "klmnopqr";
            // The update goes to the selected item 0 and uses the font chosen just before.
            Ui.Call(main, "btn_SV_SYM_Update_Click");
            symbols.Items[1].Selected = true;
            Ui.Call(main, "btn_SV_SYM_Remove_Click");
            Get<TextBox>("tb_SV_QA_QuestionCount").Text = "3";
            Ui.Call(main, "btn_SV_Save_Click");

            Assert.Empty(Ui.Shown);
            // The first entry is the level header, and it ends with the question count 3. The
            // edited answer is saved in the second question.
            Assert.Equal(new[] { "3000,60,3", "What is frozen water called?^Ice^Steam^Sand^Glass", "How many days are in a week?^Seven days^Five^Ten^Twelve" },
                SV_QA.SV_QA_GetLevelContents(2).Take(3));
            // The header plus four questions, after one row was removed.
            Assert.Equal(5, SV_QA.SV_QA_GetLevelContents(2).Count);
            // The header stays. The updated set comes first, then the added one, and the removed
            // item 1 is gone.
            Assert.Equal(new[] { "2000,60,4,2,2", "Wingdings,klmnopqr", "Wingdings,abcdefgh" }, SV_SYM.GetLevelContents(2));
        }

        [Theory]
        [InlineData("tb_SV_QA_AppearTime", "10001")]
        [InlineData("tb_SV_QA_QuestionCount", "21")]
        [InlineData("tb_SV_SYM_Count", "101")]
        [InlineData("tb_SV_SYM_CorrentCount", "3")]
        [InlineData("tb_SV_SYM_PassScore", "")]
        public void SV_SaveRefusesABadCount(string box, string value)
        {
            Open();
            Load("btn_SV_Load_Click");
            string qa = Xml("SVQA.xml"), sym = Xml("SVSYM.xml");
            Get<TextBox>(box).Text = value;

            Ui.Call(main, "btn_SV_Save_Click");

            // One message, and neither file changed.
            Assert.Single(Ui.Shown);
            Assert.Equal(qa, Xml("SVQA.xml"));
            Assert.Equal(sym, Xml("SVSYM.xml"));
        }

        [Fact]
        public void SV_SymbolSetShorterThanTheCountIsNotAdded()
        {
            Open();
            Load("btn_SV_Load_Click");
            Get<TextBox>("tb_SV_SYM_SymbolSet").Text = "abc";

            // "abc" is shorter than the symbol count, so it is not added.
            Ui.Call(main, "btn_SV_SYM_Add_Click");
            Get<TextBox>("tb_SV_SYM_Count").Text = "";          // no count at all
            Ui.Call(main, "btn_SV_SYM_Add_Click");
            // The update also leaves the list as it was.
            Ui.Call(main, "btn_SV_SYM_Update_Click");

            // One message for each of the three clicks.
            Assert.Equal(3, Ui.Shown.Count);
            Assert.Equal(2, Get<ListView>("lv_SVSYM_Symbols").Items.Count);
        }

        // SPD and RT share one layout: prefix names the tab's controls, type the SBS_SPD_RT type
        void Passages(string prefix, string grid, int type, string[] level2, string start)
        {
            Open();
            Load("btn_" + prefix + "_Load_Click");
            Ui.Call(main, "btn_" + prefix + "_LevelDown_Click");
            ListBox passages = Get<ListBox>("lbox_" + prefix + "_PassageList");
            Assert.Equal(level2, Items(passages));
            // Drops the last character, for example spd_2_train becomes spd_2_trai, so the new
            // name is the start of a listed one.
            string added = level2[0].Substring(0, level2[0].Length - 1);      // begins a listed name
            Get<TextBox>("tb_" + prefix + "_NewFileName").Text = added;
            Ui.Call(main, "btn_" + prefix + "_Add_Click");
            passages.SelectedItem = level2[0];
            Ui.Call(main, "btn_" + prefix + "_Remove_Click");
            // The first listed name was removed, and the new name was added after the remaining
            // one.
            Assert.Equal(new[] { level2[1], added }, Items(passages));

            passages.SelectedItem = level2[1];
            Assert.StartsWith(start, Get<TextBox>("tb_" + prefix + "_PassageContent").Text);
            DataGridView qa = Get<DataGridView>(grid);
            Assert.Equal(4, qa.Rows.Count);
            qa.Rows[2].Cells[3].Value = "edited";
            Get<TextBox>("tb_" + prefix + "_QuestionCount").Text = "3";
            Ui.Call(main, "btn_" + prefix + "_Save_Click");

            Assert.Empty(Ui.Shown);
            // The level header is the first entry of ShowLevelContents, and its last field is the
            // question count.
            Assert.Equal("3", SBS_SPD_RT.ShowLevelContents(2, type)[0].Split(',').Last());
            // The saved row joins its cells with '^'. The edited cell 3 is followed by cell 4.
            Assert.EndsWith("^edited^" + qa.Rows[2].Cells[4].Value, SBS_SPD_RT.DisplayPassageQA(level2[1], 2, type)[2]);
            Assert.Equal(new[] { level2[1], added }, SBS_SPD_RT.ShowLevelContents(2, type).Skip(1));
        }

        [Fact]
        public void SPD_LoadEditPassagesAndSave()
        {
            Passages("SPD", "dgrid_SPDRD_QAList", 1, new[] { "spd_2_train", "spd_2_library" }, "The city library");
            Get<TextBox>("tb_SPD_HighlightWidth").Text = "12";
            Ui.Call(main, "btn_SPD_Save_Click");
            // The header fields are in the order checked in the ReadPVMaterial test. The width 12
            // is the fifth field, and the question count 3 from Passages is the sixth.
            Assert.Equal("3,300,100,5,12,3", SBS_SPD_RT.ShowLevelContents(2, 1)[0]);
        }

        [Fact]
        public void RT_LoadEditPassagesAndSave()
        {
            Passages("RT", "dgrid_RT_QAList", 2, new[] { "rt_2_moon", "rt_2_cycling" }, "Cycling to work");
            // Level 3 has no passages, and the QA grid shows one row.
            Ui.Call(main, "btn_RT_LevelDown_Click");                     // level 3 has no passages
            Assert.Equal(1, Get<DataGridView>("dgrid_RT_QAList").Rows.Count);
        }

        [Fact]
        public void SPD_SaveRefusesAValueThatIsNotAWholeNumber()
        {
            Open();
            Load("btn_SPD_Load_Click");
            string spd = Xml("SPD.xml");
            // 1.5 is not a whole number.
            Get<TextBox>("tb_SPD_HighlightSpeed").Text = "1.5";

            Ui.Call(main, "btn_SPD_Save_Click");

            Assert.Single(Ui.Shown);
            Assert.Equal(spd, Xml("SPD.xml"));
        }

        [Fact]
        public void Saves_ReplaceTheOldEntriesInsteadOfAppending()
        {
            string file = Path.Combine(material, "Package.xml");
            PackageDesigner.SetFilePath(file);
            SBS_SPD_RT.SetFilePath(Path.Combine(material, "SBS.xml"), "PV_SBS", 0);
            PV_WBW.SetFilePath(Path.Combine(material, "WBW.xml"));
            SV_QA.SetFilePath(Path.Combine(material, "SVQA.xml"));
            SV_SYM.SetFilename(Path.Combine(material, "SVSYM.xml"));
            // The same content is saved twice. Single copies afterwards show that the second save
            // replaced the first instead of adding to it.
            for (int twice = 0; twice < 2; twice++)
            {
                PackageDesigner.PKG_UpdateContent(new List<string> { "PV - SBS,1", "SV - QA,2" });
                SBS_SPD_RT.UpdateQA("sbs_1_river", 1, new List<string> { "q^a^b^c^d" }, 0);
                PV_WBW.PV_WBW_UpdateContent(1, new List<string> { "s^a^b" });
                SV_QA.SV_QA_UpdateContent(1, new List<string> { "q^a^b^c^d" });
                SV_SYM.UpdateContent(1, new List<string> { "Arial,xyz" });
            }

            Assert.Equal(new[] { "PV - SBS,1", "SV - QA,2" }, PackageDesigner.PKG_GetContents());
            Assert.Equal(new[] { "q^a^b^c^d" }, SBS_SPD_RT.DisplayPassageQA("sbs_1_river", 1, 0));
            Assert.Equal(new[] { "s^a^b" }, PV_WBW.PV_WBW_GetLevelContents(1).Skip(1));
            Assert.Equal(new[] { "q^a^b^c^d" }, SV_QA.SV_QA_GetLevelContents(1).Skip(1));
            Assert.Equal(new[] { "Arial,xyz" }, SV_SYM.GetLevelContents(1).Skip(1));
            // The market passage was not touched and keeps its three questions.
            Assert.Equal(3, SBS_SPD_RT.DisplayPassageQA("sbs_1_market", 1, 0).Count);

            // An entry that lacks a part throws before anything is saved
            SPD_RD.SetFilePath(Path.Combine(material, "SPD.xml"));
            PV_SBS.SetFilePath(Path.Combine(material, "SBS.xml"));
            foreach (KeyValuePair<Action, string> bad in new Dictionary<Action, string> {
                { () => PackageDesigner.PKG_UpdateContent(new List<string> { "PV - SBS" }), "Package.xml" },
                { () => PV_WBW.PV_WBW_UpdateContent(1, new List<string> { "s^a" }), "WBW.xml" },
                { () => SPD_RD.UpdateContent(1, new List<string> { "q^a" }), "SPD.xml" },
                { () => SV_QA.SV_QA_UpdateContent(1, new List<string> { "q^a" }), "SVQA.xml" },
                { () => SV_SYM.UpdateContent(1, new List<string> { "Arial" }), "SVSYM.xml" },
                { () => SBS_SPD_RT.UpdateQA("sbs_1_river", 1, new List<string> { "q^a" }, 0), "SBS.xml" },
                { () => PV_SBS.PV_SBS_UpdateQA("sbs_1_river", 1, new List<string> { "q,a" }), "SBS.xml" } })
            {
                string before = Xml(bad.Value);
                // Each entry lacks a part, so reading the missing part throws
                // IndexOutOfRangeException. The before-and-after text shows the file was not
                // written.
                Assert.Throws<IndexOutOfRangeException>(bad.Key);
                Assert.Equal(before, Xml(bad.Value));
            }
        }
    }
}
