/*
 * Talks to SQL Server for the transfer: lists databases, tests the connection, reads query
 * schemas, fills result sets, runs scalars and checks whether a table or view exists. Connection
 * string and command timeout come from this object and SystemSetup, and QueryParams turns the
 * SystemSetup parameter list into SqlParameter objects for the schema and result-set queries.
 * Every method opens its own connection and closes it in finally, so nothing is held between
 * calls. CheckConnection collects errors in a poActionLogger; all other methods let SqlClient
 * exceptions reach the caller. GetDatabaseList and CheckConnection append a five-second connection
 * timeout so an unreachable server fails quickly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Poseidon.Libs.Base;
using Poseidon.Libs.Config;
using Poseidon.Libs.Config.XMLSettings;
using seDataTransfer.Obj.Connectivity.Helpers;

namespace seDataTransfer.Obj.Connectivity.Base
{
    public class sedfSQLOptions : IsedfDbOptions
    {
        /// <summary>
        /// Replaced on each QueryParams read.
        /// </summary>
        private List<DbParameter> _queryParams;

        public virtual sedfSystemSetup SystemSetup { get; set; }
        public virtual string ConnectionString { get; set; }

        public virtual ImportMode ImportMode { get; set; }

        /// <summary>
        /// New SqlParameter objects on every read, as a SqlParameter may belong to only one command
        /// at a time. SystemSetup must not be null.
        /// </summary>
        public List<DbParameter> QueryParams
        {
            get
            {
                _queryParams = new List<DbParameter>();
                if (SystemSetup.QueryParams == null || SystemSetup.QueryParams.Count == 0)
                    return _queryParams;

                foreach (sedfQueryParams item in SystemSetup.QueryParams)
                {
                    // DateTime becomes SqlDbType.DateTime; anything else is sent as NVarChar.
                    if (item.ParamType == typeof(DateTime))
                        _queryParams.Add(new SqlParameter(item.ParamName, SqlDbType.DateTime) { Value = item.ParamValue });
                    else
                        _queryParams.Add(new SqlParameter(item.ParamName, SqlDbType.NVarChar) { Value = item.ParamValue });
                }
                return _queryParams;

            }
        }

        /// <summary>
        /// Returns the names of databases on the server, sorted by name, leaving out the five names
        /// in the query's exclusion list.
        /// </summary>
        public List<string> GetDatabaseList()
        {
            List<string> retVal = new List<string>();

            // The timeout key is appended last; SqlClient uses the last occurrence of a repeated
            // key, so this wins over any earlier Connection Timeout.
            using (SqlConnection ta_conn = new SqlConnection(this.ConnectionString + ";Connection Timeout=5"))
            {
                // Open sits outside the try, so a failure to connect throws to the caller.
                ta_conn.Open();

                try
                {
                    using (SqlCommand ta_cmd = new SqlCommand("SELECT NAME FROM SYS.DATABASES WHERE NOT name in ('dbSystem','master','model','msdb','tempdb') ORDER BY NAME", ta_conn))
                    {
                        using (IDataReader ta_dr = ta_cmd.ExecuteReader())
                        {
                            // Each row holds one database name in column 0.
                            while (ta_dr.Read())
                                retVal.Add(ta_dr[0].ToString());
                        }
                    }
                }
                finally
                {
                    ta_conn.Close();
                    ta_conn.Dispose();
                }
            }
            return retVal;
        }

        /// <summary>
        /// An empty logger means the server answered within five seconds; otherwise it holds the
        /// exception.
        /// </summary>
        public poActionLogger CheckConnection()
        {
            poActionLogger retVal = new poActionLogger();
            using (SqlConnection ta_conn = new SqlConnection())
            {
                try
                {
                    ta_conn.ConnectionString = ConnectionString + ";Connection Timeout=5";
                    ta_conn.Open();
                }
                catch (Exception E)
                {
                    retVal.Merge(poActionLogger.CreateFromException(E));
                }
                finally
                {
                    // Runs after a failed Open too; Close on an unopened connection does nothing.
                    ta_conn.Close();
                    ta_conn.Dispose();
                }
            }
            return retVal;
        }

        /// <summary>
        /// Runs the query with its parameters and returns the reader's schema table, one row per
        /// result column.
        /// </summary>
        public DataTable GetSchemaFromQuery(string sql)
        {
            using (SqlConnection con = new SqlConnection())
            {
                con.ConnectionString = this.ConnectionString;
                con.Open();

                try
                {
                    using (SqlDataAdapter dta = new SqlDataAdapter())
                    {
                        dta.SelectCommand = new SqlCommand(sql, con);
                        dta.SelectCommand.CommandTimeout = this.SystemSetup.CommandTimeout;
                        dta.SelectCommand.Parameters.AddRange(this.QueryParams.ToArray());

                        return dta.SelectCommand.ExecuteReader().GetSchemaTable();
                    }
                }
                finally
                {
                    con.Close();
                    con.Dispose();
                }
            }
        }

        /// <summary>
        /// Fills one DataTable per result set of the query into a new DataSet.
        /// </summary>
        public DataSet ExecuteResultSet(string sql)
        {
            using (SqlConnection con = new SqlConnection())
            {
                con.ConnectionString = this.ConnectionString;
                con.Open();
                try
                {
                    using (SqlDataAdapter dta = new SqlDataAdapter())
                    {
                        dta.SelectCommand = new SqlCommand(sql, con);
                        dta.SelectCommand.CommandTimeout = this.SystemSetup.CommandTimeout;
                        dta.SelectCommand.Parameters.AddRange(this.QueryParams.ToArray());
                        DataSet ds = new DataSet();
                        // Fill loads rows without checking keys or unique constraints.
                        ds.EnforceConstraints = false;
                        dta.Fill(ds);
                        return ds;
                    }
                }
                finally
                {
                    con.Close();
                    con.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the first column of the first row; no QueryParams are attached to this command.
        /// </summary>
        public object ExecuteScalar(string text)
        {
            using (SqlConnection con = new SqlConnection())
            {
                con.ConnectionString = this.ConnectionString;
                con.Open();
                try
                {
                    using (SqlCommand cmd = new SqlCommand(text, con))
                    {
                        cmd.CommandTimeout = this.SystemSetup.CommandTimeout;
                        object ret = cmd.ExecuteScalar();
                        // A value poSys.IsNull counts as empty is returned as null.
                        if (poSys.IsNull(ret))
                            return null;

                        // A uniqueidentifier result is returned as its string form.
                        if (ret is Guid)
                            return ret.ToString();

                        return ret;
                    }
                }
                finally
                {
                    con.Close();
                    con.Dispose();
                }
            }
        }


        /// <summary>
        /// This overload always answers false.
        /// </summary>
        public virtual bool ExistsInDB(string tableName, string fieldName)
        {
            return false;
        }

        /// <summary>
        /// OBJECT_ID with type 'U' yields an id only for a user table, so the CASE returns 1 or
        /// NULL, e.g. "dbo.SEDFITEMS" gives 1 when that table exists. The name is passed as a
        /// parameter rather than spliced into the SQL.
        /// </summary>
        public virtual bool ExistsInDB(string tableName)
        {
            using (SqlConnection ta_conn = new SqlConnection())
            {
                ta_conn.ConnectionString = this.ConnectionString;
                ta_conn.Open();

                try
                {
                    using (SqlCommand cmd = new SqlCommand("SELECT CASE WHEN OBJECT_ID(@tableName, 'U') IS NOT NULL THEN 1 ELSE null END", ta_conn))
                    {
                        cmd.Parameters.Add(new SqlParameter("tableName", tableName));
                        // NULL means no such table; any non-null result means it exists.
                        if (poSys.IsNull(cmd.ExecuteScalar()))
                            return false;
                        else return true;
                    }
                }
                finally
                {
                    ta_conn.Close();
                    ta_conn.Dispose();
                }
            }
        }

        /// <summary>
        /// Always false for this overload.
        /// </summary>
        public virtual bool ExistsInDBAsView(string tableName, string fieldName)
        {
            return false;
        }

        /// <summary>
        /// Same check as ExistsInDB but with type 'V', so it is true only for a view of that name;
        /// a table with the same name answers false.
        /// </summary>
        public virtual bool ExistsInDBAsView(string tableName)
        {
            using (SqlConnection ta_conn = new SqlConnection())
            {
                ta_conn.ConnectionString = this.ConnectionString;
                ta_conn.Open();

                try
                {
                    using (SqlCommand cmd = new SqlCommand("SELECT CASE WHEN OBJECT_ID(@tableName, 'V') IS NOT NULL THEN 1 ELSE null END", ta_conn))
                    {
                        cmd.Parameters.Add(new SqlParameter("tableName", tableName));
                        if (poSys.IsNull(cmd.ExecuteScalar()))
                            return false;
                        else return true;
                    }
                }
                finally
                {
                    ta_conn.Close();
                    ta_conn.Dispose();
                }
            }
        }


    }
}
