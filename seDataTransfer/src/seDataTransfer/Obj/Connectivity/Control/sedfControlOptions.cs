/*
 * Builds the SQL Server connection string from the SystemSetup object that the constructor
 * creates.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;

namespace seDataTransfer.Obj.Connectivity.Control
{
    public class sedfControlOptions : sedfSQLOptions
    {
        public sedfControlOptions():base()
        {
            // ConnectionString reads SystemSetup with no null check, so it must exist from
            // construction.
            this.SystemSetup = new sedfSystemSetup();
        }

        public override string ConnectionString
        {
            get
            {
                // Windows authentication gives Integrated Security=True and leaves out UserID and
                // Password; any other Auth value writes both into the string.
                if (this.SystemSetup.Auth == AuthenticationType.windows)
                {
                    return string.Format("Data Source={0};Database={1};Integrated Security=True", this.SystemSetup.DataSource, this.SystemSetup.DataBase);
                }
                else
                {
                    return string.Format("Data Source={0};Database={1};User ID={2};Password={3};", this.SystemSetup.DataSource, this.SystemSetup.DataBase, this.SystemSetup.UserID, this.SystemSetup.Password);
                }
            }
        }
    }
}
