using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Schedulle2010.Tests
{
    /// <summary>
    /// A fresh copy of the empty database, made from the schema, as the program's DataDirectory.
    /// </summary>
    public class FreshDatabase : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "schedulle-" + Guid.NewGuid().ToString("N"));

        public FreshDatabase()
        {
            Directory.CreateDirectory(this.Folder);
            using (var cn = new SqliteConnection("Data Source=" + Path.Combine(this.Folder, "Schedulle.mdb")))
            {
                cn.Open();
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schedulle.sql"));
                    cmd.ExecuteNonQuery();
                }
            }
            AppDomain.CurrentDomain.SetData("DataDirectory", this.Folder);
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
            AppDomain.CurrentDomain.SetData("DataDirectory", null);
            Directory.Delete(this.Folder, true);
        }
    }

    /// <summary>
    /// The RAU stand-in program on a port of its own, with what it printed.
    /// </summary>
    public class RauStandIn : IDisposable
    {
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public RauStandIn(string port, string password)
        {
            this.process = Process.Start(new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RauStandIn.exe") + " " + port + " " + password)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            this.process.OutputDataReceived += (s, e) => { lock (this.lines) { if (e.Data != null) this.lines.Add(e.Data); } };
            this.process.BeginOutputReadLine();
            this.WaitFor("RAU stand-in on " + port);
        }

        public List<string> Lines
        {
            get { lock (this.lines) { return this.lines.ToList(); } }
        }

        /// <summary>
        /// Waits up to three seconds for a line that starts with the text.
        /// </summary>
        public bool WaitFor(string text)
        {
            for (var watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < 3000; System.Threading.Thread.Sleep(20))
            {
                if (this.Lines.Any(l => l.StartsWith(text)))
                {
                    return true;
                }
            }
            return false;
        }

        public void Dispose()
        {
            this.process.Kill();
            this.process.WaitForExit();
        }
    }

    public static class Ui
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Runs a call that may open modal windows and answers each from a WinForms timer: a
        /// message box with OK (or Yes), any other window through the given action. Returns the
        /// texts of the message boxes, in order.
        /// </summary>
        public static List<string> Answering(Action call, Action<Form> dialog = null)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Modal || !f.Visible || !seen.Add(f))
                            continue;
                        FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                        if (text != null)
                        {
                            messages.Add((string)text.GetValue(f));
                            bool yesNo = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", Any).GetValue(f) == MessageBoxButtons.YesNo;
                            f.DialogResult = yesNo ? DialogResult.Yes : DialogResult.OK;
                        }
                        else
                        {
                            dialog(f);
                        }
                    }
                };
                timer.Start();
                call();
            }
            return messages;
        }

        public static T Get<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, Any).Invoke(target, args);
        }

        /// <summary>
        /// Raises a control's event as the user's action would, through its protected On method.
        /// </summary>
        public static void Raise(Control control, string onMethod, EventArgs args)
        {
            typeof(Control).GetMethod(onMethod, Any).Invoke(control, new object[] { args });
        }
    }
}
