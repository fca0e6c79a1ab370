/*
 * Holds the query that reads one company's details and the SQL options whose connection string is
 * built from a sedfSystemSetup. The string switches between Windows and SQL authentication.
 */
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using seDataTransfer.Obj.Connectivity.Helpers;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfCompany")]
    public class sedfCompanies : sedfCompaniesBase
    {
        public sedfCompanies()
        {

        }

        protected override string GetStatement()
        {
            // Only company 1 is read. A missing tax office or ADDTP 0 site drops the row, and
            // several ADDTP 0 sites give several rows. A missing city only leaves
            // HEPRIMARYBRANCHCITY NULL.
            return @"SELECT
							c.IDComp HECOMPID,
							c.Dscr HENAME,
							c.ShCut HEDISTINCTIVETITLE,
							c.AFM HETIN,
							c.EstabDate HESTARTDATE,
							c.ArFakelou HETAXREGNUM,
							c.ARMAE HETAXRECNUM,
							c.Gemi HECOMMREGNUM,
							c.IDDOY HETAXOFFICESID,
							d.DSCR HEDOYNAME,
							NULL HEPRIMARYBRANCHPRFSID,
							s.Strt HEPRIMARYBRANCHSTREET,
							ct.DSCR HEPRIMARYBRANCHCITY,
							s.ZIP HEPRIMARYBRANCHPOSTALCODE,
							s.PHONE1 HEPRIMARYBRANCHPHONE1,
							0 HELEGALTYPE
						FROM F_Company c
						JOIN AP_DOY d
							ON d.IDDoy = c.IDDOY
						JOIN F_Sites s
							ON s.IDComp = c.IDComp
							AND s.ADDTP = 0
						LEFT JOIN APA_City ct
							ON s.IDCITY = ct.IDCity
						WHERE c.IDComp = 1";
        }

    }

    public class sedfBusinessOptions : sedfSQLOptions
    {
        public sedfBusinessOptions()
            : base()
        {
            // Created here so that ConnectionString can read its fields.
            this.SystemSetup = new sedfSystemSetup();
        }


        public override string ConnectionString
        {
            get
            {
                // Windows auth uses Integrated Security with no credentials. Any other Auth value
                // puts UserID and Password into the string. Values are inserted unescaped by
                // string.Format.
                if (this.SystemSetup.Auth == AuthenticationType.windows)
                    return string.Format("Data Source={0};Database={1};Integrated Security=True", this.SystemSetup.DataSource, this.SystemSetup.DataBase);
                else
                    return string.Format("Data Source={0};Database={1};User ID={2};Password={3};", this.SystemSetup.DataSource, this.SystemSetup.DataBase, this.SystemSetup.UserID, this.SystemSetup.Password);
            }
        }
    }
}
