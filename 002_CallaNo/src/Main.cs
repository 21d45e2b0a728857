/*
 * Builds the launcher window in code: a user-name box, a level list from 1 to 40 and four buttons.
 * Training, Reading Test and Report first ask UserProgress to confirm a progress file for the
 * typed name, and they stop with an error box if there is none. Quick Test skips that check. It
 * calls ReadData for the Contents folder and the chosen level, then opens PV with an empty user
 * name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaNo
{
    /// <summary>
    /// The main window: a user name, a level for the quick test, and the four ways in.
    /// </summary>
    public partial class Main : Form
    {
        /// <summary>
        /// Separator of every '^' record of the material, as "question^answer1^answer2".
        /// </summary>
        public static char[] chrSeparators = { '^' };

        private TextBox tb_UserName;
        private ComboBox cb_Level;

        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The level list holds "1" to "40" with the first item selected, so the quick test uses
        /// level 1 unless it is changed.
        /// </summary>
        private void InitializeComponent()
        {
            tb_UserName = new TextBox { Location = new Point(100, 20), Width = 180 };
            cb_Level = new ComboBox { Location = new Point(100, 55), Width = 60, DropDownStyle = ComboBoxStyle.DropDownList };
            for (int level = 1; level <= 40; level++)
                cb_Level.Items.Add(level.ToString());
            cb_Level.SelectedIndex = 0;
            Controls.AddRange(new Control[] {
                new Label { Text = "User name", Location = new Point(15, 23), AutoSize = true }, tb_UserName,
                new Label { Text = "Level", Location = new Point(15, 58), AutoSize = true }, cb_Level,
                NewButton("Training", 15, btn_Training_Click), NewButton("Reading Test", 155, btn_ReadingTest_Click),
                NewButton("Quick Test", 295, btn_QuickTest_Click), NewButton("Report", 435, btn_Report_Click) });
            ClientSize = new Size(565, 140);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Text = "Reading Speed Training";
        }

        private static Button NewButton(string text, int x, EventHandler click)
        {
            Button button = new Button { Text = text, Location = new Point(x, 95), Size = new Size(115, 30) };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Returns true only when UserProgress confirms a file for the typed name. Otherwise it
        /// shows an error and returns false, so no window opens.
        /// </summary>
        private bool ConfirmUser()
        {
            if (UserProgress.ConfirmUserFile(tb_UserName.Text))
                return true;
            MessageBox.Show("No progress file for user '" + tb_UserName.Text + "' in the Users folder", "Reading Speed Training", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        private void RunTraining(bool readTest)
        {
            if (!ConfirmUser())
                return;
            PV pv = new PV();
            pv.SetCurUser(tb_UserName.Text);
            pv.SetMode(TestMode.Regular);
            // RunReadTest is called after the user and mode are set and before the dialog is
            // shown.
            if (readTest)
                pv.RunReadTest();
            pv.ShowDialog();
        }

        private void btn_Training_Click(object sender, EventArgs e)
        {
            RunTraining(false);
        }

        private void btn_ReadingTest_Click(object sender, EventArgs e)
        {
            RunTraining(true);
        }

        private void btn_QuickTest_Click(object sender, EventArgs e)
        {
            // The material path is the Contents folder under the application's startup folder. The
            // four ReadData calls run in this order before PV is created.
            ReadData.SetFilePath(Application.StartupPath + "\\Contents");
            ReadData.OpenFiles();
            ReadData.SetTestParameter("0,WBW,SBS,QA,SYM,HIGHLIGHT,MARGIN,RT");
            // SelectedIndex is zero-based, so index 0 reads level 1 and index 39 reads level 40.
            ReadData.ReadPVMaterial(cb_Level.SelectedIndex + 1, TestMode.QuickTest);
            PV pv = new PV();
            pv.SetCurUser("");
            pv.SetMode(TestMode.QuickTest);
            pv.ShowDialog();
        }

        private void btn_Report_Click(object sender, EventArgs e)
        {
            if (!ConfirmUser())
                return;
            Report rpt = new Report();
            rpt.ShowReport(tb_UserName.Text);
            rpt.ShowDialog();
        }
    }
}
