/*
 * Builds the SQL Server connection string for a WinEra source from the settings held in a new
 * sedfSystemSetup.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;
using System.Data.SqlClient;

namespace seDataTransfer.Obj.Connectivity.WinEra
{
    public class sedfWinEraOptions : sedfSQLOptions
    {
        /// <summary>
        /// Creates a fresh setup object so ConnectionString always has a SystemSetup to read from.
        /// </summary>
        public sedfWinEraOptions()
        {
            SystemSetup = new sedfSystemSetup();
        }
        /// <summary>
        /// Windows authentication yields a string without credentials: DataSource "srv" and
        /// DataBase "db" give "Data Source=srv;Database=db;Integrated Security=True", and UserID
        /// and Password are passed but left unused by that format; any other Auth value appends
        /// User ID and Password instead.
        /// </summary>
        override public string ConnectionString => string.Format(SystemSetup.Auth == AuthenticationType.windows ? "Data Source={0};Database={1};Integrated Security=True" : "Data Source={0};Database={1};User ID={2};Password={3};", SystemSetup.DataSource, SystemSetup.DataBase, SystemSetup.UserID, SystemSetup.Password);
    }
}
