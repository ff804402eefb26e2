/*
 * Maps model objects to tables of a database file reached through OLE DB, opening a fresh
 * connection for each call. Reads run a SELECT and build one object per row, setting each writable
 * property of a supported type from the column of the same name through the GetValueFromHash_
 * converters. Writes go through UpdateInsertDelete, which first stamps a per-table tick value in
 * the Setting table and then deletes, inserts or updates the element and returns its ID.
 * Statements are built by concatenation with positional @pN parameters, which ExecuteNonQuery
 * converts to storable values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;
using WelleNex.DbModel.TableDescription;
using WelleNex.FileUtility;

namespace WelleNex.DbModel.DAL
{
    public static class DalBase
    {
        /// <summary>
        /// Number of retries after the first failure in ExecuteNonQueryWithRetries, so a statement
        /// is tried up to four times.
        /// </summary>
        private const int MaxConnectionRetries = 3;
        private const string CmdParameterPrefix = "@p";
        /// <summary>
        /// Column names are wrapped in square brackets so names that are reserved words or hold
        /// spaces still parse.
        /// </summary>
        private const string CmdColumnPrefix = "[";
        private const string CmdColumnPostfix = "]";

        #region Generell

        /// <summary>
        /// Cache of the database-mapped properties per model type, filled lazily by GetProps on the
        /// first use of each type.
        /// </summary>
        private static readonly Dictionary<Type, PropertyInfo[]> _props = new Dictionary<Type, PropertyInfo[]>();

        /// <summary>
        /// Returns an empty string, so GetDataTable's query has nothing between SELECT and the
        /// star.
        /// </summary>
        public static string GetTopSql()
        {
            return "";
        }

        /// <summary>
        /// Builds a new, unopened connection to the file at Paths.DatabaseDatei on every call;
        /// callers open and dispose it.
        /// </summary>
        private static OleDbConnection Connection()
        {
            return new OleDbConnection(
                string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Password=;User ID=;Data Source={0}", Paths.DatabaseDatei.AbsoluterPfad));
        }

        /// <summary>
        /// Opens the given connection and returns a reader with CommandBehavior.CloseConnection, so
        /// closing the reader also closes the connection.
        /// </summary>
        private static OleDbDataReader ExecuteReader(string sql, OleDbConnection conn)
        {
            conn.Open();
            var cmd = new OleDbCommand(sql, conn);
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Runs a statement through the retry loop and discards the identity value.
        /// </summary>
        private static void ExecuteNonQuery(string sql, object[] parameters)
        {
            int newId;
            ExecuteNonQueryWithRetries(sql, parameters, out newId);
        }

        /// <summary>
        /// Retries on any exception: attempts reads 0, 1, 2 and 3 on successive failures, and the
        /// fourth failure finds it equal to MaxConnectionRetries and rethrows the original
        /// exception. A successful try breaks out with newId set by that try.
        /// </summary>
        private static void ExecuteNonQueryWithRetries(string sql, object[] parameters, out int newId)
        {
            var attempts = 0;
            newId = -1;
            while (true)
            {
                try
                {
                    ExecuteNonQuery(sql, parameters, out newId);
                    break;
                }
                catch
                {
                    if (MaxConnectionRetries == attempts++)
                    {
                        throw;
                    }
                }
            }
        }

        private static void ExecuteNonQuery(string sql, object[] parameters, out int newId)
        {
            using (var conn = Connection())
            {
                conn.Open();
                var command = new OleDbCommand(sql, conn);
                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        // Conversions are written back into the caller's array, so a retry sees
                        // the already converted values.
                        if (parameters[i] == null)
                        {
                            // Null is sent as DBNull so the column is set to NULL.
                            parameters[i] = DBNull.Value;
                        }
                        else
                        {
                            if (parameters[i] is DateTime?)
                            {
                                parameters[i] = Convert.ToDateTime(parameters[i]);
                            }

                            if (parameters[i] is DateTime)
                            {
                                // Dates are sent as text formatted with
                                // CultureBindingHelper.CurrentCulture, after any nullable date has
                                // been unwrapped above.
                                parameters[i] = ((DateTime)parameters[i]).ToString(CultureBindingHelper.CurrentCulture);
                            }

                            if (parameters[i] is decimal)
                            {
                                parameters[i] = Convert.ToDouble(parameters[i]);
                            }

                            if (parameters[i] is TimeSpan)
                            {
                                // Durations are stored as minutes, e.g. 1 h 30 min becomes 90.0;
                                // GetValueFromHash_TIMESPAN turns the number back into a TimeSpan.
                                parameters[i] = ((TimeSpan)parameters[i]).TotalMinutes;
                            }

                            if (parameters[i] is NumberString)
                            { 
                                parameters[i] = parameters[i].ToString();
                            }
                        }

                        // The placeholder name carries the index i, matching the @p{i} text that
                        // SQL_insert and SQL_update generate.
                        command.Parameters.Add(new OleDbParameter(CmdParameterPrefix + i, parameters[i]));
                    }
                }
                command.ExecuteNonQuery();

                //***************** ID ERMITTELN:
                if (!sql.StartsWith("DELETE"))
                {
                    // @@IDENTITY is read on the same open connection, because it reports the last
                    // identity generated on that connection.
                    var readerAdd = new OleDbCommand("SELECT @@IDENTITY", conn);
                    var obj = readerAdd.ExecuteScalar();
                    // A null or DBNull identity gives 0.
                    if (obj != null && obj != DBNull.Value)
                    {
                        newId = Convert.ToInt32(obj);
                    }
                    else
                    {
                        newId = 0;
                    }
                }
                else
                {
                    // Statements starting with DELETE, as built by ClearTable and SQL_delete,
                    // report 0.
                    newId = 0;
                }
            }
        }

        /// <summary>
        /// Runs a query on a fresh connection and returns the first column of the first row, or
        /// null when there are no rows.
        /// </summary>
        public static object SQL_get_scalar(string selectStatement)
        {
            using (var conn = Connection())
            {
                conn.Open();
                var command = new OleDbCommand(selectStatement, conn);
                var ret = command.ExecuteScalar();
                return ret;
            }
        }

        /// <summary>
        /// Null or DBNull yield 0; other values go through Int64 before the int cast, so any
        /// numeric column type is accepted.
        /// </summary>
        public static int SQL_get_int(string selectStatement)
        {
            var val = SQL_get_scalar(selectStatement);
            if (val != null && val != DBNull.Value)
            {
                return (int)Convert.ToInt64(val);
            }
            return 0;
        }

        /// <summary>
        /// Null or DBNull yield an empty NumberString.
        /// </summary>
        public static NumberString SQL_get_numberstring(string selectStatement)
        {
            var val = SQL_get_scalar(selectStatement);
            if (val != null && val != DBNull.Value)
            {
                return new NumberString(val.ToString());
            }
            return new NumberString("");
        }

        public static decimal SQL_get_decimal(string selectStatement)
        {
            var val = SQL_get_scalar(selectStatement);
            if (val != null && val != DBNull.Value)
            {
                return Convert.ToDecimal(val);
            }
            return 0;
        }

        /// <summary>
        /// Converts a raw column value to the property's type with the matching GetValueFromHash_
        /// helper; a conversion error is logged at debug level and, like an unsupported type, gives
        /// null.
        /// </summary>
        private static object GetValue(object data, PropertyInfo entry)
        {
            try
            {
                if (entry.PropertyType == typeof(string))
                {
                    return GetValueFromHash_STRING(data);
                }
                if (entry.PropertyType == typeof(DateTime?))
                {
                    return GetValueFromHash_DATETIME(data);
                }
                if (entry.PropertyType == typeof(TimeSpan))
                {
                    return GetValueFromHash_TIMESPAN(data);
                }
                if (entry.PropertyType == typeof(int))
                {
                    return GetValueFromHash_INT(data);
                }
                if (entry.PropertyType == typeof(decimal))
                {
                    return GetValueFromHash_DECIMAL(data);
                }
                if (entry.PropertyType == typeof(bool))
                {
                    return GetValueFromHash_BOOL(data);
                }
                if (entry.PropertyType == typeof(NumberString))
                {
                    return GetValueFromHash_NUMBERTSTRING(data);
                }
            }
            catch (Exception e)
            {
                Logger.Debug(e.ToString());
            }
            return null;
        }

        /// <summary>
        /// Name-to-property map of the writable properties of supported types; unlike GetProps it
        /// is rebuilt on every call and does not leave out _DELETE.
        /// </summary>
        private static Dictionary<string, PropertyInfo> GetPropsAsDictionary<T>()
        {
            var properties = typeof(T).GetProperties();
            return
                properties.Where(
                    propertyInfo => IsDataBaseSupportedType(propertyInfo.PropertyType) && propertyInfo.CanWrite).
                    ToDictionary(propertyInfo => propertyInfo.Name, propertyInfo => propertyInfo);
        }

        /// <summary>
        /// The seven property types the mapper can read and write; nullable DateTime is supported,
        /// but a plain DateTime is not.
        /// </summary>
        public static bool IsDataBaseSupportedType(Type t)
        {
            Type[] types = new[]
            {
                typeof (string), typeof (DateTime?), typeof (TimeSpan), typeof (int), typeof (decimal), typeof(bool), typeof(NumberString)
            };
            return types.Contains(t);
        } 

        /// <summary>
        /// Removes every row of the table; the table name is inserted as is.
        /// </summary>
        public static void ClearTable(string tablename)
        {
            ExecuteNonQuery("DELETE * FROM " + tablename, null);
        }

        /// <summary>
        /// Writable supported properties of T, excluding _DELETE, which is a flag on the model and
        /// not a column. ID is kept here so SQL_select fills it; UpdateInsertDelete drops it
        /// itself.
        /// </summary>
        private static PropertyInfo[] GetProps<T>()
        {
            var type = typeof(T);
            if (!_props.ContainsKey(type))
            {
                var properties = type.GetProperties();
                var dbProperties =
                    properties.Where(
                        prop => IsDataBaseSupportedType(prop.PropertyType) && prop.Name != "_DELETE" && prop.CanWrite).
                        ToArray();
                _props.Add(type, dbProperties);
            }
            return _props[type];
        }

        /// <summary>
        /// Saves one element and returns its ID: 0 after a delete, the new identity after an
        /// insert, or the existing ID after an update. The returned ID is also written back into
        /// the element.
        /// </summary>
        public static int UpdateInsertDelete<T>(string tableName, T element, bool dontCheck = false) where T : DbModelBase
        {
            if (!dontCheck)
            {
                // Finds or creates the Setting row in section Networkcheck keyed by the table
                // name; its value is what Checksum later reads.
                var setting = Setting.Get().SingleOrDefault((DbModel.TableDescription.Setting setting1) => setting1.Key == tableName && setting1.Section == "Networkcheck") ?? new DbModel.TableDescription.Setting() {Key = tableName, Section = "Networkcheck"}; 

                // Current tick count, so each write through this method changes the value Checksum
                // returns for this table.
                setting.Val = DateTime.Now.Ticks.ToString(CultureBindingHelper.CurrentCulture);
                {
                    Setting.UpdateInsertDelete(setting, true);
                }
            } 
            {
                var columns = new List<string>();
                {
                    var bindParams = new List<object>();
                    {
                        var props = GetProps<T>();
                        // ID is left out because it is never written as a column; it goes into the
                        // WHERE clause on update and comes back from the identity on insert.
                        // columns and bindParams stay aligned by index.
                        foreach (var prop in props.Where(prop => prop.Name != "ID"))
                        {
                            columns.Add(prop.Name);
                            bindParams.Add(prop.GetValue(element));
                        }

                        // Delete takes precedence over the collected values: the row is removed by
                        // ID and 0 is returned.
                        if (element._DELETE)
                        {
                            SQL_delete(tableName, "ID = " + element.ID);
                            return 0;
                        }
                        {
                            int newID = 0;
                            // An ID of 0 or less inserts and any positive ID updates; see
                            // SQL_insert_update.
                            SQL_insert_update(tableName, element.ID, columns.ToArray(), bindParams.ToArray(), out newID);
                            element.SetIdWithoutPropertyChanging(newID);
                            return newID;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the query and builds one T per row. A missing column or a failed set is logged and
        /// leaves that property at the value new T() gave it, and the row is still added.
        /// </summary>
        public static List<T> SQL_select<T>(string selectStatement) where T : DbModelBase, new()
        {
            using (var conn = Connection())
            {
                var recordSet = new List<T>();
                var dbProps = GetProps<T>();
                using (var reader = ExecuteReader(selectStatement, conn))
                {
                    //records found?
                    while (reader.Read())
                    {
                        var t = new T();
                        foreach (var prop in dbProps)
                        {
                            try
                            {
                                prop.SetValue(t, GetValue(reader[prop.Name], prop));
                            }
                            catch (Exception e)
                            {
                                Logger.Debug(e.StackTrace);
                            }
                        }
                        recordSet.Add(t);
                    }
                }
                return recordSet;
            }
        }

        /// <summary>
        /// Loads a whole result set into an untyped DataTable; closing the reader also closes the
        /// connection because ExecuteReader asked for CloseConnection.
        /// </summary>
        public static DataTable SQL_select_DataTable(string selectStatement)
        {
            using (var conn = Connection())
            {
                var dt = new DataTable();
                var reader = ExecuteReader(selectStatement, conn);
                dt.Load(reader);
                reader.Close();
                return dt;
            }
        }

        //baut den SQL-INSERT String
        private static void SQL_insert(string table, string[] columns, object[] bindParams, out int newId)
        {
            // Columns and values are paired by index, so unequal lengths are rejected before any
            // SQL is built.
            if (columns.Length != bindParams.Length)
            {
                throw new Exception("DAL.base - SQL_insert - columns.length <> bind_params.length");
            }

            var columnStr = "";
            var valuesStr = "";
            for (var columnNum = 0; columnNum < columns.Length; columnNum++)
            {
                columnStr += (columnStr == "" ? "" : ", ") + CmdColumnPrefix + columns[columnNum] + CmdColumnPostfix;
                valuesStr += (valuesStr == "" ? "" : ", ") + CmdParameterPrefix + columnNum;
            }
            // For columns Name and Price this yields INSERT INTO T ( [Name], [Price] ) VALUES (
            // @p0, @p1 ).
            var s = "INSERT INTO " + table + " ( " + columnStr + " ) VALUES ( " + valuesStr + " )";
            try
            {
                // Inserts go through the retry loop and return the identity; a failure after the
                // last retry is logged and rethrown.
                ExecuteNonQueryWithRetries(s, bindParams, out newId); 
            }
            catch (Exception e)
            {
                Logger.Error(e.StackTrace);
                throw;
            }
        }

        //baut den SQL-UPDATE String
        public static void SQL_update(string table, int id, string[] columns, object[] bindParams)
        {
            // The ID is appended as the last parameter, so its placeholder index equals
            // columns.Length.
            var bindParamsWithID = new object[bindParams.Length + 1];

            if (columns.Length != bindParams.Length)
            {
                throw new Exception("DAL.base - SQL_update - columns.length <> bind_params.length");
            }

            for (int i = 0; i < bindParams.Length; i++)
			{
                bindParamsWithID[i] = bindParams[i];
			}

            bindParamsWithID[bindParams.Length] = id;

            var columnStr = "";

            for (var columnNum = 0; columnNum < columns.Length; columnNum++)
            {
                columnStr += (columnStr == "" ? "" : ", ") + CmdColumnPrefix + columns[columnNum] + CmdColumnPostfix + " = " + CmdParameterPrefix + columnNum;
            }
            // For columns Name and Price: UPDATE T SET [Name] = @p0, [Price] = @p1 WHERE ID = @p2,
            // with the ID bound third.
            var s = "UPDATE " + table + " SET " + columnStr + " WHERE ID = " + CmdParameterPrefix + columns.Length;
            // Updates run once, without the retry loop, and discard the identity.
            ExecuteNonQuery(s, bindParamsWithID);
        }

        /// <summary>
        /// The WHERE text is inserted as is; UpdateInsertDelete passes ID = n.
        /// </summary>
        private static void SQL_delete(string table, string where)
        {
            ExecuteNonQuery("DELETE FROM " + table + " WHERE " + where, null);
        }

        //entscheidet ob INSERT oder UPDATE gemacht werd
        private static void SQL_insert_update(string table, int id, string[] columns, object[] bindParams, out int newId)
        {
            // IDs at or below zero mark elements that have not been saved yet.
            if (id <= 0) //Insert:
            {
                SQL_insert(table, columns, bindParams, out newId);
            }
            else //Update
            {
                // An update keeps the element's existing ID.
                newId = id;
                SQL_update(table, id, columns, bindParams); 
            }
        }

        #endregion

        #region get-Wert-Funktionen

        /// <summary>
        /// Each converter maps DBNull to a default instead of throwing; here it is the empty
        /// string.
        /// </summary>
        public static string GetValueFromHash_STRING(object hData)
        {
            if (hData != DBNull.Value)
            {
                return hData.ToString();
            } return "";
        }

        /// <summary>
        /// DBNull gives 0.
        /// </summary>
        public static decimal GetValueFromHash_DECIMAL(object hData)
        {
            if (hData != DBNull.Value)
            {
                return Convert.ToDecimal(hData);
            } return 0;
        }

        public static int GetValueFromHash_INT(object hData)
        {
            if (hData != DBNull.Value)
            {
                return Convert.ToInt32(hData);
            } return 0;
        }

        /// <summary>
        /// DBNull gives null rather than a default date.
        /// </summary>
        public static DateTime? GetValueFromHash_DATETIME(object hData)
        {
            if (hData != DBNull.Value)
            {
                return Convert.ToDateTime(hData);
            } return null;
        }

        /// <summary>
        /// The stored number is read as minutes, matching how ExecuteNonQuery writes a TimeSpan;
        /// DBNull gives a zero duration.
        /// </summary>
        public static TimeSpan GetValueFromHash_TIMESPAN(object hData)
        {
            if (hData != DBNull.Value)
            {
                return TimeSpan.FromMinutes(Convert.ToDouble(hData));
            } return new TimeSpan();
        }

        public static NumberString GetValueFromHash_NUMBERTSTRING(object hData)
        {
            if (hData != DBNull.Value)
            {
                return new NumberString(hData.ToString());
            } return new NumberString("");
        }

        /// <summary>
        /// DBNull counts as false.
        /// </summary>
        public static bool GetValueFromHash_BOOL(object hData)
        {
            return hData != DBNull.Value && Convert.ToBoolean(hData);
        }

        #endregion

        /// <summary>
        /// Returns the tick value last stamped by UpdateInsertDelete for the table, reading it with
        /// a bound parameter. No row gives 0, and any error, such as a NULL or non-numeric value,
        /// is swallowed and also gives 0.
        /// </summary>
        public static long Checksum(string tableName)
        {
            try
            {
                using (var conn = Connection())
                {
                    conn.Open();
                    var command = new OleDbCommand("Select [Val] from Setting WHERE [Section] = 'Networkcheck' AND [Key] = " + CmdParameterPrefix + "0", conn);
                    command.Parameters.Add(new OleDbParameter(CmdParameterPrefix + "0", tableName ?? ""));
                    // ExecuteScalar gives null when no Setting row exists yet for this table.
                    var timeString = command.ExecuteScalar() ?? "0";
                    var time = Convert.ToInt64(timeString);
                    return time;
                }
            }
            catch
            {
                return 0;
            } 
        }
    }
}
