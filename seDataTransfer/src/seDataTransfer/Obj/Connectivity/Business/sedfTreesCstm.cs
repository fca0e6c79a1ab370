/*
 * Migrates product group trees and customer group trees into one target tree set. Domain 0 holds
 * the product groups and their subgroups, and domain 1 holds the customer groups and theirs. Init
 * adjusts the migration properties after the base setup. MappingProperties does not call the base
 * mapping. It sets every property itself, building a subgroup's InnerCode by finding its parent
 * among the rows of the same DataTable.
 */
namespace seDataTransfer.Obj.Connectivity.Business
{
    using System;
    using System.Linq;
    using System.Data;
    using System.Data.SqlClient;

    using Reeb.SqlOM;

    using Poseidon.Libs.Config;
    using Poseidon.Libs.Client;
    using Poseidon.Libs.Db;
    using Poseidon.Libs.Base;
    using Poseidon.Libs.Base.Helpers;
    using Poseidon.Libs.Base.DataObjects;
    using Poseidon.Libs.Base.Interfaces;

    using Hercules.Libs.Base;
    using Hercules.Libs.Base.AppHost;
    using Hercules.Libs.Base.Catalog;
    using Hercules.Libs.Base.DataObjects;
    using Hercules.Libs.Base.Enums;
    using Hercules.Obj.STH.DataObjects;
    using Hercules.Obj.INF.DataObjects;

    using seDataTransfer.Obj.Connectivity.Entities;
    using seDataTransfer.Obj.Connectivity.Base;

    /// <summary>
    /// Class sedfTreesCstm.
    /// </summary>
    [sedfMigrationItem("Hercules", sedfSystemType.Business, "sedfTreesCstm")]
    public class sedfTreesCstm : sedfTreesCstmBase
    {
        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public override void Init()
        {
            // The base setup runs first so the three settings below override whatever it assigned.
            base.Init();

            this.Properties.ResolveDifferences = sedfResolveDifferences.TakeBusiness;
            this.Properties.MapMode = MappingMode.Ask;
            this.Properties.StorePylonID = true;
        }
        protected override string GetStatement()
        {
            // Operator order is ((product groups UNION ALL product subgroups) UNION customer
            // groups) UNION ALL customer subgroups. The plain UNION therefore removes duplicate
            // rows among the first three parts.
            return @"SELECT
							g.IDGrp HETREESID,
							NULL HEPARENTID,
							g.cd HECODE,
							g.DSCR HENAME,
							0 HEDOMAIN
						FROM AP_GRP g
						UNION ALL
						SELECT
							g.IDGrpSub HETREESID,
							g.IDGrp HEPARENTID,
							g.cd HECODE,
							g.DSCR HENAME,
							0 HEDOMAIN
						FROM AP_GrpSub g
						UNION
						SELECT
							g.IDCstmrGrp HETREESID,
							NULL HEPARENTID,
							g.Cd HECODE,
							g.DSCR HENAME,
							1 HEDOMAIN
						FROM FC_Grp g
						UNION ALL
						SELECT
							g.IDCstmrGrpSub HETREESID,
							g.IDCstmrGrp HEPARENTID,
							g.Cd HECODE,
							g.DSCR HENAME,
							1 HEDOMAIN
						FROM FC_GrpSub g";
        }

        protected override void MappingProperties(poDataObject dtobejct, System.Data.DataRow row)
        {
            // Name and Code are copied as they are. InnerCode is derived below, and an explicit
            // HEINNERCODE column wins when the result has one.
            dtobejct.SetValue("Name", poSys.ConvertToStringOrNull(row["HENAME"]));
            dtobejct.SetValue("Code", poSys.ConvertToStringOrNull(row["HECODE"]));
            if ((heSys.ColumnExists(row, "HEINNERCODE") == true))
            {
                dtobejct.SetValue("InnerCode", poSys.ConvertToStringOrNull(row["HEINNERCODE"]));
            }
            else
            {
                // A root row, one with no parent, uses its own code as its InnerCode.
                if ((poSys.IsNull(row["HEPARENTID"]) == true))
                {
                    dtobejct.SetValue("InnerCode", poSys.ConvertToStringOrNull(row["HECODE"]));
                }
                else
                {
                    // Searches the whole result table for the root row whose HETREESID equals this
                    // row's HEPARENTID and whose domain matches. The domain check keeps a product
                    // subgroup from matching a customer group with the same id. Only root rows
                    // qualify as parents, so one level of nesting is supported.
                    string parentInnerCode = row.Table.AsEnumerable().Where(p => (poSys.ConvertToStringOrNull(p.Field<object>("HETREESID")) == poSys.ConvertToStringOrNull(row["HEPARENTID"]) && poSys.IsNull(p.Field<object>("HEPARENTID")) == true && Convert.ToInt16(p.Field<object>("HEDOMAIN")) == Convert.ToInt16(row["HEDOMAIN"]))).Select(p => p.Field<string>("HECODE")).FirstOrDefault();
                    // Parent code "01" and child code "05" give "0105". If no parent is found,
                    // FirstOrDefault returns null and the InnerCode is just "05".
                    dtobejct.SetValue("InnerCode", poSys.ConvertToStringOrNull(string.Format("{0}{1}", parentInnerCode, row["HECODE"])));
                }
            }

            // HEDOMAIN must convert to Int16. Every branch of this query emits 0 or 1.
            dtobejct.SetValue("Domain", Convert.ToInt16(row["HEDOMAIN"]));
        }

    }
}
