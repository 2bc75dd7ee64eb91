/*
 * Lets the user keep named schedules and their timed events, and launches the events form for the
 * chosen schedule. On load the grid is filled, and SchedulleSelected copies the selected schedule
 * into the text boxes and loads its events into lvEvents; EventSelected then loads one event into
 * the editor. Each save button's Tag, "Add" or "Edit", chosen by the New and selection handlers,
 * decides whether saving inserts or updates. Days are stored as a comma list of codes "1" to "7",
 * or a single "8", "9" or "10"; CodifyDayOfWeek builds the list and dicDays turns it back into
 * text. copyList carries events from a copy to later pastes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Schedulle2010
{
    public partial class frmppal : Form
    {
        /// <summary>
        /// Read by btnStartSchedulling_Click: when true the events form is opened modelessly with
        /// Show.
        /// </summary>
        public bool EnableSchedulling = true;
        public bool InCommandMode = false;

        /// <summary>
        /// Holds full event objects read at copy time, so a paste uses the values they had when
        /// copied, and the same list can be pasted into several schedules.
        /// </summary>
        private List<clsEvent> copyList = new List<clsEvent>();

        /// <summary>
        /// Maps each stored day code to its display text; keys are strings because codes come from
        /// splitting the stored text and from control Tags.
        /// </summary>
        public Dictionary<string, string> dicDays = new Dictionary<string, string>();
        private bool Bypass = false;

        public frmppal(frmMenuPpal f)
        {
            // A null menu form is allowed and leaves InCommandMode false.
            if (f != null)
            {
                this.InCommandMode = f.InCommandMode;
            }
            InitializeComponent();
            // Codes "1" to "7" match the Tags of the seven day checkboxes, and "8", "9" and "10"
            // match the Tags of the group radio buttons, so a Tag can be stored and later looked
            // up here unchanged.
            this.dicDays.Add("1", "Monday");
            this.dicDays.Add("2", "Tuesday");
            this.dicDays.Add("3", "Wednesday");
            this.dicDays.Add("4", "Thursday");
            this.dicDays.Add("5", "Friday");
            this.dicDays.Add("6", "Saturday");
            this.dicDays.Add("7", "Sunday");
            this.dicDays.Add("8", "Monday to Friday");
            this.dicDays.Add("9", "Weekend");
            this.dicDays.Add("10", "All days");
        }

        private void frmppal_Load(object sender, EventArgs e)
        {
            try
            {
                // Any error while loading the first schedules is shown to the user instead of
                // stopping the form from opening.
                FillSchedullesGridView();
                lvEvents.Focus();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void FillSchedullesGridView()
        {
            // The adapter is set to ClearBeforeFill, so refilling replaces the table's rows rather
            // than adding to them; SchedulleSelected then reacts to whichever row the grid has
            // selected afterwards.
            this.schedulleTableAdapter.Fill(this.schedulleDataSet.Schedulle);
            SchedulleSelected();
        }

        /// <summary>
        /// Reloads the grid and selects the row whose name equals schName, scrolling it into view.
        /// If no row matches, nothing is selected here and callers rely on their own
        /// SchedulleSelected call.
        /// </summary>
        private void FillSchedullesGridView(string schName)
        {
            this.schedulleTableAdapter.Fill(this.schedulleDataSet.Schedulle);
            foreach (DataGridViewRow row in this.dgvSchedulle.Rows)
            {
                // The comparison is exact and case-sensitive, so the name must match the stored
                // text as written.
                if (row.Cells["schedulleNameDataGridViewTextBoxColumn"].Value.ToString() == schName) //Selecciona la fila recien agregada
                {
                    row.Selected = true;
                    this.dgvSchedulle.FirstDisplayedScrollingRowIndex = row.Index;
                    SchedulleSelected();
                    break;
                }
            }
        }

        /// <summary>
        /// Reloads the events of schName and reselects the event whose id is idEvent.
        /// </summary>
        private void FillSchedullesEventsListView(string schName, int idEvent)
        {
            FillEventsListView(schName, idEvent);
        }

        private void FillSchedullesEventsListView(string schName)
        {
            // -1 means no particular event, so FillEventsListView selects the first row instead.
            FillEventsListView(schName, -1);
        }

        /// <summary>
        /// Rebuilds lvEvents from the events of schName and picks a selection. With idEvent -1 the
        /// first row is chosen, otherwise the row whose Tag equals idEvent. When nothing ends up
        /// selected, the editor is reset and the event buttons turned off. The list stays empty if
        /// GetAllEventsBySchedulle reports failure.
        /// </summary>
        private void FillEventsListView(string schName, int idEvent)
        {
            List<clsEvent> events = new List<clsEvent>();
            lvEvents.Focus();
            this.lvEvents.Items.Clear();
            events.Clear();
            if (clsEvent.GetAllEventsBySchedulle(schName, ref events))
            {
                foreach (clsEvent eventRef in events)
                {
                    this.lvEvents.Items.Add(eventRef.SceneNumber.ToString());
                    this.lvEvents.Items[this.lvEvents.Items.Count - 1].SubItems.Add(eventRef.Description);
                    // Gives the same h:mm tt form the time picker uses, for example 7:30 PM, with
                    // a leading space from the format.
                    this.lvEvents.Items[this.lvEvents.Items.Count - 1].SubItems.Add(string.Format("{0: h:mm tt}", eventRef.TimeMoment));
                    this.lvEvents.Items[this.lvEvents.Items.Count - 1].SubItems.Add(eventRef.PresetNumber.ToString());
                    this.lvEvents.Items[this.lvEvents.Items.Count - 1].SubItems.Add(eventRef.Selected ? "YES" : "NO");
                    this.lvEvents.Items[this.lvEvents.Items.Count - 1].SubItems.Add(GetDaysOfWeekInText(eventRef.DayOfWeek));
                    // The Tag keeps the event id; EventSelected, DeleteEvent and the edit branch
                    // of btnSaveEvent_Click read it back as an int.
                    this.lvEvents.Items[this.lvEvents.Items.Count - 1].Tag = eventRef.IdEvent;
                }

                if (idEvent == -1 && this.lvEvents.Items.Count > 0)
                {
                    this.lvEvents.Items[0].Selected = true;
                    EventSelected();
                }
                if (idEvent != -1 && this.lvEvents.Items.Count > 0)
                {
                    foreach (ListViewItem item in this.lvEvents.Items)
                    {
                        // Tags are compared as text, so an int Tag and idEvent match by value.
                        if (item.Tag.ToString() == idEvent.ToString())
                        {
                            item.Selected = true; 
                            EventSelected();
                            break;
                        }
                    }
                }
                // Covers an empty list and an idEvent that no row carries, so the editor never
                // shows stale event data.
                if (lvEvents.SelectedItems.Count == 0)
                {
                    CleanEventTextBoxes();
                    btnDeleteEvent.Enabled = false;
                    btnSaveEvent.Enabled = false;
                    btnStartSchedulling.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Turns a stored code list into readable text joined by ", ". For example "3,5" splits
        /// into "3" and "5" and gives "Wednesday, Friday", and "8" gives "Monday to Friday". A code
        /// missing from dicDays, including the empty text an empty string splits into, throws; the
        /// message is shown and the text built so far is returned.
        /// </summary>
        public string GetDaysOfWeekInText(string dayOfWeek)
        {
            string daysOfWeek = "";
            try
            {
                char[] delimiterChars = { ',' };
                string[] arryDays = dayOfWeek.Split(delimiterChars);
                bool first = true;
                foreach (string day in arryDays)
                {
                    // first keeps the separator out of the front, so only the gaps between days
                    // get ", ".
                    if (first)
                    {
                        first = false;
                    }
                    else
                    { 
                        daysOfWeek+=", ";
                    }

                    daysOfWeek += dicDays[day];
                }
                return daysOfWeek;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return daysOfWeek;
            }
        }

        private void dgvSchedulle_Click(object sender, EventArgs e)
        {
            SchedulleSelected();
        }
        /// <summary>
        /// Syncs the panels with the grid selection. With a row selected it enables editing in
        /// "Edit" mode, loads the schedule fields and its events; with none, it disables the
        /// schedule and event panels and the copy and paste buttons.
        /// </summary>
        private void SchedulleSelected()
        {
            try
            {
                if (this.dgvSchedulle.SelectedRows.Count > 0)
                {
                    this.btnDeleteSchedulle.Enabled = true;
                    this.gbxSchedulleData.Enabled = true;
                    this.gbxEvents.Enabled = true;
                    this.btnSaveSchedulle.Enabled = true;
                    this.btnSaveSchedulle.Text = "Save";
                    this.btnSaveSchedulle.Tag = "Edit";
                    btnCopy.Enabled = true;
                    // Paste is offered only when an earlier copy left events in copyList.
                    if (this.copyList.Count > 0)
                    {
                        btnPaste.Enabled = true;
                    }
                   
                    // The schedule name is the key for both the schedule lookup and its events.
                    string name = (string)this.dgvSchedulle.SelectedRows[0].Cells["schedulleNameDataGridViewTextBoxColumn"].Value;
                    GetSchedulleAndFillTextBoxes(name);
                    FillSchedullesEventsListView(name);
                }
                else
                {
                    this.gbxSchedulleData.Enabled = false;
                    this.btnDeleteSchedulle.Enabled = false;
                    this.gbxEventsData.Enabled = false;
                    this.gbxEvents.Enabled = false;
                    btnCopy.Enabled = false;
                    btnPaste.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void GetSchedulleAndFillTextBoxes(string SchedulleName)
        {
            var sch = new clsSchedulle();
            // The text boxes keep their old text if the lookup reports failure.
            if (clsSchedulle.GetSchedulleByName(ref sch, SchedulleName))
            {
                this.txtSchedulleName.Text = sch.SchedulleName;
                this.txtSchedulleDescription.Text = sch.SchedulleDescription;
            }
        }

        /// <summary>
        /// Switches the schedule panel to "Add" mode: clears the grid selection and the text boxes,
        /// and empties the events list. The event buttons stay off because a new schedule has no
        /// events until it is saved.
        /// </summary>
        private void btnNewSchedulle_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvSchedulle.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in this.dgvSchedulle.SelectedRows)
                    {
                        row.Selected = false;
                    }
                    this.btnDeleteSchedulle.Enabled = false;
                }
                this.gbxSchedulleData.Enabled = true;
                this.btnSaveSchedulle.Text = "Save";
                this.btnSaveSchedulle.Tag = "Add";
                this.btnSaveSchedulle.Enabled = true;
                CleanSchedulleTextBoxes();
                this.txtSchedulleName.Focus();
                // An empty name loads no events, which clears lvEvents and resets the event
                // editor.
                FillSchedullesEventsListView("");
                CleanEventTextBoxes();
                this.txtSchedulleName.Focus();
                this.btnNewEvent.Enabled = false;
                this.btnSaveEvent.Enabled = false;
                this.btnStartSchedulling.Enabled = false;
                this.btnDeleteEvent.Enabled = false;

                btnCopy.Enabled =  false;
                btnPaste.Enabled = false;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnDeleteSchedulle_Click(object sender, EventArgs e)
        {
            DeleteSchedulle();
        }

        private void dgvSchedulle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
                DeleteSchedulle();
        }

        /// <summary>
        /// Deletes each selected schedule by name after the user confirms; Cancel is the default
        /// button, so Enter alone does not delete. The grid is then reloaded and the panels are
        /// reset to match what is left.
        /// </summary>
        private void DeleteSchedulle()
        {
            try
            {
                if (this.dgvSchedulle.SelectedRows.Count > 0)
                {
                    if (MessageBox.Show("Are you sure?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        foreach (DataGridViewRow row in this.dgvSchedulle.SelectedRows)
                        {
                            clsSchedulle.DeleteSchedulle((string)row.Cells["schedulleNameDataGridViewTextBoxColumn"].Value);
                        }
                        // The refill also runs SchedulleSelected, which loads whatever row the
                        // grid now selects.
                        FillSchedullesGridView();

                        // With no schedules left every panel is disabled and lvEvents cleared by
                        // hand, since SchedulleSelected does not clear the list.
                        if (this.dgvSchedulle.Rows.Count == 0)
                        {
                            CleanSchedulleTextBoxes();
                            CleanEventTextBoxes();
                            this.gbxSchedulleData.Enabled = false;
                            this.gbxEvents.Enabled = false;
                            this.gbxEventsData.Enabled = false;
                            this.lvEvents.Items.Clear();

                            btnCopy.Enabled = false;
                            btnPaste.Enabled = false;
                        }
                        else if (lvEvents.SelectedItems.Count == 0)
                        {
                            CleanEventTextBoxes();
                            btnDeleteEvent.Enabled = false;
                            btnSaveEvent.Enabled = false;
                            btnStartSchedulling.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Saves the schedule in the mode set in btnSaveSchedulle's Tag. "Add" inserts the typed
        /// name unless it already exists; "Edit" renames the selected row's schedule, using its old
        /// name as key, to the trimmed text. After either, the grid is refreshed and the saved name
        /// reselected.
        /// </summary>
        private void btnSaveSchedulle_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsEmptyTextBox(this.txtSchedulleName, "Schedulle Name", false, false, false))
                    return;

                if ((string)this.btnSaveSchedulle.Tag == "Add")
                {
                    bool duplicated = false;
                    // The duplicate warning appears only when the check itself succeeds; if it
                    // reports failure, the add still goes ahead.
                    if (clsSchedulle.IsSchedulleDuplicated(this.txtSchedulleName.Text, ref duplicated))
                    {
                        if (duplicated)
                        {
                            MessageBox.Show("Schedulle Exists in DB", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }

                    if (clsSchedulle.AddSchedulle(this.txtSchedulleName.Text, this.txtSchedulleDescription.Text))
                    {
                        RefreshSchedulleGridView(this.txtSchedulleName.Text);
                    }
                }
                else
                {
                    if (clsSchedulle.UpdateSchedulle(this.dgvSchedulle.SelectedRows[0].Cells["schedulleNameDataGridViewTextBoxColumn"].Value.ToString(), this.txtSchedulleName.Text.Trim(), this.txtSchedulleDescription.Text.Trim()))
                    {
                        RefreshSchedulleGridView(this.txtSchedulleName.Text);
                    }
                }

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // Runs after every outcome, including validation returns, so New Event is enabled
                // whenever a save is tried, and the other event buttons follow the current event
                // selection.
                this.btnNewEvent.Enabled = true;
                if (lvEvents.SelectedItems.Count > 0)
                {
                    this.btnSaveEvent.Enabled = true;
                    this.btnStartSchedulling.Enabled = true;
                    this.btnDeleteEvent.Enabled = true;
                }
                else
                {
                    this.btnSaveEvent.Enabled = false;
                    this.btnStartSchedulling.Enabled = false;
                    this.btnDeleteEvent.Enabled = false;
                }
            }
        }

        /// <summary>
        /// SchedulleSelected runs after the refill, so the panels are updated even when no row
        /// matched the name.
        /// </summary>
        private void RefreshSchedulleGridView(string selectedSchedulle)
        {
            FillSchedullesGridView(selectedSchedulle);
            SchedulleSelected();
        }

        /// <summary>
        /// Returns true when the box fails validation, after warning and focusing it. Blank or
        /// whitespace-only text always fails. Beyond that only the first true flag applies, float
        /// before int before long; for example "12.5" passes with CheckIsFloat but fails with
        /// CheckIsInt alone.
        /// </summary>
        private bool IsEmptyTextBox(TextBox txt, string msg, bool CheckIsFloat, bool CheckIsInt, bool CheckIsLong)
        {
            if (txt.Text.Trim().Length == 0)
            {
                MessageBox.Show(msg + " can't be empty", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txt.SelectAll();
                txt.Focus();
                return true;
            }
            else
            {
                if (CheckIsFloat)
                {
                    float result = 0F;
                    if (!float.TryParse(txt.Text.Trim(), out result))
                    {
                        MessageBox.Show(msg + " should be numeric.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txt.Focus();
                        return true;
                    }
                }
                else if (CheckIsInt)
                {
                    int result = 0;
                    if (!int.TryParse(txt.Text.Trim(), out result))
                    {
                        MessageBox.Show(msg + " should be numeric.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txt.Focus();
                        return true;
                    }
                }
                else if (CheckIsLong)
                {
                    long result = 0;
                    if (!long.TryParse(txt.Text.Trim(), out result))
                    {
                        MessageBox.Show(msg + " should be numeric.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txt.Focus();
                        return true;
                    }
                }
                return false;
            }
        }

        private void CleanSchedulleTextBoxes()
        {
            this.txtSchedulleName.Text = "";
            this.txtSchedulleDescription.Text = "";
        }

        /// <summary>
        /// Resets the event editor to defaults: use on, preset 1, scene 1. The time picker and the
        /// day choices are left as they are.
        /// </summary>
        private void CleanEventTextBoxes()
        {
            this.txtEventDescription.Text = "";
            this.chkEventUse.Checked = true;
            // 1 is the preset control's lowest allowed value, so a lower value would throw.
            this.udEventPresetNum.Value = 1;
            this.udEventSceneNumber.Value = 1;
        }

        private void lvEvents_Click(object sender, EventArgs e)
        {
            EventSelected();
        }

        /// <summary>
        /// Fires also when the selection is cleared, such as by btnNewEvent_Click, so this branch
        /// disables the event buttons; loading the event happens in EventSelected on click.
        /// </summary>
        private void lvEvents_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvEvents.SelectedItems.Count == 0)
            { 
                CleanEventTextBoxes();
                this.btnDeleteEvent.Enabled = false;
                this.btnSaveEvent.Enabled = false;
                this.btnStartSchedulling.Enabled = false;
                this.btnCopy.Enabled = false;
            }
            else
                this.btnCopy.Enabled = true;
        }

        /// <summary>
        /// Syncs the event editor with the list selection. With an item selected it enables editing
        /// in "Edit" mode and loads the first selected event by its id from the Tag; otherwise the
        /// editor and event buttons are disabled.
        /// </summary>
        private void EventSelected()
        {
            try
            {
                if (this.lvEvents.SelectedItems.Count > 0)
                {
                    this.btnDeleteEvent.Enabled = true;
                    this.gbxEventsData.Enabled = true;
                    this.gbxEvents.Enabled = true;
                    this.btnSaveEvent.Enabled = true;
                    this.btnSaveEvent.Text = "Save";
                    this.btnSaveEvent.Tag = "Edit";
                    this.btnStartSchedulling.Enabled = true;
                    btnCopy.Enabled = true;
                    int IdEvent = (int)this.lvEvents.SelectedItems[0].Tag;
                    GetEventsAndFillTextBoxes(IdEvent);
                }
                else
                {
                    this.gbxEventsData.Enabled = false;
                    this.btnDeleteEvent.Enabled = false;
                    this.btnStartSchedulling.Enabled = false;
                    this.btnSaveEvent.Enabled = false;
                    btnCopy.Enabled = false;
                }
                this.lvEvents.Focus();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Copies a stored event into the editor controls. A scene or preset number outside its
        /// control's Minimum and Maximum makes the Value assignment throw, which the callers' catch
        /// blocks report.
        /// </summary>
        private void GetEventsAndFillTextBoxes(int idEvent)
        {
            var eve = new clsEvent();
            if (clsEvent.GetEventDataById(ref eve, idEvent))
            {
                this.chkEventUse.Checked = eve.Selected;
                this.udEventSceneNumber.Value = Convert.ToDecimal(eve.SceneNumber);
                this.udEventPresetNum.Value = Convert.ToDecimal(eve.PresetNumber);
                this.dtEventTime.Value = eve.TimeMoment;
                this.txtEventDescription.Text = eve.Description;

                ShowDayOfWeekData(eve.DayOfWeek);
            }
        }

        /// <summary>
        /// Sets the day radio buttons and checkboxes from a stored code list. For "1,3" the
        /// individual-days option is chosen and Monday and Wednesday are checked; for "9" Weekend
        /// is chosen and all checkboxes are cleared and disabled. Unknown codes are ignored by the
        /// switch.
        /// </summary>
        public void ShowDayOfWeekData(string dayOfWeek)
        {
            try
            {
                char[] delimiterChars = { ',' };
                string[] arryDays = dayOfWeek.Split(delimiterChars);
                Bypass = true;
                // Clears earlier checks first so only the days in dayOfWeek end up checked.
                UncheckAllDays();
                foreach (var day in arryDays)
                {
                    switch (day)
                    {
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                            // Set for each individual code; the radio button's CheckedChanged
                            // handler also enables gbxDays.
                            rbIndividualDays.Checked = true;
                            gbxDays.Enabled = true;
                            CheckDay(day);
                            break;
                        case "8":
                            rbMondayToFriday.Checked = true;
                            gbxDays.Enabled = false;
                            UncheckAllDays();
                            break;
                        case "9":
                            rbWeekend.Checked = true;
                            gbxDays.Enabled = false;
                            UncheckAllDays();
                            break;
                        case "10":
                            rbAllDays.Checked = true;
                            gbxDays.Enabled = false;
                            UncheckAllDays();
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                Bypass = false;
            }
        }

        /// <summary>
        /// The cast relies on gbxDays holding only the seven day checkboxes, as the designer sets
        /// it up.
        /// </summary>
        private void UncheckAllDays()
        {
            foreach (Control ctl in this.gbxDays.Controls)
            {
                var chk = ctl as CheckBox;
                chk.Checked = false;
            }
        }

        /// <summary>
        /// Checks the one checkbox whose Tag equals the code s; a code no Tag matches checks
        /// nothing.
        /// </summary>
        private void CheckDay(string s)
        {
            foreach (Control ctl in this.gbxDays.Controls)
            {
                var chk = ctl as CheckBox;
                if (chk.Tag.ToString() == s)
                {
                    chk.Checked = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Switches the event editor to "Add" mode with default values.
        /// </summary>
        private void btnNewEvent_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lvEvents.SelectedItems.Count > 0)
                {
                    // Clearing first matters: the SelectedIndexChanged this raises disables Save,
                    // and the lines below turn it back on.
                    this.lvEvents.SelectedItems.Clear();
                    this.btnDeleteEvent.Enabled = false;
                }
                this.gbxEventsData.Enabled = true;
                this.btnSaveEvent.Text = "Save";
                this.btnSaveEvent.Tag = "Add";
                this.btnSaveEvent.Enabled = true;
                CleanEventTextBoxes();
                this.udEventSceneNumber.Focus();
                this.btnStartSchedulling.Enabled = false;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnDeleteEvent_Click(object sender, EventArgs e)
        {
            DeleteEvent();
        }

        private void lvEvents_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
                DeleteEvent();
        }
        /// <summary>
        /// Deletes every selected event by id after the user confirms, with Cancel as the default.
        /// The list is reloaded for the name in txtSchedulleName, which selects the first remaining
        /// event.
        /// </summary>
        private void DeleteEvent()
        {
            try
            {
                if (this.lvEvents.SelectedItems.Count > 0)
                {
                    if (MessageBox.Show("Are you sure?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        foreach (ListViewItem item in this.lvEvents.SelectedItems)
                        {
                            clsEvent.DeleteEvent((int)item.Tag);
                        }
                        FillSchedullesEventsListView(this.txtSchedulleName.Text);
                        // With no events left the editor is also disabled, beyond the reset the
                        // reload does.
                        if (this.lvEvents.Items.Count == 0)
                        {
                            CleanEventTextBoxes();
                            this.gbxEventsData.Enabled = false;
                            this.btnDeleteEvent.Enabled = false;
                            this.btnStartSchedulling.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Validates the editor and builds a clsEvent from it, then inserts in "Add" mode or
        /// updates the selected event in "Edit" mode. After either, the list is reloaded with the
        /// saved event selected.
        /// </summary>
        private void btnSaveEvent_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsEmptyTextBox(this.txtEventDescription, "Event Description", false, false, false))
                    return;
                // Only the individual-days choice can be left empty; the three group choices
                // always give a code.
                if (!DayOfWeekIsCorrect())
                {
                    MessageBox.Show("Please, check at least one day.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                } 
                var eve = new clsEvent();
                eve.Description = this.txtEventDescription.Text;
                // The preset control is limited to 1 to 254, which fits a byte. The scene control
                // allows up to 1000, which fits the 16-bit SceneNumber.
                eve.PresetNumber = Convert.ToByte(this.udEventPresetNum.Value);
                eve.SceneNumber = Convert.ToInt16(this.udEventSceneNumber.Value);
                eve.Selected = this.chkEventUse.Checked;
                // The event is tied to the schedule name typed in the text box, not to the grid
                // row.
                eve.ScheculleName = this.txtSchedulleName.Text;
                eve.TimeMoment = this.dtEventTime.Value;

                eve.DayOfWeek = CodifyDayOfWeek();

                if ((string)this.btnSaveEvent.Tag == "Add")
                {
                    bool duplicated = false;
                    // If the time check itself reports failure, the add is dropped without a
                    // message.
                    if (clsEvent.IsEventTimeDuplicated(eve, ref duplicated))
                    {
                        if (duplicated)
                        {
                            MessageBox.Show("The Time is duplicated", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            dtEventTime.Focus();
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }

                    int idEvent = -1;
                    // AddEvent returns the new id through idEvent so the fresh row can be selected
                    // after reloading.
                    if (clsEvent.AddEvent(eve, ref idEvent))
                    {
                        RefreshEventListView(idEvent);
                    }
                }
                else
                {
                    eve.IdEvent=(int)this.lvEvents.SelectedItems[0].Tag;
                    if (clsEvent.UpdateEvent(eve))
                    {
                        RefreshEventListView((int)this.lvEvents.SelectedItems[0].Tag);
                    }
                }

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Returns false only when individual days are chosen and none of the seven checkboxes is
        /// checked.
        /// </summary>
        private bool DayOfWeekIsCorrect()
        {
            if (rbIndividualDays.Checked)
            {
                foreach (Control ctl in this.gbxDays.Controls)
                {
                    var chk = ctl as CheckBox;
                    if (chk.Checked)
                    {
                        return true;
                    }
                }
                return false;
            }
            else
                return true;

        }

        /// <summary>
        /// Encodes the day choice for storage: "8", "9" or "10" for a group choice, else the
        /// checked checkboxes' Tags joined by ",". The order is that of gbxDays.Controls, where
        /// Sunday's "7" comes first, so Sunday plus Monday gives "7,1". With none checked it
        /// returns an empty string, which DayOfWeekIsCorrect prevents before saving.
        /// </summary>
        private string CodifyDayOfWeek()
        {
            string dayOfWeek = "";
            if (rbMondayToFriday.Checked)
                return "8";
            else if (rbWeekend.Checked)
                return "9";
            else if (rbAllDays.Checked)
                return "10";
            else
            {
                bool first = true;
                foreach (Control ctl in this.gbxDays.Controls)
                {
                    var chk = ctl as CheckBox;
                    if (chk.Checked)
                    {
                        if (first)
                        {
                            first = false;
                        }
                        else
                        {
                            dayOfWeek += ",";
                        }
                        dayOfWeek += chk.Tag.ToString();
                    }
                }
                return dayOfWeek;
            }
        }

        private void RefreshEventListView(int idEvent)
        {
            FillSchedullesEventsListView(this.txtSchedulleName.Text, idEvent);
        }

        /// <summary>
        /// Opens the events form for the schedule in the text boxes. The schedule object is built
        /// from the typed values, not read again from storage, and this form is passed along with
        /// it.
        /// </summary>
        private void btnStartSchedulling_Click(object sender, EventArgs e)
        {
            try
            {
                var sch = new clsSchedulle();
                sch.SchedulleName = this.txtSchedulleName.Text;
                sch.SchedulleDescription = this.txtSchedulleDescription.Text;
                var frmEvents = new frmSendEvents(this, sch);
                if (this.EnableSchedulling)
                {
                    frmEvents.Show();
                }
                else
                {
                    frmEvents.Select();
                    frmEvents.BringToFront();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnPresets_Click(object sender, EventArgs e)
        {
            var PresetForm = new frmMenuPpal(this);
            // A form shown with ShowDialog is not disposed when closed, hence the explicit
            // Dispose.
            PresetForm.ShowDialog();
            PresetForm.Dispose();
        }

        private void btnCopyEvent_Click(object sender, EventArgs e)
        {
            CopyEvents();
        }
        /// <summary>
        /// Replaces any earlier copy with fresh reads of each selected event; events whose lookup
        /// fails are skipped, and Paste is enabled only if at least one was read.
        /// </summary>
        private void CopyEvents()
        {
            this.copyList.Clear();
            foreach (ListViewItem item in this.lvEvents.SelectedItems)
            {
                var eve = new clsEvent();
                if (clsEvent.GetEventDataById(ref eve, (int)item.Tag))
                {
                    copyList.Add(eve);
                    this.btnPaste.Enabled = true;
                }
            }
        }
        private void btnPasteEvent_Click(object sender, EventArgs e)
        {
            PasteEvents();
        }
        /// <summary>
        /// Adds each copied event to the schedule named in txtSchedulleName and appends a row for
        /// it directly, without reloading the list. Because the objects in copyList are updated in
        /// place, their schedule name always reflects the most recent paste.
        /// </summary>
        private void PasteEvents()
        {
            if (this.copyList.Count>0)
            {
                int idEvent;
                foreach (var eve in this.copyList)
                {
                    eve.ScheculleName = this.txtSchedulleName.Text;
                    // Reset so each add reports its own new id, which becomes the row's Tag.
                    idEvent = 0;
                    if (clsEvent.AddEvent(eve, ref idEvent))
                    {
                        lvEvents.Items.Add(eve.SceneNumber.ToString());
                        lvEvents.Items[lvEvents.Items.Count - 1].SubItems.Add(eve.Description);
                        lvEvents.Items[lvEvents.Items.Count - 1].SubItems.Add(string.Format("{0: h:mm tt}", eve.TimeMoment));
                        lvEvents.Items[lvEvents.Items.Count - 1].SubItems.Add(eve.PresetNumber.ToString());
                        lvEvents.Items[lvEvents.Items.Count - 1].SubItems.Add(eve.Selected ? "YES" : "NO");
                        lvEvents.Items[lvEvents.Items.Count - 1].SubItems.Add(GetDaysOfWeekInText(eve.DayOfWeek));
                        lvEvents.Items[lvEvents.Items.Count - 1].Tag = idEvent;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the copy and paste menu from opening when no schedule is selected.
        /// </summary>
        private void contextMenuStripCopyPaste_Opening(object sender, CancelEventArgs e)
        {
            if (this.dgvSchedulle.SelectedRows.Count==0)
            {
                e.Cancel = true;
            }
        }

        private void mnuCopyEvent_Click(object sender, EventArgs e)
        {
            CopyEvents();
        }

        private void mnuPasteEvent_Click(object sender, EventArgs e)
        {
            PasteEvents();
        }

        /// <summary>
        /// The group radio buttons share this container, so choosing any of them unchecks this one
        /// and disables the checkboxes. Their check marks stay, but CodifyDayOfWeek ignores them
        /// unless individual days is chosen.
        /// </summary>
        private void rbIndividualDays_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbIndividualDays.Checked)
            {
                this.gbxDays.Enabled = true;
            }
            else
            {
                this.gbxDays.Enabled = false;
            }
        }
    }
}
