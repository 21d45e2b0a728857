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
        static readonly string Root = Application.StartupPath;
        static readonly string UserFile = Path.Combine(Root, "Users", "Tester.xml");
        readonly string dateFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dbf");
        DateTime timerStarted;

        public CallaNoTests()
        {
            Ui.Start();
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Contents");
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(Root, "Contents") + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to, true);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(UserFile));
            WriteUser("");
            Locker.hiddenFilePath = dateFile;
            ReadData.pd.Clear();
        }

        public void Dispose()
        {
            Ui.Tick = null;
            Directory.Delete(Path.Combine(Root, "Contents"), true);
            Directory.Delete(Path.Combine(Root, "Users"), true);
            File.Delete(dateFile);
        }

        static void WriteUser(string reports, int idx = 1, int level = 1)
        {
            File.WriteAllText(UserFile, "<USER><Progress Idx=\"" + idx + "\" Level=\"" + level + "\" /><Detail>" + reports + "</Detail></USER>");
        }

        static List<XmlElement> Reports()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(UserFile);
            return doc.SelectNodes("//Report").Cast<XmlElement>().ToList();
        }

        static string ProgressIdx()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(UserFile);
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
            int state = Ui.Get<int>(pv, "state"), rtState = Ui.Get<int>(pv, "RTState");
            Form timerWindow = Ui.Get<Form>(pv, "ReadTestDlg");
            if (rtState == 20 && !PV.RTTimerStarted)
            {
                timerStarted = DateTime.Now;
                Ui.Find(timerWindow, "START TIMER").PerformClick();
            }
            else if (rtState == 30 && (DateTime.Now - timerStarted).TotalSeconds > 1.5)
                Ui.Find(timerWindow, "STOP TIMER").PerformClick();

            if (state == 2100 || state == 3100 || state == 5700)
            {
                bool wrong = state == 3100 && Ui.Get<int>(pv, "curQA") == 0;
                Ui.Get<RadioButton>(pv, wrong ? "rb_Answer2" : "rb_Answer1").Checked = true;
            }
            else if (state == 4100 || state == 5100)
            {
                ListView choices = Ui.Get<ListView>(pv, "lv_SV");
                List<string> correct = state == 4100 ? Ui.Get<List<string>>(pv, "correctQAAnswerList")
                    : Ui.Get<string>(pv, "symbolShown").Select(c => c.ToString()).ToList();
                foreach (ListViewItem item in choices.Items.Cast<ListViewItem>().Where(i => correct.Contains(i.Text)).ToList())
                {
                    foreach (ListViewItem other in choices.Items) other.Selected = other == item;
                    Ui.Call(pv, "btn_Select_Click");
                }
            }
            else if (state != 1200 && state != 6010)
                return;
            Ui.Call(pv, "gbtn_Continue_Click");
        }

        [Fact]
        public void Training_RunsThePackageInOrderAndRecordsEachDrill()
        {
            Ui.Tick = () => { PV pv = OpenPV(); if (pv != null) Answer(pv); };

            Ui.Call(MainFor("Tester"), "btn_Training_Click");

            string[] modules = { "PV - WBW", "PV - SBS", "SV - QA", "SV - SYMBOL", "SPDRD - HIGHLIGHT", "SPDRD - MARGIN", "READING TEST" };
            List<XmlElement> reports = Reports();
            Assert.Equal(modules.Concat(modules), reports.Select(r => r.GetAttribute("Module")));
            Assert.Equal(Enumerable.Repeat("1", 7).Concat(Enumerable.Repeat("2", 7)), reports.Select(r => r.GetAttribute("Level")));
            Assert.Equal(new[] { "100", "66", "100", "100", "100", "100" }, reports.Take(6).Select(r => r.GetAttribute("Result")));
            Assert.Equal(100, int.Parse(reports[6].GetAttribute("Result")) % 1000);
            Assert.Equal("15", ProgressIdx());
            Assert.Equal(modules.Select(m => "Next module : " + m).Where(m => !m.Contains("READING")),
                Ui.Shown.Where(s => s.StartsWith("Next module")).Take(6));
            Assert.Contains("Congratulations Tester,\nyou have reached level 2.", Ui.Shown);
            Assert.Equal("You have finished all the training material of this program.", Ui.Shown.Last());
        }
    }
}
