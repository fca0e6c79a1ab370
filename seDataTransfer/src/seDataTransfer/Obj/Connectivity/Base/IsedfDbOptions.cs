/*
 * Declares a database access contract: connection string, query parameters and system setup, with
 * methods to check the connection, read a query's schema and run queries for a data set or a
 * single value.
 */
using Poseidon.Libs.Base;
using seDataTransfer.Obj.Connectivity.Helpers;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace seDataTransfer.Obj.Connectivity.Base
{
    public interface IsedfDbOptions
    {
        string ConnectionString { get; set; }
        List<DbParameter> QueryParams { get; }
        sedfSystemSetup SystemSetup { get; set; }

        poActionLogger CheckConnection();
        DataTable GetSchemaFromQuery(string sql);
        DataSet ExecuteResultSet(string sql);
        object ExecuteScalar(string text);
        /// <summary>
        /// Overloads test for a named field in a table, or for the table alone.
        /// </summary>
        bool ExistsInDB(string tableName, string fieldName);
        bool ExistsInDB(string tableName);
    }
}
