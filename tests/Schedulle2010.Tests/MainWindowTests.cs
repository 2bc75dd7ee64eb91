/*
 * Drives the main window's schedule and event editing through its own controls, then checks both
 * what the grid and event list show and what clsSchedulle and clsEvent read back. xUnit builds a
 * new instance of the class for every Fact, so each test gets its own window, shown in the
 * constructor and disposed before db afterwards. The helpers chain the way a user works:
 * AddSchedule and AddEvent click New, fill the editor and click Save. They return the list
 * Ui.Answering gives back, which the tests compare with the expected prompt or refusal texts,
 * empty when nothing was asked. Schedules and EventRows flatten the display into '|'-joined
 * strings, so one assert covers a whole table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Schedulle2010.Tests
{
    /// <summary>
    /// The main window's jobs, driven through its controls on a fresh copy of the empty database.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        private readonly FreshDatabase db = new FreshDatabase();
        /// <summary>
        /// Built with a null argument and kept for the whole test; the test that reopens the window
        /// disposes this one early and builds its own.
        /// </summary>
        private readonly frmppal main = new frmppal(null);

        public MainWindowTests()
        {
            // Button.PerformClick does nothing unless the button can be selected, which needs a
            // visible form, so the window is shown before any helper clicks.
            this.main.Show();
        }

        public void Dispose()
        {
            // Disposed in the reverse of the construction order.
            this.main.Dispose();
            this.db.Dispose();
        }

        /// <summary>
        /// Looked up by name on every access; the reopening test does its own lookups on the new
        /// window instead of using these properties.
        /// </summary>
        private DataGridView Grid { get { return Ui.Get<DataGridView>(this.main, "dgvSchedulle"); } }
        private ListView Events { get { return Ui.Get<ListView>(this.main, "lvEvents"); } }

        /// <summary>
        /// Clicks the named button and hands back what Ui.Answering returns for that action; an
        /// empty list is read by the tests as nothing asked and nothing refused.
        /// </summary>
        private List<string> Click(string button)
        {
            return Ui.Answering(() => Ui.Get<Button>(this.main, button).PerformClick());
        }

        private string[] Schedules()
        {
            // Each row becomes 'name|description' from its first two cells; the string
            // concatenation turns a null cell into an empty part instead of throwing.
            return this.Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).ToArray();
        }

        private string[] EventRows()
        {
            // Each item becomes its subitem texts joined in column order, e.g. '500|Show| 8:15
            // PM|254|YES|Monday, Wednesday' for scene, description, time, preset, in-use flag and
            // days.
            return this.Events.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        private void SelectSchedule(string name)
        {
            this.Grid.ClearSelection();
            // Clearing first leaves exactly one row selected; Single throws when the name is
            // missing or listed twice.
            this.Grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == name).Selected = true;
            // Raised only after the selection is set, so the window acts on the row just chosen.
            Ui.Raise(this.Grid, "OnClick", EventArgs.Empty);
        }

        private void SelectEvents(params int[] rows)
        {
            // The given zero-based indices become the whole selection; an index past the end
            // throws.
            this.Events.SelectedItems.Clear();
            foreach (int row in rows)
                this.Events.Items[row].Selected = true;
            Ui.Raise(this.Events, "OnClick", EventArgs.Empty);
        }

        private List<string> AddSchedule(string name, string description)
        {
            // New is clicked before filling the boxes; without it, Save on a selected schedule
            // renames that schedule instead, as SaveOnASelectedScheduleRenamesIt shows.
            this.Click("btnNewSchedulle");
            Ui.Get<TextBox>(this.main, "txtSchedulleName").Text = name;
            Ui.Get<TextBox>(this.main, "txtSchedulleDescription").Text = description;
            return this.Click("btnSaveSchedulle");
        }

        /// <summary>
        /// Fills the event editor; a group code picks its radio, single days check their boxes.
        /// </summary>
        private void FillEvent(string description, int hour, int minute, string days, int scene, int preset)
        {
            Ui.Get<TextBox>(this.main, "txtEventDescription").Text = description;
            Ui.Get<NumericUpDown>(this.main, "udEventSceneNumber").Value = scene;
            Ui.Get<NumericUpDown>(this.main, "udEventPresetNum").Value = preset;
            // Only the hour and minute are asserted on afterwards; the list and the editor show
            // the time alone.
            Ui.Get<DateTimePicker>(this.main, "dtEventTime").Value = new DateTime(2026, 3, 2, hour, minute, 0);
            // Codes 8, 9 and 10 pick a group radio; any other string, such as '1,3', picks
            // rbIndividualDays.
            var radio = new Dictionary<string, string> { { "8", "rbMondayToFriday" }, { "9", "rbWeekend" }, { "10", "rbAllDays" } };
            Ui.Get<RadioButton>(this.main, radio.ContainsKey(days) ? radio[days] : "rbIndividualDays").Checked = true;
            // A box is checked only when its Tag is in the comma list and no group code was given,
            // so '1,3' checks the boxes tagged 1 and 3 while '10' leaves them all clear. The cast
            // needs every control in gbxDays to be a CheckBox.
            foreach (CheckBox day in Ui.Get<GroupBox>(this.main, "gbxDays").Controls)
                day.Checked = days.Split(',').Contains((string)day.Tag) && !radio.ContainsKey(days);
        }

        private List<string> AddEvent(string description, int hour, int minute, string days, int scene = 1, int preset = 1)
        {
            // The event goes to whichever schedule the window currently has, which in these tests
            // is the one just added or selected; scene and preset default to 1.
            this.Click("btnNewEvent");
            this.FillEvent(description, hour, minute, days, scene, preset);
            return this.Click("btnSaveEvent");
        }

        private List<clsEvent> Stored(string schedule)
        {
            var events = new List<clsEvent>();
            // GetAllEventsBySchedulle fills the list passed by ref; a new list on every call keeps
            // the results of separate calls apart.
            clsEvent.GetAllEventsBySchedulle(schedule, ref events);
            return events;
        }

        [Fact]
        public void ClickingAScheduleShowsItsNameDescriptionAndEvents()
        {
            // Written straight through clsSchedulle and clsEvent, then this window is disposed and
            // a new one opened, so everything asserted below has to come from what the window
            // loads.
            clsSchedulle.AddSchedulle("Lobby", "Front lobby");
            clsSchedulle.AddSchedulle("Stage", "Main stage");
            int id = 0;
            // Day code 8 must come back as 'Monday to Friday', and 19:05 as ' 7:05 PM', with a
            // leading space for a one-digit hour.
            clsEvent.AddEvent(new clsEvent { ScheculleName = "Stage", SceneNumber = 12, Description = "House lights", TimeMoment = new DateTime(2026, 3, 2, 19, 5, 0), PresetNumber = 7, Selected = true, DayOfWeek = "8" }, ref id);
            this.main.Dispose();
            using (var reopened = new frmppal(null))
            {
                reopened.Show();
                var grid = Ui.Get<DataGridView>(reopened, "dgvSchedulle");
                Assert.Equal(2, grid.Rows.Count);
                grid.ClearSelection();
                // The asserts below expect row 1 to be Stage, the second schedule added.
                grid.Rows[1].Selected = true;
                Ui.Raise(grid, "OnClick", EventArgs.Empty);
                Assert.Equal("Stage", Ui.Get<TextBox>(reopened, "txtSchedulleName").Text);
                Assert.Equal("Main stage", Ui.Get<TextBox>(reopened, "txtSchedulleDescription").Text);
                var row = Ui.Get<ListView>(reopened, "lvEvents").Items.Cast<ListViewItem>().Single();
                Assert.Equal("12|House lights| 7:05 PM|7|YES|Monday to Friday", string.Join("|", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
            }
        }

        [Fact]
        public void NewAndSaveAddsASchedule_AndRefusesAnEmptyOrExistingName()
        {
            // Nothing is asked on a good save, and the new schedule is left as the selected row.
            Assert.Empty(this.AddSchedule("Lobby", "Front lobby"));
            Assert.Equal(new[] { "Lobby|Front lobby" }, this.Schedules());
            Assert.Equal("Lobby", (string)this.Grid.SelectedRows[0].Cells[0].Value);

            // A name of spaces only is refused as empty.
            Assert.Equal(new[] { "Schedulle Name can't be empty" }, this.AddSchedule("  ", "Nothing"));
            Assert.Equal(new[] { "Schedulle Exists in DB" }, this.AddSchedule("Lobby", "Again"));
            // Neither refused save changed the grid.
            Assert.Equal(new[] { "Lobby|Front lobby" }, this.Schedules());
        }

        [Fact]
        public void SaveOnASelectedScheduleRenamesIt_AndItsEventsStayWithIt()
        {
            this.AddSchedule("Lobby", "Front lobby");
            this.AddEvent("Open", 8, 0, "10");
            this.SelectSchedule("Lobby");
            // Lobby is selected and New is not clicked, so Save changes that schedule in place.
            Ui.Get<TextBox>(this.main, "txtSchedulleName").Text = "Foyer";
            Ui.Get<TextBox>(this.main, "txtSchedulleDescription").Text = "Front foyer";
            Assert.Empty(this.Click("btnSaveSchedulle"));

            Assert.Equal(new[] { "Foyer|Front foyer" }, this.Schedules());
            // The event added under Lobby is now found under Foyer, both in storage and in the
            // list.
            Assert.Equal("Open", this.Stored("Foyer").Single().Description);
            Assert.Equal("Open", this.EventRows().Single().Split('|')[1]);
        }

        [Fact]
        public void DeleteRemovesTheSelectedScheduleAfterAsking_ByButtonAndByKey_AndTakesItsEvents()
        {
            this.AddSchedule("Lobby", "Front lobby");
            this.AddEvent("Open", 8, 0, "10");
            this.AddSchedule("Stage", "Main stage");
            this.SelectSchedule("Lobby");
            // The only text is the confirmation prompt, and the delete goes ahead after it, as the
            // grid then shows.
            Assert.Equal(new[] { "Are you sure?" }, this.Click("btnDeleteSchedulle"));
            Assert.Equal(new[] { "Stage|Main stage" }, this.Schedules());
            // Lobby's event is gone too, so deleting a schedule takes its events with it.
            Assert.Empty(this.Stored("Lobby"));

            this.SelectSchedule("Stage");
            // Insert asks nothing; only Delete leads to the prompt.
            Assert.Empty(Ui.Answering(() => Ui.Raise(this.Grid, "OnKeyDown", new KeyEventArgs(Keys.Insert))));
            Assert.Equal(new[] { "Are you sure?" }, Ui.Answering(() => Ui.Raise(this.Grid, "OnKeyDown", new KeyEventArgs(Keys.Delete))));
            Assert.Empty(this.Schedules());
        }

        [Fact]
        public void NewAndSaveAddsAnEvent_UpToScene1000()
        {
            this.AddSchedule("Lobby", "Front lobby");
            // The up-downs accept 500 and 254, and the chosen days are kept as the comma list
            // '1,3'.
            Assert.Empty(this.AddEvent("Show", 20, 15, "1,3", scene: 500, preset: 254));
            Assert.Equal(new[] { "500|Show| 8:15 PM|254|YES|Monday, Wednesday" }, this.EventRows());
            clsEvent stored = this.Stored("Lobby").Single();
            Assert.Equal(500, stored.SceneNumber);
            Assert.Equal("1,3", stored.DayOfWeek);
        }

        [Fact]
        public void AnEventIsRefusedWithoutDescriptionOrDay_OrAtATimeTakenOnTheSameDayCode()
        {
            this.AddSchedule("Lobby", "Front lobby");
            // Each refusal stores nothing, as the final list of three descriptions confirms.
            Assert.Equal(new[] { "Event Description can't be empty" }, this.AddEvent(" ", 8, 0, "10"));
            Assert.Equal(new[] { "Please, check at least one day." }, this.AddEvent("Open", 8, 0, ""));
            Assert.Empty(this.AddEvent("Open", 8, 0, "10"));
            // Same hour, same minute and the same code '10' as Open, so it is refused.
            Assert.Equal(new[] { "The Time is duplicated" }, this.AddEvent("Again", 8, 0, "10"));
            // The same 8:00 is accepted on code 9, and 8:01 on code 10 below, so a clash needs
            // both the same minute and the same day code string.
            Assert.Empty(this.AddEvent("Weekend open", 8, 0, "9"));
            Assert.Empty(this.AddEvent("Later", 8, 1, "10"));
            Assert.Equal(new[] { "Open", "Weekend open", "Later" }, this.Stored("Lobby").Select(e => e.Description).ToArray());
        }

        [Fact]
        public void ClickingAnEventFillsTheEditor_AndSaveUpdatesIt()
        {
            this.AddSchedule("Lobby", "Front lobby");
            this.AddEvent("Open", 8, 0, "10", scene: 3, preset: 4);
            this.AddEvent("Close", 23, 30, "7,1", scene: 5, preset: 6);
            // Index 1 is Close; its code '7,1' is not a group code, so the editor turns on the
            // individual-days radio.
            this.SelectEvents(1);
            Assert.Equal("Close", Ui.Get<TextBox>(this.main, "txtEventDescription").Text);
            Assert.Equal(5, Ui.Get<NumericUpDown>(this.main, "udEventSceneNumber").Value);
            Assert.Equal(6, Ui.Get<NumericUpDown>(this.main, "udEventPresetNum").Value);
            Assert.Equal("23:30", Ui.Get<DateTimePicker>(this.main, "dtEventTime").Value.ToString("HH:mm"));
            Assert.True(Ui.Get<RadioButton>(this.main, "rbIndividualDays").Checked);

            Ui.Get<TextBox>(this.main, "txtEventDescription").Text = "Close late";
            // Unchecking this turns the in-use column from YES to NO.
            Ui.Get<CheckBox>(this.main, "chkEventUse").Checked = false;
            Assert.Empty(this.Click("btnSaveEvent"));
            // '7,1' is shown as 'Sunday, Monday' in stored order; the edited row stays second and
            // stays selected.
            Assert.Equal(new[] { "3|Open| 8:00 AM|4|YES|All days", "5|Close late| 11:30 PM|6|NO|Sunday, Monday" }, this.EventRows());
            Assert.True(this.Events.Items[1].Selected);
        }

        [Fact]
        public void DeleteRemovesTheSelectedEventsAfterAsking_ByButtonAndByKey()
        {
            this.AddSchedule("Lobby", "Front lobby");
            this.AddEvent("One", 8, 0, "10");
            this.AddEvent("Two", 9, 0, "10");
            this.AddEvent("Three", 10, 0, "10");
            // Rows 0 and 2 together: one prompt deletes both, leaving Two.
            this.SelectEvents(0, 2);
            Assert.Equal(new[] { "Are you sure?" }, this.Click("btnDeleteEvent"));
            Assert.Equal(new[] { "Two" }, this.Stored("Lobby").Select(e => e.Description).ToArray());

            this.SelectEvents(0);
            // A letter key asks nothing and deletes nothing; only Delete does.
            Assert.Empty(Ui.Answering(() => Ui.Raise(this.Events, "OnKeyDown", new KeyEventArgs(Keys.A))));
            Assert.Equal(new[] { "Are you sure?" }, Ui.Answering(() => Ui.Raise(this.Events, "OnKeyDown", new KeyEventArgs(Keys.Delete))));
            Assert.Empty(this.Stored("Lobby"));
            Assert.Empty(this.EventRows());
        }

        [Fact]
        public void CopyAndPasteCopyTheSelectedEventsIntoTheScheduleShown_ByButtonsAndMenu()
        {
            this.AddSchedule("Lobby", "Front lobby");
            this.AddEvent("One", 8, 0, "10", scene: 300);
            this.AddEvent("Two", 9, 0, "9");
            this.AddSchedule("Stage", "Main stage");
            this.SelectSchedule("Lobby");
            this.SelectEvents(0, 1);
            // Copy takes the rows selected in Lobby; pasting after selecting Stage adds them there
            // with scene, time and day code kept.
            this.Click("btnCopy");
            this.SelectSchedule("Stage");
            this.Click("btnPaste");
            Assert.Equal(new[] { "300|One| 8:00 AM|1|YES|All days", "1|Two| 9:00 AM|1|YES|Weekend" }, this.EventRows());

            this.SelectEvents(1);
            // The menu items copy and paste the same way; copying Two from Stage into Lobby leaves
            // Lobby with Two twice, both at 9:00 on code 9.
            Ui.Field<ToolStripMenuItem>(this.main, "mnuCopyEvent").PerformClick();
            this.SelectSchedule("Lobby");
            Ui.Field<ToolStripMenuItem>(this.main, "mnuPasteEvent").PerformClick();
            Assert.Equal(new[] { "One", "Two", "Two" }, this.Stored("Lobby").Select(e => e.Description).ToArray());
            Assert.Equal(new[] { "One", "Two" }, this.Stored("Stage").Select(e => e.Description).ToArray());
        }

        [Fact]
        public void DayCodesAreWrittenFromTheRadiosAndBoxes_ReadBackIntoThem_AndShownAsText()
        {
            this.AddSchedule("Lobby", "Front lobby");
            this.AddEvent("Weekend", 8, 0, "9");
            this.AddEvent("Sunday and Monday", 9, 0, "1,7");
            // '1,7' is stored as '7,1', so the code follows the order of the boxes in gbxDays,
            // where the box tagged 7 comes first, and not the order given.
            Assert.Equal(new[] { "9", "7,1" }, this.Stored("Lobby").Select(e => e.DayOfWeek).ToArray());

            var boxes = Ui.Get<GroupBox>(this.main, "gbxDays");
            this.SelectEvents(1);
            Assert.Equal(new[] { "7", "1" }, boxes.Controls.Cast<CheckBox>().Where(c => c.Checked).Select(c => (string)c.Tag).ToArray());
            // The day boxes are enabled while the individual-days radio is on.
            Assert.True(boxes.Enabled);
            this.SelectEvents(0);
            Assert.True(Ui.Get<RadioButton>(this.main, "rbWeekend").Checked);
            Assert.DoesNotContain(boxes.Controls.Cast<CheckBox>(), c => c.Checked);
            // A group code clears every box and disables the group.
            Assert.False(boxes.Enabled);

            // Callable straight on the window: a comma list gives day names, a group code gives
            // its group name.
            Assert.Equal("Sunday, Monday", this.main.GetDaysOfWeekInText("7,1"));
            Assert.Equal("Monday to Friday", this.main.GetDaysOfWeekInText("8"));
        }
    }
}
