/*
 * Runs SQL Server maintenance from a desktop app through one static SqlConnection. Callers set
 * ConnString and call IsOpen to create and open the connection; BackupDB, RestoreDB,
 * GetDatabaseName, UpdateJob and the job helpers then reuse that same connection. BackupDB and
 * RestoreDB read the connection's state before their try blocks, so IsOpen must have run first.
 * Failures are shown in message boxes and returned as false or null, except for the exception
 * types a method does not catch. Registry reads supply a data folder for restores and the install
 * and local-server checks, and a successful restore raises AfterRestored and sets IsRestored.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace DBConverter
{
    public class DBOperation
    {
        /// <summary>
        /// Backing delegate for AfterRestored; the add and remove accessors combine handlers into
        /// it and OnAfterRestored invokes it.
        /// </summary>
        private static EventHandler time;
        private static string connstring;
        /// <summary>
        /// The one connection every method shares. It stays null until IsOpen creates it, and
        /// IsOpen replaces its connection string on each call. BackupDB and RestoreDB close it when
        /// they finish, while UpdateJob leaves it open.
        /// </summary>
        private static SqlConnection cn;
        /// <summary>
        /// Script built once in the static constructor; RestoreDB runs it only when its first query
        /// returns no rows.
        /// </summary>
        private static string SqlString;
        /// <summary>
        /// Set true by a successful RestoreDB. Apart from the IsRestored setter, nothing in this
        /// class resets it.
        /// </summary>
        private static bool isrestored;
        
        public DBOperation()
        {
        }

        /// <summary>
        /// MethodImplOptions.Synchronized on these static accessors locks on the DBOperation type,
        /// so concurrent subscribe and unsubscribe calls cannot lose a handler.
        /// </summary>
        public static event EventHandler AfterRestored
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                DBOperation.time += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                DBOperation.time -= value;
            }
        }

        public static string ConnString
        {
            get
            {
                return DBOperation.connstring;
            }
            set
            {
                DBOperation.connstring = value;
            }
        }

        /// <summary>
        /// Joins 35 pieces into SqlString. Every odd index holds a newline, so each decoded
        /// fragment or empty slot at an even index ends up on its own line of the script.
        /// </summary>
        static DBOperation()
        {
            DBOperation.connstring = string.Empty;
            object[] objArray = new object[35];
            objArray[0] = StringDecoder.Decode("YwByAGUAYQB0AGUAIAAgAHAAcgBvAGMAIAAgAGsAaQBsAGwAcwBwAGkAZAAgACAAKABAAGQAYgBuAGEAbQBlACAAIAB2AGEAcgBjAGgAYQByACgAMgAwACkAKQAgAA==");
            objArray[1] = Environment.NewLine;
            objArray[2] = StringDecoder.Decode("YQBzACAA");
            objArray[3] = Environment.NewLine;
            objArray[4] = "";
            objArray[5] = Environment.NewLine;
            objArray[6] = StringDecoder.Decode("ZABlAGMAbABhAHIAZQAgACAAQABzAHEAbAAgACAAbgB2AGEAcgBjAGgAYQByACgANQAwADAAKQAsAEAAdABlAG0AcAAgAHYAYQByAGMAaABhAHIAKAAxADAAMAAwACkA");
            objArray[7] = Environment.NewLine;
            objArray[8] = StringDecoder.Decode("ZABlAGMAbABhAHIAZQAgACAAQABzAHAAaQBkACAAIABpAG4AdAAgACAA");
            objArray[9] = Environment.NewLine;
            objArray[10] = StringDecoder.Decode("cwBlAHQAIAAgAEAAcwBxAGwAPQAnAGQAZQBjAGwAYQByAGUAIAAgAGcAZQB0AHMAcABpAGQAIAAgAGMAdQByAHMAbwByACAAIABmAG8AcgAgACAAIAAgAHMAZQBsAGUAYwB0ACAAIABzAHAAaQBkACAAIABmAHIAbwBtACAAIABzAHkAcwBwAHIAbwBjAGUAcwBzAGUAcwAgACAAdwBoAGUAcgBlACAAIABkAGIAaQBkAD0AZABiAF8AaQBkACgAJwAnACcAKwBAAGQAYgBuAGEAbQBlACsAJwAnACcAKQAnACAA");
            objArray[0xb] = Environment.NewLine;
            objArray[12] = StringDecoder.Decode("ZQB4AGUAYwAgACAAKABAAHMAcQBsACkAIAAgAA==");
            objArray[13] = Environment.NewLine;
            objArray[14] = "";
            objArray[15] = Environment.NewLine;
            objArray[0x10] = StringDecoder.Decode("ZgBlAHQAYwBoACAAIABuAGUAeAB0ACAAIABmAHIAbwBtACAAIABnAGUAdABzAHAAaQBkACAAIABpAG4AdABvACAAIABAAHMAcABpAGQAIAAgAA==");
            objArray[0x11] = Environment.NewLine;
            objArray[0x12] = StringDecoder.Decode("dwBoAGkAbABlACAAIABAAEAAZgBlAHQAYwBoAF8AcwB0AGEAdAB1AHMAIAA9ADAA");
            objArray[0x13] = Environment.NewLine;
            objArray[20] = "";
            objArray[0x15] = Environment.NewLine;
            objArray[0x16] = "";
            objArray[0x17] = Environment.NewLine;
            objArray[0x18] = "";
            objArray[0x19] = Environment.NewLine;
            objArray[0x1a] = StringDecoder.Decode("ZgBlAHQAYwBoACAAIABuAGUAeAB0ACAAIABmAHIAbwBtACAAIABnAGUAdABzAHAAaQBkACAAIABpAG4AdABvACAAIABAAHMAcABpAGQAIAAgAA==");
            objArray[0x1b] = Environment.NewLine;
            objArray[0x1c] = StringDecoder.Decode("ZQBuAGQAIAAgAA==");
            objArray[0x1d] = Environment.NewLine;
            objArray[30] = StringDecoder.Decode("YwBsAG8AcwBlACAAIABnAGUAdABzAHAAaQBkACAAIAA=");
            objArray[0x1f] = Environment.NewLine;
            objArray[0x20] = "";
            objArray[0x21] = Environment.NewLine;
            objArray[0x22] = StringDecoder.Decode("ZQBuAGQAIAAgAA==");
            DBOperation.SqlString = string.Concat(objArray);
            DBOperation.isrestored = false;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit between '...' in T-SQL text; for example,
        /// O'Brien becomes O''Brien. Null stays null, and string.Concat later treats it as empty.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps a name in brackets and doubles any closing bracket, so pay]db becomes [pay]]db]
        /// and cannot end the identifier early; null passes through.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            if (name == null)
            {
                return null;
            }
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Rebuilds the shared connection from ConnString and opens it, returning true with the
        /// connection left open. An open connection is closed first because SqlConnection refuses a
        /// new ConnectionString while open. On any failure the error is shown and the connection
        /// string is cleared, so later Open calls fail until IsOpen succeeds again.
        /// </summary>
        public static bool IsOpen()
        {
            bool flag;
            try
            {
                if (DBOperation.cn == null)
                {
                    DBOperation.cn = new SqlConnection();
                }
                else if (DBOperation.cn.State == ConnectionState.Open)
                {
                    DBOperation.cn.Close();
                }
                DBOperation.cn.ConnectionString = DBOperation.connstring;
                DBOperation.cn.Open();
                DBOperation.cn.ChangeDatabase("");
                flag = true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, StringDecoder.Decode("GZXviw=="), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DBOperation.cn.ConnectionString = null;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Backs dbname up to filepath with a single BACKUP command, deleting any existing file
        /// first. Only SqlException is caught and reported, and the connection is closed in
        /// finally. An exception from File.Delete inside the try propagates after finally runs,
        /// while one from Open, which sits before the try, propagates without it.
        /// </summary>
        public static bool BackupDB(string filepath, string dbname)
        {
            SqlCommand item;
            bool flag;
            item = new SqlCommand();
            item.Connection = DBOperation.cn;
            SqlCommand strs = item;
            // The name goes through QuoteIdentifier and the path through QuoteLiteral because both
            // are pasted into the SQL text instead of being passed as parameters.
            string[] strArrays = new string[] { StringDecoder.Decode("QgBBAEMASwBVAFAAIABEAEEAVABBAEIAQQBTAEUAIAA="), DBOperation.QuoteIdentifier(dbname), StringDecoder.Decode("IAAgAFQATwAgAEQASQBTAEsAIAA9ACcA"), DBOperation.QuoteLiteral(filepath), StringDecoder.Decode("JwA=") };
            strs.CommandText = string.Concat(strArrays);
            if (DBOperation.cn.State != ConnectionState.Open)
            {
                DBOperation.cn.Open();
            }
            try
            {
                try
                {
                    // File.Delete does nothing when the file is absent, so backing up to a new
                    // path is not an error.
                    File.Delete(filepath);
                    item.ExecuteNonQuery();
                    flag = true;
                }
                catch (SqlException sqlException)
                {
                    MessageBox.Show(sqlException.Message, StringDecoder.Decode("GZXviw=="), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    flag = false;
                }
            }
            finally
            {
                if (DBOperation.cn.State != ConnectionState.Closed)
                {
                    DBOperation.cn.Close();
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns the first column of each row the adapter query yields, as strings. It returns
        /// null when IsOpen has never run or the query fails. Fill opens and closes a closed
        /// connection itself, so this works whether or not the shared connection is open, and an
        /// empty result gives an empty array rather than null.
        /// </summary>
        public static string[] GetDatabaseName()
        {
            string[] strArrays;
            try
            {
                string str = "";
                if (DBOperation.cn == null)
                {
                    strArrays = null;
                }
                else
                {
                    SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(str, DBOperation.cn);
                    DataSet dataSet = new DataSet();
                    sqlDataAdapter.Fill(dataSet, StringDecoder.Decode("RABhAHQAYQBiAGEAcwBlAA=="));
                    strArrays = new string[dataSet.Tables[StringDecoder.Decode("RABhAHQAYQBiAGEAcwBlAA==")].Rows.Count];
                    for (int i = 0; i < dataSet.Tables[StringDecoder.Decode("RABhAHQAYQBiAGEAcwBlAA==")].Rows.Count; i++)
                    {
                        strArrays[i] = Convert.ToString(dataSet.Tables[StringDecoder.Decode("RABhAHQAYQBiAGEAcwBlAA==")].Rows[i][0]);
                    }
                }
                return strArrays;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, StringDecoder.Decode("GZXviw=="), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The connection may already have been open before the call, so it is closed here
                // to leave it closed after a failure.
                if (DBOperation.cn.State == ConnectionState.Open)
                {
                    DBOperation.cn.Close();
                }
                strArrays = null;
            }
            return strArrays;
        }

        /// <summary>
        /// Reads a value from an HKLM key and returns it as a string. It returns null when the key
        /// or value is missing or the read throws. RestoreDB uses the result as the folder for
        /// restored files and falls back to the startup folder on null.
        /// </summary>
        private static string GetSqlPath()
        {
            string str;
            string str1;
            try
            {
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(StringDecoder.Decode("UwBPAEYAVABXAEEAUgBFAFwATQBpAGMAcgBvAHMAbwBmAHQAXABNAFMAUwBRAEwAUwBlAHIAdgBlAHIAXABTAGUAdAB1AHAA"));
                if (registryKey != null)
                {
                    object value = registryKey.GetValue(StringDecoder.Decode("UwBRAEwARABhAHQAYQBSAG8AbwB0AA=="));
                    if (value != null)
                    {
                        // Concatenating with a string turns any registry value type into its
                        // string form.
                        str = string.Concat(value, "");
                    }
                    else
                    {
                        str = null;
                    }
                    str1 = str;
                }
                else
                {
                    str1 = null;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, StringDecoder.Decode("GZXviw=="), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                str1 = null;
            }
            return str1;
        }

        /// <summary>
        /// Reads a value from an HKLM key, upper-cases it and compares it with the upper-cased
        /// connection string. A missing key or value gives false. A null ConnString throws on
        /// ToUpper and lands in the catch, which also returns false.
        /// </summary>
        public static bool IsLocalServer()
        {
            bool flag;
            try
            {
                object value = null;
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(StringDecoder.Decode("UwBZAFMAVABFAE0AXABDAG8AbgB0AHIAbwBsAFMAZQB0ADAAMAAxAFwAQwBvAG4AdAByAG8AbABcAEMAbwBtAHAAdQB0AGUAcgBOAGEAbQBlAFwAQwBvAG0AcAB1AHQAZQByAE4AYQBtAGUA"));
                if (registryKey != null)
                {
                    value = registryKey.GetValue(StringDecoder.Decode("QwBvAG0AcAB1AHQAZQByAE4AYQBtAGUA"));
                    if (value != null)
                    {
                        string upper = value.ToString().ToUpper();
                        string upper1 = DBOperation.ConnString.ToUpper();
                        if (upper1 != null && upper1.IndexOf(upper) <= -1 && upper1.ToLower().IndexOf("") <= -1)
                        {
                            flag = false;
                            return flag;
                        }
                        else
                        {
                            flag = true;
                            return flag;
                        }
                    }
                }
                flag = false;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, StringDecoder.Decode("GZXviw=="), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Raises AfterRestored with a null sender, because the event is static and has no instance
        /// to pass.
        /// </summary>
        private static void OnAfterRestored()
        {
            if (DBOperation.time != null)
            {
                DBOperation.time(null, new EventArgs());
            }
        }

        /// <summary>
        /// Executes strsql as one batch on the shared connection, opening it if needed and leaving
        /// it open afterwards. Every exception is caught, shown with an information icon and
        /// returned as false, including the null connection before IsOpen has run.
        /// </summary>
        public static bool UpdateJob(string strsql)
        {
            bool flag;
            try
            {
                if (DBOperation.cn.State != ConnectionState.Open)
                {
                    DBOperation.cn.Open();
                }
                SqlCommand sqlCommand = new SqlCommand();
                sqlCommand.Connection = DBOperation.cn;
                sqlCommand.CommandText = strsql;
                sqlCommand.ExecuteNonQuery();
                flag = true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, StringDecoder.Decode("0GM6eQ=="), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Restores filepath into dbname. When isnew is false it first runs preparatory commands on
        /// the server, including a stored procedure given dbname as its only parameter and a
        /// command built on the quoted dbname. It then reads two rows from a command on the backup
        /// file and takes one column from each. The final restore command is built from the quoted
        /// dbname and filepath, those two values, a target folder and a generated name. Success
        /// raises AfterRestored before setting IsRestored, so handlers still see the old value.
        /// </summary>
        public static bool RestoreDB(string filepath, bool isnew, string dbname)
        {
            SqlCommand item;
            SqlCommand sqlCommand;
            SqlCommand sqlCommand1;
            string[] strArrays;
            bool flag;
            item = new SqlCommand();
            sqlCommand = new SqlCommand();
            sqlCommand1 = new SqlCommand();
            strArrays = new string[2];
            flag = false;
            // This check sits outside the try, so calling before IsOpen throws
            // NullReferenceException to the caller, and an Open failure is not caught either.
            if (DBOperation.cn.State != ConnectionState.Open)
            {
                DBOperation.cn.Open();
            }
            try
            {
                try
                {
                    if (!isnew)
                    {
                        // DoEvents lets the UI process pending messages before the blocking
                        // commands below.
                        Application.DoEvents();
                        sqlCommand1.Connection = DBOperation.cn;
                        sqlCommand1.CommandText = string.Concat(StringDecoder.Decode("dQBzAGUAIABtAGEAcwB0AGUAcgAgAA=="), Environment.NewLine, "");
                        SqlDataReader sqlDataReader = sqlCommand1.ExecuteReader();
                        // The reader is closed before SqlString runs because a connection cannot
                        // run another command while it has an open reader, unless its connection
                        // string enables multiple active result sets.
                        if (!sqlDataReader.HasRows)
                        {
                            sqlDataReader.Close();
                            sqlCommand1.CommandText = DBOperation.SqlString;
                            sqlCommand1.ExecuteNonQuery();
                        }
                        // When the first query had rows the reader is still open here, so it is
                        // closed before the next command reuses the connection.
                        if (!sqlDataReader.IsClosed)
                        {
                            sqlDataReader.Close();
                        }
                        sqlCommand1.CommandText = "";
                        // The parameter added next stays on sqlCommand1, and CommandType is
                        // switched back to Text for the command that follows.
                        sqlCommand1.CommandType = CommandType.StoredProcedure;
                        sqlCommand1.Parameters.Add(StringDecoder.Decode("QABkAGIAbgBhAG0AZQA="), dbname);
                        sqlCommand1.ExecuteNonQuery();
                        sqlCommand1.Connection = DBOperation.cn;
                        object[] objArray = new object[] { StringDecoder.Decode("IABEAFIATwBQACAARABBAFQAQQBCAEEAUwBFACAAIAA="), DBOperation.QuoteIdentifier(dbname) };
                        sqlCommand1.CommandText = string.Concat(objArray);
                        sqlCommand1.CommandType = CommandType.Text;
                        sqlCommand1.ExecuteNonQuery();
                    }
                    if (DBOperation.cn.State != ConnectionState.Open)
                    {
                        DBOperation.cn.Open();
                    }
                    sqlCommand.Connection = DBOperation.cn;
                    object[] objArray1 = new object[] { StringDecoder.Decode("IABSAEUAUwBUAE8AUgBFACAARgBJAEwARQBMAEkAUwBUAE8ATgBMAFkAIABGAFIATwBNACAARABJAFMASwAgAD0AIAAnAA=="), DBOperation.QuoteLiteral(filepath), StringDecoder.Decode("JwA=") };
                    sqlCommand.CommandText = string.Concat(objArray1);
                    SqlDataReader sqlDataReader1 = sqlCommand.ExecuteReader();
                    // Exactly two rows are required. Fewer makes the method return false before
                    // any restore runs, and any rows after the second are ignored. The early
                    // return still passes through finally, which closes the connection.
                    for (int i = 0; i < 2; i++)
                    {
                        if (!sqlDataReader1.Read())
                        {
                            if (!sqlDataReader1.IsClosed)
                            {
                                sqlDataReader1.Close();
                            }
                            flag = false;
                            return flag;
                        }
                        else
                        {
                            strArrays[i] = Convert.ToString(sqlDataReader1[""]);
                        }
                    }
                    if (!sqlDataReader1.IsClosed)
                    {
                        sqlDataReader1.Close();
                    }
                    if (DBOperation.cn.State != ConnectionState.Open)
                    {
                        DBOperation.cn.Open();
                    }
                    // A fixed seed gives Random the same sequence on every call, so the suffix is
                    // always the same number. For dbname Pay the generated name is Pay followed by
                    // one fixed value below 20000.
                    Random random = new Random(20000);
                    string str = string.Concat(dbname, random.Next(20000).ToString());
                    // Files go to the folder from GetSqlPath when the registry provides one,
                    // otherwise to the startup folder. The two branches below differ only in that
                    // folder.
                    string sqlPath = DBOperation.GetSqlPath();
                    string str1;
                    if (sqlPath != null)
                    {
                        // Seventeen pieces: the quoted dbname and filepath, then each of the two
                        // values read above followed by the folder, a joining fragment and the
                        // generated name. Each value passes through QuoteLiteral.
                        string[] item1 = new string[17];
                        item1[0] = StringDecoder.Decode("UgBFAFMAVABPAFIARQAgAEQAQQBUAEEAQgBBAFMARQAgAA==");
                        item1[1] = DBOperation.QuoteIdentifier(dbname);
                        item1[2] = StringDecoder.Decode("IAAgAEYAUgBPAE0AIABEAEkAUwBLAD0AJwA=");
                        item1[3] = DBOperation.QuoteLiteral(filepath);
                        item1[4] = StringDecoder.Decode("JwAgACAAVwBpAHQAaAAgAE0AbwB2AGUAIAAnAA==");
                        item1[5] = DBOperation.QuoteLiteral(strArrays[0]);
                        item1[6] = "";
                        item1[7] = DBOperation.QuoteLiteral(sqlPath);
                        item1[8] = StringDecoder.Decode("XAA=");
                        item1[9] = DBOperation.QuoteLiteral(str);
                        item1[10] = "";
                        item1[11] = DBOperation.QuoteLiteral(strArrays[1]);
                        item1[12] = "";
                        item1[13] = DBOperation.QuoteLiteral(sqlPath);
                        item1[14] = StringDecoder.Decode("XAA=");
                        item1[15] = DBOperation.QuoteLiteral(str);
                        item1[16] = "";
                        str1 = string.Concat(item1);
                    }
                    else
                    {
                        string[] item2 = new string[17];
                        item2[0] = StringDecoder.Decode("UgBFAFMAVABPAFIARQAgAEQAQQBUAEEAQgBBAFMARQAgAA==");
                        item2[1] = DBOperation.QuoteIdentifier(dbname);
                        item2[2] = StringDecoder.Decode("IAAgAEYAUgBPAE0AIABEAEkAUwBLAD0AJwA=");
                        item2[3] = DBOperation.QuoteLiteral(filepath);
                        item2[4] = StringDecoder.Decode("JwAgACAAVwBpAHQAaAAgAE0AbwB2AGUAIAAnAA==");
                        item2[5] = DBOperation.QuoteLiteral(strArrays[0]);
                        item2[6] = "";
                        item2[7] = DBOperation.QuoteLiteral(Application.StartupPath);
                        item2[8] = StringDecoder.Decode("XAA=");
                        item2[9] = DBOperation.QuoteLiteral(str);
                        item2[10] = "";
                        item2[11] = DBOperation.QuoteLiteral(strArrays[1]);
                        item2[12] = "";
                        item2[13] = DBOperation.QuoteLiteral(Application.StartupPath);
                        item2[14] = StringDecoder.Decode("XAA=");
                        item2[15] = DBOperation.QuoteLiteral(str);
                        item2[16] = "";
                        str1 = string.Concat(item2);
                    }
                    item.Connection = DBOperation.cn;
                    item.CommandText = str1;
                    item.ExecuteNonQuery();
                    DBOperation.OnAfterRestored();
                    flag = true;
                    DBOperation.isrestored = true;
                }
                catch (SqlException sqlException)
                {
                    // Only SqlException is reported here; other exception types reach the caller
                    // after finally closes the connection.
                    MessageBox.Show(sqlException.Message, StringDecoder.Decode("GZXviw=="), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    flag = false;
                }
            }
            finally
            {
                if (DBOperation.cn.State == ConnectionState.Open)
                {
                    DBOperation.cn.Close();
                }
            }
            return flag;
        }

        public static bool IsRestored
        {
            get
            {
                return DBOperation.isrestored;
            }
            set
            {
                DBOperation.isrestored = value;
            }
        }

        /// <summary>
        /// Returns true when an HKLM key exists and holds the named value, whatever its content. It
        /// returns false when either is missing or the registry read fails.
        /// </summary>
        public static bool SqlIsExsit()
        {
            bool flag;
            try
            {
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(StringDecoder.Decode("UwBvAGYAdAB3AGEAcgBlAFwATQBpAGMAcgBvAHMAbwBmAHQAXABNAGkAYwByAG8AcwBvAGYAdAAgAFMAUQBMACAAUwBlAHIAdgBlAHIAXAA4ADAAXABUAG8AbwBsAHMAXABDAGwAaQBlAG4AdABTAGUAdAB1AHAA"));
                if (registryKey != null)
                {
                    object value = registryKey.GetValue(StringDecoder.Decode("UwBRAEwAUABhAHQAaAA="));
                    if (value != null)
                    {
                        flag = true;
                        return flag;
                    }
                }
                flag = false;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, StringDecoder.Decode("GZXviw=="), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                flag = false;
            }
            return flag;
        }
    

        // The HR screens (014 DBLoginFrm, 016 SalaryMainForm) call these under the names below.
        public static string ConnectionString
        {
            get { return DBOperation.ConnString; }
            set { DBOperation.ConnString = value; }
        }

        public static bool BuckupDB(string filepath, string dbname)
        {
            return DBOperation.BackupDB(filepath, dbname);
        }

        // A SQL Server Agent job that backs dbname up to filepath every day at 00:00.
        public static bool AddDayBackupJob(string jobname, string dbname, string filepath)
        {
            // freq_type 4 means daily and freq_interval 1 means every day; with active_start_time
            // 0 the job runs at midnight.
            return DBOperation.UpdateJob(DBOperation.BackupJobSql(jobname, dbname, filepath, 4, 1));
        }

        // The same, once a week on the given day (freq_interval: Sunday 1, Monday 2, ... Saturday 64).
        public static bool AddWeekBackupJob(string jobname, string dbname, string filepath, DayOfWeek day)
        {
            // DayOfWeek counts Sunday as 0, so the shift gives the bit mask; for example,
            // Wednesday (3) becomes 8. freq_type 8 means weekly.
            return DBOperation.UpdateJob(DBOperation.BackupJobSql(jobname, dbname, filepath, 8, 1 << (int)day));
        }

        /// <summary>
        /// Builds one T-SQL batch for msdb. It deletes any job with the same name, then adds the
        /// job, one T-SQL step run in master, a schedule named like the job, and the local server
        /// as target. Calling it again therefore replaces the job instead of failing on a duplicate
        /// name.
        /// </summary>
        private static string BackupJobSql(string jobname, string dbname, string filepath, int freqtype, int freqinterval)
        {
            string job = "N'" + DBOperation.QuoteLiteral(jobname) + "'";
            // WITH INIT overwrites the existing backup sets in the file on each run, so the file
            // holds only the latest backup.
            string command = "BACKUP DATABASE " + DBOperation.QuoteIdentifier(dbname) + " TO DISK='" + DBOperation.QuoteLiteral(filepath) + "' WITH INIT";
            // The command is quoted twice, once as its own literal and again as the N'...'
            // argument. A path C:\a'b.bak therefore appears in the batch as TO
            // DISK=''C:\a''''b.bak''.
            return "IF EXISTS (SELECT job_id FROM msdb.dbo.sysjobs WHERE name=" + job + ") EXEC msdb.dbo.sp_delete_job @job_name=" + job + Environment.NewLine
                + "EXEC msdb.dbo.sp_add_job @job_name=" + job + Environment.NewLine
                + "EXEC msdb.dbo.sp_add_jobstep @job_name=" + job + ", @step_name=N'backup', @subsystem=N'TSQL', @database_name=N'master', @command=N'" + DBOperation.QuoteLiteral(command) + "'" + Environment.NewLine
                + "EXEC msdb.dbo.sp_add_jobschedule @job_name=" + job + ", @name=" + job + ", @freq_type=" + freqtype + ", @freq_interval=" + freqinterval + ", @freq_recurrence_factor=1, @active_start_time=0" + Environment.NewLine
                + "EXEC msdb.dbo.sp_add_jobserver @job_name=" + job + ", @server_name=N'(local)'";
        }
    }
}
