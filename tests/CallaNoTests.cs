/*
 * Drives the training program end to end and checks its parts one at a time. The constructor lays
 * fresh material and a fresh Tester user for each test. A test then either calls a form's handler
 * by name, with a Ui.Tick callback that plays whatever drill is open through Answer, or calls
 * ReadData, UserProgress, Locker and the encryption classes directly. Answer reads the drill's
 * fields by name and picks the answers these tests count as right, so scores and progress indexes
 * can be checked exactly. Results are read back from the user's XML through Reports and
 * ProgressIdx.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CallaNo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The training program reads Application.StartupPath\Contents and \Users; under the test host
    /// that is the host's folder, so each test lays the material and a fresh user there.
    /// </summary>
    public class CallaNoTests : IDisposable
    {
        /// <summary>
        /// Every path below hangs off this folder, so the material and the user file must be laid
        /// under it and not under BaseDirectory.
        /// </summary>
        static readonly string Root = Application.StartupPath;
        static readonly string UserFile = Path.Combine(Root, "Users", "Tester.xml");
        /// <summary>
        /// A new random temp name for each test instance, so no test sees a date file left by
        /// another. Tests that want one write it with WriteDateFile.
        /// </summary>
        readonly string dateFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dbf");
        /// <summary>
        /// Set by Answer when it presses START TIMER. It is an instance field so that a later call
        /// of Answer can tell how long the timer has run.
        /// </summary>
        DateTime timerStarted;

        public CallaNoTests()
        {
            // Ui.Start is called before anything else in the test, including the material copy.
            Ui.Start();
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Contents");
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // file.Substring(source.Length) keeps the separator and the path under Contents.
                // The same subfolder layout is therefore rebuilt under Root. For example,
                // Contents/SPDRD/x under BaseDirectory becomes Root/Contents/SPDRD/x.
                string to = Path.Combine(Root, "Contents") + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                // Overwrite is on because Root may still hold files from an earlier run.
                File.Copy(file, to, true);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(UserFile));
            // An empty Detail with Idx 1 and Level 1, so the user starts at the first module and
            // has no reports.
            WriteUser("");
            // Points the trial date file at this test's temp path. With no file there, the
            // first-run case of the Start tests applies.
            Locker.hiddenFilePath = dateFile;
            // ReadData.pd is static, so drill entries read by an earlier test would otherwise
            // still be in it.
            ReadData.pd.Clear();
        }

        public void Dispose()
        {
            // Ui.Tick is static. Clearing it keeps this test's drill-playing callback from running
            // in the next test.
            Ui.Tick = null;
            // Both folders are removed whole, so the next test's constructor rebuilds them from
            // BaseDirectory.
            Directory.Delete(Path.Combine(Root, "Contents"), true);
            Directory.Delete(Path.Combine(Root, "Users"), true);
            File.Delete(dateFile);
        }

        static void WriteUser(string reports, int idx = 1, int level = 1)
        {
            // reports is pasted into Detail as raw XML, not escaped. Callers pass strings built by
            // Report, or an empty string for no reports.
            File.WriteAllText(UserFile, "<USER><Progress Idx=\"" + idx + "\" Level=\"" + level + "\" /><Detail>" + reports + "</Detail></USER>");
        }

        static List<XmlElement> Reports()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(UserFile);
            // //Report finds Report elements at any depth, in document order. The training test
            // depends on that order when it compares modules and levels.
            return doc.SelectNodes("//Report").Cast<XmlElement>().ToList();
        }

        static string ProgressIdx()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(UserFile);
            // Returns the Idx attribute as text, which is why assertions compare it with strings
            // such as "15".
            return ((XmlElement)doc.SelectSingleNode("//Progress")).GetAttribute("Idx");
        }

        static CallaNo.Main MainFor(string user)
        {
            CallaNo.Main main = new CallaNo.Main();
            Ui.Get<TextBox>(main, "tb_UserName").Text = user;
            return main;
        }

        static PV OpenPV()
        {
            return Application.OpenForms.OfType<PV>().FirstOrDefault();
        }

        // Plays the drills as a user: answers each question (the first SBS question wrongly), picks
        // the right answers and symbols, and starts and stops the reading-test timer.
        void Answer(PV pv)
        {
            // The drill's step numbers are read fresh on every call. Each call acts on only the
            // current step and then returns, so the callback must call Answer again for the next
            // step.
            int state = Ui.Get<int>(pv, "state"), rtState = Ui.Get<int>(pv, "RTState");
            Form timerWindow = Ui.Get<Form>(pv, "ReadTestDlg");
            // START is pressed once, on the first call that sees RTState 20 before the timer has
            // run. PV.RTTimerStarted keeps a second press from happening.
            if (rtState == 20 && !PV.RTTimerStarted)
            {
                timerStarted = DateTime.Now;
                Ui.Find(timerWindow, "START TIMER").PerformClick();
            }
            else if (rtState == 30 && (DateTime.Now - timerStarted).TotalSeconds > 1.5)
                Ui.Find(timerWindow, "STOP TIMER").PerformClick();

            if (state == 2100 || state == 3100 || state == 5700)
            {
                // Only the SBS drill's first question (state 3100, curQA 0) gets rb_Answer2. This
                // is why the second report in the training test expects 66 and not 100.
                bool wrong = state == 3100 && Ui.Get<int>(pv, "curQA") == 0;
                Ui.Get<RadioButton>(pv, wrong ? "rb_Answer2" : "rb_Answer1").Checked = true;
            }
            else if (state == 4100 || state == 5100)
            {
                ListView choices = Ui.Get<ListView>(pv, "lv_SV");
                // Both drills give a list of right texts. QA uses correctQAAnswerList. The symbol
                // drill turns each character of symbolShown into a one-character string to match
                // the item texts.
                List<string> correct = state == 4100 ? Ui.Get<List<string>>(pv, "correctQAAnswerList")
                    : Ui.Get<string>(pv, "symbolShown").Select(c => c.ToString()).ToList();
                // ToList fixes the matching items before the loop. For each one, the loop selects
                // that item alone in the list view and then clicks btn_Select_Click once, so every
                // right item is picked by its own click.
                foreach (ListViewItem item in choices.Items.Cast<ListViewItem>().Where(i => correct.Contains(i.Text)).ToList())
                {
                    foreach (ListViewItem other in choices.Items) other.Selected = other == item;
                    Ui.Call(pv, "btn_Select_Click");
                }
            }
            else if (state != 1200 && state != 6010)
                return;
            // Reached after an answer is given or in the two pass-through states, so each handled
            // step ends by moving the drill on.
            Ui.Call(pv, "gbtn_Continue_Click");
        }

        [Fact]
        public void Training_RunsThePackageInOrderAndRecordsEachDrill()
        {
            // Passages with a line break after each sentence, and what the drills show of them
            foreach (string passage in Directory.GetFiles(Path.Combine(Root, "Contents", "SPDRD")))
                File.WriteAllText(passage, File.ReadAllText(passage).Replace(". ", ".\r\n"));
            string speedLines = "";
            Ui.Tick = () =>
            {
                PV pv = OpenPV();
                if (pv == null) return;
                // Type may be null. The null-conditional StartsWith then gives null, and "== true"
                // treats that as false. SPDRDLine is collected only while an SPDRD entry is shown.
                if (Ui.Get<ReadData.PV_Data>(pv, "curData").Type?.StartsWith("SPDRD") == true) speedLines += string.Concat(Ui.Get<List<string>>(pv, "SPDRDLine"));
                Answer(pv);
            };

            // Runs the whole package for Tester. btn_Training_Click runs the drills through to the
            // end, and the asserts below check the results it leaves behind.
            Ui.Call(MainFor("Tester"), "btn_Training_Click");

            string[] modules = { "PV - WBW", "PV - SBS", "SV - QA", "SV - SYMBOL", "SPDRD - HIGHLIGHT", "SPDRD - MARGIN", "READING TEST" };
            List<XmlElement> reports = Reports();
            // Fourteen reports: the seven modules at level 1, then the same seven at level 2, in
            // package order.
            Assert.Equal(modules.Concat(modules), reports.Select(r => r.GetAttribute("Module")));
            Assert.Equal(Enumerable.Repeat("1", 7).Concat(Enumerable.Repeat("2", 7)), reports.Select(r => r.GetAttribute("Level")));
            // The first six level-1 results. The second result is 66, from the one wrong SBS
            // answer that Answer gives.
            Assert.Equal(new[] { "100", "66", "100", "100", "100", "100" }, reports.Take(6).Select(r => r.GetAttribute("Result")));
            // The reading test's Result holds the words per minute in the thousands and the score
            // below them (see the reading test below). Only the score part, 100, is fixed here,
            // because the speed depends on timing.
            Assert.Equal(100, int.Parse(reports[6].GetAttribute("Result")) % 1000);
            // Progress began at Idx 1 and fourteen modules were played, so 1 + 14 = 15.
            Assert.Equal("15", ProgressIdx());
            // Only the "Next module" messages for the first six level-1 modules are compared, and
            // the reading-test one is filtered out of the expected list. The Take(6) leaves out
            // later messages.
            Assert.Equal(modules.Select(m => "Next module : " + m).Where(m => !m.Contains("READING")),
                Ui.Shown.Where(s => s.StartsWith("Next module")).Take(6));
            Assert.Contains("Congratulations Tester,\nyou have reached level 2.", Ui.Shown);
            Assert.Equal("You have finished all the training material of this program.", Ui.Shown.Last());
            // The drill text still shows the sentence break as ". " with a space.
            Assert.Contains("life. The pupils", speedLines);
            // No period is directly followed by a capital letter, so no sentence was run into the
            // next when the line breaks were taken out.
            Assert.DoesNotMatch(@"\.[A-Z]", speedLines);
        }

        [Fact]
        public void Training_RefusesAnUnknownUser()
        {
            // There is no Users/Nobody.xml, so the handler has no progress file to read.
            Ui.Call(MainFor("Nobody"), "btn_Training_Click");

            // The only message shown is the refusal. No drill is opened after it, as the next
            // assert checks.
            Assert.Equal(new[] { "No progress file for user 'Nobody' in the Users folder" }, Ui.Shown);
            Assert.Null(OpenPV());
        }

        void WriteDateFile(DateTime firstRun)
        {
            // The date file holds the first-run time as DateTime.Ticks. It is encrypted with the
            // key from Locker.GetHDDSerialNumber("C") and written as ASCII followed by one NUL
            // byte.
            string encrypted = Encrytion.EncryptText(firstRun.Ticks.ToString(), Locker.GetHDDSerialNumber("C"));
            File.WriteAllBytes(dateFile, Encoding.ASCII.GetBytes(encrypted + "\0"));
        }

        [Fact]
        public void Start_FirstRunStartsTheTrialAndAnExpiredRunNeedsAValidCode()
        {
            // No date file exists at this point, so this is the first-run case: StartForm returns
            // Main and the status is Trial.
            using (Form first = Program.StartForm())
                Assert.IsType<CallaNo.Main>(first);
            Assert.Equal(Locker.RunTypes.Trial, Locker.Status);
            Assert.Equal(0, Locker.CheckRemainingTrialDays());

            // DefDays + 1 days ago puts the first run one day past the trial length.
            WriteDateFile(DateTime.Now.AddDays(-(Locker.DefDays + 1)));
            Ui.Fill = form =>
            {
                // Every text box of the form that opens is filled with the same 12-digit code. The
                // code is not a valid one, so the single message below is expected.
                foreach (TextBox box in form.Controls.OfType<TextBox>()) box.Text = "123456789012";
            };

            // With an expired trial and a refused code, StartForm returns no form.
            Assert.Null(Program.StartForm());
            Assert.Equal(Locker.RunTypes.Expired, Locker.Status);
            Assert.Equal(new[] { "The registration code is not valid" }, Ui.Shown);
        }

        /// <summary>
        /// The three cases sit on both sides of the end of the trial: 0 and 10 days ago still run
        /// as Trial, and 11 days ago is Expired.
        /// </summary>
        [Theory]
        [InlineData(0, Locker.RunTypes.Trial)]
        [InlineData(10, Locker.RunTypes.Trial)]
        [InlineData(11, Locker.RunTypes.Expired)]
        public void Start_TrialLastsDefDaysFromTheFirstRun(int daysAgo, Locker.RunTypes status)
        {
            WriteDateFile(DateTime.Now.AddDays(-daysAgo));
            // Any form that opens for the expired case is closed at once, so StartForm returns
            // null there.
            Ui.Fill = form => form.Close();

            Form start = Program.StartForm();

            Assert.Equal(status, Locker.Status);
            // A form comes back only while the trial runs.
            Assert.Equal(status == Locker.RunTypes.Trial, start != null);
        }

        [Fact]
        public void ReadingTest_TimesThePassageAndStoresSpeedAndScore()
        {
            string summary = "";
            Ui.Tick = () =>
            {
                PV pv = OpenPV();
                if (pv == null) return;
                // Auto-advance is turned off on every tick, so the drill moves on only through the
                // Continue clicks that Answer makes.
                Ui.Get<CheckBox>(pv, "cb_AutoAdvance").Checked = false;
                // The summary text is caught while RTState is 70, before the drill is closed and
                // the text box is gone.
                if (Ui.Get<int>(pv, "RTState") == 70) summary = Ui.Get<RichTextBox>(pv, "tb_SPDRD").Text;
                // State 6010 is closed here instead of being passed to Answer, so the test ends
                // after the single reading test.
                if (Ui.Get<int>(pv, "state") == 6010) pv.Close(); else Answer(pv);
            };

            Ui.Call(MainFor("Tester"), "btn_ReadingTest_Click");

            XmlElement report = Reports().Single();
            Assert.Equal("READING TEST", report.GetAttribute("Module"));
            // Result packs the speed and the score into one number. For example, 250080 means 250
            // words per minute and a score of 80.
            int wpm = int.Parse(report.GetAttribute("Result")) / 1000;
            Assert.Equal(100, int.Parse(report.GetAttribute("Result")) % 1000);
            Assert.True(wpm > 0);
            Assert.Contains("Reading Speed : " + wpm + " Word Per Minute", summary);
            // The timed read in this test lasts seconds, so the minutes part is 0.
            Assert.Contains("Time needed to finish reading : 0 min ", summary);
            // A stand-alone reading test writes its report but leaves the progress index at its
            // starting value of 1.
            Assert.Equal("1", ProgressIdx());
        }

        [Fact]
        public void QuickTest_PlaysRandomMaterialOfTheLevelAndShowsTheAverage()
        {
            string before = File.ReadAllText(UserFile);
            List<int> levels = new List<int>();
            string average = "";
            Ui.Tick = () =>
            {
                PV pv = OpenPV();
                if (pv == null) return;
                // The level of every entry shown is recorded. Entries with level 0 are left out by
                // the assert below.
                levels.Add(Ui.Get<ReadData.PV_Data>(pv, "curData").Level);
                average = Ui.Get<Label>(pv, "lbl_InfoScore").Text;
                // The test stops itself once totalQuickTest reaches 3, so exactly three drills are
                // played.
                if (Ui.Get<int>(pv, "totalQuickTest") == 3) pv.Close(); else Answer(pv);
            };
            CallaNo.Main main = MainFor("");
            // Index 1 of cb_Level is level 2, as the first assert shows.
            Ui.Get<ComboBox>(main, "cb_Level").SelectedIndex = 1;

            Ui.Call(main, "btn_QuickTest_Click");

            // Every entry shown with a level above 0 was from level 2.
            Assert.Equal(2, levels.Where(l => l > 0).Distinct().Single());
            // Sixteen entries are read for the level (compare the sixteen level-1 entries listed
            // in the ReadPVMaterial test). Each of the three played entries is taken out of
            // ReadData.pd, leaving 13.
            Assert.Equal(16 - 3, ReadData.pd.Count);
            // The score label shows an average. With right answers apart from the one wrong SBS
            // answer, it stays between 66 and 100.
            Assert.InRange(double.Parse(average), 66.0, 100.0);
            // A quick test with no user name leaves Tester's file byte for byte as it was.
            Assert.Equal(before, File.ReadAllText(UserFile));
            // The Users folder still holds only Tester.xml, so no file was made for the empty
            // name.
            Assert.Single(Directory.GetFiles(Path.Combine(Root, "Users")));
        }

        [Fact]
        public void QuickTest_AsksEveryQADrillItsQuestions()
        {
            ReadData.SetFilePath(Path.Combine(Root, "Contents"));
            ReadData.OpenFiles();
            // The fourth field selects the QA drills, and a 0 turns a module off. Compare the full
            // parameter in the ReadPVMaterial test.
            ReadData.SetTestParameter("0,0,0,QA,0,0,0,0");
            // Level 1 holds five QA entries, which gives the five counts expected at the end.
            ReadData.ReadPVMaterial(1, TestMode.QuickTest);
            Dictionary<int, int> asked = new Dictionary<int, int>();
            Ui.Tick = () =>
            {
                PV open = OpenPV();
                if (open == null) return;
                if (Ui.Get<int>(open, "state") == 4100)
                    asked[Ui.Get<int>(open, "totalQuickTest")] = Ui.Get<List<string>>(open, "selectedQAList").Count;
                Answer(open);
            };

            using (PV pv = new PV())
            {
                pv.SetCurUser("");
                pv.SetMode(TestMode.QuickTest);
                pv.ShowDialog();
            }

            // Each of the five QA drills was asked two questions.
            Assert.Equal(new[] { 2, 2, 2, 2, 2 }, asked.Values);
        }

        [Fact]
        public void RandomPicks_CanDrawTheLastEntry()
        {
            // Two reading-test passages for level 1 are marked as used, so the drill has exactly
            // these two to pick from.
            WriteUser(Report("READING TEST", 1, 100100, "rt_1_owl") + Report("READING TEST", 1, 100100, "rt_1_bread"));
            UserProgress.ConfirmUserFile("Tester");
            using (PV pv = new PV())
            {
                HashSet<string> next = new HashSet<string>();
                HashSet<int> drawn = new HashSet<int>();
                pv.SetCurUser("Tester");
                pv.RunReadTest();
                // Forty draws of the next user passage. Both passage names must turn up, so the
                // draw can reach the second of two entries and not only the first.
                for (int i = 0; i < 40; i++)
                {
                    pv.GetNextUserMaterial();
                    next.Add(Ui.Get<ReadData.PV_Data>(pv, "curData").passageName);
                }
                for (int i = 0; i < 40; i++)
                {
                    // pd is rebuilt before each draw with two entries, so GetRandomMaterial always
                    // chooses between index 0 and index 1.
                    ReadData.pd.Clear();
                    ReadData.pd.Add(new ReadData.PV_Data { Level = 1 });
                    ReadData.pd.Add(new ReadData.PV_Data { Level = 2 });
                    pv.GetRandomMaterial();
                    drawn.Add(Ui.Get<ReadData.PV_Data>(pv, "curData").Level);
                }
                Assert.Equal(new[] { "rt_1_bread", "rt_1_owl" }, next.OrderBy(n => n));
                // Both levels were drawn, so the last index is reachable.
                Assert.Equal(new[] { 1, 2 }, drawn.OrderBy(l => l));
            }
        }

        static string Report(string module, int level, int result, string passage = "p")
        {
            // The date is today in the current culture's short format. Result is written as given,
            // so a reading test's result carries speed and score as one number.
            return "<Report Module=\"" + module + "\" Level=\"" + level + "\" DateTime=\"" + DateTime.Today.ToShortDateString() +
                "\" Result=\"" + result + "\" PassageName=\"" + passage + "\" />";
        }

        [Fact]
        public void Report_ShowsTotalsListAndPagedChart()
        {
            // There are 45 WBW results with values 1 to 45, then two level-2 reading tests of 250
            // words per minute at 80 and 150 words per minute at 60. Progress is set at Idx 40 and
            // level 2.
            WriteUser(string.Concat(Enumerable.Range(1, 45).Select(i => Report("PV - WBW", 1, i)))
                + Report("READING TEST", 2, 250080) + Report("READING TEST", 2, 150060), 40, 2);
            List<string> seen = new List<string>();
            Ui.Tick = () =>
            {
                CallaNo.Report report = Application.OpenForms.OfType<CallaNo.Report>().FirstOrDefault();
                if (report == null) return;
                // Cleared at once so this block runs only on the first tick that finds the Report
                // form.
                Ui.Tick = null;
                foreach (string label in new[] { "lbl_TotalTest", "lbl_Level", "lbl_Score", "lbl_AveReadSpeed", "lbl_FastReadSpeed" })
                    seen.Add(Ui.Get<Label>(report, label).Text);
                seen.Add(Ui.Get<ListView>(report, "lv_Overall").Items.Count.ToString());
                // More widens the form. Its width is recorded and checked against 1074, and after
                // Less against 402.
                Ui.Find(report, "More >").PerformClick();
                seen.Add(report.Width.ToString());
                Ui.Get<ComboBox>(report, "cb_ReportProgram").SelectedIndex = 1;
                // Each click is followed by a reading of lbl_CurSet, which gives the four
                // "Showing" labels in the expected list.
                foreach (string button in new[] { "btn_Generate", "btn_Next", "btn_Next", "btn_Prev" })
                {
                    Ui.Get<Button>(report, button).PerformClick();
                    seen.Add(Ui.Get<Label>(report, "lbl_CurSet").Text);
                }
                // The chart data is read from index 1. Its 20 rows hold the page shown last,
                // results 6 to 25, which are 20 different values.
                object[,] data = (object[,])Ui.Get<AxMSChart20Lib.AxMSChart>(report, "m_Chart").ChartData;
                seen.Add(Enumerable.Range(1, 20).Select(i => (int)data[i, 1]).Where(v => v > 0).Distinct().Count().ToString());
                // Program index 0 has 2 results, which is fewer than one page of 20, so the label
                // reads "1 to 2 of 2".
                Ui.Get<ComboBox>(report, "cb_ReportProgram").SelectedIndex = 0;     // fewer results than that page
                Ui.Get<Button>(report, "btn_Generate").PerformClick();
                seen.Add(Ui.Get<Label>(report, "lbl_CurSet").Text);
                Ui.Find(report, "< Less").PerformClick();
                seen.Add(report.Width.ToString());
                report.Close();
            };

            Ui.Call(MainFor("Tester"), "btn_Report_Click");

            // The average is (1035 + 80 + 60) / 47 = 25.0, because 1 + 2 + … + 45 = 45·46/2 = 1035
            // and reading tests count only their score part. The speed average is (250 + 150) / 2
            // = 200. Paging moves by 20 and stops at the ends: 1–20, then 21–40, then 26–45 (the
            // last 20 of 45), then back 20 to 6–25.
            Assert.Equal(new[] { "Total Tests : 47", "Current Level : 2", "Average Score : " + ((45 * 46 / 2 + 80 + 60) / 47.0).ToString("0.0") + "%",
                "Average Read Speed : 200 WPM", "Fastest Read Speed : 250 WPM", "47", "1074",
                "Showing : 1 to 20 of 45", "Showing : 21 to 40 of 45", "Showing : 26 to 45 of 45", "Showing : 6 to 25 of 45",
                "20", "Showing : 1 to 2 of 2", "402" }, seen);
        }

        [Fact]
        public void Encryptions_GiveBackTheTextTheyWereGiven()
        {
            string text = "636489216000000000";
            string key = Locker.GetHDDSerialNumber("C");

            // Encrypt must change the text, so the round trip below is not just a pass-through.
            Assert.NotEqual(text, Encryption.Encrypt(text, "0123456789abcdef"));
            Assert.Equal(text, Encryption.Decrypt(Encryption.Encrypt(text, "0123456789abcdef"), "0123456789abcdef"));
            Assert.Equal(text, EncryptionHelper.DecryptMD5(EncryptionHelper.EncryptMD5(text)));
            // The key for Encrytion is Locker.GetHDDSerialNumber("C"), which is also the key
            // WriteDateFile uses.
            Assert.Equal(text, Encrytion.DecryptText(Encrytion.EncryptText(text, key), key));
        }

        [Fact]
        public void AnswerArrangements_PutTheFirstAnswerOnEveryRow()
        {
            using (PV pv = new PV())
            {
                List<int> firstRows = new List<int>();
                for (int i = 0; i < 40; i++)
                {
                    List<int> four = (List<int>)Ui.Call(pv, "GetAnswerArrangements", 4);
                    // Four answers take the four row positions, 76 pixels apart: 182, 258, 334,
                    // 410.
                    Assert.Equal(new[] { 182, 258, 334, 410 }, four.OrderBy(y => y));
                    firstRows.Add(four[0]);
                }
                // Over 40 calls the first answer must land on every one of the four rows, so its
                // row is not fixed.
                Assert.Equal(new[] { 182, 258, 334, 410 }, firstRows.Distinct().OrderBy(y => y));
                // With three answers, only the first three rows are used.
                Assert.Equal(new[] { 182, 258, 334 }, ((List<int>)Ui.Call(pv, "GetAnswerArrangements", 3)).OrderBy(y => y));
            }
        }

        [Fact]
        public void RandomSymbols_TakeDistinctSymbolsAndLeaveTheRest()
        {
            using (PV pv = new PV())
            {
                string taken = (string)Ui.Call(pv, "GetRandomSymbols", "ABCDEFGHJK", 4);
                string rest = Ui.Get<string>(pv, "remainingSymbols");

                // Four distinct characters are taken from the ten.
                Assert.Equal(4, taken.Distinct().Count());
                // What was taken and what is left in remainingSymbols together give back the ten
                // characters, each once.
                Assert.Equal("ABCDEFGHJK", string.Concat((taken + rest).OrderBy(c => c)));
                // Asking for five characters from "XYZ" gives two characters.
                Assert.Equal(2, ((string)Ui.Call(pv, "GetRandomSymbols", "XYZ", 5)).Length);
            }
        }

        [Fact]
        public void ReadPVMaterial_ReadsTheModulesOfTheTestParameter()
        {
            ReadData.SetFilePath(Path.Combine(Root, "Contents"));
            ReadData.OpenFiles();
            // The eight fields switch modules on by name. The first field is ignored here, and the
            // fields run WBW, SBS, QA, SYM, HIGHLIGHT, MARGIN, RT.
            ReadData.SetTestParameter("0,WBW,SBS,QA,SYM,HIGHLIGHT,MARGIN,RT");

            ReadData.ReadPVMaterial(1, TestMode.QuickTest);

            // In the expected order, MARGIN comes before HIGHLIGHT.
            Assert.Equal(new[] { "PV - WBW", "PV - WBW", "PV - WBW", "PV - SBS", "PV - SBS", "SV - QA", "SV - QA", "SV - QA", "SV - QA", "SV - QA",
                "SV - SYMBOL", "SV - SYMBOL", "SPDRD - MARGIN", "SPDRD - HIGHLIGHT", "READING TEST", "READING TEST" }, ReadData.pd.Select(d => d.Type));
            // Indexes 0, 3, 10 and 12 are the first WBW, SBS, symbol and MARGIN entries in the
            // order above.
            ReadData.PV_Data wbw = ReadData.pd[0], sbs = ReadData.pd[3], sym = ReadData.pd[10], spd = ReadData.pd[12];
            // The WBW sentences are joined with '^'.
            Assert.Equal("The cat sleeps on the warm mat^The dog runs in the cold rain^A bird sings in the tall tree", wbw.WBWData);
            Assert.Equal(new[] { 500, 60, 20, 60 }, new[] { wbw.AppearTime, wbw.PassScore, wbw.FocalDistanceFrom, wbw.FocalDistanceTo });
            Assert.Equal("sbs_1_river", sbs.SBSFilePath);
            Assert.Equal("Where does the river start?^High in the hills^In a city park^Under the sea^In a deep cave", sbs.SBS_QA[0]);
            Assert.Equal("Arial,ABCDEFGHJK", sym.SYMData);
            // The speed-reading fields, in the order that SPD_LoadEditPassagesAndSave saves them.
            Assert.Equal(new[] { 3, 300, 100, 5, 10, 2 }, new[] { spd.HighlightWord, spd.HighlightTime, spd.HighlightSpeed, spd.Margin, spd.HighlightWidth, spd.QuestionCount });

            ReadData.ReadPVMaterial(41, TestMode.Regular);      // a level the files do not hold
            Assert.Empty(ReadData.pd);

            ReadData.SetTestParameter("0,WBW,0,0,0,0,0,0");
            ReadData.ReadPVMaterial(2, TestMode.QuickTest);
            // With only WBW switched on, level 2 gives three entries.
            Assert.Equal(3, ReadData.pd.Count);
            ReadData.ReadPVMaterial(2, TestMode.Regular);
            // Skip(3) passes over the three WBW entries from the call before, so the Regular read
            // keeps them and its reading-test passages follow them.
            Assert.Equal(new[] { "rt_2_moon", "rt_2_cycling" }, ReadData.pd.Skip(3).Select(d => d.RTFilePath));
        }

        [Fact]
        public void UserProgress_KeepsIndexUsedPassagesAndAverage()
        {
            // Four reports: WBW 80, a reading test whose score part is 60, QA 40 with an empty
            // passage name, and an SBS report with no PassageName attribute at all. Progress is
            // set to Idx 5.
            WriteUser(Report("PV - WBW", 1, 80, "We walk") + Report("READING TEST", 1, 250060, "rt_1_owl") + Report("SV - QA", 1, 40, "")
                + "<Report Module=\"PV - SBS\" Level=\"1\" DateTime=\"" + DateTime.Today.ToShortDateString() + "\" Result=\"100\" />", 5, 1);

            Assert.Equal(5, UserProgress.GetProgramIdx("Tester"));
            // (80 + 60 + 40 + 100) / 4 = 70. The reading test counts only its score part, 250060 %
            // 1000 = 60.
            Assert.Equal((80 + 60 + 40 + 100) / 4.0, UserProgress.GetAverageScore());
            // Only reports with a passage name count as used. The empty name and the missing
            // attribute are both left out.
            Assert.Equal(new[] { "We walk", "rt_1_owl" }, UserProgress.GetAllUsedPassages("Tester"));
            UserProgress.ProgramData next = UserProgress.GetProgramType(9);
            // Going by the package order in the training test, index 9 is the second module of
            // level 2 (7 level-1 modules, then WBW at 8 and SBS at 9).
            Assert.Equal("PV - SBS,2", next.module + "," + next.level);
            // Index 15 is past the fourteen modules and gives an empty module and level 0.
            Assert.Equal(",0", UserProgress.GetProgramType(15).module + "," + UserProgress.GetProgramType(15).level);

            UserProgress.UpdateUserProgress("Tester", -1, 5);
            // The update moves Idx from 5 to 6.
            Assert.Equal(6, UserProgress.GetProgramIdx("Tester"));
            Assert.Equal(1, UserProgress.userData.highestLevel);
            // Nobody has no file in Users, so the check fails.
            Assert.False(UserProgress.ConfirmUserFile("Nobody"));
        }

        [Fact]
        public void Report_PagingStaysInsideTheResults()
        {
            // Results of another level between them, so that the sort by level has to keep the order
            WriteUser(string.Concat(Enumerable.Range(1, 5).Select(i => string.Concat(Enumerable.Repeat(Report("PV - SBS", 2, i), 3)) + Report("SV - QA", 1, 20 * i)))
                + string.Concat(Enumerable.Repeat(Report("PV - SBS", 2, 9), 6)));
            using (CallaNo.Report report = new CallaNo.Report())
            {
                report.ShowReport("Tester");
                Label shown = Ui.Get<Label>(report, "lbl_CurSet");
                Ui.Call(report, "btn_Generate_Click");
                // Before a program is chosen, Generate shows "No record".
                Assert.Equal("No record", shown.Text);

                Ui.Get<ComboBox>(report, "cb_ReportProgram").SelectedIndex = 2;     // 21 results: a page of 20, then the last
                Ui.Call(report, "btn_Generate_Click");
                Assert.Equal("Showing : 1 to 20 of 21", shown.Text);
                Ui.Call(report, "btn_Next_Click");
                // Next from 1–20 does not run past the end. It shows the last 20 of the 21
                // results, which is 2–21.
                Assert.Equal("Showing : 2 to 21 of 21", shown.Text);

                Ui.Get<ComboBox>(report, "cb_ReportProgram").SelectedIndex = 3;
                Ui.Call(report, "btn_Generate_Click");
                // Index 3 gives the five QA results.
                Assert.Equal("Showing : 1 to 5 of 5", shown.Text);
                Ui.Call(report, "btn_Next_Click");
                Ui.Call(report, "btn_Prev_Click");
                // Next and Prev on a list shorter than a page both leave 1–5.
                Assert.Equal("Showing : 1 to 5 of 5", shown.Text);
                object[,] data = (object[,])Ui.Get<AxMSChart20Lib.AxMSChart>(report, "m_Chart").ChartData;
                // The chart holds 20, 40, 60, 80 and 100 in report order, and the sixth slot is 0.
                Assert.Equal(new object[] { 20, 40, 60, 80, 100, 0 }, Enumerable.Range(1, 6).Select(i => data[i, 1]));
            }
        }

        [Fact]
        public void TripleDESEncrypt_GivesTheFirstTwelveHexDigitsOfTheFullCode()
        {
            string full = TripleDESEncrypt.Encrypt("user@example.com", "1A2B3C4D", true);

            // The full code is 32 characters long.
            Assert.Equal(32, full.Length);
            // Without the full flag, the code is the first 12 characters of the full one.
            Assert.Equal(full.Substring(0, 12), TripleDESEncrypt.Encrypt("user@example.com", "1A2B3C4D", false));
            // A key that begins with the same eight characters gives the same code here.
            Assert.Equal(full, TripleDESEncrypt.Encrypt("user@example.com", "1A2B3C4D0123456789012345", true));
            Assert.NotEqual(full, TripleDESEncrypt.Encrypt("user@example.org", "1A2B3C4D", true));
            // Empty text gives an empty code.
            Assert.Equal("", TripleDESEncrypt.Encrypt("", "1A2B3C4D", false));
        }
    }
}
