// Jet stand-in. Mono has no OleDb provider (its OleDb types throw NotImplementedException), so
// these are the OleDb types that clsDbLayer calls, compiled into the program in place of the
// framework's. They open the connection string's Data Source as a SQLite file through
// Mono.Data.Sqlite and run clsDbLayer's SQL as written, rewriting only what SQLite reads
// otherwise: "DELETE * FROM" and the "[?]" marker.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Char,
        Integer,
        SmallInt,
        Date,
        UnsignedTinyInt,
        Boolean
    }

    public class OleDbParameter
    {
        public OleDbType OleDbType { get; set; }
        public object Value { get; set; }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter value)
        {
            this.Items.Add(value);
            return value;
        }
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return this.Sqlite == null ? ConnectionState.Closed : this.Sqlite.State; }
        }

        /// <summary>
        /// Opens the Data Source file, which must exist as Jet's must. |DataDirectory| is the
        /// AppDomain's "DataDirectory" data, else the program's base folder; "\" separates folders.
        /// </summary>
        public void Open()
        {
            DbConnectionStringBuilder jet = new DbConnectionStringBuilder();
            jet.ConnectionString = this.ConnectionString;
            string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            string path = ((string)jet["Data Source"]).Replace("|DataDirectory|", dataDirectory.TrimEnd('/', '\\') + "\\").Replace('\\', Path.DirectorySeparatorChar);

            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = path;
            sqlite.FailIfMissing = true;
            this.Sqlite = new SqliteConnection(sqlite.ConnectionString);
            this.Sqlite.Open();
            // Jet always enforces the relationships between tables.
            using (SqliteCommand pragma = this.Sqlite.CreateCommand())
            {
                pragma.CommandText = "PRAGMA foreign_keys = ON";
                pragma.ExecuteNonQuery();
            }
        }

        public void Close()
        {
            if (this.Sqlite != null)
            {
                this.Sqlite.Close();
            }
        }

        public void Dispose()
        {
            if (this.Sqlite != null)
            {
                this.Sqlite.Dispose();
                this.Sqlite = null;
            }
        }
    }

    public class OleDbCommand : IDisposable
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();
        private SqliteCommand sqlite;

        public OleDbConnection Connection { get; set; }
        public CommandType CommandType { get; set; }
        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return this.parameters; }
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(this.Prepare().ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            return this.Prepare().ExecuteNonQuery();
        }

        /// <summary>
        /// Builds the SQLite command; the parameters fill the "?" markers by position.
        /// </summary>
        private SqliteCommand Prepare()
        {
            this.sqlite = this.Connection.Sqlite.CreateCommand();
            this.sqlite.CommandText = Regex.Replace(this.CommandText.Replace("[?]", "?"), @"DELETE\s+\*\s+FROM", "DELETE FROM", RegexOptions.IgnoreCase);
            foreach (OleDbParameter param in this.parameters.Items)
            {
                SqliteParameter sqliteParam = new SqliteParameter();
                sqliteParam.DbType = ToDbType(param.OleDbType);
                sqliteParam.Value = param.Value;
                this.sqlite.Parameters.Add(sqliteParam);
            }
            return this.sqlite;
        }

        private static DbType ToDbType(OleDbType type)
        {
            switch (type)
            {
                case OleDbType.Integer: return DbType.Int32;
                case OleDbType.SmallInt: return DbType.Int16;
                case OleDbType.Date: return DbType.DateTime;
                case OleDbType.UnsignedTinyInt: return DbType.Byte;
                case OleDbType.Boolean: return DbType.Boolean;
                default: return DbType.String;
            }
        }

        public void Dispose()
        {
            if (this.sqlite != null)
            {
                this.sqlite.Dispose();
            }
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool HasRows { get { return this.reader.HasRows; } }
        public bool Read() { return this.reader.Read(); }
        public bool IsDBNull(int i) { return this.reader.IsDBNull(i); }
        public string GetString(int i) { return this.reader.GetString(i); }
        public short GetInt16(int i) { return this.reader.GetInt16(i); }
        public int GetInt32(int i) { return this.reader.GetInt32(i); }
        public byte GetByte(int i) { return this.reader.GetByte(i); }
        public bool GetBoolean(int i) { return this.reader.GetBoolean(i); }
        public DateTime GetDateTime(int i) { return this.reader.GetDateTime(i); }

        public void Close()
        {
            if (!this.reader.IsClosed)
            {
                this.reader.Close();
            }
        }

        public void Dispose()
        {
            this.reader.Dispose();
        }
    }
}
