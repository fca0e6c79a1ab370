/*
 * Migrates payment ways from FR_PWay. While it maps each one, it runs a second query on the
 * sedfPaymentMethodLines source to load that way's detail lines and appends them to the payment
 * method's line collection.
 */
using Hercules.Obj.INF.DataObjects.Arrays;
using Poseidon.Libs.Base;
using Poseidon.Libs.Base.DataObjects;
using Poseidon.Libs.Base.SqlOM;
using Poseidon.Libs.Client;
using Reeb.SqlOM;
using seDataTransfer.Obj.Connectivity.Base;
using seDataTransfer.Obj.Connectivity.Entities;
using System;
using System.Data;
using System.Linq;

namespace seDataTransfer.Obj.Connectivity.Business
{
    [sedfMigrationItem("Hercules", sedfSystemType.Business, nameof(sedfPayModes))]
    public class sedfPayModes : sedfPayModesBase
    {
        protected override string GetStatement()
        {
            return @"SELECT  
						pw.IDPWay HEPAYMODEID,
						pw.Cd HEPAYCODE,
						pw.Dscr HEPAYNAME
						from FR_PWay pw";
        }

        protected override void MappingProperties(poDataObject dtobejct, DataRow row)
        {
            base.MappingProperties(dtobejct, row);
            hePaymentMethodLinesCollection payLinesCollection = (dtobejct as hePaymentMethodsDataObject).PaymentMethodLines;
            // Queries the sedfPaymentMethodLines source under the alias payLines. It keeps rows
            // whose HEPAYID equals this row's HEPAYMODEID, and that value is sent as a query
            // parameter.
            poSelectQuery query1 = new poSelectQuery("sedfPaymentMethodLines", "payLines");
            query1.AddColumns(query1.BaseTable, "HEPAYID");
            query1.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Field("HEPAYID"), query1.ParameterValue(row["HEPAYMODEID"]), CompareOperator.Equal));
            query1.AddColumns(query1.BaseTable, "*");            
            DataSet ds = AppContext.Db.SqlOmExecuteResultSet(query1);
            // If the result is null, has no table or has no rows, the collection stays as the base
            // mapping left it.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return;
            foreach (DataRow drPayLines in ds.Tables[0].Rows)
            {
                var paylinesDto = payLinesCollection.New();
                // Each detail row becomes a new line. A missing percentage or fund type becomes
                // zero, and a missing time definition stays null.
                paylinesDto.SetValue("Percentage", poSys.ConvToDecimalOrZero(drPayLines["HEPERCENTAGE"]));
                paylinesDto.SetValue("FundType", poSys.ConvToDecimalOrZero(drPayLines["HEFUNDTYPE"]));
                paylinesDto.SetValue("TimeDefinition", poSys.ConvertToStringOrNull(drPayLines["HETIMEDEFINITION"]));
                payLinesCollection.BaseAdd(paylinesDto);
            }
        }
    }
}
