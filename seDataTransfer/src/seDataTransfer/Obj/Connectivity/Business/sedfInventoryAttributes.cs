/*
 * Migrates characteristic groups from AIC_ChGp into Hercules inventory attributes and attaches
 * each group's values to them. GetStatement yields one row per group with fixed active flag and
 * kind. For each row, MappingProperties first lets the base class map the common fields, then sets
 * those two constants. It then reads the sedfInvAttributeLists rows whose group id matches the
 * current row and adds one list entry per value, with name, code and active flag. The values
 * therefore depend on the sedfInvAttributeLists statement being available when groups are mapped.
 */
using System;
using System.Data;

using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.SqlOM;

using Reeb.SqlOM;

using Hercules.Obj.STH.DataObjects.Miscellaneous;
using Hercules.Libs.Base;
using Hercules.Libs.Base.DataObjects;

using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfInventoryAttributes))]
    public class sedfInventoryAttributes : sedfInventoryAttributesBase
    {
        protected override string GetStatement()
        {
            return @"Select 
						IDChGp HEINVENTORYATTRIBUTESID,
						Cd HECODE,
						Dscr HENAME, 
						1 HEACTIVE,
						3 HEKIND
						from AIC_ChGp";
        }

        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            base.MappingProperties(dtobejct, row);

            dtobejct.SetValue("Active", Convert.ToInt16(row["HEACTIVE"]));
            // Every group gets kind 3 from the statement's constant column.
            dtobejct.SetValue("Kind", Convert.ToInt16(row["HEKIND"]));

            heInvAttributeListsCollection ListsItem = ((heInventoryAttributesDataObject)dtobejct).InvAttributeLists;

            // The filter uses the current row's group id, so each inventory attribute receives
            // only its own values.
            poSelectQuery query = new poSelectQuery("sedfInvAttributeLists", "InvAttrList");
            query.AddColumns(query.BaseTable, "HEINVENTORYATTRIBUTESID");
            query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HEINVENTORYATTRIBUTESID"), query.ParameterValue(row["HEINVENTORYATTRIBUTESID"]), CompareOperator.Equal));
            query.AddColumns(query.BaseTable, "*");
            DataSet listItem = AppContext.Db.SqlOmExecuteResultSet(query);
            // A group with no values keeps the fields set above and simply gets no list entries.
            if (listItem == null || listItem.Tables.Count == 0 || listItem.Tables[0].Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow listRow in listItem.Tables[0].Rows)
            {
                var listDtObj = ListsItem.New();
                listDtObj.SetValue("Name", poSys.ConvertToStringOrNull(listRow["HENAME"]));
                listDtObj.SetValue("Code", poSys.ConvertToStringOrNull(listRow["HECODE"]));
                listDtObj.SetValue("Active", Convert.ToInt16(listRow["HEACTIVE"]));

                // Entries are added to the collection owned by the attribute being mapped, so they
                // are saved with it.
                ListsItem.BaseAdd(listDtObj);
            }
        }
    }
}
