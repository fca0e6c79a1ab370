/*
 * Supplies the SQL Server connection string for the Atlantis source. The constructor creates
 * SystemSetup up front, so the ConnectionString getter can read its fields without a null check.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Helpers;

namespace seDataTransfer.Obj.Connectivity.Atlantis
{
    public class sedfAtlantisOptions : sedfSQLOptions
    {
        public sedfAtlantisOptions()
        {
            SystemSetup = new sedfSystemSetup();
        }

        public override string ConnectionString
        {
            get
            {
                // Windows authentication uses integrated security and ignores UserID and Password.
                // Any other Auth value embeds the stored credentials in the string.
                if (SystemSetup.Auth == AuthenticationType.windows)
                {
                    return $"Data Source={SystemSetup.DataSource};Database={SystemSetup.DataBase};Integrated Security=True";
                }
                else
                {
                    return $"Data Source={SystemSetup.DataSource};Database={SystemSetup.DataBase};User ID={SystemSetup.UserID};Password={SystemSetup.Password};";
                }
            }
        }

    }

}
