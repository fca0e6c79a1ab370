/*
 * Runs queries against an ODBC data source for the transfer, taking the connection string from
 * this object and the command timeout and query parameters from SystemSetup. Each method opens its
 * own connection, runs one command and closes the connection in a finally block, so no connection
 * is shared between calls. QueryParams is rebuilt from SystemSetup.QueryParams on every read and
 * attached to the schema and result-set commands. CheckConnection reports failures through a
 * poActionLogger, while the query methods let exceptions from Open or execution reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Helpers;
using Poseidon.Libs.Config;

namespace seDataTransfer.Obj.Connectivity.Base
{
    public class sedfODBCOptions : IsedfDbOptions
    {
        /// <summary>
        /// Replaced on every QueryParams read, so it only holds the most recently built list.
        /// </summary>
        private List<DbParameter> _queryParams;

        public virtual sedfSystemSetup SystemSetup { get; set; }
        public virtual string ConnectionString { get; set; }

        public virtual ImportMode ImportMode { get; set; }

        /// <summary>
        /// Each read creates fresh OdbcParameter objects; ADO.NET lets a parameter belong to only
        /// one command's collection, so reusing one list across commands would throw. SystemSetup
        /// must be set before reading.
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
                    // DateTime parameters go as OdbcType.DateTime; every other type is sent as
                    // NVarChar with its value unchanged.
                    if (item.ParamType == typeof(DateTime))
                        _queryParams.Add(new OdbcParameter(item.ParamName, OdbcType.DateTime) { Value = item.ParamValue });
                    else
                        _queryParams.Add(new OdbcParameter(item.ParamName, OdbcType.NVarChar) { Value = item.ParamValue });
                }
                return _queryParams;
            }
        }

        /// <summary>
        /// An empty logger means the connection opened; on failure the exception is merged into it
        /// instead of being thrown.
        /// </summary>
        public poActionLogger CheckConnection()
        {
            poActionLogger retVal = new poActionLogger();
            using (OdbcConnection ta_conn = new OdbcConnection())
            {
                try
                {
                    ta_conn.ConnectionString = this.ConnectionString;
                    ta_conn.Open();
                }
                catch (Exception E)
                {
                    retVal.Merge(poActionLogger.CreateFromException(E));
                }
                finally
                {
                    // Runs even when Open failed; Close on a connection that never opened does
                    // nothing.
                    ta_conn.Close();
                    ta_conn.Dispose();
                }
            }
            return retVal;
        }

        /// <summary>
        /// Executes the query with the configured parameters and returns the reader's column
        /// metadata table, one row per result column.
        /// </summary>
        public DataTable GetSchemaFromQuery(string sql)
        {
            using (OdbcConnection con = new OdbcConnection())
            {
                con.ConnectionString = this.ConnectionString;
                con.Open();
                try
                {
                    using (OdbcDataAdapter dta = new OdbcDataAdapter())
                    {
                        OdbcCommand cmd = new OdbcCommand(sql, con);
                        // Timeout in seconds, shared by every command this class runs.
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
        /// Fills a DataSet with the query's results; the adapter adds one table per result set the
        /// query returns.
        /// </summary>
        public DataSet ExecuteResultSet(string sql)
        {
            using (OdbcConnection con = new OdbcConnection())
            {
                con.ConnectionString = this.ConnectionString;
                con.Open();
                try
                {
                    using (OdbcDataAdapter dta = new OdbcDataAdapter())
                    {
                        OdbcCommand cmd = new OdbcCommand(sql, con);
                        cmd.CommandTimeout = this.SystemSetup.CommandTimeout;
                        cmd.Parameters.AddRange(this.QueryParams.ToArray());
                        dta.SelectCommand = cmd;
                        DataSet ds = new DataSet();
                        // Only changes how the DataSet serializes if it is later passed through
                        // binary serialization.
                        ds.RemotingFormat = SerializationFormat.Binary;
                        // Lets Fill load rows without checking keys or unique constraints.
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
        /// Returns the first column of the first row; the command carries no QueryParams, so the
        /// text must need no parameters.
        /// </summary>
        public object ExecuteScalar(string text)
        {
            using (OdbcConnection con = new OdbcConnection())
            {
                con.ConnectionString = this.ConnectionString;
                con.Open();
                try
                {
                    using (OdbcCommand cmd = new OdbcCommand(text, con))
                    {
                        cmd.CommandTimeout = this.SystemSetup.CommandTimeout;
                        object ret = cmd.ExecuteScalar();
                        // Whatever poSys.IsNull treats as empty comes back as a plain null.
                        if (poSys.IsNull(ret))
                            return null;

                        // Guid results come back as their string form, so callers get text rather
                        // than a Guid.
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
        /// The base answer is false for both overloads; derived classes may override them.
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
