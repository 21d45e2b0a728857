using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives forms through their own private handlers, and answers the modal dialogs they open:
    /// a timer on the test's thread presses OK or a file dialog's Open (or closes the dialog) and
    /// records its text.
    /// </summary>
    static class Ui
    {
        public static readonly List<string> Shown = new List<string>();
        /// <summary>Runs on every tick, before the dialogs are answered: the test's own user.</summary>
        public static Action Tick;
        /// <summary>Fills a dialog in before its OK is pressed.</summary>
        public static Action<Form> Fill;
        static Timer timer;
        static readonly List<Form> answered = new List<Form>();

        public static void Start()
        {
            Shown.Clear();
            answered.Clear();
            Tick = null;
            Fill = null;
            if (timer != null) timer.Dispose();
            timer = new Timer { Interval = 50 };
            timer.Tick += delegate { if (Tick != null) Tick(); CloseDialogs(); };
            timer.Start();
        }

        static void CloseDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // A press does nothing on a dialog not yet shown, or one disabled under another
                if (!form.Modal || form is CallaNo.PV || form is CallaNo.Report || !form.Visible || !form.Enabled) continue;
                if (!answered.Contains(form))
                {
                    answered.Add(form);
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null) Shown.Add((string)text.GetValue(form));
                    if (form is EvoReader.Notice) Shown.Add(Get<Label>(form, "lbl_Message").Text);
                    if (Fill != null) Fill(form);
                }
                Button ok = Find(form, "OK") ?? Find(form, "Open");
                // Pressed after this tick returns, so that a dialog it opens is answered in turn;
                // a dialog still open on a later tick is pressed again
                if (ok != null && ok.Enabled) form.BeginInvoke(new Action(ok.PerformClick)); else form.Close();
            }
        }

        public static Button Find(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && c.Text == text) return (Button)c;
                Button inner = Find(c, text);
                if (inner != null) return inner;
            }
            return null;
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            if (args.Length == 0) args = new object[] { null, EventArgs.Empty };
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>A fresh copy of the shipped material in a temporary folder.</summary>
        public static string CopyMaterial()
        {
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Contents");
            string target = Path.Combine(Path.GetTempPath(), "material_" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string to = target + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            return target;
        }

        /// <summary>
        /// Runs a probe in a new application domain whose config file holds the given appSettings,
        /// as a program started with that config would read them.
        /// </summary>
        public static T InDomain<T>(params string[] keysAndValues) where T : MarshalByRefObject
        {
            string config = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");
            string settings = "";
            for (int i = 0; i < keysAndValues.Length; i += 2)
                settings += "<add key=\"" + keysAndValues[i] + "\" value=\"" + keysAndValues[i + 1] + "\" />";
            File.WriteAllText(config, "<configuration><appSettings>" + settings + "</appSettings></configuration>");
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config };
            AppDomain domain = AppDomain.CreateDomain(config, null, setup);
            return (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }
    }
}
