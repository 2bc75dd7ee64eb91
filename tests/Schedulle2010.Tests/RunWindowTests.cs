/*
 * Opens the run window the way a user does, by selecting the only schedule in the main window and
 * pressing its start button, then works its menus and buttons against a RauStandIn built with COM7
 * and a password, and checks the lines it records. The constructor stores four events: 10:30 and
 * 11:00 on code 10, 12:00 on tomorrow's single day code, and 13:00 not in use; the 11:00 event is
 * dated a day before the rest. The run window starts on COM1, so each test that talks to the unit
 * sets PortNumber first. Menu and the button clicks give Password to Ui.Answering so the password
 * dialog that opens gets filled in.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Schedulle2010.Tests
{
    /// <summary>
    /// The run window's jobs, opened with RUN EVENTS, against the RAU stand-in on COM7.
    /// </summary>
    public class RunWindowTests : IDisposable
    {
        private readonly FreshDatabase db = new FreshDatabase();
        private readonly RauStandIn rau = new RauStandIn("COM7", "4321");
        private readonly frmppal main = new frmppal(null);
        private readonly frmSendEvents run;

        public RunWindowTests()
        {
            // Maps DayOfWeek, where Sunday is 0, to the day codes 1 to 7 with Monday 1 and Sunday
            // 7: Sunday gives (0+6)%7+1 = 7, Monday (1+6)%7+1 = 1, Saturday (6+6)%7+1 = 6.
            string tomorrow = (((int)DateTime.Now.AddDays(1).DayOfWeek + 6) % 7 + 1).ToString();
            clsSchedulle.AddSchedulle("Lobby", "Front lobby");
            this.Add(10, 30, 7, "10", true);
            // madeOn 1 dates this event a day before the others; the listing order and the
            // catch-up both depend on it.
            this.Add(11, 0, 9, "10", true, 1);
            // Valid only tomorrow, so it is listed but never turns green.
            this.Add(12, 0, 11, tomorrow, true);
            // Not in use, so the run window leaves it out of its list.
            this.Add(13, 0, 13, "10", false);
            this.main.Show();
            var grid = Ui.Get<DataGridView>(this.main, "dgvSchedulle");
            grid.Rows[0].Selected = true;
            Ui.Raise(grid, "OnClick", EventArgs.Empty);
            Ui.Get<Button>(this.main, "btnStartSchedulling").PerformClick();
            // Single throws unless the start button left exactly one run window open.
            this.run = Application.OpenForms.OfType<frmSendEvents>().Single();
        }

        public void Dispose()
        {
            // Disposed in the reverse of the construction order.
            this.run.Dispose();
            this.main.Dispose();
            this.rau.Dispose();
            this.db.Dispose();
        }

        private void Add(int hour, int minute, int preset, string days, bool use, int madeOn = 2)
        {
            int id = 0;
            clsEvent.AddEvent(new clsEvent { ScheculleName = "Lobby", SceneNumber = 1, Description = "At " + hour + ":" + minute, TimeMoment = new DateTime(2026, 3, madeOn, hour, minute, 0), PresetNumber = (byte)preset, Selected = use, DayOfWeek = days }, ref id);
        }

        /// <summary>
        /// Returns an action that types the password into the given form and presses OK.
        /// </summary>
        private static Action<Form> Password(string password)
        {
            return f =>
            {
                Ui.Get<TextBox>(f, "txtPassword").Text = password;
                Ui.Get<Button>(f, "btnOK").PerformClick();
            };
        }

        private System.Collections.Generic.List<string> Menu(string item, Action<Form> dialog)
        {
            return Ui.Answering(() => Ui.Field<ToolStripMenuItem>(this.run, item).PerformClick(), dialog);
        }

        private string Mode
        {
            get { return Ui.Field<ToolStripStatusLabel>(this.run, "sbMode").Text; }
        }

        [Fact]
        public void OnOpenItListsTheEventsInUse_GreensThoseValidToday_AndTakesThePortFromTheSetting()
        {
            var list = Ui.Get<ListView>(this.run, "lvEvent");
            // Presets by row: the earlier-dated 11:00 event comes before 10:30, and the 13:00
            // event not in use is absent.
            Assert.Equal(new[] { "9", "7", "11" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).ToArray());
            // The count of 4 includes the event not in use.
            Assert.Equal("Lobby, Front lobby, has 4 events.", Ui.Get<Label>(this.run, "lblSchedulleName").Text);
            Assert.Equal("COM1", this.run.PortNumber);
            Assert.Equal("COM1", Ui.Field<ToolStripStatusLabel>(this.run, "sbPort").Text);
            // Green is applied some time after opening, so messages are pumped for up to five
            // seconds until the first row turns green.
            for (var watch = Stopwatch.StartNew(); list.Items[0].BackColor != Color.LightGreen && watch.ElapsedMilliseconds < 5000; )
                Application.DoEvents();
            // The third row, valid only tomorrow, stays white.
            Assert.Equal(new[] { Color.LightGreen, Color.LightGreen, Color.White }, list.Items.Cast<ListViewItem>().Select(i => i.BackColor).ToArray());
        }

        [Fact]
        public void EnterCommandModeFailsAtStep2WithAWrongPassword_ThenEntersWithTheRightOne()
        {
            this.run.PortNumber = "COM7";
            // The wrong password is refused at step 2, and both the status label and the main
            // window's InCommandMode stay off.
            Assert.Equal(new[] { "Incorrect Response in Step 2. Reset the RAU and try again." }, this.Menu("mnuEnterCommandMode", Password("1111")));
            Assert.Equal("Command Mode = OFF", this.Mode);
            Assert.False(this.main.InCommandMode);

            Assert.Equal(new[] { "Ready. Now RAU is in Command Mode" }, this.Menu("mnuEnterCommandMode", Password("4321")));
            Assert.Equal("Command Mode = ON", this.Mode);
            Assert.True(this.main.InCommandMode);
            Assert.True(this.rau.WaitFor("command mode ON"));
        }

        [Fact]
        public void ExitCommandModeSendsMenu()
        {
            this.run.PortNumber = "COM7";
            this.Menu("mnuEnterCommandMode", Password("4321"));
            // Leaving command mode opens no dialog, so no dialog action is given.
            Assert.Empty(this.Menu("mnuExitCommandMode", null));
            Assert.True(this.rau.WaitFor("command mode OFF"));
            Assert.Equal("Command Mode = OFF", this.Mode);
            Assert.False(this.main.InCommandMode);
        }

        [Fact]
        public void StartRecallsTheEventJustPast_ThenEachEventInUseOnceInItsMinute()
        {
            this.run.PortNumber = "COM7";
            // Start asks for the password, then enables Stop; Stop enables Start again.
            Assert.Empty(Ui.Answering(() => Ui.Get<Button>(this.run, "btnStartSchedulling").PerformClick(), Password("4321")));
            Assert.True(Ui.Get<Button>(this.run, "btnStop").Enabled);
            Ui.Get<Button>(this.run, "btnStop").PerformClick();
            Assert.True(Ui.Get<Button>(this.run, "btnStartSchedulling").Enabled);

            // 11:00 is the latest time passed, though its event was made a day before the 10:30 one.
            Ui.Call(this.run, "ProcessEvents", new DateTime(2026, 3, 2, 11, 30, 20));
            // The 13:00 event is not in use, so nothing is sent at its minute.
            Ui.Call(this.run, "ProcessEvents", new DateTime(2026, 3, 2, 13, 0, 0));
            // A late tick, past second 0, still sends the event, and only once.
            Ui.Call(this.run, "ProcessEvents", new DateTime(2026, 3, 2, 10, 30, 1));
            // The row whose preset was just sent is the selected one.
            Assert.Equal("7", Ui.Get<ListView>(this.run, "lvEvent").SelectedItems[0].SubItems[3].Text);
            // A second tick in the same minute sends nothing more.
            Ui.Call(this.run, "ProcessEvents", new DateTime(2026, 3, 2, 10, 30, 2));
            Ui.Call(this.run, "ProcessEvents", new DateTime(2026, 3, 2, 11, 0, 0));
            // Recorded lines can arrive after the calls return, so this polls for up to three
            // seconds.
            Assert.True(SpinWait.SpinUntil(() => this.rau.Lines.Count(l => l == "preset 9 recalled") == 2, 3000));
            // Preset 9 from the catch-up at 11:30:20, 7 from the late 10:30 tick, 9 again at
            // 11:00:00.
            Assert.Equal(new[] { "preset 9 recalled", "preset 7 recalled", "preset 9 recalled" }, this.rau.Lines.Where(l => l.StartsWith("preset")).ToArray());
        }

        [Fact]
        public void CatchUpTellsAfternoonFromMorning_WhenTheCultureHasNoAmPm()
        {
            this.run.PortNumber = "COM7";
            this.Menu("mnuEnterCommandMode", Password("4321"));
            var culture = (CultureInfo)CultureInfo.GetCultureInfo("en-US").Clone();
            // With both designators blank, morning and evening times format alike; at 22:45 the
            // latest time passed is still 11:00, so preset 9 is the one sent.
            culture.DateTimeFormat.AMDesignator = culture.DateTimeFormat.PMDesignator = "";
            var before = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = culture;
            try
            {
                Ui.Call(this.run, "ProcessEvents", new DateTime(2026, 3, 2, 22, 45, 20));
            }
            finally
            {
                // Restored in finally so the thread's culture is back even if ProcessEvents
                // throws.
                Thread.CurrentThread.CurrentCulture = before;
            }
            Assert.True(this.rau.WaitFor("preset "));
            Assert.Equal(new[] { "preset 9 recalled" }, this.rau.Lines.Where(l => l.StartsWith("preset")).ToArray());
        }

        [Fact]
        public void SendPresetRecallsTheSelectedRowsPreset()
        {
            this.run.PortNumber = "COM7";
            // Row 0 holds preset 9.
            Ui.Get<ListView>(this.run, "lvEvent").Items[0].Selected = true;
            Assert.Empty(this.Menu("mnuSendPreset", Password("4321")));
            Assert.True(this.rau.WaitFor("preset 9 recalled"));
        }

        [Fact]
        public void OnEntersCommandModeWhenTheUserAgrees_AndOffFollows()
        {
            this.run.PortNumber = "COM7";
            var asked = Ui.Answering(() => Ui.Get<Button>(this.run, "btn_ON").PerformClick(), Password("4321"));
            // The first text asks whether to enter command mode; the password answer lets ON go
            // through.
            Assert.StartsWith("RAU is not currently in Command Mode.", asked[0]);
            Assert.True(this.rau.WaitFor("all loads ON"));
            // Already in command mode after ON, so OFF asks nothing.
            Assert.Empty(Ui.Answering(() => Ui.Get<Button>(this.run, "btnOFF").PerformClick()));
            Assert.True(this.rau.WaitFor("all loads OFF"));
        }

        [Fact]
        public void TheComPortChosenIsTheOneUsed()
        {
            this.Menu("mnuCOMPorts", f =>
            {
                // The dialog's choice sets both PortNumber and the status label, and the next
                // connection uses it.
                Ui.Get<ComboBox>(f, "cboPorts").SelectedItem = "COM7";
                Ui.Get<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal("COM7", this.run.PortNumber);
            Assert.Equal("COM7", Ui.Field<ToolStripStatusLabel>(this.run, "sbPort").Text);
            Assert.Equal(new[] { "Ready. Now RAU is in Command Mode" }, this.Menu("mnuEnterCommandMode", Password("4321")));
        }

        [Fact]
        public void RauCommandsShowsTheUnitsReply()
        {
            this.run.PortNumber = "COM7";
            string reply = null;
            this.Menu("mnuRAUCommands", f =>
            {
                Ui.Get<TextBox>(f, "txtCommand").Text = "HELLO";
                Ui.Get<Button>(f, "btnSend").PerformClick();
                // Read before the dialog is closed.
                reply = Ui.Get<TextBox>(f, "txtResponse").Text;
                f.Close();
            });
            // The reply holds each line the unit sent, each ending in a new line, down to the
            // password prompt.
            Assert.Contains(Environment.NewLine + "REMOTE ACCESS UNIT READY." + Environment.NewLine, reply);
            Assert.EndsWith("TYPE Password & HIT [ENTER]: " + Environment.NewLine, reply);
        }

        [Fact]
        public void APortWithNothingBehindItCannotBeOpened()
        {
            this.run.PortNumber = "COM9";
            // Nothing answers on COM9, so only the port error is shown and the mode stays OFF.
            Assert.Equal(new[] { "Can't open comunication port." }, this.Menu("mnuEnterCommandMode", Password("4321")));
            Assert.Equal("Command Mode = OFF", this.Mode);
        }
    }
}
