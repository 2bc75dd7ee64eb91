/*
 * Gives the Windows Forms app its access to the Schedulle and SchedulleEvent tables through OLE
 * DB. Each public method follows the same order: SetConnection builds a fresh connection from the
 * saved settings, SetCommand wraps the SQL text, BuildParameter appends positional values, the
 * connection is opened and the command run, and a finally block calls FinishOnGet or
 * FinishOnNonQuery to release what was used. The connection, command and reader live in three
 * static fields shared by all methods, so each call replaces them. Failures inside the try blocks
 * are shown in a message box and the method returns false, while results come back through ref
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Schedulle2010.Properties; 


namespace Schedulle2010
{
    /// <summary>
    /// Holds no instance state; every member is static, so the class is used without creating an
    /// instance.
    /// </summary>
    public  class clsDbLayer
    {
        /// <summary>
        /// Replaced by SetConnection at the start of every public method; FinishOnGet and
        /// FinishOnNonQuery close and dispose it afterwards.
        /// </summary>
        private static OleDbConnection cn;
        /// <summary>
        /// Replaced by SetCommand before each statement; AddEvent replaces it a second time during
        /// the same call for its follow-up SELECT.
        /// </summary>
        private static OleDbCommand comando;
        /// <summary>
        /// Assigned only by methods that execute a reader; FinishOnGet closes and disposes whatever
        /// reader it refers to.
        /// </summary>
        private static OleDbDataReader dr;

        /*
         * Connection, command and parameter builders
         */
        private static void SetConnection(ref OleDbConnection cn)
        {
            // Assigns through the ref parameter, which callers pass as the static cn field, so the
            // shared field receives the new connection.
            cn = new OleDbConnection();
            Settings settings = new Settings();
            // The connection string is read from the application Settings entry named
            // SchedulleConnectionString; the connection is not opened here, so callers open it
            // themselves.
            cn.ConnectionString = settings["SchedulleConnectionString"].ToString();
        }

        private static void SetCommand(ref OleDbCommand comando, OleDbConnection cn, string commandText)
        {
            // A new command is created each time, so parameters from an earlier statement are
            // never carried over.
            comando = new OleDbCommand();
            comando.Connection = cn;
            comando.CommandType = CommandType.Text;
            comando.CommandText = commandText;
        }

        /// <summary>
        /// Creates a typed parameter and appends it to the command's collection; every caller here
        /// ignores the returned parameter.
        /// </summary>
        private static OleDbParameter BuildParameter(OleDbType pType, object pValue, ref OleDbCommand comando)
        {
            OleDbParameter param = new OleDbParameter();
            param.OleDbType = pType;
            param.Value = pValue;
            // OLE DB binds parameters by position to the ? markers in CommandText, not by name, so
            // callers must add them in the same order as the markers appear.
            comando.Parameters.Add(param);

            return param;
        }

        /*
         * Message building and cleaning methods
         */

        private static void msg(string msg, Exception ex)
        {
            // Shows a modal error box that combines the caller's context text with the exception
            // message; the caller continues after the user closes it.
            MessageBox.Show("Data Access Error:\n" + msg  + "\n" + ex.Message, "Error",MessageBoxButtons.OK,MessageBoxIcon.Error); 
        }
        
        /// <summary>
        /// Used after any method that opened a reader. The reader is closed before the command and
        /// connection are released.
        /// </summary>
        private static void FinishOnGet()
        {
            #region ''' Dispose/Close dataReader, Command, Connection obj '''
            if (dr != null)
            {
                dr.Close();
                dr.Dispose();
            }

            if (comando != null)
                comando.Dispose();

            // cn is dereferenced without a null check, so SetConnection must have run first; the
            // connection is closed and disposed only when its state is not Closed.
            if (cn.State != ConnectionState.Closed)
            {
                cn.Close();
                cn.Dispose();
            }
            #endregion

        }
        

        /// <summary>
        /// Counterpart of FinishOnGet for statements run with ExecuteNonQuery, so it leaves the
        /// reader field untouched.
        /// </summary>
        private static void FinishOnNonQuery()
        {
            #region ''' Dispose/Close Command, Connection obj '''
            if (comando != null)
                comando.Dispose();

            if (cn.State != ConnectionState.Closed)
            {
                cn.Close();
                cn.Dispose();
            }

            #endregion

        }

        /*
         *  Get Schedulle from the database
         */
        public static bool DataLayer_GetAllSchedulles(ref List<clsSchedulle> lstSchedulle)
        {
            // Results are appended to the caller's list, which is not cleared first; if reading
            // fails partway, the rows already read stay in it.
            SetConnection(ref cn);
            SetCommand(ref comando, cn, "SELECT Schedulle.SchedulleName, Schedulle.Description FROM Schedulle");

            try
            {
                #region '''Reads from the database'''
                cn.Open();
                dr = comando.ExecuteReader();
                while (dr.Read())
                {
                    clsSchedulle schedulle = new clsSchedulle();
                    schedulle.SchedulleName = dr.GetString(0);
                    // A NULL Description becomes an empty string, while column 0 is read with
                    // GetString directly, so a NULL name would throw and end in the catch.
                    schedulle.SchedulleDescription = dr.IsDBNull(1) ? "" : dr.GetString(1);

                    lstSchedulle.Add(schedulle);
                }
                #endregion

                // Returning inside try still runs the finally block, so resources are released on
                // both the true and the false path.
                return true;
            }
            catch (Exception ex)
            {
                msg("Getting all Schedulles.", ex);
                return false;
            }
            finally
            {
                FinishOnGet();
            }
        }

        /*
         *  Get Schedulle by it's name
         */
        public static bool DataLayer_GetSchedulleByName(ref clsSchedulle clsSch, string schName)
        {
            SetConnection(ref cn);
            // The schedule name is bound to the single marker by the BuildParameter call that
            // follows.
            SetCommand(ref comando, cn, "SELECT Schedulle.SchedulleName, Schedulle.Description FROM Schedulle WHERE ((Schedulle.SchedulleName)=[?])");
            BuildParameter(OleDbType.Char, schName, ref comando);
            
            try
            {
                #region ''' Reads from the database '''
                cn.Open();
                dr = comando.ExecuteReader();
                // Only the first matching row is read; HasRows then decides whether clsSch is
                // filled.
                dr.Read();
                if (dr.HasRows)
                {
                    clsSch.SchedulleName = dr.GetString(0);
                    clsSch.SchedulleDescription = dr.IsDBNull(1) ? "" : dr.GetString(1);
                }                

                #endregion
                // True means the query ran, not that a row was found: with no match, clsSch is
                // left as the caller passed it.
                return true;
            }
            catch (Exception ex)
            {
                msg("Getting Schedulle by Name.", ex);
                return false;
            }
            finally
            {
                FinishOnGet();
            }
        }

        /*
         * Checks if a Schedulle with a given name is already on the database
         */
        public static bool DataLayer_IsSchedulleDuplicated(string schName, ref bool isDuplicated)
        {
            // Setup runs outside the try block, so an exception while building the connection or
            // command is not handled by the catch below.
            SetConnection(ref cn);
            SetCommand(ref comando, cn, "SELECT " +
                                        "COUNT(SchedulleName) AS Expr1 " +
                                        "FROM Schedulle " +
                                        "WHERE (SchedulleName = ?)");
            BuildParameter(OleDbType.Char, schName, ref comando);

            try
            {
                cn.Open();
                dr = comando.ExecuteReader();
                dr.Read();
                // An aggregate without GROUP BY yields one row, so Read finds a value; for
                // example, two rows named Daily give num = 2 and isDuplicated = true, and no rows
                // give 0 and false.
                int num = dr.GetInt32(0);
                if (num > 0)
                    isDuplicated = true;
                else
                    isDuplicated = false;

                return true;
            }
            catch (Exception ex)
            {
                msg("Checking for duplicated Schedulles", ex);
                return false;
            }
            finally
            {
                FinishOnGet();
            }
        }

        /*
         * Schedulle Table's CRUD DAL methods
         */
        #region ''' Schedulle Table's CRUD '''
        public static bool DataLayer_DeleteSchedulle(string schedulleName)
        {
            try
            {
                #region ''' Sets and Executes the Command '''
                SetConnection(ref cn);
                // Every row whose SchedulleName equals the argument is removed; when nothing
                // matches, zero rows are affected and the method still returns true.
                SetCommand(ref comando, cn, "DELETE  * FROM Schedulle WHERE ((Schedulle.SchedulleName)=[?])");

                BuildParameter(OleDbType.Char, schedulleName, ref comando);

                cn.Open();
                comando.ExecuteNonQuery();
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                msg("Deleting a Schedulle.", ex);
                return false;
            }
            finally
            {
                FinishOnNonQuery();
            }

        }

        /// <summary>
        /// No duplicate check is made here. DataLayer_IsSchedulleDuplicated is the separate check
        /// for an existing name.
        /// </summary>
        public static bool DataLayer_AddSchedulle(string schName, string schDescription)
        {
            try
            {
                #region ''' Sets and Executes the Command '''
                SetConnection(ref cn);
                SetCommand(ref comando, cn,  "INSERT INTO Schedulle (SchedulleName, Description) " +
                                            "VALUES (?, ?)");
                // Parameter order matches the column list: name first, then description.
                BuildParameter(OleDbType.Char, schName, ref comando);
                BuildParameter(OleDbType.Char, schDescription, ref comando);

                cn.Open();
                comando.ExecuteNonQuery();
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                msg("Adding Schedulle.", ex);
                return false;
            }
            finally
            {
                FinishOnNonQuery();
            }
        }

        public static bool DataLayer_UpdateSchedulle(string originalSchedulle, string newSchedulleName, string newSchedulleDescription)
        {
            try
            {
                #region ''' Sets and executes the command'''
                SetConnection(ref cn);
                SetCommand(ref comando, cn, "UPDATE Schedulle " +
                                            "SET SchedulleName = ?, Description = ? " +
                                            "WHERE (Schedulle.SchedulleName = ?)");
                // The two new values fill the SET markers and the original name fills the WHERE
                // marker, so swapping these calls would change which rows are updated.
                BuildParameter(OleDbType.Char, newSchedulleName, ref comando);
                BuildParameter(OleDbType.Char, newSchedulleDescription, ref comando);
                BuildParameter(OleDbType.Char, originalSchedulle, ref comando);

                cn.Open();
                comando.ExecuteNonQuery();

                #endregion

                return true;
            }
            catch (Exception ex)
            {
                msg("Updating Schedulle.", ex);
                return false;
            }
            finally
            {
                FinishOnNonQuery();
            }

        }
        #endregion

        /*
         *  Events CRUD
         */
        #region '''Events CRUD'''
        public static bool DataLayer_GetAllEventsBySchedulle(string schName, ref List<clsEvent> lstEvnt)
        {
            try
            {
                SetConnection(ref cn);
                // Events come back sorted by TimeMoment; the seven columns are read by position in
                // the loop below, so their order here must match the ordinals used there.
                SetCommand(ref comando, cn, "SELECT " +
                                            "idEvent, " +
                                            "SceneNumber, " +
                                            "Description, " +
                                            "TimeMoment, " +
                                            "PresetNumber, " +
                                            "Selected, " +
                                            "DayOfWeek " +
                                            "FROM SchedulleEvent WHERE (SchedulleName = ?) ORDER BY TimeMoment");
                BuildParameter(OleDbType.Char, schName, ref comando);

                #region ''' Reads from the database'''
                cn.Open();
                dr = comando.ExecuteReader();
                while (dr.Read())
                {
                    clsEvent evnt = new clsEvent();
                    evnt.IdEvent = dr.GetInt32(0);
                    // The typed getters require matching column types: SceneNumber as a 16-bit
                    // integer and PresetNumber as a byte. A different type throws, and the method
                    // returns false with the rows read so far left in lstEvnt.
                    evnt.SceneNumber = dr.GetInt16(1);
                    evnt.Description = dr.GetString(2);
                    evnt.TimeMoment = dr.GetDateTime(3);
                    evnt.PresetNumber = dr.GetByte(4);
                    evnt.Selected = dr.GetBoolean(5);
                    evnt.DayOfWeek = dr.GetString(6);

                    lstEvnt.Add(evnt);
                }
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                msg("Getting All Events by Schedulle", ex);
                return false;
            }
            finally 
            {
                FinishOnGet();
            }
        }

        public static bool DataLayer_GetEventDataById(ref clsEvent clsEvnt, int idEvent)
        {
            try
            {
                SetConnection(ref cn);
                SetCommand(ref comando, cn, "SELECT " +
                                            "idEvent, " +
                                            "Selected, " +
                                            "SceneNumber, " +
                                            "Description, " +
                                            "TimeMoment, " +
                                            "PresetNumber, " +
                                            "Override, " +
                                            "DayOfWeek, " +
                                            "Misc1, " +
                                            "Misc2 " +
                                            "FROM SchedulleEvent WHERE (idEvent = ?) ORDER BY TimeMoment");
                BuildParameter(OleDbType.Integer, idEvent, ref comando);

                #region ''' Reads from the database'''
                cn.Open();
                dr = comando.ExecuteReader();

                // Column ordinals differ from the list query: here Selected is 1, SceneNumber is 2
                // and DayOfWeek is 7.
                dr.Read();
                
                if (dr.HasRows)
                {
                    // IdEvent comes from the argument rather than column 0, which holds the same
                    // value because of the WHERE clause.
                    clsEvnt.IdEvent = idEvent;
                    clsEvnt.Selected = dr.GetBoolean(1);
                    clsEvnt.SceneNumber = dr.GetInt16(2);
                    clsEvnt.Description = dr.GetString(3);
                    clsEvnt.TimeMoment = dr.GetDateTime(4);
                    clsEvnt.PresetNumber = dr.GetByte(5);
                    clsEvnt.DayOfWeek = dr.GetString(7);
                }

                #endregion

                return true;
            }
            catch (Exception ex)
            {
                msg("Getting Event data by Id.", ex);
                return false;
            }
            finally
            {
                FinishOnGet();
            }

        }

        /*
         * Checks if an event with the same time moment was already recorded on a certain week day
         */
        public static bool DataLayer_IsEventTimeDuplicated(clsEvent evnt, ref bool isDuplicated)
        {
            // All events of the schedule named in evnt.ScheculleName are loaded and compared in
            // memory rather than filtered in SQL.
            SetConnection(ref cn);
            SetCommand(ref comando, cn, "SELECT " +
                                        "SchedulleEvent.TimeMoment, " +
                                        "DayOfWeek " +
                                        "FROM SchedulleEvent " +
                                        "WHERE SchedulleEvent.SchedulleName=[?]");
            BuildParameter(OleDbType.Char, evnt.ScheculleName, ref comando);

            try
            {
                cn.Open();
                dr = comando.ExecuteReader();

                // The two lists are filled together, row by row, so index counter in listDow
                // belongs to the same row as the DateTime being examined.
                List<DateTime> listDate = new List<DateTime>();
                List<string> listDow = new List<string>();
                while (dr.Read())
                {
                    listDate.Add(dr.GetDateTime(0));
                    listDow.Add(dr.GetString(1));
                }

                isDuplicated = false;
                int counter = 0;

                foreach (DateTime dt in listDate)
                {
                    // Only hour and minute are compared; seconds and the date part are ignored, so
                    // 08:30:15 and 08:30:50 match. The event counts as a duplicate only if the
                    // stored DayOfWeek string also equals evnt.DayOfWeek, using C#'s ordinal,
                    // case-sensitive string equality.
                    if (dt.Hour == evnt.TimeMoment.Hour && dt.Minute == evnt.TimeMoment.Minute)
                    {
                        if (listDow[counter] == evnt.DayOfWeek)
                        {
                            isDuplicated = true;
                            break;
                        }
                    }
                    // counter advances on every iteration, matching or not, which keeps it aligned
                    // with the current element of listDate.
                    counter++;                
                }
                
                return true;
            }
            catch (Exception ex)
            {
                msg("Checking for duplicated Time Moment", ex);
                return false;
            }
            finally
            {
                FinishOnGet();
            }
        
        }
        
        public static bool DataLayer_DeleteEvent(int idEvent)
        {
            try
            {
                SetConnection(ref cn);
                // Removes the event rows with this id; an unknown id affects no rows and still
                // returns true.
                SetCommand(ref comando, cn, "DELETE  * FROM SchedulleEvent WHERE ((SchedulleEvent.idEvent)=[?])");
                BuildParameter(OleDbType.Integer, idEvent, ref comando);

                cn.Open();
                comando.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                msg("Deleting an Event.", ex);
                return false;
            }
            finally
            {
                FinishOnNonQuery();
            }
        }

        public static bool DataLayer_AddEvent(clsEvent clsEvnt, ref int idNewEvent)
        {
            try
            {
                SetConnection(ref cn);
                SetCommand(ref comando, cn, "INSERT INTO SchedulleEvent (SchedulleName, SceneNumber, Description, TimeMoment, PresetNumber, Selected, DayOfWeek) " +
                                            "VALUES (?, ?, ?, ?, ?, ?, ?)");
                // Parameter order follows the INSERT column list. idEvent is not in that list, and
                // its value is found with the query below.
                BuildParameter(OleDbType.Char, clsEvnt.ScheculleName, ref comando);
                BuildParameter(OleDbType.SmallInt, clsEvnt.SceneNumber, ref comando);
                BuildParameter(OleDbType.Char, clsEvnt.Description, ref comando);
                BuildParameter(OleDbType.Date, clsEvnt.TimeMoment, ref comando);
                BuildParameter(OleDbType.UnsignedTinyInt, clsEvnt.PresetNumber, ref comando);
                BuildParameter(OleDbType.Boolean, clsEvnt.Selected, ref comando);
                BuildParameter(OleDbType.Char, clsEvnt.DayOfWeek, ref comando);

                 cn.Open();
                comando.ExecuteNonQuery();

                #region ''' Returns the id of the recently inserted Event '''
                // The new id is looked up by matching every inserted value on the connection that
                // is still open; the parameters are added again in the order of the WHERE markers.
                SetCommand(ref comando, cn,
                    "SELECT idEvent FROM SchedulleEvent WHERE (SchedulleName = ?) AND (SceneNumber = ?) AND (Description = ?) AND (TimeMoment = ?) AND (PresetNumber = ?) AND (Selected = ?) AND (DayOfWeek = ?)");

                BuildParameter(OleDbType.Char, clsEvnt.ScheculleName, ref comando);
                BuildParameter(OleDbType.SmallInt, clsEvnt.SceneNumber, ref comando);
                BuildParameter(OleDbType.Char, clsEvnt.Description, ref comando);
                BuildParameter(OleDbType.Date, clsEvnt.TimeMoment, ref comando);
                BuildParameter(OleDbType.UnsignedTinyInt, clsEvnt.PresetNumber, ref comando);
                BuildParameter(OleDbType.Boolean, clsEvnt.Selected, ref comando);
                BuildParameter(OleDbType.Char, clsEvnt.DayOfWeek, ref comando);
                dr = comando.ExecuteReader();

                // Only the first matching row is read; when no row is found, idNewEvent keeps its
                // incoming value.
                dr.Read();
                if (dr.HasRows)
                {
                    idNewEvent = dr.GetInt32(0);
                }

                #endregion

                return true;
            }
            catch (Exception ex)
            {
                msg("Adding Event.", ex);
                return false;
            }
            finally
            {
                // FinishOnGet is used here instead of FinishOnNonQuery because this method also
                // opens a reader.
                FinishOnGet();
            }
        }

        public static bool DataLayer_UpdateEvent(clsEvent clsEvnt)
        {
            try{
                SetConnection(ref cn);
                SetCommand(ref comando, cn, "UPDATE SchedulleEvent " +
                                            "SET SceneNumber = ?, Description = ?, TimeMoment = ?, PresetNumber = ?, Selected = ?, DayOfWeek = ? " +
                                            "WHERE (SchedulleEvent.idEvent = ?)");
                // The six SET values come first and IdEvent last, matching the marker order;
                // SchedulleName is not part of the update, so an event stays in its schedule.
                BuildParameter(OleDbType.SmallInt, clsEvnt.SceneNumber, ref comando);
                BuildParameter(OleDbType.Char, clsEvnt.Description, ref comando);
                BuildParameter(OleDbType.Date, clsEvnt.TimeMoment, ref comando);
                BuildParameter(OleDbType.UnsignedTinyInt, clsEvnt.PresetNumber, ref comando);
                BuildParameter(OleDbType.Boolean, clsEvnt.Selected, ref comando);
                BuildParameter(OleDbType.Char, clsEvnt.DayOfWeek, ref comando);
                BuildParameter(OleDbType.Integer, clsEvnt.IdEvent, ref comando);

                cn.Open();
                comando.ExecuteNonQuery();
                
                return true;
            }
            catch (Exception ex)
            {
                msg("Updating an Event.", ex);
                return false;
            }
            finally
            {
                FinishOnNonQuery();
            }
        }
        #endregion
    }
}
