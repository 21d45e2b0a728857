using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallaNo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form start = StartForm();
            if (start != null)
                Application.Run(start);
        }

        /// <summary>
        /// The trial check: registered when the stored code holds; else a first run starts the
        /// trial, and a run more than DefDays after it is expired. An expired run opens the
        /// program only once a valid code is entered. Returns the main window, or null to end.
        /// </summary>
        internal static Form StartForm()
        {
            if (Locker.CheckRegKey())
                Locker.Status = Locker.RunTypes.Full;
            else if (!Locker.RegDateFileExist())
            {
                Locker.MakeRegDateFile();
                Locker.Status = Locker.RunTypes.Trial;
            }
            else if (Locker.CheckRemainingTrialDays() > Locker.DefDays)
                Locker.Status = Locker.RunTypes.Expired;
            else
                Locker.Status = Locker.RunTypes.Trial;

            if (Locker.Status == Locker.RunTypes.Expired && new Registration().ShowDialog() != DialogResult.OK)
                return null;
            return new Main();
        }
    }

    /// <summary>
    /// Asks an expired run for the e-mail and registration code; OK only when Locker accepts them.
    /// </summary>
    class Registration : Form
    {
        private TextBox tb_Email = new TextBox { Location = new Point(100, 45), Width = 220 };
        private TextBox tb_Code = new TextBox { Location = new Point(100, 75), Width = 220 };

        public Registration()
        {
            Button btn_OK = new Button { Text = "OK", Location = new Point(190, 110) };
            Button btn_Cancel = new Button { Text = "Cancel", Location = new Point(275, 110), DialogResult = DialogResult.Cancel };
            btn_OK.Click += btn_OK_Click;
            Controls.AddRange(new Control[] {
                new Label { Text = "The trial period has ended. Please enter your registration.", Location = new Point(15, 15), AutoSize = true },
                new Label { Text = "E-mail", Location = new Point(15, 48), AutoSize = true }, tb_Email,
                new Label { Text = "Code", Location = new Point(15, 78), AutoSize = true }, tb_Code, btn_OK, btn_Cancel });
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
            ClientSize = new Size(370, 145);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Registration";
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (Locker.ActivateSoftware(tb_Email.Text, tb_Code.Text) && Locker.CheckRegKey())
            {
                Locker.Status = Locker.RunTypes.Full;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("The registration code is not valid", "Registration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
