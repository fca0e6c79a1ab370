/*
 * Supplies the VAT class query over TAB1 and an OLE DB options class whose connection string
 * points at the configured data source.
 */
using System;
using seDataTransfer.Obj.Connectivity.Base;

namespace seDataTransfer.Obj.Connectivity.Manager
{
    [sedfMigrationItem("Hercules", sedfSystemType.Manager, "sedfVatClasses")]
    public class sedfVatClasses : Entities.sedfVatClassesBase
    {
        protected override String GetStatement()
        {
            return @"SELECT
                ID AS HEKEFID,
                F1 AS HEFPAPERC
                FROM TAB1";
        }
    }

    public class sedfManagerOptions : sedfOleDbOptions
    {
        public sedfManagerOptions()
        {
            SystemSetup = new seDataTransfer.Obj.Connectivity.Helpers.sedfSystemSetup();
        }

        public override string ConnectionString
        {
            get
            {
                // The string is rebuilt from SystemSetup.DataSource on every read, so it always
                // reflects the current DataSource value.
                return $"Provider=mkSqlite3Odb.mkSqlite3Odb;Data Source={SystemSetup.DataSource};Version=3;";
            }
        }
    }
}
