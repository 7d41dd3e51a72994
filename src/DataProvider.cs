/*
 * Thin ADO.NET helper. Each instance builds one SqlConnection from the DB connection string. Both
 * query methods open it fresh, run one text command with optional parameters, and close it in a
 * finally block. Open failures are reported through return values and the Error property, while
 * SQL errors during a command are rethrown as plain exceptions carrying the message's first
 * sentence.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace TalroDex
{
    
     public class DataProvider
    {
        #region khai bao cac thuoc tinh
        private string _error, _sqlConnectionstring;
        private SqlConnection _connect;
        public string Error
        {
            set { _error = value; }
            get { return _error; }
        }

        public string SqlConnectionstring
        {
            get { return _sqlConnectionstring; }
            set { _sqlConnectionstring = value; }
        }
        public SqlConnection Connect
        {
            get { return _connect; }
            set { _connect = value; }
        }
#endregion cac thuoc tinh
        public DataProvider()
        {
            // Requires a connection string named DB in configuration; without it the indexer
            // yields null and ToString throws.
            _sqlConnectionstring = System.Configuration.ConfigurationManager.ConnectionStrings["DB"].ToString();
            _connect = new SqlConnection(_sqlConnectionstring);
            _error = "";
        }

        /// <summary>
        /// Returns true after opening, and closes an already open connection first so each call
        /// starts from a fresh open. Only SqlException is caught, with its message stored in Error;
        /// other exceptions propagate.
        /// </summary>
        public bool MoKetNoi()
        {
            try
            {
                if (_connect == null)
                    _connect = new SqlConnection(_sqlConnectionstring);
                if (_connect.State == ConnectionState.Open)
                    _connect.Close();
                _connect.Open();
                return true;

            }
            catch (SqlException mySqlException)
            {
                _error = mySqlException.Message;
                return false;
            }
        }

        /// <summary>
        /// Closing a null or unopened connection does nothing and still returns true.
        /// </summary>
        public bool DongKetNoi()
        {
            try
            {
                if (_connect != null)
                    if (_connect.State == ConnectionState.Open)
                        _connect.Close();
                return true;
            }
            catch (SqlException mySqlException)
            {
                _error = mySqlException.Message;
                return false;
            }
        }
       
        /// <summary>
        /// Returns false only when the connection cannot open; on success and on SQL errors alike,
        /// the finally block closes the connection.
        /// </summary>
        public bool ExecuteNonQuery(string sql, SqlParameter[] sqlpram)
        {
            try
            {
                if (MoKetNoi())
                {
                    SqlCommand cmd = _connect.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    if (sqlpram != null)
                    {
                        cmd.Parameters.AddRange(sqlpram);
                    }
                    cmd.CommandText = sql;
                    _error = "";

                    cmd.ExecuteNonQuery();
                    return true;
                }
                return false;
            }
            catch (SqlException mySqlException)
            {
                // E.g. "Violation of PRIMARY KEY constraint 'PK_X'. Cannot insert duplicate key."
                // becomes "Violation of PRIMARY KEY constraint 'PK_X'".
                string[] error = mySqlException.Message.Split('.');
                throw new Exception(error[0]);
            }
            finally
            {
                DongKetNoi();
            }
        }

        /// <summary>
        /// Returns null when the connection cannot open, and otherwise a filled table, which is
        /// empty for statements that return no rows, such as the admin page's UPDATE calls.
        /// </summary>
        public DataTable ExecuteQuery(string proc, SqlParameter[] param)
        {
            DataTable dataTbl = null;
            try
            {
                {
                    try
                    {
                        if (MoKetNoi())
                        {
                            SqlCommand cmd = _connect.CreateCommand();
                            cmd.CommandType = CommandType.Text;
                            if (param != null)
                            {
                                cmd.Parameters.AddRange(param);
                            }
                            cmd.CommandText = proc;
                            _error = "";
                            dataTbl = new DataTable();
                            SqlDataAdapter dataAdp = new SqlDataAdapter(cmd);
                            dataAdp.Fill(dataTbl);
                        }
                    }
                    catch (SqlException mySqlException)
                    {
                        string[] error = mySqlException.Message.Split('.');
                        throw new Exception(error[0]);
                    }
                    
                }
            }
            finally 
            { 
                DongKetNoi(); 
            }
            return dataTbl;
        }
    }
}
