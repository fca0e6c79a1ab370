/*
 * Runs queries against an OLE DB provider for the transfer, taking the connection string from this
 * object and the command timeout and query parameters from SystemSetup. Every method builds and
 * opens its own connection and closes it in finally, so calls are independent of each other.
 * QueryParams turns the SystemSetup parameter list into OleDbParameter objects on each read, and
 * the schema and result-set methods attach them. CheckConnection turns a failed Open into a
 * poActionLogger entry; the other methods let exceptions propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Helpers;
using Poseidon.Libs.Config;

namespace seDataTransfer.Obj.Connectivity.Base
{
    public class sedfOleDbOptions : IsedfDbOptions
    {
        /// <summary>
        /// Overwritten on every QueryParams read; only the latest list is kept.
        /// </summary>
        private List<DbParameter> _queryParams;

        public virtual sedfSystemSetup SystemSetup { get; set; }
        public virtual string ConnectionString { get; set; }

        public virtual ImportMode ImportMode { get; set; }

        /// <summary>
        /// Fresh parameter objects each time, since one OleDbParameter cannot sit in two commands'
        /// collections. Reading it with SystemSetup unset throws.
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
                    // DateTime maps to OleDbType.Date; all other types are sent as BSTR strings.
                    if (item.ParamType == typeof(DateTime))
                        _queryParams.Add(new OleDbParameter(item.ParamName, OleDbType.Date) { Value = item.ParamValue });
                    else
                        _queryParams.Add(new OleDbParameter(item.ParamName, OleDbType.BSTR) { Value = item.ParamValue });
                }
                return _queryParams;
            }
        }

        /// <summary>
        /// Returns a logger that stays empty on success and carries the exception on failure, so
        /// the caller inspects it rather than catching.
        /// </summary>
        public poActionLogger CheckConnection()
        {
            poActionLogger retVal = new poActionLogger();
            // The connection string is given to the constructor, so an invalid string throws here,
            // outside the try block.
            using (OleDbConnection ta_conn = new OleDbConnection(ConnectionString))
            {
                try
                {
                    ta_conn.Open();
                }
                catch (Exception E)
                {
                    retVal.Merge(poActionLogger.CreateFromException(E));
                }
                finally
                {
                    // Reached whether or not Open succeeded; closing an unopened connection is a
                    // no-op.
                    ta_conn.Close();
                    ta_conn.Dispose();

                }
            }
            return retVal;
        }

        /// <summary>
        /// Runs the query with its parameters and returns GetSchemaTable from the reader,
        /// describing the result columns rather than the rows.
        /// </summary>
        public DataTable GetSchemaFromQuery(string sql)
        {
            using (OleDbConnection con = new OleDbConnection())
            {
                con.ConnectionString = this.ConnectionString;
                con.Open();

                try
                {
                    using (OleDbDataAdapter dta = new OleDbDataAdapter())
                    {
                        OleDbCommand cmd = new OleDbCommand(sql, con);
                        cmd.CommandTimeout = this.SystemSetup.CommandTimeout;
                        cmd.Parameters.AddRange(this.QueryParams.ToArray());
                        dta.SelectCommand = cmd;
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
        /// Returns all result sets of the query in one DataSet, one table each; no binary remoting
        /// format is set here.
        /// </summary>
        public DataSet ExecuteResultSet(string sql)
        {
            using (OleDbConnection con = new OleDbConnection())
            {
                con.ConnectionString = this.ConnectionString;
                con.Open();
                try
                {
                    using (OleDbDataAdapter dta = new OleDbDataAdapter())
                    {
                        OleDbCommand cmd = new OleDbCommand(sql, con);
                        cmd.CommandTimeout = this.SystemSetup.CommandTimeout;
                        cmd.Parameters.AddRange(this.QueryParams.ToArray());
                        dta.SelectCommand = cmd;
                        DataSet ds = new DataSet();
                        // Rows load without key or uniqueness checks.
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
        /// First column of the first row, executed without QueryParams.
        /// </summary>
        public object ExecuteScalar(string text)
        {
            using (OleDbConnection con = new OleDbConnection())
            {
                con.ConnectionString = this.ConnectionString;
                con.Open();
                try
                {
                    using (OleDbCommand cmd = new OleDbCommand(text, con))
                    {
                        cmd.CommandTimeout = this.SystemSetup.CommandTimeout;
                        object ret = cmd.ExecuteScalar();
                        // Values poSys.IsNull counts as empty are returned as null.
                        if (poSys.IsNull(ret))
                            return null;

                        // A Guid is handed back as its string text.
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
        /// Both overloads answer false here; a derived class can supply a real check.
        /// </summary>
        public virtual bool ExistsInDB(string tableName, string fieldName)
        {
            return false;
        }

        public virtual bool ExistsInDB(string tableName)
        {
            return false;
        }
    }
}
