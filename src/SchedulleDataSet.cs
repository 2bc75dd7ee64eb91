using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Schedulle2010
{
    /// <summary>
    /// The schedules and their events, as the main window's grid and binding sources bind them.
    /// </summary>
    public class SchedulleDataSet : DataSet
    {
        private SchedulleDataTable tableSchedulle;

        public SchedulleDataSet()
        {
            this.DataSetName = "SchedulleDataSet";
            this.tableSchedulle = new SchedulleDataTable();
            this.Tables.Add(this.tableSchedulle);
            DataTable tableSchedulleEvent = new DataTable("SchedulleEvent");
            tableSchedulleEvent.Columns.Add("SchedulleName", typeof(string));
            this.Tables.Add(tableSchedulleEvent);
            this.Relations.Add("SchedulleSchedulleEvent", this.tableSchedulle.Columns["SchedulleName"], tableSchedulleEvent.Columns["SchedulleName"]);
        }

        public SchedulleDataTable Schedulle
        {
            get { return this.tableSchedulle; }
        }

        public class SchedulleDataTable : DataTable
        {
            public SchedulleDataTable() : base("Schedulle")
            {
                this.Columns.Add("SchedulleName", typeof(string));
                this.Columns.Add("Description", typeof(string));
            }
        }
    }
}

namespace Schedulle2010.SchedulleDataSetTableAdapters
{
    public class SchedulleTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// Reads the schedules through the data layer into the table and returns how many were
        /// read.
        /// </summary>
        public int Fill(SchedulleDataSet.SchedulleDataTable dataTable)
        {
            List<clsSchedulle> lstSchedulle = new List<clsSchedulle>();
            if (this.ClearBeforeFill)
            {
                dataTable.Clear();
            }
            clsDbLayer.DataLayer_GetAllSchedulles(ref lstSchedulle);
            foreach (clsSchedulle sch in lstSchedulle)
            {
                dataTable.Rows.Add(sch.SchedulleName, sch.SchedulleDescription);
            }
            return lstSchedulle.Count;
        }
    }

    public class SchedulleEventTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; }
    }
}
