/*
 * Defines the reader's small windows. Notice stacks a centred label over an OK button that closes
 * a modal dialog with OK and answers Enter; four subclasses only set its title and message.
 * ReadTestCountDown times a reading with a Stopwatch and shows mm:ss, exchanging results with PV
 * only through PV's static RTTimerStarted and RTTime. Both of its buttons begin disabled, so
 * AllowStart must run before a reading can be timed.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CallaNo;

namespace EvoReader
{
    /// <summary>
    /// A message with an OK button: the layout shared by the notices that PV shows between drills.
    /// </summary>
    public class Notice : Form
    {
        protected Label lbl_Message;

        public Notice(string title)
        {
            lbl_Message = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Arial", 12) };
            Button btn_OK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 30 };
            Controls.Add(lbl_Message);
            Controls.Add(btn_OK);
            AcceptButton = btn_OK;
            Text = title;
            ClientSize = new Size(420, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
        }
    }

    public class ModuleType : Notice
    {
        public ModuleType() : base("Next module") { }

        public void SetText(string module)
        {
            lbl_Message.Text = "Next module : " + module;
        }
    }

    public class Information : Notice
    {
        public Information() : base("Help") { }

        public void SetInformation(string title)
        {
            Text = "Help : " + title;
            lbl_Message.Text = title;
        }
    }

    public class LevelAdvance : Notice
    {
        public string userName;
        public int level;

        public LevelAdvance() : base("Level advance") { }

        /// <summary>
        /// The message is built here on load, so userName and level must be set before the form is
        /// shown. Level 3 gives "…you have reached level 3."
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            lbl_Message.Text = "Congratulations " + userName + ",\nyou have reached level " + level.ToString() + ".";
            base.OnLoad(e);
        }
    }

    public class EndOfMaterial : Notice
    {
        public EndOfMaterial() : base("End of material")
        {
            lbl_Message.Text = "You have finished all the training material of this program.";
        }
    }

    /// <summary>
    /// The reading test's modeless timer window. START TIMER shows the passage (PV polls
    /// RTTimerStarted); STOP TIMER stores the time taken in PV.RTTime.
    /// </summary>
    public class ReadTestCountDown : Form
    {
        private Button btn_Start, btn_Stop;
        private Label lbl_Time;
        /// <summary>
        /// This Windows Forms timer ticks on the UI thread, so it can write the label directly. It
        /// only refreshes the display; the Stopwatch keeps the time.
        /// </summary>
        private Timer timer = new Timer { Interval = 100 };
        private Stopwatch watch = new Stopwatch();

        public ReadTestCountDown()
        {
            lbl_Time = new Label { Text = "00:00", Dock = DockStyle.Top, Height = 50, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Arial", 20, FontStyle.Bold) };
            btn_Start = new Button { Text = "START TIMER", Enabled = false, Location = new Point(10, 60), Size = new Size(110, 30) };
            btn_Stop = new Button { Text = "STOP TIMER", Enabled = false, Location = new Point(130, 60), Size = new Size(110, 30) };
            btn_Start.Click += btn_Start_Click;
            btn_Stop.Click += btn_Stop_Click;
            // mm is the minutes component, so hours drop out of the display: 1 h 2 min 5 s shows
            // 02:05.
            timer.Tick += delegate { lbl_Time.Text = watch.Elapsed.ToString(@"mm\:ss"); };
            Controls.AddRange(new Control[] { lbl_Time, btn_Start, btn_Stop });
            Text = "Reading Test";
            ClientSize = new Size(250, 100);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // With no control box, the user cannot close this tool window from its title bar.
            // Manual start position leaves placement to SetLocation.
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        public void AllowStart()
        {
            lbl_Time.Text = "00:00";
            btn_Start.Enabled = true;
        }

        public void SetLocation(Point location)
        {
            Location = location;
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            btn_Start.Enabled = false;
            btn_Stop.Enabled = true;
            // The reset comes before Start, so a second reading does not add to the first one's
            // elapsed time.
            watch.Reset();
            watch.Start();
            timer.Start();
            PV.RTTimerStarted = true;
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            btn_Stop.Enabled = false;
            watch.Stop();
            timer.Stop();
            // RTTime is stored before the flag is cleared, so code that sees RTTimerStarted false
            // already finds the time in place.
            PV.RTTime = watch.Elapsed;
            PV.RTTimerStarted = false;
        }
    }
}
