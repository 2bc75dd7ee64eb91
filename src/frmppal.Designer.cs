namespace Schedulle2010
{
    partial class frmppal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmppal));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbxSchedulle = new System.Windows.Forms.GroupBox();
            this.btnDeleteSchedulle = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnNewSchedulle = new System.Windows.Forms.Button();
            this.dgvSchedulle = new System.Windows.Forms.DataGridView();
            this.schedulleNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.schedulleBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.schedulleDataSet = new Schedulle2010.SchedulleDataSet();
            this.txtSchedulleDescription = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSchedulleName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSaveSchedulle = new System.Windows.Forms.Button();
            this.schedulleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.schedulleTableAdapter = new Schedulle2010.SchedulleDataSetTableAdapters.SchedulleTableAdapter();
            this.gbxSchedulleData = new System.Windows.Forms.GroupBox();
            this.btnStartSchedulling = new System.Windows.Forms.Button();
            this.gbxEvents = new System.Windows.Forms.GroupBox();
            this.lvEvents = new System.Windows.Forms.ListView();
            this.colSceneNum = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colPreset = new System.Windows.Forms.ColumnHeader();
            this.colSelected = new System.Windows.Forms.ColumnHeader();
            this.colDayOfWeek = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripCopyPaste = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopyEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPasteEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeleteEvent = new System.Windows.Forms.Button();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnNewEvent = new System.Windows.Forms.Button();
            this.schedulleSchedulleEventBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gbxEventsData = new System.Windows.Forms.GroupBox();
            this.gbxDays = new System.Windows.Forms.GroupBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.rbIndividualDays = new System.Windows.Forms.RadioButton();
            this.rbMondayToFriday = new System.Windows.Forms.RadioButton();
            this.rbWeekend = new System.Windows.Forms.RadioButton();
            this.rbAllDays = new System.Windows.Forms.RadioButton();
            this.udEventPresetNum = new System.Windows.Forms.NumericUpDown();
            this.udEventSceneNumber = new System.Windows.Forms.NumericUpDown();
            this.dtEventTime = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEventDescription = new System.Windows.Forms.TextBox();
            this.chkEventUse = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnSaveEvent = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.schedulleEventBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.schedulleEventTableAdapter = new Schedulle2010.SchedulleDataSetTableAdapters.SchedulleEventTableAdapter();
            this.schedulleEventBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.btnPresets = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbxSchedulle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSchedulle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulleBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulleDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulleBindingSource)).BeginInit();
            this.gbxSchedulleData.SuspendLayout();
            this.gbxEvents.SuspendLayout();
            this.contextMenuStripCopyPaste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.schedulleSchedulleEventBindingSource)).BeginInit();
            this.gbxEventsData.SuspendLayout();
            this.gbxDays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udEventPresetNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEventSceneNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulleEventBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulleEventBindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxSchedulle
            // 
            this.gbxSchedulle.Controls.Add(this.btnDeleteSchedulle);
            this.gbxSchedulle.Controls.Add(this.button1);
            this.gbxSchedulle.Controls.Add(this.btnNewSchedulle);
            this.gbxSchedulle.Controls.Add(this.dgvSchedulle);
            this.gbxSchedulle.Location = new System.Drawing.Point(12, 37);
            this.gbxSchedulle.Name = "gbxSchedulle";
            this.gbxSchedulle.Size = new System.Drawing.Size(434, 188);
            this.gbxSchedulle.TabIndex = 0;
            this.gbxSchedulle.TabStop = false;
            this.gbxSchedulle.Text = "Schedulle";
            // 
            // btnDeleteSchedulle
            // 
            this.btnDeleteSchedulle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeleteSchedulle.Enabled = false;
            this.btnDeleteSchedulle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteSchedulle.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteSchedulle.Image")));
            this.btnDeleteSchedulle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteSchedulle.Location = new System.Drawing.Point(360, 151);
            this.btnDeleteSchedulle.Name = "btnDeleteSchedulle";
            this.btnDeleteSchedulle.Size = new System.Drawing.Size(65, 26);
            this.btnDeleteSchedulle.TabIndex = 6;
            this.btnDeleteSchedulle.Text = "Delete";
            this.btnDeleteSchedulle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnDeleteSchedulle, "Delete selected schedulle/s");
            this.btnDeleteSchedulle.UseVisualStyleBackColor = false;
            this.btnDeleteSchedulle.Click += new System.EventHandler(this.btnDeleteSchedulle_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button1.Enabled = false;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(697, 165);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(65, 26);
            this.button1.TabIndex = 6;
            this.button1.Text = "Save";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.btnSaveSchedulle_Click);
            // 
            // btnNewSchedulle
            // 
            this.btnNewSchedulle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNewSchedulle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewSchedulle.Image = ((System.Drawing.Image)(resources.GetObject("btnNewSchedulle.Image")));
            this.btnNewSchedulle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewSchedulle.Location = new System.Drawing.Point(276, 151);
            this.btnNewSchedulle.Name = "btnNewSchedulle";
            this.btnNewSchedulle.Size = new System.Drawing.Size(66, 26);
            this.btnNewSchedulle.TabIndex = 5;
            this.btnNewSchedulle.Text = "New";
            this.btnNewSchedulle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnNewSchedulle, "Prepares conditions for create a new schedulle");
            this.btnNewSchedulle.UseVisualStyleBackColor = false;
            this.btnNewSchedulle.Click += new System.EventHandler(this.btnNewSchedulle_Click);
            // 
            // dgvSchedulle
            // 
            this.dgvSchedulle.AllowUserToAddRows = false;
            this.dgvSchedulle.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgvSchedulle.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSchedulle.AutoGenerateColumns = false;
            this.dgvSchedulle.BackgroundColor = System.Drawing.Color.White;
            this.dgvSchedulle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSchedulle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.schedulleNameDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn});
            this.dgvSchedulle.DataSource = this.schedulleBindingSource1;
            this.dgvSchedulle.Location = new System.Drawing.Point(17, 19);
            this.dgvSchedulle.MultiSelect = false;
            this.dgvSchedulle.Name = "dgvSchedulle";
            this.dgvSchedulle.ReadOnly = true;
            this.dgvSchedulle.RowTemplate.Height = 19;
            this.dgvSchedulle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSchedulle.Size = new System.Drawing.Size(408, 126);
            this.dgvSchedulle.TabIndex = 0;
            this.dgvSchedulle.Click += new System.EventHandler(this.dgvSchedulle_Click);
            this.dgvSchedulle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSchedulle_KeyDown);
            // 
            // schedulleNameDataGridViewTextBoxColumn
            // 
            this.schedulleNameDataGridViewTextBoxColumn.DataPropertyName = "SchedulleName";
            this.schedulleNameDataGridViewTextBoxColumn.HeaderText = "Schedulle Name";
            this.schedulleNameDataGridViewTextBoxColumn.Name = "schedulleNameDataGridViewTextBoxColumn";
            this.schedulleNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.schedulleNameDataGridViewTextBoxColumn.Width = 150;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.descriptionDataGridViewTextBoxColumn.Width = 200;
            // 
            // schedulleBindingSource1
            // 
            this.schedulleBindingSource1.DataMember = "Schedulle";
            this.schedulleBindingSource1.DataSource = this.schedulleDataSet;
            // 
            // schedulleDataSet
            // 
            this.schedulleDataSet.DataSetName = "SchedulleDataSet";
            this.schedulleDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtSchedulleDescription
            // 
            this.txtSchedulleDescription.Location = new System.Drawing.Point(18, 82);
            this.txtSchedulleDescription.MaxLength = 255;
            this.txtSchedulleDescription.Name = "txtSchedulleDescription";
            this.txtSchedulleDescription.Size = new System.Drawing.Size(279, 20);
            this.txtSchedulleDescription.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Description ";
            // 
            // txtSchedulleName
            // 
            this.txtSchedulleName.Location = new System.Drawing.Point(18, 39);
            this.txtSchedulleName.MaxLength = 255;
            this.txtSchedulleName.Name = "txtSchedulleName";
            this.txtSchedulleName.Size = new System.Drawing.Size(279, 20);
            this.txtSchedulleName.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Schedulle name ";
            // 
            // btnSaveSchedulle
            // 
            this.btnSaveSchedulle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSaveSchedulle.Enabled = false;
            this.btnSaveSchedulle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveSchedulle.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveSchedulle.Image")));
            this.btnSaveSchedulle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveSchedulle.Location = new System.Drawing.Point(232, 151);
            this.btnSaveSchedulle.Name = "btnSaveSchedulle";
            this.btnSaveSchedulle.Size = new System.Drawing.Size(65, 26);
            this.btnSaveSchedulle.TabIndex = 6;
            this.btnSaveSchedulle.Text = "Save";
            this.btnSaveSchedulle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnSaveSchedulle, "Save the schedulle");
            this.btnSaveSchedulle.UseVisualStyleBackColor = false;
            this.btnSaveSchedulle.Click += new System.EventHandler(this.btnSaveSchedulle_Click);
            // 
            // schedulleBindingSource
            // 
            this.schedulleBindingSource.DataMember = "Schedulle";
            this.schedulleBindingSource.DataSource = this.schedulleDataSet;
            // 
            // schedulleTableAdapter
            // 
            this.schedulleTableAdapter.ClearBeforeFill = true;
            // 
            // gbxSchedulleData
            // 
            this.gbxSchedulleData.Controls.Add(this.txtSchedulleDescription);
            this.gbxSchedulleData.Controls.Add(this.btnSaveSchedulle);
            this.gbxSchedulleData.Controls.Add(this.label2);
            this.gbxSchedulleData.Controls.Add(this.label1);
            this.gbxSchedulleData.Controls.Add(this.txtSchedulleName);
            this.gbxSchedulleData.Enabled = false;
            this.gbxSchedulleData.Location = new System.Drawing.Point(458, 37);
            this.gbxSchedulleData.Name = "gbxSchedulleData";
            this.gbxSchedulleData.Size = new System.Drawing.Size(322, 188);
            this.gbxSchedulleData.TabIndex = 1;
            this.gbxSchedulleData.TabStop = false;
            this.gbxSchedulleData.Text = "Schedulle Data";
            // 
            // btnStartSchedulling
            // 
            this.btnStartSchedulling.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnStartSchedulling.Enabled = false;
            this.btnStartSchedulling.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartSchedulling.Image = ((System.Drawing.Image)(resources.GetObject("btnStartSchedulling.Image")));
            this.btnStartSchedulling.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStartSchedulling.Location = new System.Drawing.Point(50, 202);
            this.btnStartSchedulling.Name = "btnStartSchedulling";
            this.btnStartSchedulling.Size = new System.Drawing.Size(128, 41);
            this.btnStartSchedulling.TabIndex = 8;
            this.btnStartSchedulling.Text = "RUN EVENTS";
            this.btnStartSchedulling.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnStartSchedulling, "Goes to fire events form");
            this.btnStartSchedulling.UseVisualStyleBackColor = false;
            this.btnStartSchedulling.Click += new System.EventHandler(this.btnStartSchedulling_Click);
            // 
            // gbxEvents
            // 
            this.gbxEvents.Controls.Add(this.lvEvents);
            this.gbxEvents.Controls.Add(this.btnDeleteEvent);
            this.gbxEvents.Controls.Add(this.btnPaste);
            this.gbxEvents.Controls.Add(this.btnCopy);
            this.gbxEvents.Controls.Add(this.btnNewEvent);
            this.gbxEvents.Enabled = false;
            this.gbxEvents.Location = new System.Drawing.Point(12, 233);
            this.gbxEvents.Name = "gbxEvents";
            this.gbxEvents.Size = new System.Drawing.Size(434, 256);
            this.gbxEvents.TabIndex = 2;
            this.gbxEvents.TabStop = false;
            this.gbxEvents.Text = "Events";
            // 
            // lvEvents
            // 
            this.lvEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSceneNum,
            this.colDescription,
            this.colTime,
            this.colPreset,
            this.colSelected,
            this.colDayOfWeek});
            this.lvEvents.ContextMenuStrip = this.contextMenuStripCopyPaste;
            this.lvEvents.FullRowSelect = true;
            this.lvEvents.GridLines = true;
            this.lvEvents.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvEvents.HideSelection = false;
            this.lvEvents.Location = new System.Drawing.Point(17, 1);
            this.lvEvents.Name = "lvEvents";
            this.lvEvents.Size = new System.Drawing.Size(408, 208);
            this.lvEvents.TabIndex = 9;
            this.lvEvents.UseCompatibleStateImageBehavior = false;
            this.lvEvents.View = System.Windows.Forms.View.Details;
            this.lvEvents.SelectedIndexChanged += new System.EventHandler(this.lvEvents_SelectedIndexChanged);
            this.lvEvents.Click += new System.EventHandler(this.lvEvents_Click);
            this.lvEvents.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvEvents_KeyDown);
            // 
            // colSceneNum
            // 
            this.colSceneNum.Text = "Scn #";
            this.colSceneNum.Width = 45;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 115;
            // 
            // colTime
            // 
            this.colTime.Text = "Time";
            this.colTime.Width = 65;
            // 
            // colPreset
            // 
            this.colPreset.Text = "Pst #";
            this.colPreset.Width = 45;
            // 
            // colSelected
            // 
            this.colSelected.Text = "Use";
            this.colSelected.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colSelected.Width = 40;
            // 
            // colDayOfWeek
            // 
            this.colDayOfWeek.Text = "Day of Week";
            this.colDayOfWeek.Width = 150;
            // 
            // contextMenuStripCopyPaste
            // 
            this.contextMenuStripCopyPaste.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopyEvent,
            this.mnuPasteEvent});
            this.contextMenuStripCopyPaste.Name = "contextMenuStripCopyPaste";
            this.contextMenuStripCopyPaste.Size = new System.Drawing.Size(113, 48);
            this.contextMenuStripCopyPaste.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripCopyPaste_Opening);
            // 
            // mnuCopyEvent
            // 
            this.mnuCopyEvent.Image = ((System.Drawing.Image)(resources.GetObject("mnuCopyEvent.Image")));
            this.mnuCopyEvent.Name = "mnuCopyEvent";
            this.mnuCopyEvent.Size = new System.Drawing.Size(112, 22);
            this.mnuCopyEvent.Text = "Copy";
            this.mnuCopyEvent.Click += new System.EventHandler(this.mnuCopyEvent_Click);
            // 
            // mnuPasteEvent
            // 
            this.mnuPasteEvent.Image = ((System.Drawing.Image)(resources.GetObject("mnuPasteEvent.Image")));
            this.mnuPasteEvent.Name = "mnuPasteEvent";
            this.mnuPasteEvent.Size = new System.Drawing.Size(112, 22);
            this.mnuPasteEvent.Text = "Paste";
            this.mnuPasteEvent.Click += new System.EventHandler(this.mnuPasteEvent_Click);
            // 
            // btnDeleteEvent
            // 
            this.btnDeleteEvent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeleteEvent.Enabled = false;
            this.btnDeleteEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteEvent.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteEvent.Image")));
            this.btnDeleteEvent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteEvent.Location = new System.Drawing.Point(360, 218);
            this.btnDeleteEvent.Name = "btnDeleteEvent";
            this.btnDeleteEvent.Size = new System.Drawing.Size(65, 26);
            this.btnDeleteEvent.TabIndex = 8;
            this.btnDeleteEvent.Text = "Delete";
            this.btnDeleteEvent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnDeleteEvent, "Delete selected event/s");
            this.btnDeleteEvent.UseVisualStyleBackColor = false;
            this.btnDeleteEvent.Click += new System.EventHandler(this.btnDeleteEvent_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPaste.Enabled = false;
            this.btnPaste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.Image")));
            this.btnPaste.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPaste.Location = new System.Drawing.Point(89, 218);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(63, 26);
            this.btnPaste.TabIndex = 7;
            this.btnPaste.Text = "Paste";
            this.btnPaste.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnPaste, "Paste event/s");
            this.btnPaste.UseVisualStyleBackColor = false;
            this.btnPaste.Click += new System.EventHandler(this.btnPasteEvent_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCopy.Enabled = false;
            this.btnCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy.Location = new System.Drawing.Point(17, 218);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(62, 26);
            this.btnCopy.TabIndex = 7;
            this.btnCopy.Text = "Copy";
            this.btnCopy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnCopy, "Copy the selected event/s");
            this.btnCopy.UseVisualStyleBackColor = false;
            this.btnCopy.Click += new System.EventHandler(this.btnCopyEvent_Click);
            // 
            // btnNewEvent
            // 
            this.btnNewEvent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNewEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewEvent.Image = ((System.Drawing.Image)(resources.GetObject("btnNewEvent.Image")));
            this.btnNewEvent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNewEvent.Location = new System.Drawing.Point(276, 218);
            this.btnNewEvent.Name = "btnNewEvent";
            this.btnNewEvent.Size = new System.Drawing.Size(66, 26);
            this.btnNewEvent.TabIndex = 7;
            this.btnNewEvent.Text = "New";
            this.btnNewEvent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnNewEvent, "Prepares conditions for create a new event");
            this.btnNewEvent.UseVisualStyleBackColor = false;
            this.btnNewEvent.Click += new System.EventHandler(this.btnNewEvent_Click);
            // 
            // schedulleSchedulleEventBindingSource
            // 
            this.schedulleSchedulleEventBindingSource.DataMember = "SchedulleSchedulleEvent";
            this.schedulleSchedulleEventBindingSource.DataSource = this.schedulleBindingSource1;
            // 
            // gbxEventsData
            // 
            this.gbxEventsData.Controls.Add(this.gbxDays);
            this.gbxEventsData.Controls.Add(this.rbIndividualDays);
            this.gbxEventsData.Controls.Add(this.rbMondayToFriday);
            this.gbxEventsData.Controls.Add(this.rbWeekend);
            this.gbxEventsData.Controls.Add(this.rbAllDays);
            this.gbxEventsData.Controls.Add(this.btnStartSchedulling);
            this.gbxEventsData.Controls.Add(this.udEventPresetNum);
            this.gbxEventsData.Controls.Add(this.udEventSceneNumber);
            this.gbxEventsData.Controls.Add(this.dtEventTime);
            this.gbxEventsData.Controls.Add(this.label6);
            this.gbxEventsData.Controls.Add(this.label5);
            this.gbxEventsData.Controls.Add(this.txtEventDescription);
            this.gbxEventsData.Controls.Add(this.chkEventUse);
            this.gbxEventsData.Controls.Add(this.label7);
            this.gbxEventsData.Controls.Add(this.btnSaveEvent);
            this.gbxEventsData.Controls.Add(this.label3);
            this.gbxEventsData.Controls.Add(this.label4);
            this.gbxEventsData.Enabled = false;
            this.gbxEventsData.Location = new System.Drawing.Point(458, 234);
            this.gbxEventsData.Name = "gbxEventsData";
            this.gbxEventsData.Size = new System.Drawing.Size(322, 255);
            this.gbxEventsData.TabIndex = 1;
            this.gbxEventsData.TabStop = false;
            this.gbxEventsData.Text = "Events Data";
            // 
            // gbxDays
            // 
            this.gbxDays.Controls.Add(this.checkBox7);
            this.gbxDays.Controls.Add(this.checkBox6);
            this.gbxDays.Controls.Add(this.checkBox5);
            this.gbxDays.Controls.Add(this.checkBox4);
            this.gbxDays.Controls.Add(this.checkBox3);
            this.gbxDays.Controls.Add(this.checkBox2);
            this.gbxDays.Controls.Add(this.checkBox1);
            this.gbxDays.Enabled = false;
            this.gbxDays.Location = new System.Drawing.Point(52, 158);
            this.gbxDays.Name = "gbxDays";
            this.gbxDays.Size = new System.Drawing.Size(252, 28);
            this.gbxDays.TabIndex = 16;
            this.gbxDays.TabStop = false;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(5, 10);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(33, 17);
            this.checkBox7.TabIndex = 6;
            this.checkBox7.Tag = "7";
            this.checkBox7.Text = "S";
            this.toolTip1.SetToolTip(this.checkBox7, "Sunday");
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(39, 10);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(35, 17);
            this.checkBox6.TabIndex = 5;
            this.checkBox6.Tag = "1";
            this.checkBox6.Text = "M";
            this.toolTip1.SetToolTip(this.checkBox6, "Monday");
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(75, 10);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(33, 17);
            this.checkBox5.TabIndex = 4;
            this.checkBox5.Tag = "2";
            this.checkBox5.Text = "T";
            this.toolTip1.SetToolTip(this.checkBox5, "Tuesday");
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(109, 10);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(37, 17);
            this.checkBox4.TabIndex = 3;
            this.checkBox4.Tag = "3";
            this.checkBox4.Text = "W";
            this.toolTip1.SetToolTip(this.checkBox4, "Wednesday");
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(147, 10);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(33, 17);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Tag = "4";
            this.checkBox3.Text = "T";
            this.toolTip1.SetToolTip(this.checkBox3, "Thursday");
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(181, 10);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(32, 17);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Tag = "5";
            this.checkBox2.Text = "F";
            this.toolTip1.SetToolTip(this.checkBox2, "Friday");
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(214, 10);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(33, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Tag = "6";
            this.checkBox1.Text = "S";
            this.toolTip1.SetToolTip(this.checkBox1, "Saturday");
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // rbIndividualDays
            // 
            this.rbIndividualDays.AutoSize = true;
            this.rbIndividualDays.Location = new System.Drawing.Point(31, 168);
            this.rbIndividualDays.Name = "rbIndividualDays";
            this.rbIndividualDays.Size = new System.Drawing.Size(14, 13);
            this.rbIndividualDays.TabIndex = 14;
            this.rbIndividualDays.UseVisualStyleBackColor = true;
            this.rbIndividualDays.CheckedChanged += new System.EventHandler(this.rbIndividualDays_CheckedChanged);
            // 
            // rbMondayToFriday
            // 
            this.rbMondayToFriday.AutoSize = true;
            this.rbMondayToFriday.Location = new System.Drawing.Point(31, 143);
            this.rbMondayToFriday.Name = "rbMondayToFriday";
            this.rbMondayToFriday.Size = new System.Drawing.Size(132, 17);
            this.rbMondayToFriday.TabIndex = 14;
            this.rbMondayToFriday.Tag = "8";
            this.rbMondayToFriday.Text = "From Monday to Friday";
            this.toolTip1.SetToolTip(this.rbMondayToFriday, "The event would be fired from Monday to Friday");
            this.rbMondayToFriday.UseVisualStyleBackColor = true;
            // 
            // rbWeekend
            // 
            this.rbWeekend.AutoSize = true;
            this.rbWeekend.Location = new System.Drawing.Point(31, 120);
            this.rbWeekend.Name = "rbWeekend";
            this.rbWeekend.Size = new System.Drawing.Size(72, 17);
            this.rbWeekend.TabIndex = 14;
            this.rbWeekend.Tag = "9";
            this.rbWeekend.Text = "Weekend";
            this.toolTip1.SetToolTip(this.rbWeekend, "The event would be fired on Saturday and Sonday");
            this.rbWeekend.UseVisualStyleBackColor = true;
            // 
            // rbAllDays
            // 
            this.rbAllDays.AutoSize = true;
            this.rbAllDays.Checked = true;
            this.rbAllDays.Location = new System.Drawing.Point(31, 97);
            this.rbAllDays.Name = "rbAllDays";
            this.rbAllDays.Size = new System.Drawing.Size(63, 17);
            this.rbAllDays.TabIndex = 14;
            this.rbAllDays.TabStop = true;
            this.rbAllDays.Tag = "10";
            this.rbAllDays.Text = "All Days";
            this.toolTip1.SetToolTip(this.rbAllDays, "The event would be fired all days");
            this.rbAllDays.UseVisualStyleBackColor = true;
            // 
            // udEventPresetNum
            // 
            this.udEventPresetNum.Location = new System.Drawing.Point(216, 43);
            this.udEventPresetNum.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.udEventPresetNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udEventPresetNum.Name = "udEventPresetNum";
            this.udEventPresetNum.Size = new System.Drawing.Size(53, 20);
            this.udEventPresetNum.TabIndex = 13;
            this.toolTip1.SetToolTip(this.udEventPresetNum, "Preset Number to be recalled when event is fired");
            this.udEventPresetNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // udEventSceneNumber
            // 
            this.udEventSceneNumber.Location = new System.Drawing.Point(79, 41);
            this.udEventSceneNumber.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.udEventSceneNumber.Name = "udEventSceneNumber";
            this.udEventSceneNumber.Size = new System.Drawing.Size(53, 20);
            this.udEventSceneNumber.TabIndex = 13;
            // 
            // dtEventTime
            // 
            this.dtEventTime.CustomFormat = "h:mm tt";
            this.dtEventTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEventTime.Location = new System.Drawing.Point(216, 15);
            this.dtEventTime.Name = "dtEventTime";
            this.dtEventTime.ShowUpDown = true;
            this.dtEventTime.Size = new System.Drawing.Size(81, 20);
            this.dtEventTime.TabIndex = 12;
            this.toolTip1.SetToolTip(this.dtEventTime, "At this time, the event would be fired");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(183, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Time";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Description";
            // 
            // txtEventDescription
            // 
            this.txtEventDescription.Location = new System.Drawing.Point(79, 68);
            this.txtEventDescription.MaxLength = 255;
            this.txtEventDescription.Name = "txtEventDescription";
            this.txtEventDescription.Size = new System.Drawing.Size(218, 20);
            this.txtEventDescription.TabIndex = 11;
            // 
            // chkEventUse
            // 
            this.chkEventUse.AutoSize = true;
            this.chkEventUse.Checked = true;
            this.chkEventUse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEventUse.Location = new System.Drawing.Point(79, 21);
            this.chkEventUse.Name = "chkEventUse";
            this.chkEventUse.Size = new System.Drawing.Size(15, 14);
            this.chkEventUse.TabIndex = 9;
            this.toolTip1.SetToolTip(this.chkEventUse, "If checked, the event would be used");
            this.chkEventUse.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(166, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Preset #";
            // 
            // btnSaveEvent
            // 
            this.btnSaveEvent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSaveEvent.Enabled = false;
            this.btnSaveEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveEvent.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveEvent.Image")));
            this.btnSaveEvent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveEvent.Location = new System.Drawing.Point(239, 217);
            this.btnSaveEvent.Name = "btnSaveEvent";
            this.btnSaveEvent.Size = new System.Drawing.Size(65, 26);
            this.btnSaveEvent.TabIndex = 6;
            this.btnSaveEvent.Text = "Save";
            this.btnSaveEvent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnSaveEvent, "Save the event");
            this.btnSaveEvent.UseVisualStyleBackColor = false;
            this.btnSaveEvent.Click += new System.EventHandler(this.btnSaveEvent_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Scene #";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Use ";
            // 
            // schedulleEventBindingSource
            // 
            this.schedulleEventBindingSource.DataMember = "SchedulleEvent";
            this.schedulleEventBindingSource.DataSource = this.schedulleDataSet;
            // 
            // schedulleEventTableAdapter
            // 
            this.schedulleEventTableAdapter.ClearBeforeFill = true;
            // 
            // schedulleEventBindingSource1
            // 
            this.schedulleEventBindingSource1.DataMember = "SchedulleEvent";
            this.schedulleEventBindingSource1.DataSource = this.schedulleDataSet;
            // 
            // btnPresets
            // 
            this.btnPresets.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPresets.Image = ((System.Drawing.Image)(resources.GetObject("btnPresets.Image")));
            this.btnPresets.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPresets.Location = new System.Drawing.Point(675, 8);
            this.btnPresets.Name = "btnPresets";
            this.btnPresets.Size = new System.Drawing.Size(80, 27);
            this.btnPresets.TabIndex = 3;
            this.btnPresets.Text = "Presets";
            this.btnPresets.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnPresets, "Preset soft");
            this.btnPresets.UseVisualStyleBackColor = true;
            this.btnPresets.Click += new System.EventHandler(this.btnPresets_Click);
            // 
            // frmppal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(792, 496);
            this.Controls.Add(this.btnPresets);
            this.Controls.Add(this.gbxEvents);
            this.Controls.Add(this.gbxEventsData);
            this.Controls.Add(this.gbxSchedulleData);
            this.Controls.Add(this.gbxSchedulle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmppal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Digital Lighting System - ProtoTimer 2010";
            this.Load += new System.EventHandler(this.frmppal_Load);
            this.gbxSchedulle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSchedulle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulleBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulleDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulleBindingSource)).EndInit();
            this.gbxSchedulleData.ResumeLayout(false);
            this.gbxSchedulleData.PerformLayout();
            this.gbxEvents.ResumeLayout(false);
            this.contextMenuStripCopyPaste.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.schedulleSchedulleEventBindingSource)).EndInit();
            this.gbxEventsData.ResumeLayout(false);
            this.gbxEventsData.PerformLayout();
            this.gbxDays.ResumeLayout(false);
            this.gbxDays.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udEventPresetNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEventSceneNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulleEventBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulleEventBindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxSchedulle;
        private SchedulleDataSet schedulleDataSet;
        private System.Windows.Forms.BindingSource schedulleBindingSource;
        private Schedulle2010.SchedulleDataSetTableAdapters.SchedulleTableAdapter schedulleTableAdapter;
        private System.Windows.Forms.DataGridView dgvSchedulle;
        private System.Windows.Forms.BindingSource schedulleBindingSource1;
        private System.Windows.Forms.TextBox txtSchedulleDescription;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSchedulleName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSaveSchedulle;
        private System.Windows.Forms.Button btnDeleteSchedulle;
        private System.Windows.Forms.Button btnNewSchedulle;
        private System.Windows.Forms.GroupBox gbxSchedulleData;
        private System.Windows.Forms.GroupBox gbxEvents;
        private System.Windows.Forms.GroupBox gbxEventsData;
        private System.Windows.Forms.Button btnSaveEvent;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.BindingSource schedulleEventBindingSource;
        private Schedulle2010.SchedulleDataSetTableAdapters.SchedulleEventTableAdapter schedulleEventTableAdapter;
        private System.Windows.Forms.BindingSource schedulleSchedulleEventBindingSource;
        private System.Windows.Forms.BindingSource schedulleEventBindingSource1;
        private System.Windows.Forms.CheckBox chkEventUse;
        private System.Windows.Forms.NumericUpDown udEventSceneNumber;
        private System.Windows.Forms.DateTimePicker dtEventTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEventDescription;
        private System.Windows.Forms.Button btnDeleteEvent;
        private System.Windows.Forms.Button btnNewEvent;
        private System.Windows.Forms.NumericUpDown udEventPresetNum;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridViewTextBoxColumn schedulleNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button btnStartSchedulling;
        private System.Windows.Forms.ListView lvEvents;
        private System.Windows.Forms.ColumnHeader colSceneNum;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colPreset;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ColumnHeader colSelected;
        private System.Windows.Forms.Button btnPresets;
        private System.Windows.Forms.ColumnHeader colDayOfWeek;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripCopyPaste;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyEvent;
        private System.Windows.Forms.ToolStripMenuItem mnuPasteEvent;
        private System.Windows.Forms.GroupBox gbxDays;
        private System.Windows.Forms.RadioButton rbIndividualDays;
        private System.Windows.Forms.RadioButton rbMondayToFriday;
        private System.Windows.Forms.RadioButton rbWeekend;
        private System.Windows.Forms.RadioButton rbAllDays;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
